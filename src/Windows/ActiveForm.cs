/*
 * Form that hosts one panel at a time in pnlMain, with a sidebar of buttons and connection
 * settings. On construction it reads this client's access and programming codes from
 * norlenor_auth. It then loads the newest synchronized Xtream or Bik3 capture EEPROM image from
 * log_eeprom_centrali into shared static fields, and fills the satellite combo from that image.
 * Each sidebar button builds a panel and passes it to ShowPanel, which disposes the previous one
 * through ClosePanel and locks the connection inputs. Disconnect and firmware upgrade close the
 * panel and call NorlenorClass.ForceDisconnect.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QSoft;
using QSoft.QDB3;
using Bik3.EEprom;
using System.Collections.Generic;
using Bik3;
using CoreLib.Class.Utils;
using CoreLib.EEProm;
using Xtream.EEprom;

namespace NorleNor.Windows
{
	public class ActiveForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Used as the prefix of the form's Name and passed to TranslateForm for each panel and
        /// dialog this form shows.
        /// </summary>
        public const int IDCentrale = 153;

        /// <summary>
        /// Shared across instances and reset on each LoadLastXtreamEEprom call. After that call at
        /// most one of the two holds an image, because both start null and a parsed capture image
        /// clears the Xtream one.
        /// </summary>
        public static XtreamEEprom last_xtream_sync_eeprom;
        public static Bik3EEprom last_capture_sync_eeprom;
       
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button btnSinottico;

        /// <summary>
        /// Looks up the static translation of a literal through the main program's language
        /// manager; used for the combo captions and expando titles.
        /// </summary>
        private string _TL(string s) {
            return NorlenorClass.mainP.GestoreLingua.GetStaticTranslation(s);
        }

        /// <summary>
        /// Doubles each single quote, so l'uno becomes l''uno; null gives an empty string. The
        /// result is placed between quotes in the queries below.
        /// </summary>
        private static string SqlText(object value) {
            string s = value == null ? "" : value.ToString();
            return s.Replace("'", "''");
        }

		/// <summary>
		/// The order of steps matters: the combo is filled from the static EEPROM fields, so
		/// LoadLastXtreamEEprom must run before LoadCmbSatelliti. The IDCentrale prefix turns a
		/// Name such as ActiveForm into 153.ActiveForm.
		/// </summary>
		public ActiveForm()
		{
			//
			// Required to designer support
			//
			InitializeComponent();
			//
			this.Name = IDCentrale.ToString() + "." + this.Name;

            using (QDB db = new QDB()) {
                db.SetQuery("select * from norlenor_auth where codiceCliente='" + SqlText(NorlenorClass.mainP.CodiceCliente) + "'");
                int codice_accesso = db.GetRecordInteger(0, "codice_accesso");
                int codice_programmazione = db.GetRecordInteger(0, "codice_programmazione");
                // Pads to six digits to match MaxLength 6, so 42 becomes 000042. Changing Text
                // raises TextChanged, so SetCodiciAccesso may first run with the new access code
                // and the previous programming text, then again with both, before the explicit
                // call below.
                this.txtCodiceAcc.Text = codice_accesso.ToString("000000");
                this.txtCodiceProg.Text = codice_programmazione.ToString("000000");

                // passo dei codici di accesso e programmazione corrente.
                NorlenorClass.SetCodiciAccesso(codice_accesso, codice_programmazione);
            }

            //
            // carico l'eeprom di xtream e di capture
            //
            LoadLastXtreamEEprom();

            // 
            // carico combo satelliti
            //
            LoadCmbSatelliti();

            //
            this.expProgCorr.Text = _TL("Operazioni");
            // The designer captions are replaced here by translated text.
            this.expando1.Text = _TL("Archivio locale");
            this.expando2.Text = _TL("Aggiorna firmware");
            this.expConnection.Text = _TL("Connessione");
		}

        //
        /// <summary>
        /// metodo che carica l'eeprom con la data più recente dalla tabella
        /// log_eeprom_centrali
        /// </summary>
        private void LoadLastXtreamEEprom() {
            // Both fields are cleared first, so a failed query or parse leaves no image from an
            // earlier call.
            last_xtream_sync_eeprom = null;
            last_capture_sync_eeprom = null;

            using (QDB db = new QDB()) {

                // XTREAM
                string sqlCmd = "select CodiceCentrale,EEprom,TimestampSincronizzazione ";
                sqlCmd += "from log_eeprom_centrali ";
                // Only the newest row among the listed CodiceCentrale values is read, because the
                // query orders by timestamp descending and keeps one row.
                sqlCmd += "where codiceCliente='" + SqlText(NorlenorClass.mainP.CodiceCliente) + "'" +
                    " and codicecentrale in (117,116,115,114,111,110,109)  ";
                sqlCmd += "order by TimestampSincronizzazione desc ";
                sqlCmd += "limit 1 ";
                db.SetQuery(sqlCmd);
                int codice_centrale = db.GetRecordInteger(0, "CodiceCentrale");
                string timestamp = db.GetRecordString(0, "TimestampSincronizzazione");
                string EEprom = db.GetRecordString(0, "EEprom");

                // The image is kept only when CodiceCentrale is positive, the base64 text is
                // non-empty and FromBase64String reports success. The PID is then read from the
                // image as ASCII.
                if (codice_centrale > 0 &&
                    EEprom.Length > 0) {
                    XtreamEEprom xee = new XtreamEEprom(codice_centrale);
                    if (xee.FromBase64String(EEprom)) {
                        last_xtream_sync_eeprom = xee;
                        NorlenorClass.mainP.CurrentPID = BITMAP8.GetAsciiString(xee.avs_manager.pid);
                    }
                }

                // CAPTURE
                sqlCmd = "select CodiceCentrale,EEprom,TimestampSincronizzazione ";
                sqlCmd += "from log_eeprom_centrali ";
                sqlCmd += "where codiceCliente='" + SqlText(NorlenorClass.mainP.CodiceCliente) + "'" +
                    " and codicecentrale in (164,163,162,161,160)  ";
                sqlCmd += "order by TimestampSincronizzazione desc ";
                sqlCmd += "limit 1 ";
                db.SetQuery(sqlCmd);
                codice_centrale = db.GetRecordInteger(0, "CodiceCentrale");
                EEprom = db.GetRecordString(0, "EEprom");
                // timestamp2 is compared as a string with the Xtream timestamp. The capture row
                // wins only if it sorts strictly later, so when the timestamps are equal the
                // Xtream image stays.
                string timestamp2 = db.GetRecordString(0, "TimestampSincronizzazione");

                // carico nella variabile di capture se questo èla data più recente ed il tipo è di capture
                if ((codice_centrale > 0) &&
                        (EEprom.Length > 0) && (timestamp2.CompareTo(timestamp) > 0)){
                    // Xtream is cleared only once the capture string is parsed, so if parsing
                    // fails the Xtream configuration and its PID stay.
                    Bik3EEprom be = Bik3Class.GetEEpromCapture(codice_centrale);
                    if (be.FromBase64String(EEprom)) {
                        last_xtream_sync_eeprom = null;
                        last_capture_sync_eeprom = be;
                        NorlenorClass.mainP.CurrentPID = BITMAP8.GetAsciiString(be.avs_manager_pid);
                    }
                }




            }
        }

        /// <summary>
        /// Index i of tipo_satelliti maps to satellite number i + 1. It is kept only when bit i of
        /// bmp_satelliti is set and the type is 24 or 25. For example, bit 2 set with type 25 adds
        /// the item Satellite 3 with key 3. If nothing qualifies, satellites 1 to 32 are listed.
        /// </summary>
        private void LoadCmbSatelliti() {
            List<int> satelliti_fissi = new List<int>();
            
            int maxSatelliti = 32;

            // se xtream è stata raccolta, provveod a caricare i satelliti
            if (last_xtream_sync_eeprom != null) {
                for (int i = 0; i < last_xtream_sync_eeprom.tipo_satelliti.Length; i++) {
                    int tipo_satelliti = last_xtream_sync_eeprom.tipo_satelliti[i].ToInt();

                    // se il satellite è abilitato
                    if (last_xtream_sync_eeprom.param_gen.bmp_satelliti.GetAt(i)) {
                        // se è fisso (25 o 24 ) lo carico nella combo
                        if (tipo_satelliti == 24 || tipo_satelliti == 25) {
                            satelliti_fissi.Add(i + 1);
                        }
                    }
                }
            }

            // se capture è stata raccolta, provveod a caricare i satelliti
            if (last_capture_sync_eeprom != null) {
                for (int i = 0; i < last_capture_sync_eeprom.tipo_satelliti.Length; i++) {
                    int tipo_satelliti = last_capture_sync_eeprom.tipo_satelliti[i].ToInt();

                    // se il satellite è abilitato
                    if (last_capture_sync_eeprom.param_gen.bmp_satelliti.GetAt(i)) {
                        // se è fisso (25 o 24 ) lo carico nella combo
                        if (tipo_satelliti == 24 || tipo_satelliti == 25) {
                            satelliti_fissi.Add(i + 1);
                        }
                    }
                }
            }

            // se Capture e Xtream non sono state raccolte carico tutti i satelliti
            if (satelliti_fissi.Count == 0) {
                for (int i = 0; i < maxSatelliti; i++) {
                    satelliti_fissi.Add(i + 1);
                }
            }

            // carico nella combobox dei satelliti tutti i satelliti fissi
            cmbSatellite.Items.Clear();
            // Diretta is always the first item, with key 0. Items.Clear leaves no selection, so
            // setting SelectedIndex to 0 raises SelectedIndexChanged and sets the current
            // satellite from this item.
            cmbSatellite.Items.Add(new CmbItem(0,_TL("Diretta")));
            foreach (int satFisso in satelliti_fissi) {
                cmbSatellite.Items.Add(new CmbItem(satFisso,_TL("Satellite") + " " +satFisso.ToString()));
            }
            cmbSatellite.SelectedIndex = 0;
        }

		/// <summary>
		/// A null argument only closes the current panel and restores the cursor. Otherwise the
		/// skin and translation are applied to the new control before it is added and docked to
		/// fill pnlMain.
		/// </summary>
		public void ShowPanel(Control myControl) {
			Cursor.Current = Cursors.WaitCursor;
            //
            this.ClosePanel();
            //
            if (myControl == null) {
                Cursor.Current = Cursors.Default;
                // 
                return;
            }
            //
            NorlenorClass.mainP.GestoreSkin.ApplyToControl(myControl);
            NorlenorClass.mainP.GestoreLingua.TranslateForm(myControl, IDCentrale);
            //
            this.pnlMain.Controls.Clear();
            //
            this.pnlMain.Controls.Add(myControl); 
            myControl.Dock = DockStyle.Fill;
            //
            Application.DoEvents();
            //
            myControl.Show();
            Cursor.Current = Cursors.Default;
            //
            this.btnDisconnect.Enabled = true;
            // While a panel is open, only Disconnect is usable among the connection inputs;
            // btnDisconnect_Click reverses all four of these settings.
            this.cmbSatellite.Enabled = false;
            this.txtCodiceAcc.Enabled = false;
            this.txtCodiceProg.Enabled = false;
        }

		/// <summary>
		/// Disposes only the first child of pnlMain. ShowPanel clears the collection before adding,
		/// so pnlMain holds at most one panel, and disposing a WinForms control removes it from its
		/// parent.
		/// </summary>
		public void ClosePanel() {
            if (
                this.pnlMain.Controls.Count > 0 &&
                this.pnlMain.Controls[0] != null
                ) {
                    this.pnlMain.Controls[0].Dispose();
            }
        }

        /// <summary>
        /// Each panel button creates a new panel instance and hands it to ShowPanel. The panel is
        /// then disposed on the next swap or close.
        /// </summary>
        private void btnGestSensori_Click(object sender, EventArgs e) {
            this.ShowPanel(new Panels.pnlGestSensori());
        }

        private void btnSinottico_Click(object sender, EventArgs e) {
            this.ShowPanel(new Panels.pnlSinottico());
        }

        private void button5_Click(object sender, EventArgs e) {
            this.ShowPanel(new Panels.pnlArchivioRec());
        }

        private void btnStorico_Click(object sender, EventArgs e) {
            this.ShowPanel(new Panels.pnlStoricoEventi());
        }

        private void btnLib_Click(object sender, EventArgs e) {
            this.ShowPanel(new Panels.pnlLibreriaSegnali());
        }

        /// <summary>
        /// Closes the panel and disconnects before opening the modal upgrade dialog. The dialog is
        /// skinned, translated with IDCentrale and disposed once ShowDialog returns.
        /// </summary>
        private void btnFirmUpgrade_Click(object sender, EventArgs e) {
            this.ClosePanel();
            NorlenorClass.ForceDisconnect();
            // 
            FrmChooseUpgradeFirmware frmUpg = new FrmChooseUpgradeFirmware();
            NorlenorClass.mainP.GestoreSkin.ApplyToForm(frmUpg);
            NorlenorClass.mainP.GestoreLingua.TranslateForm(frmUpg, IDCentrale);
            frmUpg.ShowDialog();
            frmUpg.Dispose();
        }

        private void button1_Click(object sender, EventArgs e) {
            this.ShowPanel(new Panels.pnlNoteImpianto());
        }

        /// <summary>
        /// The wait cursor covers ClosePanel and ForceDisconnect. Afterwards the inputs are
        /// unlocked so that another satellite or other codes can be chosen.
        /// </summary>
        private void btnDisconnect_Click(object sender, EventArgs e) {
            Cursor.Current = Cursors.WaitCursor;
            this.ClosePanel();
            NorlenorClass.ForceDisconnect();
            
            this.btnDisconnect.Enabled = false;
            this.cmbSatellite.Enabled = true;
            this.txtCodiceAcc.Enabled = true;
            this.txtCodiceProg.Enabled = true;


            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Both text handlers push the pair of codes together, so editing either box calls
        /// SetCodiciAccesso with the current value of the other box as well.
        /// </summary>
        private void txtCodiceAcc_TextChanged(object sender, EventArgs e) {
            NorlenorClass.SetCodiciAccesso(QConvert.GetIntOrZero(txtCodiceAcc.Text), QConvert.GetIntOrZero(txtCodiceProg.Text));
        }

        private void txtCodiceProg_TextChanged(object sender, EventArgs e) {
            NorlenorClass.SetCodiciAccesso(QConvert.GetIntOrZero(txtCodiceAcc.Text), QConvert.GetIntOrZero(txtCodiceProg.Text));
        }

        private void btnUpgradeSat_Click(object sender, EventArgs e) {
            this.ClosePanel();
            NorlenorClass.ForceDisconnect();
        }

        private void cmbSatellite_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                // Parses the selected item's key as a byte, so key 3 gives satellite 3. Any
                // failure, including no selection or a key above 255, falls back to 0, which is
                // the key of the Diretta item.
                NorlenorClass.NumeroSatelliteCorrente = byte.Parse(((CmbItem)cmbSatellite.SelectedItem).chiave.ToString());
            } catch {
                NorlenorClass.NumeroSatelliteCorrente = 0;
            }
        }


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are disposed only on explicit disposal; base.Dispose runs in
			// both cases.
			if( disposing )
			{
				if (components != null) 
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
            this.pnlMain = new System.Windows.Forms.Panel();
            this.expConnection = new XPExplorerBar.Expando();
            this.txtCodiceAcc = new System.Windows.Forms.TextBox();
            this.txtCodiceProg = new System.Windows.Forms.TextBox();
            this.btnDisconnect = new System.Windows.Forms.Button();
            this.lblAcc = new System.Windows.Forms.Label();
            this.lblProg = new System.Windows.Forms.Label();
            this.cmbSatellite = new System.Windows.Forms.ComboBox();
            this.expando2 = new XPExplorerBar.Expando();
            this.btnFirmUpgrade = new System.Windows.Forms.Button();
            this.expando1 = new XPExplorerBar.Expando();
            this.button5 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.expProgCorr = new XPExplorerBar.Expando();
            this.btnGestSensori = new System.Windows.Forms.Button();
            this.btnSinottico = new System.Windows.Forms.Button();
            this.btnStorico = new System.Windows.Forms.Button();
            this.btnLib = new System.Windows.Forms.Button();
            this.pnlAction = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.expConnection)).BeginInit();
            this.expConnection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.expando2)).BeginInit();
            this.expando2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.expando1)).BeginInit();
            this.expando1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.expProgCorr)).BeginInit();
            this.expProgCorr.SuspendLayout();
            this.pnlAction.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMain.AutoScroll = true;
            this.pnlMain.AutoScrollMinSize = new System.Drawing.Size(800, 600);
            this.pnlMain.Location = new System.Drawing.Point(173, 3);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(625, 618);
            this.pnlMain.TabIndex = 17;
            // 
            // expConnection
            // 
            this.expConnection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.expConnection.Animate = true;
            this.expConnection.ExpandedHeight = 181;
            this.expConnection.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.expConnection.Items.AddRange(new System.Windows.Forms.Control[] {
            this.txtCodiceAcc,
            this.txtCodiceProg,
            this.btnDisconnect,
            this.lblAcc,
            this.lblProg,
            this.cmbSatellite});
            this.expConnection.Location = new System.Drawing.Point(3, 437);
            this.expConnection.Name = "expConnection";
            this.expConnection.Size = new System.Drawing.Size(165, 181);
            this.expConnection.TabIndex = 20;
            this.expConnection.Text = "Avanzate";
            this.expConnection.TitleImage = global::NorleNor.Properties.Resources.cache;
            // 
            // txtCodiceAcc
            // 
            this.txtCodiceAcc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtCodiceAcc.Location = new System.Drawing.Point(72, 59);
            this.txtCodiceAcc.MaxLength = 6;
            this.txtCodiceAcc.Name = "txtCodiceAcc";
            this.txtCodiceAcc.PasswordChar = '*';
            this.txtCodiceAcc.Size = new System.Drawing.Size(88, 21);
            this.txtCodiceAcc.TabIndex = 14;
            this.txtCodiceAcc.Text = "000000";
            this.txtCodiceAcc.TextChanged += new System.EventHandler(this.txtCodiceAcc_TextChanged);
            // 
            // txtCodiceProg
            // 
            this.txtCodiceProg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtCodiceProg.Location = new System.Drawing.Point(72, 86);
            this.txtCodiceProg.MaxLength = 6;
            this.txtCodiceProg.Name = "txtCodiceProg";
            this.txtCodiceProg.PasswordChar = '*';
            this.txtCodiceProg.Size = new System.Drawing.Size(88, 21);
            this.txtCodiceProg.TabIndex = 15;
            this.txtCodiceProg.Text = "000000";
            this.txtCodiceProg.TextChanged += new System.EventHandler(this.txtCodiceProg_TextChanged);
            // 
            // btnDisconnect
            // 
            this.btnDisconnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDisconnect.Enabled = false;
            this.btnDisconnect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDisconnect.Location = new System.Drawing.Point(15, 119);
            this.btnDisconnect.Name = "btnDisconnect";
            this.btnDisconnect.Size = new System.Drawing.Size(145, 24);
            this.btnDisconnect.TabIndex = 9;
            this.btnDisconnect.Text = "Disconnetti";
            this.btnDisconnect.UseVisualStyleBackColor = true;
            this.btnDisconnect.Click += new System.EventHandler(this.btnDisconnect_Click);
            // 
            // lblAcc
            // 
            this.lblAcc.AutoSize = true;
            this.lblAcc.Location = new System.Drawing.Point(12, 62);
            this.lblAcc.Name = "lblAcc";
            this.lblAcc.Size = new System.Drawing.Size(54, 13);
            this.lblAcc.TabIndex = 0;
            this.lblAcc.Text = "Cod. Acc.";
            // 
            // lblProg
            // 
            this.lblProg.AutoSize = true;
            this.lblProg.Location = new System.Drawing.Point(13, 89);
            this.lblProg.Name = "lblProg";
            this.lblProg.Size = new System.Drawing.Size(53, 13);
            this.lblProg.TabIndex = 16;
            this.lblProg.Text = "Cod. Prg.";
            // 
            // cmbSatellite
            // 
            this.cmbSatellite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSatellite.FormattingEnabled = true;
            this.cmbSatellite.Location = new System.Drawing.Point(15, 32);
            this.cmbSatellite.Name = "cmbSatellite";
            this.cmbSatellite.Size = new System.Drawing.Size(145, 21);
            this.cmbSatellite.TabIndex = 40;
            this.cmbSatellite.SelectedIndexChanged += new System.EventHandler(this.cmbSatellite_SelectedIndexChanged);
            // 
            // expando2
            // 
            this.expando2.Animate = true;
            this.expando2.ExpandedHeight = 72;
            this.expando2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.expando2.Items.AddRange(new System.Windows.Forms.Control[] {
            this.btnFirmUpgrade});
            this.expando2.Location = new System.Drawing.Point(3, 271);
            this.expando2.Name = "expando2";
            this.expando2.Size = new System.Drawing.Size(165, 72);
            this.expando2.TabIndex = 19;
            this.expando2.Text = "Avanzate";
            this.expando2.TitleImage = global::NorleNor.Properties.Resources.kgpg_edit;
            // 
            // btnFirmUpgrade
            // 
            this.btnFirmUpgrade.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFirmUpgrade.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFirmUpgrade.Location = new System.Drawing.Point(12, 37);
            this.btnFirmUpgrade.Name = "btnFirmUpgrade";
            this.btnFirmUpgrade.Size = new System.Drawing.Size(146, 24);
            this.btnFirmUpgrade.TabIndex = 9;
            this.btnFirmUpgrade.Text = "Aggiorna firmware";
            this.btnFirmUpgrade.UseVisualStyleBackColor = true;
            this.btnFirmUpgrade.Click += new System.EventHandler(this.btnFirmUpgrade_Click);
            // 
            // expando1
            // 
            this.expando1.Animate = true;
            this.expando1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.expando1.Items.AddRange(new System.Windows.Forms.Control[] {
            this.button5,
            this.button1});
            this.expando1.Location = new System.Drawing.Point(3, 165);
            this.expando1.Name = "expando1";
            this.expando1.Size = new System.Drawing.Size(165, 100);
            this.expando1.TabIndex = 18;
            this.expando1.Text = "Archivio locale";
            this.expando1.TitleImage = global::NorleNor.Properties.Resources.folder_new;
            // 
            // button5
            // 
            this.button5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.button5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button5.Location = new System.Drawing.Point(12, 37);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(146, 24);
            this.button5.TabIndex = 9;
            this.button5.Text = "Archivio Registrazioni";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.Location = new System.Drawing.Point(12, 65);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(146, 24);
            this.button1.TabIndex = 10;
            this.button1.Text = "Note Impianto";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // expProgCorr
            // 
            this.expProgCorr.Animate = true;
            this.expProgCorr.ExpandedHeight = 156;
            this.expProgCorr.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.expProgCorr.Items.AddRange(new System.Windows.Forms.Control[] {
            this.btnGestSensori,
            this.btnSinottico,
            this.btnStorico,
            this.btnLib});
            this.expProgCorr.Location = new System.Drawing.Point(3, 3);
            this.expProgCorr.Name = "expProgCorr";
            this.expProgCorr.Size = new System.Drawing.Size(165, 156);
            this.expProgCorr.TabIndex = 16;
            this.expProgCorr.Text = "Operazioni";
            this.expProgCorr.TitleImage = global::NorleNor.Properties.Resources.configure;
            // 
            // btnGestSensori
            // 
            this.btnGestSensori.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGestSensori.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGestSensori.Location = new System.Drawing.Point(12, 37);
            this.btnGestSensori.Name = "btnGestSensori";
            this.btnGestSensori.Size = new System.Drawing.Size(146, 24);
            this.btnGestSensori.TabIndex = 7;
            this.btnGestSensori.Text = "Gestione Sensori";
            this.btnGestSensori.UseVisualStyleBackColor = true;
            this.btnGestSensori.Click += new System.EventHandler(this.btnGestSensori_Click);
            // 
            // btnSinottico
            // 
            this.btnSinottico.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSinottico.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSinottico.Location = new System.Drawing.Point(12, 65);
            this.btnSinottico.Name = "btnSinottico";
            this.btnSinottico.Size = new System.Drawing.Size(146, 24);
            this.btnSinottico.TabIndex = 9;
            this.btnSinottico.Text = "Pannello  Sinottico";
            this.btnSinottico.UseVisualStyleBackColor = true;
            this.btnSinottico.Click += new System.EventHandler(this.btnSinottico_Click);
            // 
            // btnStorico
            // 
            this.btnStorico.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStorico.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnStorico.Location = new System.Drawing.Point(12, 93);
            this.btnStorico.Name = "btnStorico";
            this.btnStorico.Size = new System.Drawing.Size(146, 24);
            this.btnStorico.TabIndex = 10;
            this.btnStorico.Text = "Storico Eventi";
            this.btnStorico.UseVisualStyleBackColor = true;
            this.btnStorico.Click += new System.EventHandler(this.btnStorico_Click);
            // 
            // btnLib
            // 
            this.btnLib.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLib.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLib.Location = new System.Drawing.Point(12, 121);
            this.btnLib.Name = "btnLib";
            this.btnLib.Size = new System.Drawing.Size(146, 24);
            this.btnLib.TabIndex = 11;
            this.btnLib.Text = "Libreria Segnali";
            this.btnLib.UseVisualStyleBackColor = true;
            this.btnLib.Click += new System.EventHandler(this.btnLib_Click);
            // 
            // pnlAction
            // 
            this.pnlAction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlAction.AutoScroll = true;
            this.pnlAction.AutoScrollMinSize = new System.Drawing.Size(0, 525);
            this.pnlAction.Controls.Add(this.expConnection);
            this.pnlAction.Controls.Add(this.expProgCorr);
            this.pnlAction.Controls.Add(this.expando2);
            this.pnlAction.Controls.Add(this.expando1);
            this.pnlAction.Location = new System.Drawing.Point(0, 0);
            this.pnlAction.Name = "pnlAction";
            this.pnlAction.Size = new System.Drawing.Size(171, 621);
            this.pnlAction.TabIndex = 0;
            // 
            // ActiveForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 621);
            this.Controls.Add(this.pnlAction);
            this.Controls.Add(this.pnlMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ActiveForm";
            this.Text = "activeForm";
            ((System.ComponentModel.ISupportInitialize)(this.expConnection)).EndInit();
            this.expConnection.ResumeLayout(false);
            this.expConnection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.expando2)).EndInit();
            this.expando2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.expando1)).EndInit();
            this.expando1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.expProgCorr)).EndInit();
            this.expProgCorr.ResumeLayout(false);
            this.pnlAction.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
        private XPExplorerBar.Expando expProgCorr;
        private System.Windows.Forms.Button btnGestSensori;
        private System.Windows.Forms.Button btnStorico;
        /// <summary>
        /// Holds the single active panel, which ShowPanel and ClosePanel manage.
        /// </summary>
        private System.Windows.Forms.Panel pnlMain;
        private XPExplorerBar.Expando expando1;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button btnLib;
        private XPExplorerBar.Expando expando2;
        private System.Windows.Forms.Button btnFirmUpgrade;
        private System.Windows.Forms.Button button1;
		private XPExplorerBar.Expando expConnection;
		private System.Windows.Forms.Button btnDisconnect;
		/// <summary>
		/// Both code boxes are masked with an asterisk and limited to six characters by the
		/// designer.
		/// </summary>
		private System.Windows.Forms.TextBox txtCodiceAcc;
		private System.Windows.Forms.TextBox txtCodiceProg;
		private System.Windows.Forms.Label lblAcc;
		private System.Windows.Forms.Label lblProg;
        private System.Windows.Forms.ComboBox cmbSatellite;
		private System.Windows.Forms.Panel pnlAction;
	}

}
