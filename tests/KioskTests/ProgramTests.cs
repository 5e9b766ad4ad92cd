/*
 * Drives the kiosk end to end. Each Kiosk.Run call takes a server name and then a chain of steps,
 * each handed a form f and returning a bool. A TestServer opened in a using block gives the name,
 * and Kiosk.Config holds the preferences text read at start and written at exit. The runs cover
 * logging and preferences, refusing a second instance, the server and tournament dialogs, and the
 * screen that each sample member number leads to. Steps that act on a dialog end by clicking or
 * closing it so the chain can move on.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using FTKiosk.Forms;
using Xunit;

namespace KioskTests
{
    /// <summary>The kiosk's jobs, run through its Main as a user works its windows.</summary>
    public class ProgramTests
    {
        /// <summary>
        /// The log sits under the common application data folder, in an FTKiosk folder, so it is
        /// shared by all users rather than kept per user.
        /// </summary>
        private static readonly string LogFile = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "FTKiosk", "FTKiosk.log");

        /// <summary>
        /// Only this path is used: it is typed into txtLogo and compared with
        /// WelcomeScreen.LogoFile. Nothing here writes the file.
        /// </summary>
        private static readonly string Logo = Path.Combine(Path.GetTempPath(), "logo.png");

        public ProgramTests()
        {
            // xUnit builds a new instance for each test, so every test starts with Config cleared
            // and no preferences text from an earlier run.
            Kiosk.Config = null;
        }

        [Fact]
        public void StartLogsReadsAndWritesPreferences()
        {
            using( var server = new TestServer() )
            {
                // The steps run in order: pick the server, confirm with butOk, then expect the
                // main form and close it.
                Kiosk.Run(server.Name,
                    f => Kiosk.ChooseServer(f, Kiosk.ServerName),
                    f => Kiosk.Click(f, "butOk"),
                    f => { Assert.IsType<FTKiosk.MainForm>(f); f.Close(); return true; });
            }
            Assert.True(Directory.Exists(Kiosk.AppDataPath));
            // FileShare.ReadWrite lets the read open the log even if another handle still has it
            // open for writing.
            using( var reader = new StreamReader(new FileStream(LogFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) )
                Assert.Contains("AppData path: " + Kiosk.AppDataPath, reader.ReadToEnd());

            // A value changed in the file is read at the next start, and written back at its exit.
            Assert.Contains("ServerName=localhost:", Kiosk.Config);
            // The second run is given a null server name, so the server field can only come from
            // this preferences text.
            Kiosk.Config = "[Server]\nServerName=from-file\n";
            // Cancelling at the server dialog still ends the run normally, which is what writes
            // the preferences back.
            Kiosk.Run(null, f => { Assert.Equal("from-file", Kiosk.Find<TextBox>(f, "txtServer").Text); return Kiosk.Click(f, "butCancel"); });
            Assert.Contains("ServerName=from-file", Kiosk.Config);
        }

        [Fact]
        public void SecondStartIsRefused()
        {
            // Constructed with initiallyOwned true, so this thread holds the named mutex while the
            // kiosk starts and finds it taken.
            using( var mutex = new Mutex(true, "Global\\FTKiosk") )
            {
                Kiosk.Run(null, f => Kiosk.CloseMessage(f, "already running"));
                // The owning thread releases the mutex before disposing it; otherwise it would be
                // left abandoned.
                mutex.ReleaseMutex();
            }
        }

        [Fact]
        public void ServerDialogRefusesBlankNameAndKeepsItTrimmed()
        {
            using( var server = new TestServer() )
            {
                // An all-blank name is refused with a message and the dialog stays open. The
                // padded name is accepted and leads to the tournament dialog.
                Kiosk.Run(server.Name,
                    f => Kiosk.ChooseServer(f, "   "),
                    f => Kiosk.CloseMessage(f, "Please specify a server name"),
                    f => Kiosk.ChooseServer(f, "  " + Kiosk.ServerName + "  "),
                    f => { Assert.Equal("SelectTournamentForm", f.GetType().Name); return Kiosk.Click(f, "butCancel"); });
                // The saved line ends right after the name, so the surrounding spaces were trimmed
                // before saving.
                Assert.Contains("ServerName=" + server.Name + Environment.NewLine, Kiosk.Config);
            }
        }

        [Fact]
        public void NoServerShowsCannotConnect()
        {
            string name;
            // The server is disposed before the kiosk starts, so the name left behind has no
            // server answering on it.
            using( var server = new TestServer() )
                name = server.Name;
            Kiosk.Run(name,
                f => Kiosk.ChooseServer(f, Kiosk.ServerName),
                f => Kiosk.CloseMessage(f, "Unable to connect"));
        }

        [Fact]
        public void AllTournamentsFinishedShowsMessage()
        {
            string data = Path.GetTempFileName();
            // One tournament whose only event is finished, so no tournament is left to offer.
            File.WriteAllText(data, "{ People: [], Tournaments: [ { ID: 1, Name: 'Done', Events: [ { Finished: true, Entries: [] } ] } ] }");
            using( var server = new TestServer(data) )
            {
                Kiosk.Run(server.Name,
                    f => Kiosk.ChooseServer(f, Kiosk.ServerName),
                    f => Kiosk.CloseMessage(f, "No tournaments with unfinished events"));
            }
        }

        [Fact]
        public void TournamentDialogOffersOpenTournamentsAndOptions()
        {
            using( var server = new TestServer() )
            {
                Kiosk.Run(server.Name,
                    f => Kiosk.ChooseServer(f, Kiosk.ServerName),
                    f =>
                    {
                        var list = Kiosk.Find<ListBox>(f, "lbTourns");
                        // The default data holds three tournaments, and ServerTests shows the
                        // middle one as all finished, so the list keeps only these two, in server
                        // order.
                        Assert.Equal(new[] { "Winter Open", "Spring Classic" }, list.Items.Cast<object>().Select(list.GetItemText));
                        Assert.Equal(0, list.SelectedIndex);
                        Assert.True(Kiosk.Find<CheckBox>(f, "chkBirthdate").Checked);
                        // Checking the payment-present box unchecks payment-missing, so at most
                        // one of the two stays checked.
                        var missing = Kiosk.Find<CheckBox>(f, "chkPaymentMissing");
                        missing.Checked = true;
                        Kiosk.Find<CheckBox>(f, "chkPaymentPresent").Checked = true;
                        Assert.False(missing.Checked);
                        list.SelectedIndex = 1;
                        // Choosing the second tournament before opening the logo dialog means the
                        // later title check shows that the selection, not the default, was used.
                        return Kiosk.Click(f, "butLogo");
                    },
                    f =>
                    {
                        // The logo button opens a separate dialog. Closing it returns to the
                        // tournament dialog for the next step.
                        Assert.Equal("DialogForm", f.GetType().Name);
                        f.Close();
                        return true;
                    },
                    f =>
                    {
                        // Browse leaves the dialog open; the logo file may be typed as well.
                        Kiosk.Find<TextBox>(f, "txtLogo").Text = Logo;
                        // OK takes both the chosen tournament and the typed logo path.
                        return Kiosk.Click(f, "butOk");
                    },
                    f =>
                    {
                        Assert.Equal("Spring Classic", Kiosk.Find<Label>(f, "lblTitle").Text);
                        // The logo path typed in the dialog ends up in WelcomeScreen's static
                        // LogoFile.
                        Assert.Equal(Logo, WelcomeScreen.LogoFile);
                        // A guest with no event today is shown the not-found screen's guest text.
                        UserControl screen = Kiosk.Scan(f, "9001");
                        Assert.IsType<MemberNotFoundScreen>(screen);
                        Assert.Contains("vaccination status must be verified", Kiosk.Find<Label>(screen, "lblMessage").Text);
                        f.Close();
                        return true;
                    });
            }
        }
    
        /// <summary>What each sample number shows, with birthdates and missing payments checked.</summary>
        private static readonly Tuple<string, Type, string>[] Outcomes = new[]
        {
            Tuple.Create("9999", typeof(MemberNotFoundScreen), "Your member number was not found in the system"),
            Tuple.Create("1004", typeof(NoEventsTodayScreen), "You are not registered to compete in any of today's events."),
            Tuple.Create("1003", typeof(CheckInClosedScreen), "Check-in for\nUnrated Youth-14 Women's Epee\nhas already closed."),
            Tuple.Create("1002", typeof(AlreadyCheckedInScreen), "You are already checked-in for\nDivision I Men's Foil"),
            Tuple.Create("1005", typeof(EntryIssueScreen), "There is a problem with your membership status for\nDivision I Men's Foil"),
            Tuple.Create("1006", typeof(EntryIssueScreen), "Your birth year needs to be verified for\nDivision I Men's Foil"),
            Tuple.Create("1007", typeof(EntryIssueScreen), "There is a problem with your entry for\nDivision I Men's Foil"),
            Tuple.Create("1008", typeof(PaymentIssueScreen), "You must pay the event fee for\nDivision I Men's Foil"),
            Tuple.Create("9001", typeof(CheckedInScreen), "Your vaccination status has been verified"),
            Tuple.Create("9001", typeof(AlreadyCheckedInScreen), "\nYour vaccination status has been verified"),
            Tuple.Create("1001", typeof(CheckedInScreen), "You are now checked-in for\nDivision I Men's Foil"),
        };

        /// <summary>
        /// The outcomes are scanned in order against one server, so earlier check-ins stay in
        /// place. Member 9001 first shows CheckedInScreen and then, on the second scan,
        /// AlreadyCheckedInScreen. The 1001 scan comes last, so its screen is the one whose name is
        /// checked afterwards.
        /// </summary>
        [Fact]
        public void EachOutcomeShowsItsScreenThenWelcome()
        {
            using( var server = new TestServer() )
            {
                Kiosk.Run(server.Name,
                    f => Kiosk.ChooseServer(f, Kiosk.ServerName),
                    f =>
                    {
                        // These two boxes give the options that the Outcomes summary assumes; with
                        // other settings the 1006 and 1008 rows would not hold.
                        Kiosk.Find<CheckBox>(f, "chkBirthdate").Checked = false;
                        Kiosk.Find<CheckBox>(f, "chkPaymentMissing").Checked = true;
                        return Kiosk.Click(f, "butOk");
                    },
                    f =>
                    {
                        Assert.Equal("Winter Open", Kiosk.Find<Label>(f, "lblTitle").Text);
                        // Exactly one screen is visible at a time; Single throws if none or
                        // several are.
                        Assert.IsType<WelcomeScreen>(f.Controls.OfType<UserControl>().Single(c => c.Visible));
                        UserControl screen = null;
                        foreach( var outcome in Outcomes )
                        {
                            // Each number is padded with spaces, so every scan also checks that
                            // the kiosk trims its input.
                            screen = Kiosk.Scan(f, " " + outcome.Item1 + " ");
                            Assert.IsType(outcome.Item2, screen);
                            Assert.Equal(outcome.Item3, Kiosk.Find<Label>(screen, "lblMessage").Text);
                            // Every outcome screen must show an image as well as its message.
                            Assert.NotNull(Kiosk.Find<PictureBox>(screen, "bmpImage").Image);
                        }
                        // screen now holds the last outcome, the 1001 check-in.
                        Assert.Equal("Alex Morgan", Kiosk.Find<Label>(screen, "lblName").Text);
                        return true;
                    },
                    // The checked-in screen goes back to welcome after its hold time.
                    f => f.Controls.OfType<UserControl>().Single(c => c.Visible) is WelcomeScreen,
                    f => { f.Close(); return true; });
            }
            // The three sounds must be embedded in the kiosk assembly under FTKiosk.Sounds with a
            // .wav extension; a missing one returns null here.
            foreach( string sound in new[] { "Success", "Failed", "Already" } )
                Assert.NotNull(typeof(FTKiosk.MainForm).Assembly.GetManifestResourceStream("FTKiosk.Sounds." + sound + ".wav"));
        }
    }
}
