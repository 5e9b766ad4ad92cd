/*
 * Shows a failure screen saying check-in for the fencer's event has closed. It fills the name, a
 * cross image and the formatted message, starts the TimedScreen countdown and plays the failure
 * sound.
 */
using System.Windows.Forms;
using FencingTime.Common;
using FencingTime.Api.v1;

namespace FTKiosk.Forms
{
    /// <summary>
    /// The temporary display the user sees when they participated in an event, but check-in is now closed.
    /// </summary>
    public partial class CheckInClosedScreen : TimedScreen
    {
        [FTPreference("Messages", "CheckInClosedMessage")]
        static string s_message = "Check-in for\n{0}\nhas already closed.";

        [FTPreference("Messages", "CheckInClosedSubMessage")]
        static string s_subMessage = "";

        /// <summary>
        /// Becomes a 3000 ms interval in base.Initialize.
        /// </summary>
        [FTPreference("HoldTimes", "CheckInClosedScreen")]
        static int s_timeoutSeconds = 3;

        public CheckInClosedScreen() : base()
        {
            InitializeComponent();
        }

        public override void Initialize(CheckInResult res)
        {
            SetName(res.FencerName);
            SetImage(Properties.Resources.MaleX);
            // BuildEventName(res) fills {0}, putting the event name on its own line between the
            // two fixed lines.
            SetMessages(string.Format(s_message, EventNameBuilder.BuildEventName(res)), s_subMessage);
            base.Initialize(res);
            SoundManager.Play("Failed");
        }

        protected override int TimeoutSeconds { get { return s_timeoutSeconds; } }
    }
}
