namespace FTKiosk.Forms
{
    partial class TimedScreen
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
            this.components = new System.ComponentModel.Container();
            this.timerChangePage = new System.Windows.Forms.Timer(this.components);
            this.lblSubMessage = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.bmpImage = new System.Windows.Forms.PictureBox();
            this.lblName = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.bmpImage)).BeginInit();
            this.SuspendLayout();
            // 
            // timerChangePage
            // 
            this.timerChangePage.Interval = 10000;
            this.timerChangePage.Tick += new System.EventHandler(this.timerChangePage_Tick);
            // 
            // lblSubMessage
            // 
            this.lblSubMessage.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubMessage.Location = new System.Drawing.Point(62, 425);
            this.lblSubMessage.Name = "lblSubMessage";
            this.lblSubMessage.Size = new System.Drawing.Size(900, 58);
            this.lblSubMessage.TabIndex = 7;
            this.lblSubMessage.Text = "SubMessage";
            this.lblSubMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMessage
            // 
            this.lblMessage.Font = new System.Drawing.Font("Arial", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.Location = new System.Drawing.Point(62, 258);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(900, 167);
            this.lblMessage.TabIndex = 6;
            this.lblMessage.Text = "Message Line 1\r\nMessage Line 2\r\nMessage Line 3";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bmpImage
            // 
            this.bmpImage.Location = new System.Drawing.Point(448, 102);
            this.bmpImage.Name = "bmpImage";
            this.bmpImage.Size = new System.Drawing.Size(128, 128);
            this.bmpImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.bmpImage.TabIndex = 5;
            this.bmpImage.TabStop = false;
            // 
            // lblName
            // 
            this.lblName.Font = new System.Drawing.Font("Arial", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName.Location = new System.Drawing.Point(62, 18);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(900, 58);
            this.lblName.TabIndex = 8;
            this.lblName.Text = "Fencer Name";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TimedScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblSubMessage);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.bmpImage);
            this.Name = "TimedScreen";
            this.Size = new System.Drawing.Size(1024, 545);
            ((System.ComponentModel.ISupportInitialize)(this.bmpImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Timer timerChangePage;
        private System.Windows.Forms.Label lblSubMessage;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.PictureBox bmpImage;
        private System.Windows.Forms.Label lblName;
    }
}
