/*
 * Tells a fencer they have no entries in today's events. It uses one fixed message with no event
 * name and a warning image, starts the TimedScreen countdown and plays the failure sound.
 */
using System.Windows.Forms;
using FencingTime.Common;
using FencingTime.Api.v1;

namespace FTKiosk.Forms
{
    public partial class NoEventsTodayScreen : TimedScreen
    {
        /// <summary>
        /// Plain text with no {0} slot, passed to SetMessages as is.
        /// </summary>
        [FTPreference("Messages", "NoEventsTodayMessage")]
        static string s_message = "You are not registered to compete in any of today's events.";

        [FTPreference("Messages", "NoEventsTodaySubMessage")]
        static string s_subMessage = "";

        /// <summary>
        /// Becomes 3000 ms once base.Initialize runs.
        /// </summary>
        [FTPreference("HoldTimes", "NoEventsTodayScreen")]
        static int s_timeoutSeconds = 3;

        public NoEventsTodayScreen() : base()
        {
            InitializeComponent();
        }

        public override void Initialize(CheckInResult res)
        {
            SetName(res.FencerName);
            SetImage(Properties.Resources.Warning);
            SetMessages(s_message, s_subMessage);
            base.Initialize(res);
            SoundManager.Play("Failed");
        }

        protected override int TimeoutSeconds { get { return s_timeoutSeconds; } }
    }
}
