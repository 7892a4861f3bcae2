namespace NorleNor.Windows.Panels
{
    partial class FrmShowWave
    {
        private System.ComponentModel.IContainer components = null;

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
            this.groOpzLib = new System.Windows.Forms.GroupBox();
            this.pnlShowWave1 = new pnlShowWave();
            this.grpCopy = new System.Windows.Forms.GroupBox();
            this.btnCopyToFakeAllarm = new System.Windows.Forms.Button();
            this.btnCopyToAllarm = new System.Windows.Forms.Button();
            this.btnDeleteLib = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.groOpzLib.SuspendLayout();
            this.grpCopy.SuspendLayout();
            this.SuspendLayout();
            // 
            // groOpzLib
            // 
            this.groOpzLib.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groOpzLib.Controls.Add(this.btnDeleteLib);
            this.groOpzLib.Location = new System.Drawing.Point(2, 497);
            this.groOpzLib.Name = "groOpzLib";
            this.groOpzLib.Size = new System.Drawing.Size(145, 61);
            this.groOpzLib.TabIndex = 2;
            this.groOpzLib.TabStop = false;
            this.groOpzLib.Text = "Opzioni Libreria";
            this.groOpzLib.Visible = false;
            // 
            // pnlShowWave1
            // 
            this.pnlShowWave1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlShowWave1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlShowWave1.Location = new System.Drawing.Point(2, 12);
            this.pnlShowWave1.Name = "pnlShowWave1";
            this.pnlShowWave1.Size = new System.Drawing.Size(833, 473);
            this.pnlShowWave1.TabIndex = 0;
            // 
            // grpCopy
            // 
            this.grpCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.grpCopy.Controls.Add(this.btnCopyToFakeAllarm);
            this.grpCopy.Controls.Add(this.btnCopyToAllarm);
            this.grpCopy.Location = new System.Drawing.Point(153, 497);
            this.grpCopy.Name = "grpCopy";
            this.grpCopy.Size = new System.Drawing.Size(298, 61);
            this.grpCopy.TabIndex = 3;
            this.grpCopy.TabStop = false;
            this.grpCopy.Text = "Opzioni Copia in libreria";
            this.grpCopy.Visible = false;
            // 
            // btnCopyToFakeAllarm
            // 
            this.btnCopyToFakeAllarm.Image = global::NorleNor.Properties.Resources.folder_red_open;
            this.btnCopyToFakeAllarm.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCopyToFakeAllarm.Location = new System.Drawing.Point(132, 15);
            this.btnCopyToFakeAllarm.Name = "btnCopyToFakeAllarm";
            this.btnCopyToFakeAllarm.Size = new System.Drawing.Size(120, 33);
            this.btnCopyToFakeAllarm.TabIndex = 4;
            this.btnCopyToFakeAllarm.Text = "Falso Allarme";
            this.btnCopyToFakeAllarm.UseVisualStyleBackColor = true;
            this.btnCopyToFakeAllarm.Click += new System.EventHandler(this.btnCopyToFakeAllarm_Click);
            // 
            // btnCopyToAllarm
            // 
            this.btnCopyToAllarm.Image = global::NorleNor.Properties.Resources.folder_green_open;
            this.btnCopyToAllarm.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCopyToAllarm.Location = new System.Drawing.Point(6, 15);
            this.btnCopyToAllarm.Name = "btnCopyToAllarm";
            this.btnCopyToAllarm.Size = new System.Drawing.Size(120, 33);
            this.btnCopyToAllarm.TabIndex = 3;
            this.btnCopyToAllarm.Text = "Allarme";
            this.btnCopyToAllarm.UseVisualStyleBackColor = true;
            this.btnCopyToAllarm.Click += new System.EventHandler(this.button2_Click);
            // 
            // btnDeleteLib
            // 
            this.btnDeleteLib.Image = global::NorleNor.Properties.Resources.button_cancel;
            this.btnDeleteLib.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDeleteLib.Location = new System.Drawing.Point(6, 15);
            this.btnDeleteLib.Name = "btnDeleteLib";
            this.btnDeleteLib.Size = new System.Drawing.Size(120, 33);
            this.btnDeleteLib.TabIndex = 3;
            this.btnDeleteLib.Text = "Elimina";
            this.btnDeleteLib.UseVisualStyleBackColor = true;
            this.btnDeleteLib.Click += new System.EventHandler(this.btnDeleteLib_Click);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Image = global::NorleNor.Properties.Resources.button_accept;
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.Location = new System.Drawing.Point(715, 512);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(120, 33);
            this.button1.TabIndex = 1;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // FrmShowWave
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(847, 564);
            this.Controls.Add(this.grpCopy);
            this.Controls.Add(this.groOpzLib);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.pnlShowWave1);
            this.Name = "FrmShowWave";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Mostra Forma D'onda";
            this.groOpzLib.ResumeLayout(false);
            this.grpCopy.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private pnlShowWave pnlShowWave1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btnDeleteLib;
        public System.Windows.Forms.GroupBox groOpzLib;
        public System.Windows.Forms.GroupBox grpCopy;
        private System.Windows.Forms.Button btnCopyToFakeAllarm;
        private System.Windows.Forms.Button btnCopyToAllarm;
    }
}
