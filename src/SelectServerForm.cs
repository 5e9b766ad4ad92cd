/*
 * A dialog asks for a server name and starts filled with a static value marked as a stored
 * preference. OK trims the entry and rejects blank input with a warning, which keeps the dialog
 * open. Otherwise it saves the trimmed name to the static field and closes with OK, after which
 * ServerName returns it. Cancel closes without changing the field.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FencingTime.Api.v1;
using System.ComponentModel;
using FencingTime.Common;

namespace FTKiosk
{
  internal class SelectServerForm : System.Windows.Forms.Form
  {
    /// <summary>
    /// The field is static, so a name accepted in one dialog becomes the default for the next
    /// dialog in this process.
    /// </summary>
    [FTPreferenceAttribute("Server", "ServerName")]
    private static string m_serverName  = "localhost";

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    public SelectServerForm()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();

      this.txtServer.Text = m_serverName;
    }

    private void butOk_Click(object sender, System.EventArgs e)
    {
      if (txtServer.Text.Trim().Length == 0)
      {
        MessageBox.Show("Please specify a server name.",
                        "Error",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
        return;
      }

      m_serverName = txtServer.Text.Trim();
      // Setting DialogResult closes the dialog when it is shown modally.
      DialogResult = DialogResult.OK;
    }

    public string ServerName
    {
      get
      {
        return m_serverName;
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
                                        = new System.ComponentModel.ComponentResourceManager(typeof(SelectServerForm));
      this.label1                       = new System.Windows.Forms.Label();
      this.txtServer                    = new System.Windows.Forms.TextBox();
      this.butOk                        = new System.Windows.Forms.Button();
      this.butCancel                    = new System.Windows.Forms.Button();
      this.label2                       = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name                  = "label1";
      // 
      // txtServer
      // 
      resources.ApplyResources(this.txtServer, "txtServer");
      this.txtServer.Name               = "txtServer";
      // 
      // butOk
      // 
      resources.ApplyResources(this.butOk, "butOk");
      this.butOk.Name                   = "butOk";
      this.butOk.UseVisualStyleBackColor = true;
      this.butOk.Click                  += new System.EventHandler(this.butOk_Click);
      // 
      // butCancel
      // 
      this.butCancel.DialogResult       = System.Windows.Forms.DialogResult.Cancel;
      resources.ApplyResources(this.butCancel, "butCancel");
      this.butCancel.Name               = "butCancel";
      this.butCancel.UseVisualStyleBackColor = true;
      // 
      // label2
      // 
      resources.ApplyResources(this.label2, "label2");
      this.label2.Name                  = "label2";
      // 
      // SelectServerForm
      // 
      this.AcceptButton                 = this.butOk;
      this.AutoScaleMode                = System.Windows.Forms.AutoScaleMode.Font;
      resources.ApplyResources(this, "$this");
      this.CancelButton                 = this.butCancel;
      this.ControlBox                   = false;
      this.Controls.Add(this.label2);
      this.Controls.Add(this.butCancel);
      this.Controls.Add(this.butOk);
      this.Controls.Add(this.txtServer);
      this.Controls.Add(this.label1);
      this.FormBorderStyle              = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Name                         = "SelectServerForm";
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion

    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox txtServer;
    private System.Windows.Forms.Button butOk;
    private System.Windows.Forms.Button butCancel;
    private System.Windows.Forms.Label label2;
  }
}
