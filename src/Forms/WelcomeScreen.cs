using System;
using System.Drawing;
using System.Windows.Forms;
using FencingTime.Common;
using FencingTime.Api.v1;
using log4net;

namespace FTKiosk.Forms
{
    /// <summary>
    /// Signature for OnScanBarcode handlers. They receive the member number.
    /// </summary>
    public delegate void ScanBarcodeFunc(string memNum);

    /// <summary>
    /// The screen that waits for a member number, scanned or typed into its text box.
    /// </summary>
    public partial class WelcomeScreen : UserControl, IScreen
    {
        static ILog s_log = LogManager.GetLogger(typeof(WelcomeScreen));

        /// <summary>
        /// The tournament's logo file. Empty, or a file that cannot be read, shows the built-in logo.
        /// </summary>
        [FTPreference("Files", "LogoFile")]
        public static string LogoFile = "";

        public event ScanBarcodeFunc OnScanBarcode;

        public WelcomeScreen()
        {
            InitializeComponent();

            bmpLogo.Image = Properties.Resources.FTLogoLarge;
            if( !string.IsNullOrEmpty(LogoFile) )
            {
                try
                {
                    bmpLogo.Image = Image.FromFile(LogoFile);
                }
                catch( Exception ex )
                {
                    s_log.WarnFormat("Unable to read logo file {0}: {1}", LogoFile, ex.Message);
                }
            }
        }

        public void Initialize(CheckInResult res)
        {
            txtMemNum.Clear();
            txtMemNum.Focus();
        }

        private void txtMemNum_KeyDown(object sender, KeyEventArgs e)
        {
            if( e.KeyCode != Keys.Enter )
                return;

            // The box is cleared for the next fencer; an empty number raises nothing.
            e.SuppressKeyPress = true;
            string memNum = txtMemNum.Text.Trim();
            txtMemNum.Clear();
            if( memNum.Length > 0 && OnScanBarcode != null )
                OnScanBarcode(memNum);
        }
    }
}
