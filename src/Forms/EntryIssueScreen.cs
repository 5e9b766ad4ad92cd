/*
 * Shows why an entry blocks check-in, picking one of three messages from res.CheckInStatus while
 * the image, sub-message and failure sound stay the same. Each template is formatted with the
 * event name before base.Initialize starts the countdown.
 */
using System.Linq;
using System.Windows.Forms;
using FencingTime.Common;
using FencingTime.Api.v1;

namespace FTKiosk.Forms
{
    /// <summary>
    /// The temporary display the user sees when their history of entry data 
    /// prevents them from checking-in.
    /// </summary>
    public partial class EntryIssueScreen : TimedScreen
    {
        [FTPreference("Messages", "EntryIssueMessage")]
        static string s_message = "There is a problem with your entry for\n{0}";

        [FTPreference("Messages", "MembershipIssueMessage")]
        static string s_memMessage = "There is a problem with your membership status for\n{0}";

        [FTPreference("Messages", "BirthdateIssueMessage")]
        static string s_bdMessage = "Your birth year needs to be verified for\n{0}";

        /// <summary>
        /// Shared by all three cases, with no {0} slot.
        /// </summary>
        [FTPreference("Messages", "EntryIssueSubMessage")]
        static string s_subMessage = "Please speak with the person at the registration desk";

        /// <summary>
        /// Becomes a 3000 ms interval once base.Initialize runs.
        /// </summary>
        [FTPreference("HoldTimes", "EntryIssueScreen")]
        static int s_timeoutSeconds = 3;

        public EntryIssueScreen() : base()
        {
            InitializeComponent();
        }

        public override void Initialize(CheckInResult res)
        {
            SetName(res.FencerName);
            SetImage(Properties.Resources.MaleExclaimation);
            // Assigned on every branch of the chain below, so it is always set before SetMessages.
            string strMsg;
            // MembershipDate and Birthdate get their own wording; any other status falls through
            // to the general entry message.
            if( res.CheckInStatus == CheckInStatus.MembershipDate )
                strMsg = string.Format(s_memMessage, EventNameBuilder.BuildEventName(res));
            else if( res.CheckInStatus == CheckInStatus.Birthdate )
                strMsg = string.Format(s_bdMessage, EventNameBuilder.BuildEventName(res));
            else
                strMsg = string.Format(s_message, EventNameBuilder.BuildEventName(res));
            SetMessages(strMsg, s_subMessage);
            base.Initialize(res);
            SoundManager.Play("Failed");
        }

        protected override int TimeoutSeconds { get { return s_timeoutSeconds; } }
    }
}
