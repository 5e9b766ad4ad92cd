using System;
using FTKiosk.Forms;
using System.Drawing;

namespace FTKiosk
{
  partial class MainForm
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources 
                                      = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
      this.panelTitle                 = new System.Windows.Forms.Panel();
      this.label1                     = new System.Windows.Forms.Label();
      this.lblSubtitle                = new System.Windows.Forms.Label();
      this.lblTitle                   = new System.Windows.Forms.Label();
      this.bmpLogo                    = new System.Windows.Forms.PictureBox();
      this.ctlWelcome                 = new Forms.WelcomeScreen();
      this.ctlMemNotFound             = new Forms.MemberNotFoundScreen();
      this.ctlNoEventsToday           = new Forms.NoEventsTodayScreen();
      this.ctlAlreadyCheckedIn        = new Forms.AlreadyCheckedInScreen();
      this.ctlCheckedIn               = new Forms.CheckedInScreen();
      this.ctlCheckInClosedScreen     = new CheckInClosedScreen();
      this.ctlEntryIssue              = new Forms.EntryIssueScreen();
      this.ctlPaymentIssue            = new Forms.PaymentIssueScreen();
      this.panelTitle.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.bmpLogo)).BeginInit();
      this.SuspendLayout();
      // 
      // panelTitle
      // 
      this.panelTitle.BackColor       = Color.FromArgb(0x4b, 0x6c, 0x9e);
      this.panelTitle.Controls.Add(this.label1);
      this.panelTitle.Controls.Add(this.lblSubtitle);
      this.panelTitle.Controls.Add(this.lblTitle);
      this.panelTitle.Controls.Add(this.bmpLogo);
      this.panelTitle.Dock            = System.Windows.Forms.DockStyle.Top;
      this.panelTitle.Location        = new System.Drawing.Point(0, 0);
      this.panelTitle.Name            = "panelTitle";
      this.panelTitle.Size            = new System.Drawing.Size(1024, 75);
      this.panelTitle.TabIndex        = 6;
      // 
      // label1
      // 
      this.label1.Font                = new System.Drawing.Font("Arial", 9, System.Drawing.FontStyle.Bold);
      this.label1.ForeColor           = System.Drawing.Color.White;
      this.label1.Location            = new System.Drawing.Point(3, 55);
      this.label1.Name                = "label1";
      this.label1.Size                = new System.Drawing.Size(144, 19);
      this.label1.TabIndex            = 8;
      this.label1.Text                = "www.kiosk-vendor.example";
      this.label1.TextAlign           = System.Drawing.ContentAlignment.TopCenter;
      // 
      // lblSubtitle
      // 
      this.lblSubtitle.AutoSize       = true;
      this.lblSubtitle.Font           = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
      this.lblSubtitle.ForeColor      = System.Drawing.Color.FromArgb(249, 249, 249);
      this.lblSubtitle.Location       = new System.Drawing.Point(170, 39);
      this.lblSubtitle.Name           = "lblSubtitle";
      this.lblSubtitle.Size           = new System.Drawing.Size(0, 16);
      this.lblSubtitle.TabIndex       = 7;
      // 
      // lblTitle
      // 
      this.lblTitle.Font              = new System.Drawing.Font("Arial", 21.75F);
      this.lblTitle.ForeColor         = Color.FromArgb(249, 249, 249);
      this.lblTitle.Location          = new System.Drawing.Point(153, 5);
      this.lblTitle.Name              = "lblTitle";
      this.lblTitle.Size              = new System.Drawing.Size(859, 67);
      this.lblTitle.TabIndex          = 6;
      this.lblTitle.Text              = "Fencing Time Check-in Kiosk";
      this.lblTitle.TextAlign         = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // bmpLogo
      // 
      this.bmpLogo.Image              = global::FTKiosk.Properties.Resources.ftlogo;
      this.bmpLogo.Location           = new System.Drawing.Point(3, 3);
      this.bmpLogo.Name               = "bmpLogo";
      this.bmpLogo.Size               = new System.Drawing.Size(144, 48);
      this.bmpLogo.SizeMode           = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.bmpLogo.TabIndex           = 4;
      this.bmpLogo.TabStop            = false;
      // 
      // ctlWelcome
      // 
      this.ctlWelcome.BackColor       = System.Drawing.Color.LemonChiffon;
      this.ctlWelcome.Location        = new System.Drawing.Point(0, 75);
      this.ctlWelcome.Name            = "ctlWelcome";
      this.ctlWelcome.Size            = new System.Drawing.Size(1024, 525);
      this.ctlWelcome.TabIndex        = 7;
      // 
      // ctlMemNotFound
      // 
      this.ctlMemNotFound.BackColor   = System.Drawing.Color.LightSalmon;
      this.ctlMemNotFound.Location    = new System.Drawing.Point(0, 75);
      this.ctlMemNotFound.Name        = "ctlMemNotFound";
      this.ctlMemNotFound.Size        = new System.Drawing.Size(1024, 525);
      this.ctlMemNotFound.TabIndex    = 8;
      this.ctlMemNotFound.Visible     = false;
      // 
      // ctlNoEventsToday
      // 
      this.ctlNoEventsToday.BackColor = System.Drawing.Color.Khaki;
      this.ctlNoEventsToday.Location  = new System.Drawing.Point(0, 75);
      this.ctlNoEventsToday.Name      = "ctlNoEventsToday";
      this.ctlNoEventsToday.Size      = new System.Drawing.Size(1024, 525);
      this.ctlNoEventsToday.TabIndex  = 9;
      this.ctlNoEventsToday.Visible   = false;
      // 
      // ctlAlreadyCheckedIn
      // 
      this.ctlAlreadyCheckedIn.BackColor = System.Drawing.Color.LightGreen;
      this.ctlAlreadyCheckedIn.Location  = new System.Drawing.Point(0, 75);
      this.ctlAlreadyCheckedIn.Name      = "ctlAlreadyCheckedIn";
      this.ctlAlreadyCheckedIn.Size      = new System.Drawing.Size(1024, 525);
      this.ctlAlreadyCheckedIn.TabIndex  = 12;
      this.ctlAlreadyCheckedIn.Visible   = false;
      // 
      // ctlCheckedIn
      // 
      this.ctlCheckedIn.BackColor     = System.Drawing.Color.LightGreen;
      this.ctlCheckedIn.Location      = new System.Drawing.Point(0, 75);
      this.ctlCheckedIn.Name          = "ctlCheckedIn";
      this.ctlCheckedIn.Size          = new System.Drawing.Size(1024, 525);
      this.ctlCheckedIn.TabIndex      = 13;
      this.ctlCheckedIn.Visible       = false;
      // 
      // ctlCheckInClosedScreen
      // 
      this.ctlCheckInClosedScreen.BackColor = System.Drawing.Color.LightSalmon;
      this.ctlCheckInClosedScreen.Location  = new System.Drawing.Point(0, 75);
      this.ctlCheckInClosedScreen.Name      = "ctlCheckInClosedScreen";
      this.ctlCheckInClosedScreen.Size      = new System.Drawing.Size(1024, 525);
      this.ctlCheckInClosedScreen.TabIndex  = 10;
      this.ctlCheckInClosedScreen.Visible   = false;
      // 
      // ctlEntryIssue
      // 
      this.ctlEntryIssue.BackColor    = System.Drawing.Color.LightSalmon;
      this.ctlEntryIssue.Location     = new System.Drawing.Point(0, 75);
      this.ctlEntryIssue.Name         = "ctlEntryIssue";
      this.ctlEntryIssue.Size         = new System.Drawing.Size(1024, 525);
      this.ctlEntryIssue.TabIndex     = 14;
      this.ctlEntryIssue.Visible      = false;
      // 
      // ctlPaymentIssue
      // 
      this.ctlPaymentIssue.BackColor  = System.Drawing.Color.LightSalmon;
      this.ctlPaymentIssue.Location   = new System.Drawing.Point(0, 75);
      this.ctlPaymentIssue.Name       = "ctlPaymentIssue";
      this.ctlPaymentIssue.Size       = new System.Drawing.Size(1024, 525);
      this.ctlPaymentIssue.TabIndex   = 15;
      this.ctlPaymentIssue.Visible    = false;
      // 
      // MainForm
      // 
      this.AutoScaleDimensions        = new System.Drawing.SizeF(6.0F, 13.0F);
      this.AutoScaleMode              = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize                 = new System.Drawing.Size(1024, 600);
      this.Controls.Add(this.panelTitle);
      this.Controls.Add(this.ctlWelcome);
      this.Controls.Add(this.ctlMemNotFound);
      this.Controls.Add(this.ctlNoEventsToday);
      this.Controls.Add(this.ctlAlreadyCheckedIn);
      this.Controls.Add(this.ctlCheckedIn);
      this.Controls.Add(this.ctlCheckInClosedScreen);
      this.Controls.Add(this.ctlEntryIssue);
      this.Controls.Add(this.ctlPaymentIssue);
      this.FormBorderStyle            = System.Windows.Forms.FormBorderStyle.None;
      this.Icon                       = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name                       = "MainForm";
      this.StartPosition              = System.Windows.Forms.FormStartPosition.Manual;
      this.Text                       = "Fencing Time Kiosk";
      this.WindowState                = System.Windows.Forms.FormWindowState.Maximized;
      this.Load                       += new System.EventHandler(this.MainForm_Load);
      this.panelTitle.ResumeLayout(false);
      this.panelTitle.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.bmpLogo)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.Panel   panelTitle;
    private System.Windows.Forms.PictureBox bmpLogo;
    private System.Windows.Forms.Label      lblSubtitle;
    private System.Windows.Forms.Label   lblTitle;
    private Forms.WelcomeScreen         ctlWelcome;
    private Forms.MemberNotFoundScreen      ctlMemNotFound;
    private Forms.NoEventsTodayScreen       ctlNoEventsToday;
    private CheckInClosedScreen          ctlCheckInClosedScreen;
    private Forms.AlreadyCheckedInScreen    ctlAlreadyCheckedIn;
    private Forms.CheckedInScreen           ctlCheckedIn;
    private System.Windows.Forms.Label label1;
    private Forms.EntryIssueScreen          ctlEntryIssue;
    private Forms.PaymentIssueScreen        ctlPaymentIssue;
  }
}
