/*
 * Loads, displays and saves one picture and free-text notes for the customer in
 * NorlenorClass.mainP, stored in norlenor_mappe_img as Base64 text in img_data beside a note
 * column. The constructor reads the row once. Choosing a new image re-encodes it as JPEG and
 * replaces the customer's row together with the current notes, while the notes button writes only
 * the code and notes. Clicking the picture opens it in a separate FrmShowImageMap window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

using NorleNor.Class;
using QSoft.QDB3;

namespace NorleNor.Windows.Panels {
/// <summary>
/// Shows and saves one customer's site map picture and notes in norlenor_mappe_img, with each row
/// matched on CodiceCliente.
/// </summary>
public class pnlNoteImpianto : UserControl {
    /// <summary>
    /// Gestisce le traduzioni
    /// ex: il_campo= _TL("traduci_questi_dati") 
    /// </summary>
    string _TL(string s) {
        return NorlenorClass.mainP.GestoreLingua.GetStaticTranslation(s);
    }

    private System.ComponentModel.IContainer components;

    private Button button2;
    private TextBox txtNoteMap;
    private Button button1;
    private PictureBox pctMap;
    private OpenFileDialog openFileDialog;


    public pnlNoteImpianto() {
        InitializeComponent();

        // Runs after InitializeComponent because it fills txtNoteMap and pctMap, which exist only
        // once the designer code has created them.
        LoadImageMappa();
    }

    private void LoadImageMappa() {
        
        using (QDB myDB = new QDB()) {
            // Only row 0 of the result is read, so the picture and notes come from the first
            // matching row.
            myDB.SetQuery("select * from norlenor_mappe_img where codiceCliente=" + NorlenorClass.mainP.CodiceCliente);
            string strB64 = myDB.GetRecordString(0, "img_data");
            
            txtNoteMap.Text = myDB.GetRecordString(0, "note");
            // The box is cleared first, so a customer with no stored picture, or one whose data
            // cannot be decoded, shows nothing instead of the previous image.
            pctMap.Image = null;
            if (strB64 != "") {
                // Any failure in Base64 decoding or image parsing is swallowed by the empty catch
                // and leaves the box empty.
                try {
                    MemoryStream stream = new MemoryStream(Convert.FromBase64String(strB64));
                    // The picture is copied, because an Image needs its stream open while it is in use
                    // and the stream is closed below.
                    using (System.Drawing.Image I = System.Drawing.Image.FromStream(stream)) pctMap.Image = new Bitmap(I);
                    stream.Close();
                }
                catch{}
            }
        }
    }

    private void button1_Click_1(object sender, EventArgs e) {
        using (QDB myDB = new QDB()) {
            openFileDialog.Filter = "File di immagine |*.bmp;*.gif;*.jpg;*.tif";
            openFileDialog.RestoreDirectory = true;

            if (openFileDialog.ShowDialog() == DialogResult.OK) {
                try {
                    System.Drawing.Image I = System.Drawing.Image.FromFile(openFileDialog.FileName);
                    MemoryStream stream = new MemoryStream();

                    // Whatever the chosen format among the filter's bmp, gif, jpg or tif, the
                    // bytes stored are JPEG.
                    I.Save(stream, ImageFormat.Jpeg);
                    byte[] byteImg = stream.ToArray();
                    stream.Close();

                    string strB64 = Convert.ToBase64String(byteImg);

                    QParam queryparam = new QParam();
                    queryparam.Add("codiceCliente", NorlenorClass.mainP.CodiceCliente);
                    queryparam.Add("img_data", strB64);
                    queryparam.Add("note", txtNoteMap.Text);

                    // Deleting before inserting keeps at most one picture row per customer; the notes go
                    // into the new row too.
                    myDB.ExecuteQuery("delete from norlenor_mappe_img where codiceCliente=@codiceCliente", queryparam);
                    myDB.Insert("norlenor_mappe_img", queryparam);
                    // The image is shown only after both database writes return. If loading,
                    // saving or a query throws, the catch shows the translated error and the box
                    // keeps its old picture.
                    pctMap.Image = I;
                }
                catch {
                    MessageBox.Show( _TL("Il file selezionato non è un'immagine valida"), _TL("Errore"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }

    private void button2_Click(object sender, EventArgs e) {
        using (QDB myDB = new QDB()) {

            QParam queryparam = new QParam();
            queryparam.Add("codiceCliente", NorlenorClass.mainP.CodiceCliente);
            queryparam.Add("note", txtNoteMap.Text);

            // Insert is tried first with only the customer code and notes. When it reports
            // failure, the existing customer row is updated instead, with the same two parameters.
            if (!myDB.Insert("norlenor_mappe_img", queryparam)) {
                myDB.Update("norlenor_mappe_img", queryparam, "where codiceCliente=" + NorlenorClass.mainP.CodiceCliente);
            }
        }
    }

    private void pctMap_Click(object sender, EventArgs e) {
        if (pctMap.Image != null) {
            // The window is opened modeless and receives the same Image object as the picture box,
            // so this panel stays usable while it is open.
            FrmShowImageMap FIM = new FrmShowImageMap(pctMap.Image);
            FIM.Show();
        }
    }


    #region Codice generato da Progettazione Windows Form
    
    /// <summary>
    /// Liberare le risorse in uso.
    /// </summary>
    /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false
    /// in caso contrario.</param>
    protected override void Dispose(bool disposing) {
        if (disposing && (components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
    /// il contenuto del metodo con l'editor di codice.
    /// </summary>
    private void InitializeComponent()
    {
      this.button2 = new System.Windows.Forms.Button();
      this.txtNoteMap = new System.Windows.Forms.TextBox();
      this.button1 = new System.Windows.Forms.Button();
      this.pctMap = new System.Windows.Forms.PictureBox();
      this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
      ((System.ComponentModel.ISupportInitialize)(this.pctMap)).BeginInit();
      this.SuspendLayout();
      // 
      // button2
      // 
      this.button2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
      this.button2.Location = new System.Drawing.Point(590, 422);
      this.button2.Name = "button2";
      this.button2.Size = new System.Drawing.Size(75, 23);
      this.button2.TabIndex = 34;
      this.button2.Text = "Salva note";
      this.button2.UseVisualStyleBackColor = true;
      this.button2.Click += new System.EventHandler(this.button2_Click);
      // 
      // txtNoteMap
      // 
      this.txtNoteMap.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtNoteMap.Location = new System.Drawing.Point(3, 297);
      this.txtNoteMap.Multiline = true;
      this.txtNoteMap.Name = "txtNoteMap";
      this.txtNoteMap.Size = new System.Drawing.Size(662, 119);
      this.txtNoteMap.TabIndex = 32;
      // 
      // button1
      // 
      this.button1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
      this.button1.Location = new System.Drawing.Point(534, 257);
      this.button1.Name = "button1";
      this.button1.Size = new System.Drawing.Size(131, 23);
      this.button1.TabIndex = 1;
      this.button1.Text = "Cambia Immagine...";
      this.button1.UseVisualStyleBackColor = true;
      this.button1.Click += new System.EventHandler(this.button1_Click_1);
      // 
      // pctMap
      // 
      this.pctMap.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.pctMap.Cursor = System.Windows.Forms.Cursors.Hand;
      this.pctMap.Location = new System.Drawing.Point(3, 3);
      this.pctMap.Name = "pctMap";
      this.pctMap.Size = new System.Drawing.Size(662, 248);
      this.pctMap.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
      this.pctMap.TabIndex = 0;
      this.pctMap.TabStop = false;
      this.pctMap.Click += new System.EventHandler(this.pctMap_Click);
      // 
      // pnlNoteImpianto
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.button1);
      this.Controls.Add(this.button2);
      this.Controls.Add(this.pctMap);
      this.Controls.Add(this.txtNoteMap);
      this.Name = "pnlNoteImpianto";
      this.Size = new System.Drawing.Size(668, 445);
      ((System.ComponentModel.ISupportInitialize)(this.pctMap)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion


}
}
