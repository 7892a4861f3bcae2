namespace NorleNor.MyUserControls
{
    partial class ctrlLevelCursor
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Libera le risorse in uso.
        /// </summary>
        /// <param name="disposing">true se le risorse gestite devono essere eliminate</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.qTrackBar = new NorleNor.MyUserControls.QTrackBar();
            this.lblLevelName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // qTrackBar
            // 
            this.qTrackBar.Bitmap = null;
            this.qTrackBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.qTrackBar.Location = new System.Drawing.Point(0, 10);
            this.qTrackBar.MaxValue = 10;
            this.qTrackBar.MinValue = 0;
            this.qTrackBar.Name = "qTrackBar";
            this.qTrackBar.Size = new System.Drawing.Size(200, 50);
            this.qTrackBar.TabIndex = 0;
            this.qTrackBar.Value = 0;
            this.qTrackBar.ChangeValueEvent += new System.EventHandler(this.qTrackBar_ChangeValueEvent);
            // 
            // lblLevelName
            // 
            this.lblLevelName.AutoSize = true;
            this.lblLevelName.Location = new System.Drawing.Point(3, 0);
            this.lblLevelName.Name = "lblLevelName";
            this.lblLevelName.Size = new System.Drawing.Size(57, 13);
            this.lblLevelName.TabIndex = 1;
            this.lblLevelName.Text = "levelName";
            // 
            // ctrlLevelCursor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblLevelName);
            this.Controls.Add(this.qTrackBar);
            this.Name = "ctrlLevelCursor";
            this.Size = new System.Drawing.Size(200, 60);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private NorleNor.MyUserControls.QTrackBar qTrackBar;
        public System.Windows.Forms.Label lblLevelName;
    }
}
