/*
 * Holds one chosen tournament and three check-in option flags, and forwards each member number to
 * the service's check-in call for that tournament, tagged with this machine's name.
 */
using System;
using FencingTime.Api.v1;


namespace FTKiosk
{
  public class CheckInManager
  {
    private Tournament m_tournament = null;
    private bool       m_bSkipBirthdateCheck;
    private bool       m_bErrorOnMissingPayment;
    private bool       m_bErrorOnPaymentPresent;

    public CheckInManager(Tournament t, bool bSkipBirthdateCheck, bool bErrOnMissingPayment, bool bErrOnPaymentPresent)
    {
      m_tournament = t;
      m_bSkipBirthdateCheck    = bSkipBirthdateCheck;
      m_bErrorOnMissingPayment = bErrOnMissingPayment;
      m_bErrorOnPaymentPresent = bErrOnPaymentPresent;
    }

    public string TournamentName
    {
      get
      {
        return m_tournament.Name;
      }
    }

    public CheckInResult CheckIn(string memNum)
    {
      // The fifth argument is true when either payment flag is set, and the sixth carries the
      // payment-present flag alone; for example, missing true and present false pass true, false.
      return ServiceClient.CheckIn(m_tournament.ID, memNum, Environment.MachineName, m_bSkipBirthdateCheck, m_bErrorOnMissingPayment || m_bErrorOnPaymentPresent, m_bErrorOnPaymentPresent);
    }
  }
}
