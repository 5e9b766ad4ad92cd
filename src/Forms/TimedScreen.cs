using System;
using System.Drawing;
using System.Windows.Forms;
using FencingTime.Api.v1;

namespace FTKiosk.Forms
{
    /// <summary>
    /// Signature for OnPageChange handlers. They take no arguments.
    /// </summary>
    public delegate void PageChangeFunc();

    /// <summary>
    /// A brief display that appears to give the user feedback on the status of their
    /// attempt to check-in.  After a few seconds (TimeoutSeconds) it will time-out and
    /// trigger a return to the main check-in screen.  Because it is implemented as 
    /// a UserControl with the guts in a separate file, we can use the visual editor to 
    /// modify the screen as we need.
    /// 
    /// It is not marked "abstract" because the forms designer really doesn't like abstract classes.
    /// </summary>
    public partial class TimedScreen : UserControl, IScreen
    {
        /// <summary>
        /// Protected, so only the concrete screens create instances.
        /// </summary>
        protected TimedScreen() : base()
        {
            InitializeComponent();
        }

        #region IScreen Members

        virtual public void Initialize(CheckInResult res)
        {
            // TimeoutSeconds is converted to milliseconds, so 3 gives 3000. Each call restarts the
            // countdown. Subclasses must call this or the screen never times out.
            timerChangePage.Interval = TimeoutSeconds * 1000;
            timerChangePage.Start();
        }

        private void timerChangePage_Tick(object sender, EventArgs e)
        {
            // The timer is stopped first so it fires once per Initialize call.
            timerChangePage.Stop();
            
            // If nothing is subscribed, the timer still stops but the screen stays shown.
            if( OnPageChange != null )
                OnPageChange();
        }

        public event PageChangeFunc OnPageChange;

        #endregion

        #region implementation

        /// <summary>
        /// Return a value in seconds for how long to wait before returning to the Welcome screen.
        /// </summary>
        protected virtual int TimeoutSeconds { get { return 10000; } }

        protected void SetName(string name)
        {
            lblName.Text = name;
        }

        protected void SetImage(Image img)
        {
            bmpImage.Image = img;
        }

        protected void SetMessages(string msg, string subMsg)
        {
            lblMessage.Text = msg;
            lblSubMessage.Text = subMsg;
        }

        #endregion
    }
}
