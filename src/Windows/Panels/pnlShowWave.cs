/*
 * Plots the samples in a VData as oscilloscope-style traces in pctBox through an OscilloScopio.
 * SetData stores the scale and data and calls ShowData. ShowData recomputes the grid units, the
 * page range of the scroll bar and the axis labels, then clears the image and draws each present
 * series. The time-scale track bar, the scroll bar, the six series check boxes and resizing all
 * just call ShowData again. SetLabelInfo attaches per-sensor tooltips to those check boxes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NorleNor.Class;

namespace NorleNor.Windows.Panels {
    public class pnlShowWave : UserControl {
        
        /// <summary>
        /// Gestisce le traduzioni
        /// ex: il_campo= _TL("traduci_questi_dati") 
        /// </summary>
        string _TL(string s) {
            return NorlenorClass.mainP.GestoreLingua.GetStaticTranslation(s);
        }
        
        public enum SensorType {
            OUTSPIDER, BMHP, ONEHP, SPYHP, JETHP, UNKNOWN
        };

        private System.ComponentModel.IContainer components;

        public PictureBox pctBox;
        private HScrollBar scrollB;
        private Label label9;
        private TrackBar trackMs;
        private ListView lstInfo;
        private CheckBox chkS0;
        private Label lblSerieDati;
        private CheckBox chkS1;
        private CheckBox chkS2;
        private CheckBox chkS3;
        private CheckBox chkS4;
        private CheckBox chkS5;
        private ToolTip toolTipSerie;

        /// <summary>
        /// Passed unchanged to VData.GetDrawData for each series; it is -1 until SetRealTime sets
        /// it to 50.
        /// </summary>
        int nCampioniSoglia = -1;
        Color backColor = Color.Black;

        /// <summary>
        /// ShowData turns this into nTickV = (int)scale + 1 and splits the picture height into 2 *
        /// nTickV rows.
        /// </summary>
        float scale = Costanti.DEFAULT_SCALE;
        private OscilloScopio osc;
        private VData vdata;

        /// <summary>
        /// Maps series indexes 0 to 5 to their toggles; a series without an entry has no check box
        /// and is always drawn.
        /// </summary>
        Dictionary<int, CheckBox> ht_chk_serie = new Dictionary<int, CheckBox>();

        public pnlShowWave() {
            InitializeComponent();
            osc = new OscilloScopio(pctBox);
            vdata = new VData();
            InitColoreSerie();
        }

        private void InitColoreSerie() {
            ht_chk_serie.Clear();
            ht_chk_serie.Add(0, chkS0);
            ht_chk_serie.Add(1, chkS1);
            ht_chk_serie.Add(2, chkS2);
            ht_chk_serie.Add(3, chkS3);
            ht_chk_serie.Add(4, chkS4);
            ht_chk_serie.Add(5, chkS5);

            // Each pen colour becomes a 16x16 filled circle on the matching check box, so a toggle
            // shows its trace colour. Bitmaps for indexes with no box are disposed at once.
            for (int i = 0; i < Costanti.pen_color.Length; i++) {
                Bitmap B = new Bitmap(16, 16);
                Graphics G = Graphics.FromImage(B);
                G.FillEllipse(Costanti.pen_color[i].Brush, new Rectangle(0, 0, B.Width, B.Height));
                G.Flush();
                G.Dispose();

                if (ht_chk_serie.ContainsKey(i)) {
                    ht_chk_serie[i].Image = B;
                }
                else {
                    B.Dispose();
                }
            }
        }

        /// <summary>
        /// Starts as UNKNOWN, so the first call with a real type applies its tips; repeated calls
        /// with the same type return early.
        /// </summary>
        SensorType current_sensor_type = SensorType.UNKNOWN;

        public void SetLabelInfo(SensorType s) {
            if (s == current_sensor_type) return;
            current_sensor_type = s;
            // Tips of the previous type go first, so a series the new type does not describe has none.
            toolTipSerie.RemoveAll();

            // UNKNOWN matches no case and leaves every box without a tip. Under BMHP, chkS1 and
            // chkS3 get the same text.
            switch (s) {
                case SensorType.OUTSPIDER:
                    toolTipSerie.SetToolTip(chkS2, _TL("segnale infrarosso inferiore"));
                    toolTipSerie.SetToolTip(chkS0, _TL("segnale infrarosso superiore"));
                    toolTipSerie.SetToolTip(chkS1, _TL("segnale microonda"));
                    toolTipSerie.SetToolTip(chkS3, _TL("segnale antimascheramento"));
                    break;
                case SensorType.BMHP:
                    toolTipSerie.SetToolTip(chkS0, _TL("segnale barriera"));
                    toolTipSerie.SetToolTip(chkS2, _TL("soglia allarme impostata"));
                    toolTipSerie.SetToolTip(chkS1, _TL("soglia segnale valido"));
                    toolTipSerie.SetToolTip(chkS3, _TL("soglia segnale valido"));
                    break;
                case SensorType.ONEHP:
                    toolTipSerie.SetToolTip(chkS0, _TL("segnale infrarosso"));
                    toolTipSerie.SetToolTip(chkS1, _TL("segnale microonda"));
                    toolTipSerie.SetToolTip(chkS3, _TL("segnale antimascheramento infrarosso"));
                    toolTipSerie.SetToolTip(chkS2, _TL("segnale antiavvicinamento microonda"));
                    break;
                case SensorType.SPYHP:
                    toolTipSerie.SetToolTip(chkS0, _TL("segnale infrarosso"));
                    toolTipSerie.SetToolTip(chkS1, _TL("segnale microonda"));
                    toolTipSerie.SetToolTip(chkS3, _TL("segnale antimascheramento microonda"));
                    toolTipSerie.SetToolTip(chkS2, _TL("segnale antiavvicinamento microonda"));
                    break;
                case SensorType.JETHP:
                    toolTipSerie.SetToolTip(chkS0, _TL("segnale infrarosso"));
                    toolTipSerie.SetToolTip(chkS1, _TL("segnale microonda"));
                    toolTipSerie.SetToolTip(chkS3, _TL("segnale antimascheramento infrarosso"));
                    break;
            }
        }

        public void SetData(VData vdata) {
            SetData(Costanti.DEFAULT_SCALE, vdata);
        }

        public void SetData(float scale, VData vdata){
            this.scale = scale;
            this.vdata = vdata;
            ShowData();
        }

        /// <summary>
        /// AddInfoString aggiunge una stringa all'insieme di stringhe informative legate al
        /// da che dipendono le tensioni in oscilloscopio. Mostra i messaggi anche implicitamente
        /// </summary>
        public void AddInfoString(string s) {
            lstInfo.Items.Add(s);
            lstInfo.Show();
        }

        /// <summary>
        /// ClearInfoString svuota tutta la lista dei messaggi, 
        /// il pannello pnlShowWave.lstInfo si nasconde
        /// </summary>
        public void ClearInfoString() {
            lstInfo.Items.Clear();
            lstInfo.Hide();
        }

        public void ResetData() {
            osc.ResetImage(pctBox);
            // Setting UNKNOWN removes the current tips and lets the next SetLabelInfo call take
            // effect, even for the type shown before.
            SetLabelInfo(SensorType.UNKNOWN);
        }

        # region REAL TIME DATA
        public void SetRealTime() {
            scrollB.Hide();
            nCampioniSoglia = 50;
        }

        public void SetBackColor(Color c) {
            // Only stored; it takes effect when ShowData next clears the image.
            backColor = c;
        }
        #endregion

        #region DUMP

        void ShowData() {
            if (pctBox == null) return;
            osc.NULL_INT_VALUE = VItem.NULL_VALUE;
            osc.ShowLabelUpperLine = true;
            // Example: a 350-pixel box with scale 2 gives nTickV 3, and 350 / 6 = 58 pixels per
            // row.
            int nTickV = (int)scale + 1;
            osc.unitHpixel = pctBox.Height / (nTickV * 2);
            osc.mvYUnit = 500;
            // The track bar ranges from 1 to 20, so one vertical grid line spans 5 to 100 samples;
            // its designer value of 5 gives 25.
            osc.msXUnit = trackMs.Value * 5;
            osc.unitWpixel = 50;
            // zeroUnitX is read before this method sets it to 1 below. Example: width 827 and
            // zeroUnitX 1 give 827 / 50 - 1 = 15 lines, which at 25 samples per line is 375
            // samples per screen.
            int nLineePerSchermo = pctBox.Width / osc.unitWpixel - osc.zeroUnitX;
            int nCampioniPerSchermo = nLineePerSchermo * osc.msXUnit;

            // A box too narrow for one grid line returns here, before anything divides by the
            // screen size, and leaves the old image.
            if (nCampioniPerSchermo <= 0) {
                return;
            }

            // Example: 1000 samples at 375 per screen give maxI 625 and 625 / 375 + 1 = 2 as the
            // last page. With LargeChange 1 the bar can reach that Maximum, and the current page
            // is clamped first.
            int maxI = vdata.GetItemCount() - nCampioniPerSchermo;
            if (maxI > 0) {
                int nScrollMax = maxI / nCampioniPerSchermo + 1;
                if (scrollB.Value > nScrollMax){
                    scrollB.Value = nScrollMax;
                }
                scrollB.Maximum = nScrollMax;
            }
            else {
                scrollB.Value = 0;
                scrollB.Maximum = 0;
            }

            Dictionary<int, string> hLabelX = new Dictionary<int, string>();
            // Gives one label per grid column, from column -1 up to three widths to the right,
            // keyed by column index. Its time is (column * msXUnit + page * samples per screen) *
            // PERIODO_CAMPIONI_MS / 1000 s, so column 2 on page 1 at 25 and 375 gives sample 425.
            for (int iCursor = -osc.unitWpixel; iCursor <= 3 * pctBox.Width; iCursor += osc.unitWpixel){
                int iCursorMv = iCursor / osc.unitWpixel * osc.msXUnit;
                iCursorMv += scrollB.Value * nCampioniPerSchermo;
                hLabelX.Add(iCursor / osc.unitWpixel, (iCursorMv * Costanti.PERIODO_CAMPIONI_MS / 1000f).ToString("0.00 s"));
            }
            osc.LabelX = hLabelX;

            // Labels step by 0.5 from 0.0 for each of the 2 * nTickV rows, so nTickV 3 gives seven
            // labels from 0.0 V. to 3.0 V.
            Dictionary<int, string> hLabelY = new Dictionary<int, string>();
            float sLabelY = .0f;
            for (int i = 0; i <= nTickV * 2; i++) {
                hLabelY.Add(i, sLabelY.ToString("0.0") + "V.");
                sLabelY += 0.5f;
            }
            osc.LabelY = hLabelY;
            osc.zeroUnitY = 1;
            osc.zeroUnitX = 1;

            osc.ResetImage(pctBox, backColor);

            // A box is shown only when the first or last item carries its series; with no items,
            // every box is hidden.
            foreach(int i in ht_chk_serie.Keys){
                if (vdata.GetItem(0)!=null && (vdata.GetItem(0).ContainsSeries(i) || vdata.GetLastItem().ContainsSeries(i))){
                    ht_chk_serie[i].Show();
                }
                else{
                    ht_chk_serie[i].Hide();
                }
            }

            int iserie;
            // Series are drawn from 0 upward, and the loop stops at the first index that neither
            // the first nor the last item carries, so a gap also skips every later series. Each
            // drawn series starts at the first sample of the current page.
            for (iserie = 0; vdata.GetItem(0) != null && (vdata.GetItem(0).ContainsSeries(iserie) || vdata.GetLastItem().ContainsSeries(iserie)); iserie++) {
                int iCursor = scrollB.Value * nCampioniPerSchermo;
                if(!ht_chk_serie.ContainsKey(iserie) || ht_chk_serie[iserie].Checked){
                   osc.Draw(vdata.GetDrawData(iCursor, nCampioniPerSchermo, nCampioniSoglia, iserie), 
                        Costanti.pen_color[iserie % Costanti.pen_color.Length]);
                }
            }
        }

        private void trackMs_Scroll(object sender, EventArgs e) {
            ShowData();
        }

        private void scrollB_Scroll(object sender, ScrollEventArgs e) {
            ShowData();
        }

        private void pnlShowWave_SizeChanged(object sender, EventArgs e) {
            // Any exception thrown by the redraw on resize is swallowed.
            try {
                ShowData();
            }
            catch { }
        }

        private void chkS_CheckedChanged(object sender, EventArgs e){
            ShowData();
        }
        #endregion

        #region Codice generato da Progettazione componenti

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
            this.components = new System.ComponentModel.Container();
            this.pctBox = new System.Windows.Forms.PictureBox();
            this.scrollB = new System.Windows.Forms.HScrollBar();
            this.label9 = new System.Windows.Forms.Label();
            this.trackMs = new System.Windows.Forms.TrackBar();
            this.lstInfo = new System.Windows.Forms.ListView();
            this.chkS0 = new System.Windows.Forms.CheckBox();
            this.lblSerieDati = new System.Windows.Forms.Label();
            this.chkS1 = new System.Windows.Forms.CheckBox();
            this.chkS2 = new System.Windows.Forms.CheckBox();
            this.chkS3 = new System.Windows.Forms.CheckBox();
            this.chkS4 = new System.Windows.Forms.CheckBox();
            this.chkS5 = new System.Windows.Forms.CheckBox();
            this.toolTipSerie = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pctBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackMs)).BeginInit();
            this.SuspendLayout();
            // 
            // pctBox
            // 
            this.pctBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                  | System.Windows.Forms.AnchorStyles.Left) 
                  | System.Windows.Forms.AnchorStyles.Right)));
            this.pctBox.Location = new System.Drawing.Point(6, 89);
            this.pctBox.Name = "pctBox";
            this.pctBox.Size = new System.Drawing.Size(827, 350);
            this.pctBox.TabIndex = 1;
            this.pctBox.TabStop = false;
            // 
            // scrollB
            // 
            this.scrollB.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.scrollB.LargeChange = 1;
            this.scrollB.Location = new System.Drawing.Point(0, 442);
            this.scrollB.Maximum = 1;
            this.scrollB.Name = "scrollB";
            this.scrollB.Size = new System.Drawing.Size(833, 17);
            this.scrollB.TabIndex = 28;
            this.scrollB.Scroll += new System.Windows.Forms.ScrollEventHandler(this.scrollB_Scroll);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label9.Location = new System.Drawing.Point(3, 3);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(94, 13);
            this.label9.TabIndex = 30;
            this.label9.Text = "Scala dei tempi";
            // 
            // trackMs
            // 
            this.trackMs.LargeChange = 10;
            this.trackMs.Location = new System.Drawing.Point(99, 3);
            this.trackMs.Maximum = 20;
            this.trackMs.Minimum = 1;
            this.trackMs.Name = "trackMs";
            this.trackMs.Size = new System.Drawing.Size(321, 45);
            this.trackMs.SmallChange = 5;
            this.trackMs.TabIndex = 29;
            this.trackMs.Value = 5;
            this.trackMs.Scroll += new System.EventHandler(this.trackMs_Scroll);
            // 
            // lstInfo
            // 
            this.lstInfo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lstInfo.Location = new System.Drawing.Point(426, 3);
            this.lstInfo.Name = "lstInfo";
            this.lstInfo.Size = new System.Drawing.Size(404, 80);
            this.lstInfo.TabIndex = 31;
            this.lstInfo.UseCompatibleStateImageBehavior = false;
            this.lstInfo.View = System.Windows.Forms.View.Tile;
            this.lstInfo.Visible = false;
            // 
            // chkS0
            // 
            this.chkS0.CheckAlign = System.Drawing.ContentAlignment.TopCenter;
            this.chkS0.Checked = true;
            this.chkS0.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkS0.Location = new System.Drawing.Point(199, 55);
            this.chkS0.Name = "chkS0";
            this.chkS0.Size = new System.Drawing.Size(30, 36);
            this.chkS0.TabIndex = 32;
            this.chkS0.UseVisualStyleBackColor = true;
            this.chkS0.Visible = false;
            this.chkS0.CheckedChanged += new System.EventHandler(this.chkS_CheckedChanged);
            // 
            // lblSerieDati
            // 
            this.lblSerieDati.AutoSize = true;
            this.lblSerieDati.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblSerieDati.Location = new System.Drawing.Point(3, 55);
            this.lblSerieDati.Name = "lblSerieDati";
            this.lblSerieDati.Size = new System.Drawing.Size(135, 13);
            this.lblSerieDati.TabIndex = 33;
            this.lblSerieDati.Text = "Tracce da visualizzare";
            // 
            // chkS1
            // 
            this.chkS1.CheckAlign = System.Drawing.ContentAlignment.TopCenter;
            this.chkS1.Checked = true;
            this.chkS1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkS1.Location = new System.Drawing.Point(235, 55);
            this.chkS1.Name = "chkS1";
            this.chkS1.Size = new System.Drawing.Size(30, 36);
            this.chkS1.TabIndex = 34;
            this.chkS1.UseVisualStyleBackColor = true;
            this.chkS1.Visible = false;
            this.chkS1.CheckedChanged += new System.EventHandler(this.chkS_CheckedChanged);
            // 
            // chkS2
            // 
            this.chkS2.CheckAlign = System.Drawing.ContentAlignment.TopCenter;
            this.chkS2.Checked = true;
            this.chkS2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkS2.Location = new System.Drawing.Point(271, 55);
            this.chkS2.Name = "chkS2";
            this.chkS2.Size = new System.Drawing.Size(30, 36);
            this.chkS2.TabIndex = 35;
            this.chkS2.UseVisualStyleBackColor = true;
            this.chkS2.Visible = false;
            this.chkS2.CheckedChanged += new System.EventHandler(this.chkS_CheckedChanged);
            // 
            // chkS3
            // 
            this.chkS3.CheckAlign = System.Drawing.ContentAlignment.TopCenter;
            this.chkS3.Checked = true;
            this.chkS3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkS3.Location = new System.Drawing.Point(307, 55);
            this.chkS3.Name = "chkS3";
            this.chkS3.Size = new System.Drawing.Size(30, 36);
            this.chkS3.TabIndex = 36;
            this.chkS3.UseVisualStyleBackColor = true;
            this.chkS3.Visible = false;
            this.chkS3.CheckedChanged += new System.EventHandler(this.chkS_CheckedChanged);
            // 
            // chkS4
            // 
            this.chkS4.CheckAlign = System.Drawing.ContentAlignment.TopCenter;
            this.chkS4.Checked = true;
            this.chkS4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkS4.Location = new System.Drawing.Point(343, 55);
            this.chkS4.Name = "chkS4";
            this.chkS4.Size = new System.Drawing.Size(30, 36);
            this.chkS4.TabIndex = 37;
            this.chkS4.UseVisualStyleBackColor = true;
            this.chkS4.Visible = false;
            this.chkS4.CheckedChanged += new System.EventHandler(this.chkS_CheckedChanged);
            // 
            // chkS5
            // 
            this.chkS5.CheckAlign = System.Drawing.ContentAlignment.TopCenter;
            this.chkS5.Checked = true;
            this.chkS5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkS5.Location = new System.Drawing.Point(379, 55);
            this.chkS5.Name = "chkS5";
            this.chkS5.Size = new System.Drawing.Size(30, 36);
            this.chkS5.TabIndex = 38;
            this.chkS5.UseVisualStyleBackColor = true;
            this.chkS5.Visible = false;
            this.chkS5.CheckedChanged += new System.EventHandler(this.chkS_CheckedChanged);
            // 
            // pnlShowWave
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblSerieDati);
            this.Controls.Add(this.lstInfo);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.trackMs);
            this.Controls.Add(this.scrollB);
            this.Controls.Add(this.pctBox);
            this.Controls.Add(this.chkS5);
            this.Controls.Add(this.chkS4);
            this.Controls.Add(this.chkS3);
            this.Controls.Add(this.chkS2);
            this.Controls.Add(this.chkS1);
            this.Controls.Add(this.chkS0);
            this.Name = "pnlShowWave";
            this.Size = new System.Drawing.Size(833, 459);
            this.SizeChanged += new System.EventHandler(this.pnlShowWave_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pctBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackMs)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
