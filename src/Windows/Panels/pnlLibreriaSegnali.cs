/*
 * A panel that lists a device's stored sample signals, plots a chosen sample and can erase the
 * whole library. On load, the combo is filled with device entries. "Carica Lista" fetches the
 * sample list for the selected device, filtered by the radio buttons. Clicking a row's button
 * fetches that sample's records, scales them to millivolts and opens them in FrmShowWave. Each
 * device operation first calls NorlenorClass.EnsureConnection with the selected key and then
 * re-reads NorlenorClass.hpp into the shared hpp field. Changing the device clears the grid, so
 * the rows always belong to the current selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CmbItem = CoreLib.Class.Utils.CmbItem;
using NorleNorProtocol = CoreLib.Connections.ProtocolloA4.NorleNorProtocol;
using QConvert = QSoft.QConvert;

namespace NorleNor.Windows.Panels
{
	
	/// <summary>
	/// Panel for displaying and handling sample signals from the device library
	/// </summary>
	public class pnlLibreriaSegnali : UserControl
	{
		// Translate function wrapper for convenience
		private string _TL(string s) { 
			return NorlenorClass.mainP.GestoreLingua.GetStaticTranslation(s); 
		}
		
		/// <summary>
		/// Protocol handle, refreshed from NorlenorClass.hpp after every successful
		/// EnsureConnection and before each use.
		/// </summary>
		private NorleNorProtocol hpp;
		private CoreLib.Forms.FrmChooseConnection frmCC;
		
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.DataGridView dg;
		private System.Windows.Forms.Label lbl_wait;
		private System.Windows.Forms.ComboBox cmbSensore;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btnLoad;
		private System.Windows.Forms.NumericUpDown numEvt;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.RadioButton rdbFakeAll;
		private System.Windows.Forms.RadioButton rdbAllarm;
		private System.Windows.Forms.RadioButton rdbAll;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
		private System.Windows.Forms.DataGridViewImageColumn dgc_tipo;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgc_n;
		private System.Windows.Forms.DataGridViewButtonColumn dgc_click;
		private System.Windows.Forms.Button btnEraseAll;
		private System.Windows.Forms.GroupBox grpConfirmDelete;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Label label3;
		
		/// <summary>
		/// Constructor: initialize component
		/// </summary>
		public pnlLibreriaSegnali()
		{
			this.InitializeComponent();
		}
		
		/// <summary>
		/// Load all devices in combobox from current satellite
		/// </summary>
		private void LoadComboSensori()
		{
			// dati tipologia periferiche
			this.cmbSensore.Items.Clear();
			byte satellite = NorlenorClass.NumeroSatelliteCorrente;
			
			// When connected, entries come from the satellite's device-type table. Otherwise 32
			// generic "Dispositivo" entries with keys 0–31 are offered.
			if (NorlenorClass.EnsureConnection(0)) {
				hpp = NorlenorClass.hpp;

				int[] tipologie = hpp.GetDevices(satellite);
				for (int i = 0; i < tipologie.Length; i++) {
					// The key is the table index, and the label shows index+1. Type 4 and unlisted
					// codes add no entry, so combo positions can differ from keys: types {1,4,2}
					// give "BMHP 1" (key 0) and "Outspider 3" (key 2).
					if (tipologie[i] == 0) this.cmbSensore.Items.Add(new CmbItem((byte)i, _TL("Dispositivo") + " " + (i + 1)));
					if (tipologie[i] == 1) this.cmbSensore.Items.Add(new CmbItem((byte)i, _TL("BMHP") + " " + (i + 1)));
					if (tipologie[i] == 2) this.cmbSensore.Items.Add(new CmbItem((byte)i, _TL("Outspider") + " " + (i + 1)));
					if (tipologie[i] == 3) this.cmbSensore.Items.Add(new CmbItem((byte)i, _TL("XIO") + " " + (i + 1)));
					if (tipologie[i] == 5) this.cmbSensore.Items.Add(new CmbItem((byte)i, _TL("SPY HP") + " " + (i + 1)));
					if (tipologie[i] == 6) this.cmbSensore.Items.Add(new CmbItem((byte)i, _TL("ONE HP") + " " + (i + 1)));
					if (tipologie[i] == 7) this.cmbSensore.Items.Add(new CmbItem((byte)i, _TL("JET HP") + " " + (i + 1)));
				}

			} //if au offline
			else {
				for (int i = 0; i < 32; i++){
					this.cmbSensore.Items.Add(new CmbItem((byte)i, _TL("Dispositivo") + " " + (i + 1)));
				}
			}
			
			// Leaves nothing selected, so the user must pick a device before LoadSample proceeds.
			this.cmbSensore.SelectedIndex = -1;
		}

		#region pannello segnali

		/// <summary>
		/// Load all samples of selected device
		/// </summary>
		private void LoadSample()
		{
			if (this.cmbSensore.SelectedItem == null) {
				MessageBox.Show(_TL("E' necessario selezionare un dispositivo prima di proseguire."), _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			
			if (!NorlenorClass.EnsureConnection((byte)((CmbItem)this.cmbSensore.SelectedItem).chiave)) {
				MessageBox.Show(_TL("Operazione annullata"), _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			
            this.hpp = NorlenorClass.hpp;

			// DoEvents lets the wait label paint before the blocking device call.
			this.lbl_wait.Show();this.lbl_wait.Refresh();Application.DoEvents();
			Cursor.Current = Cursors.WaitCursor;
			
            // The filter code sent to the device is 255 when "all" is checked, 0 for alarms only
            // and 1 for false alarms only.
            byte tipo = 255;

            if (this.rdbAllarm.Checked)
                tipo = 0;

            if (this.rdbFakeAll.Checked)
                tipo = 1;

            NorleNorProtocol.Sample[] samples;
			samples = hpp.AskSampleList(tipo);
			// Null means the transfer failed, while an empty array means the library is empty.
			// Both paths restore the cursor and hide the label.
			if (samples == null)
            {
				Cursor.Current = Cursors.Default;
				this.lbl_wait.Hide();
				MessageBox.Show(_TL("Si è verificato un errore durante la ricezione dell'elenco dei segnali campione"), _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			Cursor.Current = Cursors.Default;
			if (samples.Length == 0){
				this.lbl_wait.Hide();
				MessageBox.Show(_TL("Non è presenta alcun dato all'interno della libreria dei segnali della periferica"), _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			
			// Old rows are cleared only once a non-empty list has arrived, so a failed or empty
			// load leaves the previous grid intact.
			this.dg.SuspendLayout();this.dg.Rows.Clear();
			foreach(NorleNorProtocol.Sample s in samples){
				int row = this.dg.Rows.Add();
				// Zero-padded to five digits (42 → "00042"). DgCellClick parses this text back
				// into the sample number.
				this.dg[this.dgc_n.Index, row].Value = s.num.ToString("00000");
				// Any type other than ALLARME gets the false-alarm icon. The keys must match the
				// names set on imageList in InitializeComponent.
				if (s.tipo == NorleNorProtocol.Sample.Tipo_Sample.ALLARME) this.dg[this.dgc_tipo.Index, row].Value = this.imageList.Images["ALLARME"];
				else this.dg[this.dgc_tipo.Index, row].Value = this.imageList.Images["FALSO_ALLARME"];
				this.dg[this.dgc_click.Index, row].Value = _TL("Mostra Segnale");
			}
			this.dg.ResumeLayout();
			this.lbl_wait.Hide();
		}
		/// <summary>
		/// click button load
		/// </summary>
		void BtnLoadClick(object sender, EventArgs e)
		{
			LoadSample();
		}
		
		/// <summary>
		/// svuoto la griglia in caso di cambio sensore
		/// </summary>
		void CmbSensoreSelectedIndexChanged(object sender, EventArgs e)
		{
			this.dg.Rows.Clear();
		}
		
		/// <summary>
		/// show single sample from library
		/// </summary>
		void DgCellClick(object sender, DataGridViewCellEventArgs e)
		{
			// Reacts only to the button column. RowIndex -1 is the header row.
			if (e.ColumnIndex == this.dgc_click.Index && e.RowIndex >= 0)
            {
				// Rows exist only after a load with a device selected, and a change of device
				// clears them.
				if (!NorlenorClass.EnsureConnection((byte)((CmbItem)this.cmbSensore.SelectedItem).chiave)) {
					MessageBox.Show(_TL("Operazione annullata"), _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
				
                this.hpp = NorlenorClass.hpp;

				Cursor.Current = Cursors.WaitCursor;

				int n;
				n = QConvert.GetIntOrZero(dg[this.dgc_n.Index, e.RowIndex].Value);

				NorleNorProtocol.RecordValue[] vals = hpp.AskSample(n);
				if (vals == null)
                {
					Cursor.Current = Cursors.Default;
					MessageBox.Show(_TL("Si è verificato un errore durante la ricezione dei campioni della libreria"), _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				Cursor.Current = Cursors.Default;
				
				Class.VData vd = new Class.VData();
				foreach(NorleNorProtocol.RecordValue rec in vals){
					Class.VItem item = new Class.VItem(rec.nc);

					// Series are read from key 0 upward until the first missing key: keys 0,1,2,4
					// yield only series 0–2.
					for (byte i = 0; rec.ht_serie.ContainsKey(i); i++)
						item.AddValue(i, (int)this.GetScaledValue((byte)rec.ht_serie[i]));

					vd.InsertData(item);
				}
				
				System.Console.WriteLine(@"Caricati " + vd.GetItemCount() + "elementi");
				
				// The title reuses the padded cell text. The device key and parsed sample number
				// are passed on so the wave form can manage this sample.
				FrmShowWave f  = new FrmShowWave(@"Sample n° " + dg[this.dgc_n.Index, e.RowIndex].Value.ToString(),vd);
				f.AbilitaGestioneCampioni((byte)((CmbItem)this.cmbSensore.SelectedItem).chiave,QConvert.GetIntOrZero(dg[this.dgc_n.Index, e.RowIndex].Value));
				NorlenorClass.mainP.GestoreLingua.TranslateForm(f);
				f.Show();
			}
		}
		
		/// <summary>
		/// Calculate value scaled on 0-3.3V range
		/// </summary>
		private double GetScaledValue(byte v){
			// Maps a raw byte 0..255 to millivolts 0..3300; 128 gives about 1656.5, truncated to
			// 1656 by the caller's int cast. DEFAULT_SCALE (3.3f) widened to double is slightly
			// under 3.3, so 255 truncates to 3299, not 3300.
			return (v * (double)Class.Costanti.DEFAULT_SCALE / 255)*1000;
		}
		
		/// <summary>
		/// DEBUG: show sample from local data file (for testing purpose)
		/// </summary>
		void Button1Click(object sender, EventArgs e)
		{
			Class.VData vd = new Class.VData();
			// Reads "data.dat" from the current working directory. Each line is "nc;value", lines
			// with fewer than two fields are skipped, and only series 0 is filled. The button that
			// triggers this is hidden by the designer.
			System.IO.StreamReader sr = new System.IO.StreamReader(@".\data.dat");
			string line;
			while((line = sr.ReadLine()) != null){
				string[] data = line.Split(new char[]{';'});
				if (data.Length >= 2){
					Class.VItem item = new Class.VItem(Convert.ToByte(data[0]));
					item.AddValue(0, (int)this.GetScaledValue(Convert.ToByte(data[1])));
					vd.InsertData(item);
				}
			}
			sr.Close();
			
			FrmShowWave f  = new FrmShowWave("test",vd);
			NorlenorClass.mainP.GestoreLingua.TranslateForm(f);
			f.Show();
		}
		
		/// <summary>
		/// Load event to initialize library panel
		/// </summary>
		void PnlLibreriaSegnaliLoad(object sender, EventArgs e)
		{
			this.LoadComboSensori();
		}
		
		/// <summary>
		/// Show delete confirmation panel
		/// </summary>
		void BtnEraseAllClick(object sender, EventArgs e)
		{
			// The first step of a two-step erase. The button stays disabled while the confirmation
			// group is visible, and Button2Click re-enables it on every exit path.
			this.btnEraseAll.Enabled = false;
			this.grpConfirmDelete.Show();
		}
		
		/// <summary>
		/// Confirm and execute library deletion
		/// </summary>
		void Button2Click(object sender, EventArgs e)
		{
			if (MessageBox.Show(_TL("Sei sicuro di vole eliminare tutti i campioni presenti nella libreria?"), _TL("ATTENZIONE"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes) {
				// If the user answers Yes with no device selected, nothing is deleted and the
				// confirmation group is simply closed.
				if (this.cmbSensore.SelectedItem != null) {
					if (!NorlenorClass.EnsureConnection((byte)((CmbItem)this.cmbSensore.SelectedItem).chiave)) {
						MessageBox.Show(_TL("Operazione annullata"), _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						this.grpConfirmDelete.Hide();
						this.btnEraseAll.Enabled = true;
						return;
					}

                    this.hpp = NorlenorClass.hpp;

					// The grid is cleared only when the device reports a successful deletion.
					if (hpp.DeleteLibrary())
						this.dg.Rows.Clear();
				}
			}
			this.grpConfirmDelete.Hide();
			this.btnEraseAll.Enabled = true;
		}
		#endregion

		#region Designer
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Designer layout. numEvt, label1 and button1 start hidden, and so do lbl_wait and
		/// grpConfirmDelete, which are shown only while loading and confirming.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(pnlLibreriaSegnali));
			this.dg = new System.Windows.Forms.DataGridView();
			this.dgc_tipo = new System.Windows.Forms.DataGridViewImageColumn();
			this.dgc_n = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgc_click = new System.Windows.Forms.DataGridViewButtonColumn();
			this.lbl_wait = new System.Windows.Forms.Label();
			this.cmbSensore = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.btnLoad = new System.Windows.Forms.Button();
			this.numEvt = new System.Windows.Forms.NumericUpDown();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.rdbFakeAll = new System.Windows.Forms.RadioButton();
			this.rdbAllarm = new System.Windows.Forms.RadioButton();
			this.rdbAll = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.btnEraseAll = new System.Windows.Forms.Button();
			this.grpConfirmDelete = new System.Windows.Forms.GroupBox();
			this.button2 = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
			((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numEvt)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.grpConfirmDelete.SuspendLayout();
			this.SuspendLayout();
			// 
			// dg
			// 
			this.dg.AllowUserToAddRows = false;
			this.dg.AllowUserToDeleteRows = false;
			this.dg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left)));
			this.dg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.dgc_tipo,
			this.dgc_n,
			this.dgc_click});
			this.dg.Location = new System.Drawing.Point(3, 3);
			this.dg.Name = "dg";
			this.dg.ReadOnly = true;
			this.dg.RowHeadersVisible = false;
			this.dg.Size = new System.Drawing.Size(436, 490);
			this.dg.TabIndex = 0;
			this.dg.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgCellClick);
			// 
			// dgc_tipo
			// 
			this.dgc_tipo.HeaderText = "Tipo";
			this.dgc_tipo.Name = "dgc_tipo";
			this.dgc_tipo.ReadOnly = true;
			this.dgc_tipo.Width = 50;
			// 
			// dgc_n
			// 
			this.dgc_n.HeaderText = "Num. Campione";
			this.dgc_n.Name = "dgc_n";
			this.dgc_n.ReadOnly = true;
			this.dgc_n.Width = 150;
			// 
			// dgc_click
			// 
			this.dgc_click.HeaderText = "";
			this.dgc_click.Name = "dgc_click";
			this.dgc_click.ReadOnly = true;
			// 
			// lbl_wait
			// 
			this.lbl_wait.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lbl_wait.AutoSize = true;
			this.lbl_wait.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_wait.Location = new System.Drawing.Point(6, 151);
			this.lbl_wait.Name = "lbl_wait";
			this.lbl_wait.Size = new System.Drawing.Size(148, 13);
			this.lbl_wait.TabIndex = 1;
			this.lbl_wait.Text = "Recupero dati in corso...";
			this.lbl_wait.Visible = false;
			// 
			// cmbSensore
			// 
			this.cmbSensore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbSensore.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSensore.FormattingEnabled = true;
			this.cmbSensore.Location = new System.Drawing.Point(676, 6);
			this.cmbSensore.Name = "cmbSensore";
			this.cmbSensore.Size = new System.Drawing.Size(121, 21);
			this.cmbSensore.TabIndex = 6;
			this.cmbSensore.SelectedIndexChanged += new System.EventHandler(this.CmbSensoreSelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(538, 9);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(91, 13);
			this.label2.TabIndex = 5;
			this.label2.Text = "Sensore corrente:";
			// 
			// btnLoad
			// 
			this.btnLoad.Location = new System.Drawing.Point(6, 100);
			this.btnLoad.Name = "btnLoad";
			this.btnLoad.Size = new System.Drawing.Size(121, 43);
			this.btnLoad.TabIndex = 7;
			this.btnLoad.Text = "Carica Lista";
			this.btnLoad.UseVisualStyleBackColor = true;
			this.btnLoad.Click += new System.EventHandler(this.BtnLoadClick);
			// 
			// numEvt
			// 
			this.numEvt.Location = new System.Drawing.Point(500, 287);
			this.numEvt.Maximum = new decimal(new int[] {
			10000,
			0,
			0,
			0});
			this.numEvt.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numEvt.Name = "numEvt";
			this.numEvt.Size = new System.Drawing.Size(69, 20);
			this.numEvt.TabIndex = 8;
			this.numEvt.Value = new decimal(new int[] {
			500,
			0,
			0,
			0});
			this.numEvt.Visible = false;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.rdbFakeAll);
			this.groupBox1.Controls.Add(this.rdbAllarm);
			this.groupBox1.Controls.Add(this.rdbAll);
			this.groupBox1.Controls.Add(this.btnLoad);
			this.groupBox1.Controls.Add(this.lbl_wait);
			this.groupBox1.Location = new System.Drawing.Point(541, 33);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(256, 167);
			this.groupBox1.TabIndex = 9;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Leggi contenuto libreria";
			// 
			// rdbFakeAll
			// 
			this.rdbFakeAll.AutoSize = true;
			this.rdbFakeAll.Location = new System.Drawing.Point(9, 65);
			this.rdbFakeAll.Name = "rdbFakeAll";
			this.rdbFakeAll.Size = new System.Drawing.Size(126, 17);
			this.rdbFakeAll.TabIndex = 12;
			this.rdbFakeAll.Text = "Leggi solo falsi allarmi";
			this.rdbFakeAll.UseVisualStyleBackColor = true;
			// 
			// rdbAllarm
			// 
			this.rdbAllarm.AutoSize = true;
			this.rdbAllarm.Location = new System.Drawing.Point(9, 42);
			this.rdbAllarm.Name = "rdbAllarm";
			this.rdbAllarm.Size = new System.Drawing.Size(105, 17);
			this.rdbAllarm.TabIndex = 11;
			this.rdbAllarm.Text = "Leggi solo allarmi";
			this.rdbAllarm.UseVisualStyleBackColor = true;
			// 
			// rdbAll
			// 
			this.rdbAll.AutoSize = true;
			this.rdbAll.Checked = true;
			this.rdbAll.Location = new System.Drawing.Point(9, 19);
			this.rdbAll.Name = "rdbAll";
			this.rdbAll.Size = new System.Drawing.Size(112, 17);
			this.rdbAll.TabIndex = 10;
			this.rdbAll.TabStop = true;
			this.rdbAll.Text = "Leggi tutti i segnali";
			this.rdbAll.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(497, 271);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(73, 13);
			this.label1.TabIndex = 9;
			this.label1.Text = "N° eventi max";
			this.label1.Visible = false;
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(593, 271);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 10;
			this.button1.Text = "button1";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Visible = false;
			this.button1.Click += new System.EventHandler(this.Button1Click);
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "FALSO_ALLARME");
			this.imageList.Images.SetKeyName(1, "ALLARME");
			// 
			// btnEraseAll
			// 
			this.btnEraseAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnEraseAll.Image = global::NorleNor.Properties.Resources.button_cancel;
			this.btnEraseAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnEraseAll.Location = new System.Drawing.Point(643, 462);
			this.btnEraseAll.Name = "btnEraseAll";
			this.btnEraseAll.Size = new System.Drawing.Size(154, 31);
			this.btnEraseAll.TabIndex = 11;
			this.btnEraseAll.Text = "Svuota Libreria";
			this.btnEraseAll.UseVisualStyleBackColor = true;
			this.btnEraseAll.Click += new System.EventHandler(this.BtnEraseAllClick);
			// 
			// grpConfirmDelete
			// 
			this.grpConfirmDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.grpConfirmDelete.Controls.Add(this.button2);
			this.grpConfirmDelete.Controls.Add(this.label3);
			this.grpConfirmDelete.Location = new System.Drawing.Point(526, 356);
			this.grpConfirmDelete.Name = "grpConfirmDelete";
			this.grpConfirmDelete.Size = new System.Drawing.Size(271, 100);
			this.grpConfirmDelete.TabIndex = 12;
			this.grpConfirmDelete.TabStop = false;
			this.grpConfirmDelete.Text = "Conferma eliminazione";
			this.grpConfirmDelete.Visible = false;
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(150, 74);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(115, 23);
			this.button2.TabIndex = 1;
			this.button2.Text = "Conferma elimina";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new System.EventHandler(this.Button2Click);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(6, 16);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(259, 55);
			this.label3.TabIndex = 0;
			this.label3.Text = "ATTENZIONE: La cancellazione totale della libreria è un'operazione irreversibile. \r\nPremere Conferma elimina solo se è necessario.";
			// 
			// dataGridViewImageColumn1
			// 
			this.dataGridViewImageColumn1.HeaderText = "Tipo";
			this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
			this.dataGridViewImageColumn1.Width = 30;
			// 
			// pnlLibreriaSegnali
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.grpConfirmDelete);
			this.Controls.Add(this.btnEraseAll);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.cmbSensore);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.numEvt);
			this.Controls.Add(this.dg);
			this.Name = "pnlLibreriaSegnali";
			this.Size = new System.Drawing.Size(800, 496);
			this.Load += new System.EventHandler(this.PnlLibreriaSegnaliLoad);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numEvt)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.grpConfirmDelete.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
