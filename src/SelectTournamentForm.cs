/*
 * A setup dialog lists the given tournaments, selects the first, and collects a logo file and
 * three check-in options. The caller reads these through its properties after the dialog closes.
 * The Format handler shows each tournament by its name. The two payment boxes are kept mutually
 * exclusive, and the birthdate box starts checked.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using FencingTime.Api.v1;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using FTKiosk.Forms;

namespace FTKiosk
{
  internal class SelectTournamentForm : System.Windows.Forms.Form
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    public SelectTournamentForm(IEnumerable<Tournament> tourns)
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
      lbTourns.Items.AddRange(tourns.ToArray());
      // Setting index 0 throws on an empty list, so callers must supply at least one tournament.
      this.lbTourns.SelectedIndex = 0;
      // The logo path starts from the welcome screen's static value, and this form does not write
      // it back.
      this.txtLogo.Text = WelcomeScreen.LogoFile;
    }

    public Tournament Tournament
    {
      get
      {
        // Returns null when nothing is selected.
        return lbTourns.SelectedItem as Tournament;
      }
    }

    public string LogoFile
    {
      get
      {
        return txtLogo.Text;
      }
    }

    public bool SkipBirthdateCheck
    {
      get
      {
        return chkBirthdate.Checked;
      }
    }

    public bool ErrorOnMissingPayment
    {
      get
      {
        return chkPaymentMissing.Checked;
      }
    }

    public bool ErrorOnPaymentPresent
    {
      get
      {
        return chkPaymentPresent.Checked;
      }
    }

    /// <summary>
    /// Items that are not tournaments keep their default text.
    /// </summary>
    private void lbTourns_Format(object sender, ListControlConvertEventArgs e)
    {
      Tournament t = e.ListItem as Tournament;
      if (t != null)
      {
        e.Value = t.Name;
      }
    }

    private void butLogo_Click(object sender, EventArgs e)
    {
      openFileDialog.FileName = this.txtLogo.Text;
      // Any result other than Cancel takes the chosen file, so a cancelled browse keeps the typed
      // path.
      if (openFileDialog.ShowDialog() != DialogResult.Cancel)
      {
        txtLogo.Text = openFileDialog.FileName;
      }
    }

    /// <summary>
    /// Unchecking the other box raises that box's handler, which does nothing when unchecked, so
    /// the two handlers never bounce back and forth.
    /// </summary>
    private void chkPaymentMissing_CheckedChanged(object sender, EventArgs e)
    {
      if (chkPaymentMissing.Checked)
      {
        chkPaymentPresent.Checked = false;
      }
    }

    private void chkPaymentPresent_CheckedChanged(object sender, EventArgs e)
    {
      if (chkPaymentPresent.Checked)
      {
        chkPaymentMissing.Checked = false;
      }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if(components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources
                    = new System.ComponentModel.ComponentResourceManager(typeof(SelectTournamentForm));
      this.lblStatus              = new System.Windows.Forms.Label();
      this.butOk                  = new System.Windows.Forms.Button();
      this.butCancel              = new System.Windows.Forms.Button();
      this.lbTourns               = new System.Windows.Forms.ListBox();
      this.butLogo                = new System.Windows.Forms.Button();
      this.openFileDialog         = new System.Windows.Forms.OpenFileDialog();
      this.txtLogo                = new System.Windows.Forms.TextBox();
      this.groupBox1              = new System.Windows.Forms.GroupBox();
      this.chkBirthdate           = new System.Windows.Forms.CheckBox();
      this.chkPaymentMissing      = new System.Windows.Forms.CheckBox();
      this.chkPaymentPresent      = new System.Windows.Forms.CheckBox();
      this.groupBox1.SuspendLayout();
      this.SuspendLayout();
      // 
      // lblStatus
      // 
      resources.ApplyResources(this.lblStatus, "lblStatus");
      this.lblStatus.Name         = "lblStatus";
      // 
      // butOk
      // 
      resources.ApplyResources(this.butOk, "butOk");
      this.butOk.DialogResult     = System.Windows.Forms.DialogResult.OK;
      this.butOk.Name             = "butOk";
      this.butOk.UseVisualStyleBackColor = true;
      // 
      // butCancel
      // 
      resources.ApplyResources(this.butCancel, "butCancel");
      this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.butCancel.Name         = "butCancel";
      this.butCancel.UseVisualStyleBackColor = true;
      // 
      // lbTourns
      // 
      this.lbTourns.FormattingEnabled = true;
      resources.ApplyResources(this.lbTourns, "lbTourns");
      this.lbTourns.Name          = "lbTourns";
      this.lbTourns.Format        += new System.Windows.Forms.ListControlConvertEventHandler(this.lbTourns_Format);
      // 
      // butLogo
      // 
      resources.ApplyResources(this.butLogo, "butLogo");
      this.butLogo.Name           = "butLogo";
      this.butLogo.UseVisualStyleBackColor = true;
      this.butLogo.Click          += new System.EventHandler(this.butLogo_Click);
      // 
      // openFileDialog
      // 
      resources.ApplyResources(this.openFileDialog, "openFileDialog");
      // 
      // txtLogo
      // 
      resources.ApplyResources(this.txtLogo, "txtLogo");
      this.txtLogo.Name           = "txtLogo";
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.txtLogo);
      this.groupBox1.Controls.Add(this.butLogo);
      resources.ApplyResources(this.groupBox1, "groupBox1");
      this.groupBox1.Name         = "groupBox1";
      this.groupBox1.TabStop      = false;
      // 
      // chkBirthdate
      // 
      resources.ApplyResources(this.chkBirthdate, "chkBirthdate");
      this.chkBirthdate.Checked   = true;
      this.chkBirthdate.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkBirthdate.Name      = "chkBirthdate";
      this.chkBirthdate.UseVisualStyleBackColor = true;
      // 
      // chkPaymentMissing
      // 
      resources.ApplyResources(this.chkPaymentMissing, "chkPaymentMissing");
      this.chkPaymentMissing.Name = "chkPaymentMissing";
      this.chkPaymentMissing.UseVisualStyleBackColor = true;
      this.chkPaymentMissing.CheckedChanged += new System.EventHandler(this.chkPaymentMissing_CheckedChanged);
      // 
      // chkPaymentPresent
      // 
      resources.ApplyResources(this.chkPaymentPresent, "chkPaymentPresent");
      this.chkPaymentPresent.Name = "chkPaymentPresent";
      this.chkPaymentPresent.UseVisualStyleBackColor = true;
      this.chkPaymentPresent.CheckedChanged += new System.EventHandler(this.chkPaymentPresent_CheckedChanged);
      // 
      // SelectTournamentForm
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode          = System.Windows.Forms.AutoScaleMode.Font;
      this.ControlBox             = false;
      this.Controls.Add(this.chkPaymentPresent);
      this.Controls.Add(this.chkPaymentMissing);
      this.Controls.Add(this.chkBirthdate);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.lbTourns);
      this.Controls.Add(this.lblStatus);
      this.Controls.Add(this.butCancel);
      this.Controls.Add(this.butOk);
      this.FormBorderStyle        = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Name                   = "SelectTournamentForm";
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion

    private System.Windows.Forms.Label lblStatus;
    private System.Windows.Forms.Button butOk;
    private System.Windows.Forms.Button butCancel;
    private System.Windows.Forms.ListBox lbTourns;
    private System.Windows.Forms.Button butLogo;
    private System.Windows.Forms.OpenFileDialog openFileDialog;
    private System.Windows.Forms.TextBox txtLogo;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.CheckBox chkBirthdate;
    private System.Windows.Forms.CheckBox chkPaymentMissing;
    private System.Windows.Forms.CheckBox chkPaymentPresent;
  }
}
