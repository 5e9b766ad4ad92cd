namespace FTKiosk.Forms
{
    partial class WelcomeScreen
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
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.bmpLogo = new System.Windows.Forms.PictureBox();
            this.lblPrompt = new System.Windows.Forms.Label();
            this.txtMemNum = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.bmpLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // bmpLogo
            // 
            this.bmpLogo.Location = new System.Drawing.Point(62, 18);
            this.bmpLogo.Name = "bmpLogo";
            this.bmpLogo.Size = new System.Drawing.Size(900, 280);
            this.bmpLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.bmpLogo.TabIndex = 0;
            this.bmpLogo.TabStop = false;
            // 
            // lblPrompt
            // 
            this.lblPrompt.Font = new System.Drawing.Font("Arial", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPrompt.Location = new System.Drawing.Point(62, 310);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.Size = new System.Drawing.Size(900, 120);
            this.lblPrompt.TabIndex = 1;
            this.lblPrompt.Text = "Welcome!\r\nScan or type your member number";
            this.lblPrompt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtMemNum
            // 
            this.txtMemNum.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMemNum.Location = new System.Drawing.Point(312, 445);
            this.txtMemNum.Name = "txtMemNum";
            this.txtMemNum.Size = new System.Drawing.Size(400, 44);
            this.txtMemNum.TabIndex = 2;
            this.txtMemNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtMemNum.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMemNum_KeyDown);
            // 
            // WelcomeScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LemonChiffon;
            this.Controls.Add(this.txtMemNum);
            this.Controls.Add(this.lblPrompt);
            this.Controls.Add(this.bmpLogo);
            this.Name = "WelcomeScreen";
            this.Size = new System.Drawing.Size(1024, 525);
            ((System.ComponentModel.ISupportInitialize)(this.bmpLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox bmpLogo;
        private System.Windows.Forms.Label lblPrompt;
        private System.Windows.Forms.TextBox txtMemNum;
    }
}
