/*
 * Checks the rules beneath the kiosk screens without a server. It covers how an event name is
 * built from a CheckInResult, whether Preferences saves and reloads the screens' private static
 * settings, and how WelcomeScreen handles typed member numbers and an unreadable logo. Private
 * statics are reached by reflection, and their values are saved beforehand and restored in finally
 * blocks so other tests see them unchanged.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using FencingTime.Api.v1;
using FencingTime.Common;
using FTKiosk;
using FTKiosk.Forms;
using Xunit;

namespace KioskTests
{
    /// <summary>The rules that the kiosk's screens rest on.</summary>
    public class RulesTests
    {
        /// <summary>
        /// An alternate name wins outright. Otherwise the name is built from rating, age,
        /// parafencing, gender and weapon. JR adds "Junior", but SR with a rating adds no age word
        /// ("Division I Women's Epee"), while SR with no rating gives "Senior". A null gender gives
        /// "Mixed", and a wheelchair event adds "Parafencing". The ampersand appears doubled in the
        /// expected result.
        /// </summary>
        [Theory]
        [InlineData("Alt Name", "DivI", "SR", "Mens", "Foil", false, "Alt Name")]
        [InlineData(null, "DivI", "JR", "Mens", "Foil", false, "Division I Junior Men's Foil")]
        [InlineData(null, "DivI", "SR", "Womens", "Epee", false, "Division I Women's Epee")]
        [InlineData(null, null, "SR", null, "Sabre", false, "Senior Mixed Sabre")]
        [InlineData(null, "EAndUnder", "SR", "Mens", "Sabre", true, "E && Under Parafencing Men's Sabre")]
        public void EventNameIsBuiltFromItsParts(string alt, string rating, string age, string gender, string weapon, bool wheelchair, string expected)
        {
            var res = new CheckInResult { EventAltName = alt, RatingLevel = rating, AgeLimit = age, GenderMix = gender, Weapon = weapon, Wheelchair = wheelchair };
            Assert.Equal(expected, EventNameBuilder.BuildEventName(res));
        }

        [Fact]
        public void PreferencesReadBackWhatWasSaved()
        {
            FieldInfo message = Field(typeof(AlreadyCheckedInScreen), "s_message");
            FieldInfo paymentHold = Field(typeof(PaymentIssueScreen), "s_timeoutSeconds");
            FieldInfo entryHold = Field(typeof(EntryIssueScreen), "s_timeoutSeconds");
            // The three fields are private statics shared by all instances, so their old values
            // are kept to be restored afterwards.
            object oldMessage = message.GetValue(null), oldPayment = paymentHold.GetValue(null), oldEntry = entryHold.GetValue(null);
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".cfg");
            try
            {
                // A missing file throws, and its path is still the one that Save writes.
                Assert.Throws<FileNotFoundException>(() => Preferences.Load(path));
                // The message mixes CRLF, backslashes, a format placeholder and an equals sign,
                // all of which a line-based key=value file must carry through unchanged.
                message.SetValue(null, "Line\r\nC:\\n\\{0}=");
                paymentHold.SetValue(null, 4);
                entryHold.SetValue(null, 3);
                // The values are changed after Save, so the asserts can only pass if Load reads
                // them back from the file.
                Preferences.Save();
                message.SetValue(null, "changed");
                paymentHold.SetValue(null, 9);
                entryHold.SetValue(null, 9);

                Preferences.Load(path);
                Assert.Equal("Line\r\nC:\\n\\{0}=", message.GetValue(null));
                Assert.Equal(4, paymentHold.GetValue(null));
                Assert.Equal(3, entryHold.GetValue(null));
            }
            finally
            {
                message.SetValue(null, oldMessage);
                paymentHold.SetValue(null, oldPayment);
                entryHold.SetValue(null, oldEntry);
                // File.Delete does nothing if the file does not exist, so cleanup also works when
                // Save failed.
                File.Delete(path);
            }
        }

        [Fact]
        public void WelcomeScreenHandsOnTrimmedNumbersAndSkipsEmptyOnes()
        {
            string oldLogo = WelcomeScreen.LogoFile;
            // A file name that does not exist in the temp folder makes the logo load fail.
            WelcomeScreen.LogoFile = Path.Combine(Path.GetTempPath(), "no such logo.png");
            try
            {
                using( var welcome = new WelcomeScreen() )
                {
                    // A logo file that cannot be read shows the built-in logo.
                    Assert.NotNull(Kiosk.Find<PictureBox>(welcome, "bmpLogo").Image);
                    string scanned = null;
                    int count = 0;
                    // Counting raised events shows that a blank entry raises none at all, not just
                    // an empty number.
                    welcome.OnScanBarcode += number => { scanned = number; count++; };
                    var box = Kiosk.Find<TextBox>(welcome, "txtMemNum");

                    box.Text = "   ";
                    Kiosk.PressEnter(box);
                    Assert.Equal(0, count);
                    box.Text = " 1001 ";
                    Kiosk.PressEnter(box);
                    Assert.Equal("1001", scanned);
                    // After a number is handed on, the box is cleared for the next scan.
                    Assert.Equal("", box.Text);

                    box.Text = "12";
                    // Initialize also clears any partly typed number, shown here with "12" left in
                    // the box.
                    welcome.Initialize(null);
                    Assert.Equal("", box.Text);
                }
            }
            finally
            {
                WelcomeScreen.LogoFile = oldLogo;
            }
        }

        private static FieldInfo Field(Type type, string name)
        {
            // GetField returns null if no private static field has that name, and the following
            // GetValue then throws.
            return type.GetField(name, BindingFlags.Static | BindingFlags.NonPublic);
        }
    }
}
