/*
 * Shows the result screen for a fencer whose check-in was already recorded, with a guest variant
 * chosen by res.GuestMode. Initialize fills the name, image and both message labels through the
 * TimedScreen helpers and plays a sound. It then calls base.Initialize, which starts the countdown
 * that later raises OnPageChange.
 */
using System.Windows.Forms;
using FencingTime.Common;
using FencingTime.Api.v1;

namespace FTKiosk.Forms
{
    /// <summary>
    /// A brief temporary display that congratulates the user on being already checked-in.
    /// </summary>
    public partial class AlreadyCheckedInScreen : TimedScreen
    {
        /// <summary>
        /// Default text tagged with a preference key; {0} takes the event name, so a replacement
        /// string with unbalanced braces makes string.Format throw.
        /// </summary>
        [FTPreference("Messages", "AlreadyCheckedInMessage")]
        static string s_message = "You are already checked-in for\n{0}";

        [FTPreference("Messages", "AlreadyCheckedInSubMessage")]
        static string s_subMessage = "";

        [FTPreference("Messages", "GuestAlreadyCheckedInMessage")]
        static string s_guestMessage = "\nYour vaccination status has been verified";

        [FTPreference("Messages", "GuestAlreadyCheckedInSubMessage")]
        static string s_guestSubMessage = "Show your wristband to access the venue";

        /// <summary>
        /// base.Initialize turns 3 into a 3000 ms timer interval.
        /// </summary>
        [FTPreference("HoldTimes", "AlreadyCheckedInScreen")]
        static int s_timeoutSeconds = 3;

        public AlreadyCheckedInScreen() : base()
        {
            InitializeComponent();
        }

        public override void Initialize(CheckInResult res)
        {
            SetName(res.FencerName);
            if( res.GuestMode )
            {
                SetImage(Properties.Resources.Vax);
                SetMessages(s_guestMessage, s_guestSubMessage);
                SoundManager.Play("Already");
            }
            else
            {
                SetImage(Properties.Resources.MaleCheck);
                SetMessages(string.Format(s_message, EventNameBuilder.BuildEventName(res)), s_subMessage);
                SoundManager.Play("Success");
            }
            
            base.Initialize(res);
        }

        protected override int TimeoutSeconds { get { return s_timeoutSeconds; } }
    }
}
