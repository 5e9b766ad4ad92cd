/*
 * Confirms a successful check-in, choosing between guest text and the event-specific message by
 * res.GuestMode. The labels and image are set first, then base.Initialize starts the timer, and
 * the success sound plays in both cases.
 */
using System.Windows.Forms;
using FencingTime.Common;
using FencingTime.Api.v1;

namespace FTKiosk.Forms
{
    /// <summary>
    /// The temporary display the user sees when a fencer successfully checks-in.
    /// </summary>
    public partial class CheckedInScreen : TimedScreen
    {
        [FTPreference("Messages", "CheckedInMessage")]
        static string s_message = "You are now checked-in for\n{0}";

        [FTPreference("Messages", "CheckedInSubMessage")]
        static string s_subMessage = "";

        /// <summary>
        /// Guest text has no {0} slot and is passed to SetMessages unformatted, so the event name
        /// never appears for guests.
        /// </summary>
        [FTPreference("Messages", "GuestCheckedInMessage")]
        static string s_guestMessage = "Your vaccination status has been verified";

        [FTPreference("Messages", "GuestCheckedInSubMessage")]
        static string s_guestSubMessage = "See the attendant for your venue access wristband";

        /// <summary>
        /// This is the shortest hold of these screens: base.Initialize sets a 2000 ms interval.
        /// </summary>
        [FTPreference("HoldTimes", "CheckedInScreen")]
        static int s_timeoutSeconds = 2;

        public CheckedInScreen() : base()
        {
            InitializeComponent();
        }

        public override void Initialize(CheckInResult res)
        {
            SetName(res.FencerName);
            if( res.GuestMode )
            {
                SetMessages(s_guestMessage, s_guestSubMessage);
                SetImage(Properties.Resources.Vax);
            }
            else
            {
                // BuildEventName is called only on this branch; its result fills {0}.
                SetMessages(string.Format(s_message, EventNameBuilder.BuildEventName(res)), s_subMessage);
                SetImage(Properties.Resources.MaleCheck);
            }
            base.Initialize(res);
            SoundManager.Play("Success");
        }

        protected override int TimeoutSeconds { get { return s_timeoutSeconds; } }
    }
}
