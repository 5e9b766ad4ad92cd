using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FencingTime.Api;
using FencingTime.Api.v1;
using TournamentServer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace KioskTests
{
    /// <summary>
    /// Runs the kiosk's Main in an application domain of its own, as a new process would, and works
    /// its windows there: on each tick the newest visible window is handed to the first step not yet
    /// done, until that step returns true. The steps read what they need from the statics below.
    /// </summary>
    internal static class Kiosk
    {
        /// <summary>The server name that the steps type, as Run was given it.</summary>
        public static string ServerName { get { return (string) AppDomain.CurrentDomain.GetData("server"); } }

        /// <summary>The kiosk's data folder, as the last run set it.</summary>
        public static string AppDataPath { get; private set; }

        /// <summary>
        /// The preferences file in the data folder that the kiosk picks, where the machine's own file
        /// is kept aside while a run uses it.
        /// </summary>
        private static readonly string ConfigFile = KioskConfigFile();

        /// <summary>
        /// The preferences that the next run starts from (null for no file), and after a run, those
        /// that it left. Each test starts from none.
        /// </summary>
        public static string Config { get; set; }

        private static string KioskConfigFile()
        {
            Version ver = typeof(FTKiosk.MainForm).Assembly.GetName().Version;
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                string.Format("Fencing Time v{0}.{1} Kiosk", ver.Major, ver.Minor));
            try
            {
                Directory.CreateDirectory(folder);
            }
            catch( Exception )
            {
                folder = AppDomain.CurrentDomain.BaseDirectory;
            }
            return Path.Combine(folder, "FTKiosk.cfg");
        }

        public static void Run(string serverName, params Func<Form, bool>[] steps)
        {
            // Screens made in the test's own domain open the kiosk's log and hold it: close it there.
            log4net.LogManager.Shutdown();
            byte[] machine = File.Exists(ConfigFile) ? File.ReadAllBytes(ConfigFile) : null;
            var setup = new AppDomainSetup
            {
                ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                ConfigurationFile = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile,
            };
            AppDomain domain = AppDomain.CreateDomain("kiosk", null, setup);
            try
            {
                File.Delete(ConfigFile);
                if( Config != null )
                    File.WriteAllText(ConfigFile, Config);
                domain.SetData("server", serverName);
                domain.SetData("steps", steps);
                domain.DoCallBack(RunHere);
                AppDataPath = (string) domain.GetData("appdata");
                string error = (string) domain.GetData("error");
                Assert.True(error == null, error);
            }
            finally
            {
                AppDomain.Unload(domain);
                Config = File.Exists(ConfigFile) ? File.ReadAllText(ConfigFile) : null;
                File.Delete(ConfigFile);
                if( machine != null )
                    File.WriteAllBytes(ConfigFile, machine);
            }
        }

        private static void RunHere()
        {
            var steps = (Func<Form, bool>[]) AppDomain.CurrentDomain.GetData("steps");
            Exception error = null;
            int step = 0;
            var thread = new Thread(() =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                    if( top == null || step == steps.Length )
                        return;
                    try
                    {
                        if( steps[step](top) )
                            step++;
                    }
                    catch( Exception ex )
                    {
                        error = error ?? new Exception("step " + step + " failed", ex);
                        step = steps.Length;
                        foreach( Form f in Application.OpenForms.Cast<Form>().Reverse().ToList() )
                            f.Close();
                    }
                };
                timer.Start();
                try
                {
                    typeof(FTKiosk.MainForm).Assembly.EntryPoint.Invoke(null, null);
                }
                catch( Exception ex )
                {
                    error = error ?? ex;
                }
                timer.Dispose();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            if( !thread.Join(60000) )
                error = new Exception("the kiosk did not end at step " + step);
            else if( error == null && step < steps.Length )
                error = new Exception("the kiosk ended at step " + step);
            // Only text crosses back to the test's domain.
            AppDomain.CurrentDomain.SetData("error", error == null ? null : error.ToString());
            AppDomain.CurrentDomain.SetData("appdata", FencingTime.Common.PathManager.AppDataPath);
        }

        /// <summary>
        /// Clicks the button once the tick is over, so that a dialog the click opens does not hold
        /// up the ticks.
        /// </summary>
        public static bool Click(Form form, string name)
        {
            form.BeginInvoke((Action) (() => Find<Button>(form, name).PerformClick()));
            return true;
        }

        public static bool ChooseServer(Form form, string name)
        {
            Assert.Equal("SelectServerForm", form.GetType().Name + Message(form));
            Find<TextBox>(form, "txtServer").Text = name;
            return Click(form, "butOk");
        }

        /// <summary>The text of a message box (Mono's), or null for another window.</summary>
        public static string Message(Form form)
        {
            FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return text == null ? null : (string) text.GetValue(form);
        }

        public static bool CloseMessage(Form form, string expected)
        {
            Assert.Contains(expected, Message(form));
            form.Close();
            return true;
        }

        /// <summary>Types the number on the welcome screen, presses Enter, and gives the screen shown.</summary>
        public static UserControl Scan(Form form, string number)
        {
            var box = Find<TextBox>(form, "txtMemNum");
            box.Text = number;
            PressEnter(box);
            return form.Controls.OfType<UserControl>().Single(c => c.Visible);
        }

        public static void PressEnter(TextBox box)
        {
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(box, new object[] { new KeyEventArgs(Keys.Enter) });
        }

        public static T Find<T>(Control form, string name) where T : Control
        {
            return (T) form.Controls.Find(name, true).Single();
        }

    }

    /// <summary>The server stand-in on a free loopback port, with a data file from the test's folder.</summary>
    internal sealed class TestServer : IDisposable
    {
        private readonly Server m_server;

        public TestServer(string dataFile = "SampleData.json")
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Name = "localhost:" + ((IPEndPoint) probe.LocalEndpoint).Port;
            probe.Stop();
            m_server = new Server(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, dataFile));
            m_server.Start(Url);
        }

        /// <summary>The server name as it is typed into the kiosk's server dialog.</summary>
        public string Name { get; private set; }

        public string Url { get { return "http://" + Name + "/FTWeb/"; } }

        public IFTServiceV1 Client { get { return FTServiceFactory.GetServiceV1(Url, "key"); } }

        public void Dispose()
        {
            m_server.Stop();
        }
    }
}
