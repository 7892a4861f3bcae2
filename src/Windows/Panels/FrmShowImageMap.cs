/*
 * A form that displays one image, sized to the image when it fits in 1024×768 and otherwise
 * stretched into a fixed 1024×768 window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NorleNor.Windows.Panels
{
	#region FrmShowImageMap
	/// <summary>
	/// Form visualizzazione immagine map in fullsize
	/// </summary>
	public class FrmShowImageMap : Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PictureBox pctImg;
		
		public FrmShowImageMap(Image img)
		{
			this.InitializeComponent();
			this.pctImg.Image = img;
			
			// A 800×600 image gets an 800×600 client area. A 2000×1000 image sets the outer
			// window, borders included, to 1024×768, and stretching it to the docked PictureBox
			// can distort its aspect ratio.
			if (img.Width <= 1024 && img.Height <= 768) {
				this.ClientSize = img.Size;
			} else {
				this.Width = 1024;
				this.Height = 768;
				this.pctImg.SizeMode = PictureBoxSizeMode.StretchImage;
			}
		}
		
		void FrmShowImageMapLoad(object sender, EventArgs e)
		{

		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			this.pctImg = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pctImg)).BeginInit();
			this.SuspendLayout();
			// 
			// pctImg
			// 
			this.pctImg.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pctImg.Location = new System.Drawing.Point(0, 0);
			this.pctImg.Name = "pctImg";
			this.pctImg.Size = new System.Drawing.Size(624, 377);
			this.pctImg.TabIndex = 0;
			this.pctImg.TabStop = false;
			// 
			// FrmShowImageMap
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(624, 377);
			this.Controls.Add(this.pctImg);
			this.Name = "FrmShowImageMap";
			this.Text = "Mappa Immagine";
			this.Load += new System.EventHandler(this.FrmShowImageMapLoad);
			((System.ComponentModel.ISupportInitialize)(this.pctImg)).EndInit();
			this.ResumeLayout(false);
		}
	}
	#endregion
}
