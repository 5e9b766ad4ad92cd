/*
 * Wraps the Fencing Time service behind static calls. Initialize builds the service URL and stores
 * the client, and GetTournaments and CheckIn forward to it, logging any exception and returning
 * null instead. Initialize must run first; before it, s_ftService is null, so both calls throw
 * inside their try blocks, log, and return null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using FencingTime.Api.v1;
using FencingTime.Api;
using log4net;
using FencingTime.Common;

namespace FTKiosk
{
    static class ServiceClient
    {
        static ILog s_log = LogManager.GetLogger(typeof(ServiceClient));

        static public void Initialize(string serverName)
        {
            // A name such as kiosk1 fills {0} in s_serverRemoteUrl; a null name selects a fixed
            // local address instead.
            string serviceUrl = (serverName != null ?
                string.Format(s_serverRemoteUrl, serverName) : "http://localhost:50711/");

            s_ftService = FTServiceFactory.GetServiceV1(serviceUrl, "00000000-0000-0000-0000-000000000000");
        }

        static public IEnumerable<Tournament> GetTournaments()
        {
            try
            {
                return s_ftService.GetTournaments();
            }
            catch( Exception ex )
            {
                s_log.ErrorFormat("GetTournaments: {0}", ex.Message);
                return null;
            }
        }

        static public CheckInResult CheckIn(long tournID, string memNum, string computerName, bool bSkipBirthdateCheck, bool bCheckPayment, bool bInversePayment)
        {
            try
            {
                return s_ftService.CheckIn(tournID, memNum, computerName, bSkipBirthdateCheck, bCheckPayment, bInversePayment);
            }
            catch(Exception ex)
            {
                StringBuilder sb = new StringBuilder();

                // Walks the inner-exception chain, so an outer message A wrapping B is logged as
                // "CheckIn: A B".
                while(ex != null)
                {
                    sb.Append(" " + ex.Message);
                    ex = ex.InnerException;
                }
                s_log.ErrorFormat("CheckIn:{0}", sb);
                return null;
            }
        }

        /// <summary>
        /// This is read only when Initialize runs.
        /// </summary>
        [FTPreference("Server", "ServerRemoteUrl")]
        static string s_serverRemoteUrl = "http://{0}/FTWeb/";
        
        static IFTServiceV1 s_ftService;
    }
}
