/*
 * Reports an unpaid event fee by formatting the event name into the message and setting a money
 * image. It then starts the TimedScreen countdown and plays the failure sound.
 */
using System.Windows.Forms;
using FencingTime.Common;
using FencingTime.Api.v1;

namespace FTKiosk.Forms
{
    /// <summary>
    /// The temporary display the user sees when there is a payment issue for the event.
    /// </summary>
    public partial class PaymentIssueScreen : TimedScreen
    {
        [FTPreference("Messages", "PaymentIssueMessage")]
        static string s_message = "You must pay the event fee for\n{0}";

        [FTPreference("Messages", "PaymentIssueSubMessage")]
        static string s_subMessage = "Please speak with the person at the registration desk";

        /// <summary>
        /// This is the longest hold of these screens: base.Initialize sets a 4000 ms interval.
        /// </summary>
        [FTPreference("HoldTimes", "PaymentIssueScreen")]
        static int s_timeoutSeconds = 4;

        public PaymentIssueScreen() : base()
        {
            InitializeComponent();
        }

        public override void Initialize(CheckInResult res)
        {
            SetName(res.FencerName);
            SetImage(Properties.Resources.money);
            // BuildEventName(res) fills {0}, so the event name appears on the line after the fixed
            // text.
            string strMsg = string.Format(s_message, EventNameBuilder.BuildEventName(res));
            SetMessages(strMsg, s_subMessage);
            base.Initialize(res);
            SoundManager.Play("Failed");
        }

        protected override int TimeoutSeconds { get { return s_timeoutSeconds; } }
    }
}
