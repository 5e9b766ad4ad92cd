/*
 * Shows a failure screen when the member number is not found, with guest text and image chosen by
 * res.GuestMode. No name is shown, and the failure sound plays on both branches.
 */
using System.Windows.Forms;
using FencingTime.Common;
using FencingTime.Api.v1;

namespace FTKiosk.Forms
{
    /// <summary>
    /// The temporary display the user sees where their member number is not found in the membership database.
    /// </summary>
    public partial class MemberNotFoundScreen : TimedScreen
    {
        [FTPreference("Messages", "MemberNotFoundMessage")]
        static string s_message = "Your member number was not found in the system";

        [FTPreference("Messages", "MemberNotFoundSubMessage")]
        static string s_subMessage = "Please speak with the person at the registration desk";

        [FTPreference("Messages", "GuestNotFoundMessage")]
        static string s_guestMessage = "\nYour vaccination status must be verified";

        [FTPreference("Messages", "GuestNotFoundSubMessage")]
        static string s_guestSubMessage = "Show your vaccination record/exemption to access the venue";

        [FTPreference("HoldTimes", "MemberNotFoundScreen")]
        static int s_timeoutSeconds = 3;

        public MemberNotFoundScreen() : base()
        {
            InitializeComponent();
            // Clears the designer placeholder name once at construction; Initialize never calls
            // SetName, so the label stays empty.
            SetName("");
        }

        public override void Initialize(CheckInResult res)
        {
            // The countdown starts before the labels are filled, unlike the other screens. This
            // works because the Windows Forms timer ticks through the UI thread's message loop, so
            // the text is in place before the tick can run.
            base.Initialize(res);
            if( res.GuestMode )
            {
                SetMessages(s_guestMessage, s_guestSubMessage);
                SetImage(Properties.Resources.NoVax);
            }
            else
            {
                SetMessages(s_message, s_subMessage);
                SetImage(Properties.Resources.MaleQuestion);
            }
            SoundManager.Play("Failed");
        }

        protected override int TimeoutSeconds { get { return s_timeoutSeconds; } }
    }
}
