using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using FencingTime.Common;
using FencingTime.Api;
using FencingTime.Api.v1;
using log4net;

namespace FTKiosk
{
    static class Program
    {
        static private ILog s_log = LogManager.GetLogger(typeof(Program));

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Both calls must come before any window is created, or
            // SetCompatibleTextRenderingDefault throws.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Only allow one instance at a time
            bool bCreatedNew;
            // The "Global\" prefix makes the mutex visible across all sessions on the machine, so
            // a second copy started from another login is refused too. The mutex is created
            // already owned, so the finally block below can release it.
            System.Threading.Mutex mutex = new System.Threading.Mutex(true, "Global\\FTKiosk", out bCreatedNew);
            if (!bCreatedNew)
            {
                MessageBox.Show("Another instance of Fencing Time Kiosk is already running.", "Fencing Time Kiosk");
                return;
            }

            try
            {
                // Get the start-up and appdata folders, fetch preferences...
                InitializeApp();

                // Select the server to connect to.
                string strServer;
                using(SelectServerForm frmServer = new SelectServerForm())
                {
                    // Cancelling ends the app, but the finally block still saves preferences and
                    // releases the mutex.
                    if( frmServer.ShowDialog() == DialogResult.Cancel )
                        return;
                    strServer = frmServer.ServerName;
                }

                // Connect to the server and fetch the list of tournaments
                ServiceClient.Initialize(strServer);
                // The wait cursor is reset before any message box, so the error prompt does not
                // show a busy cursor.
                Cursor.Current = Cursors.WaitCursor;
                IEnumerable<Tournament> tournsAll = ServiceClient.GetTournaments();
                // A null result means ServiceClient caught a failure and logged it. The list is
                // built once so the filter and Any() below do not enumerate the service result
                // again.
                var tourns = (tournsAll != null ? tournsAll.ToList() : null);
                Cursor.Current = Cursors.Default;
                if( tourns == null ) {
                    MessageBox.Show("Unable to connect to the Fencing Time server." +
                        "  Possible reasons for this are:" +
                        "\n\n1. The server name is misspelled or incorrect" +
                        "\n2. The server is not connected to the same network as this computer" +
                        "\n3. The Fencing Time Web Services are not running on the server." +
                        "\n    Please refer to the Fencing Time Server System Guide (available at" +
                        "\n    www.kiosk-vendor.example/Download) for guidance on how to install" +
                        "\n    and verify that the Web Services are working.", "Error", MessageBoxButtons.OK);
                    return;
                }

                // Filter out tournaments with no unfinished events.
                tourns = tourns.Where(t => !t.AllFinished).ToList();
                // Exit if every tournament is finished, because there is nothing to check in to.
                if( !tourns.Any() )
                {
                    MessageBox.Show("No tournaments with unfinished events are available.", "Error", MessageBoxButtons.OK);
                    return;
                }

                // Let the user select the tournament
                using(SelectTournamentForm frmTourn = new SelectTournamentForm(tourns))
                {
                    if( frmTourn.ShowDialog() != DialogResult.Cancel )
                    {
                        // This is set before Application.Run, so it is already in place when the
                        // main form starts.
                        Forms.WelcomeScreen.LogoFile = frmTourn.LogoFile;

                        // Start the kiosk application.
                        CheckInManager mgr = new CheckInManager(frmTourn.Tournament, frmTourn.SkipBirthdateCheck, frmTourn.ErrorOnMissingPayment, frmTourn.ErrorOnPaymentPresent);
                        // Blocks until the main form closes. The finally block runs only after
                        // that.
                        Application.Run(new MainForm(mgr));
                    }
                }
            } 
            finally 
            {
                // Save preferences, for next time we run.
                try
                {
                    // This runs on every exit path, including cancel and connection failure. A
                    // save error is logged and swallowed so the mutex is still released.
                    Preferences.Save();
                }
                catch( Exception ex )
                {
                    s_log.Error("Error saving preferences", ex);
                }

                // clean up the singleton instance check
                mutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Gets our own appdata folder (which may not exist yet), initializes pathmanager,
        /// logs the startup, and loads preference data from the FTKiosk.cfg file, if it exists.
        /// </summary>
        private static void InitializeApp()
        {
            Assembly thisApp = Assembly.GetExecutingAssembly();
            Version ver = thisApp.GetName().Version;
            string strAppPath = Path.GetDirectoryName(thisApp.Location);
            // PathManager is initialised here, before its AppDataPath is assigned below.
            PathManager.Initialize(strAppPath, ver);

            // Calculate the name of the AppData folder, and then check for its existence.
            string strAppData = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                string.Format("Fencing Time v{0}.{1} Kiosk", ver.Major, ver.Minor));

            // If the app data folder does not exit, then create it.
            try
            { 
                // The folder is shared by all users and is named per major.minor version. For
                // example, version 3.5 gives "Fencing Time v3.5 Kiosk".
                if( !Directory.Exists(strAppData) )
                    Directory.CreateDirectory(strAppData);
            }
            catch(Exception ex)
            {
                s_log.WarnFormat("Error accessing AppData folder: {0}\n{1}", strAppData, ex.Message);
                // If the folder cannot be created or read, logs and preferences fall back to the
                // executable's folder.
                strAppData = strAppPath;  // something went wrong - just use the app folder
            }

            PathManager.AppDataPath = strAppData;
        
            s_log.InfoFormat("-------------------------------------------------");
            s_log.InfoFormat("Fencing Time Kiosk Runtime Log");
            s_log.InfoFormat("Created: {0} {1}", DateTime.Now.ToShortDateString(), DateTime.Now.ToShortTimeString());
            s_log.InfoFormat("Startup path: {0}", strAppPath);
            s_log.InfoFormat("AppData path: {0}", strAppData);
            s_log.InfoFormat("Version {0}.{1}", ver.Major, ver.Minor);
            // D4 pads the revision to four digits. For example, 42 is logged as "0042".
            s_log.InfoFormat("Build: {0:D4}", ver.Revision);
            s_log.InfoFormat("OS ver: {0}", WinVer.GetWindowsVersion());

            // Load preferences
            if(strAppData != null)
            {
                // Loads preferences from a saved file
                string strConfigFile = Path.Combine(strAppData, "FTKiosk.cfg");
                try
                {
                    // A missing or unreadable config file is only logged, and startup continues
                    // with the values already in the preference fields.
                    Preferences.Load(strConfigFile);
                }
                catch(Exception ex)
                {
                    s_log.Error("Load preferences failed", ex);
                }
            }
        }
    }
}
