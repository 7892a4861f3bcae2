/*
 * Collects a device number and a satellite, or a direct connection, then starts an external
 * upgrade tool on the serial port of a recognised USB device. The constructor fills both lists.
 * The upgrade button checks that a device is chosen and searches the WMI serial ports for a PNP ID
 * containing any of four configured driver strings. It then starts rt_bm.exe with the port, the
 * device index and the satellite index as arguments. If no port is found, an error dialog is
 * shown; if the tool is missing or fails to start, the upgrade button is disabled.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Management;
using System.Windows.Forms;
using System.Diagnostics;

#endregion

namespace NorleNor.Windows
{
    public class FrmUpdateFirmware : Form
    {
        private System.ComponentModel.IContainer components = null;
        private ComboBox cmbSensore;
        private Label label1;
        private GroupBox groupBox1;
        private RadioButton rdbUsb;
        private Button btnFirmUpgrade;
        private Button btnAnnulla;
        private Label label2;
        private ComboBox cmbSatellite;

        /// <summary>
        /// Returns the text from the shared language manager for the given source string.
        /// </summary>
        string _TL(string s) { return NorlenorClass.mainP.GestoreLingua.GetStaticTranslation(s); }

        public FrmUpdateFirmware()
        {
            InitializeComponent();
            // The lists are filled after InitializeComponent because the combo boxes exist only
            // from then on.
            LoadCmbSensori();
            LoadCmbSatelliti();
            this.Text = _TL("Aggiorna firmware");
        }

        private void LoadCmbSensori()
        {
            cmbSensore.Items.Clear();
            // Adds 32 entries, so position i holds device i+1 (for example "Dispositivo 5" sits at
            // index 4).
            for (byte i = 0; i < 32; i++)
            {
                cmbSensore.Items.Add(_TL("Dispositivo") + " " + (i + 1));
            }
            // No device is preselected, so the user has to choose one; button1_Click refuses to
            // continue while nothing is selected.
            cmbSensore.SelectedIndex = -1;
        }

        private void LoadCmbSatelliti()
        {
            int qt = 32;
            cmbSatellite.Items.Clear();
            // Index 0 means a direct connection, and satellite n sits at index n (for example
            // "Satellite 3" at index 3), for 33 entries in all.
            cmbSatellite.Items.Add(_TL("Diretta"));
            for (byte i = 0; i < qt; i++)
            {
                cmbSatellite.Items.Add(_TL("Satellite") + " " + (i + 1));
            }
            // A direct connection is preselected, so the satellite index is never -1.
            cmbSatellite.SelectedIndex = 0;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // This guard blocks an upgrade request that has no target device.
            if (cmbSensore.SelectedItem == null)
            {
                MessageBox.Show(_TL("E' necessario selezionare un dispositivo prima di proseguire."), _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            NorlenorClass.mainP.GestoreLog.WriteLine("Cerco porta seriale per aggiornamento firmaware tramite rt.exe");
            // Trovo la porta seriale del sensore radio
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("select * from Win32_SerialPort");
            string idUsb = "";
            foreach (ManagementObject queryObj in searcher.Get())
            {
                try
                {
                    string id = queryObj["DeviceID"].ToString();
                    string id2 = queryObj["PNPDeviceID"].ToString();
                    NorlenorClass.mainP.GestoreLog.WriteLine("Trovata porta seriale {0}. Id: {1}", id, id2);

                    // The four driver strings are read from configuration again for each port
                    // examined.
                    string USB_NCU07 = NorlenorClass.mainP.MainXml.GetXmlValue("USB_DRIVER.NCU07");
                    string USB_NORLENOR = NorlenorClass.mainP.MainXml.GetXmlValue("USB_DRIVER.NORLENOR");
                    string USB_CAPTURE = NorlenorClass.mainP.MainXml.GetXmlValue("USB_DRIVER.CAPTURE");
                    string USB_RAPTOR = NorlenorClass.mainP.MainXml.GetXmlValue("USB_DRIVER.RAPTOR");

                    // Ampersands become underscores before matching, so the configured strings are
                    // compared against the underscored form of the ID.
                    id2 = id2.Replace("&", "_");

                    // A port matches if its ID contains any one of the four strings, and the first
                    // matching port ends the search.
                    if (id2.Contains(USB_NCU07) || id2.Contains(USB_NORLENOR) || id2.Contains(USB_CAPTURE) || id2.Contains(USB_RAPTOR))
                    {
                        idUsb = id;
                        // This string is used only in the log line below.
                        string cmd = "XSATHP " + id;
                        NorlenorClass.mainP.GestoreLog.WriteLine("Usb associato alla porta " + cmd);
                        break;
                    }
                }
                catch { }
            }

            if (idUsb != "")
            {
                try
                {
                    string path = ".\\FirmwareUpgrade\\rt_bm.exe";
                    if (System.IO.File.Exists(path) == true)
                    {
                        Process p = new Process();
                        // For port COM3 with "Dispositivo 5" and "Satellite 2" selected, the
                        // arguments are "COM3 4 2"; a direct connection gives 0 as the last
                        // argument.
                        string args = idUsb + " " + cmbSensore.SelectedIndex + " " + cmbSatellite.SelectedIndex;
                        p.StartInfo = new ProcessStartInfo(path, args);
                        // The tool is not awaited, so this dialog stays responsive while the tool
                        // runs separately.
                        p.Start();
                    }
                    else
                    {
                        // The button stays disabled until the form is opened again, because no
                        // code enables it afterwards.
                        btnFirmUpgrade.Enabled = false;
                    }
                }
                catch (Exception ex)
                {
                    // The exception message is logged before the button is disabled, so the log
                    // shows the reason for the failure.
                    NorlenorClass.mainP.GestoreLog.WriteLine("Errore avvio rt_bm.exe: " + ex.Message);
                    btnFirmUpgrade.Enabled = false;
                }
            }
            else
            {
                MessageBox.Show(
                    _TL("Connessione USB con la centrale non trovata.\nAssicurarsi che la centrale sia connessa e pronta."),
                    _TL("Errore USB"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnAnnulla_Click(object sender, EventArgs e)
        {
            // Closing ends ShowDialog, and the caller in FrmChooseUpgradeFirmware then disposes
            // the form.
            this.Close();
        }

        private void FrmUpdateFirmware_Load(object sender, EventArgs e)
        {

        }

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
            this.cmbSensore = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdbUsb = new System.Windows.Forms.RadioButton();
            this.btnFirmUpgrade = new System.Windows.Forms.Button();
            this.btnAnnulla = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbSatellite = new System.Windows.Forms.ComboBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbSensore
            // 
            this.cmbSensore.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSensore.FormattingEnabled = true;
            this.cmbSensore.Location = new System.Drawing.Point(6, 54);
            this.cmbSensore.Name = "cmbSensore";
            this.cmbSensore.Size = new System.Drawing.Size(200, 21);
            this.cmbSensore.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(116, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Periferica da aggionare";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdbUsb);
            this.groupBox1.Location = new System.Drawing.Point(6, 81);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(200, 48);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Tipologia connessione";
            // 
            // rdbUsb
            // 
            this.rdbUsb.AutoSize = true;
            this.rdbUsb.Checked = true;
            this.rdbUsb.Location = new System.Drawing.Point(34, 19);
            this.rdbUsb.Name = "rdbUsb";
            this.rdbUsb.Size = new System.Drawing.Size(47, 17);
            this.rdbUsb.TabIndex = 0;
            this.rdbUsb.TabStop = true;
            this.rdbUsb.Text = "USB";
            this.rdbUsb.UseVisualStyleBackColor = true;
            // 
            // btnFirmUpgrade
            // 
            this.btnFirmUpgrade.Location = new System.Drawing.Point(117, 135);
            this.btnFirmUpgrade.Name = "btnFirmUpgrade";
            this.btnFirmUpgrade.Size = new System.Drawing.Size(89, 28);
            this.btnFirmUpgrade.TabIndex = 9;
            this.btnFirmUpgrade.Text = "Aggiorna";
            this.btnFirmUpgrade.UseVisualStyleBackColor = true;
            this.btnFirmUpgrade.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnAnnulla
            // 
            this.btnAnnulla.Location = new System.Drawing.Point(6, 135);
            this.btnAnnulla.Name = "btnAnnulla";
            this.btnAnnulla.Size = new System.Drawing.Size(89, 28);
            this.btnAnnulla.TabIndex = 10;
            this.btnAnnulla.Text = "Annulla";
            this.btnAnnulla.UseVisualStyleBackColor = true;
            this.btnAnnulla.Click += new System.EventHandler(this.btnAnnulla_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 1);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Satellite";
            // 
            // cmbSatellite
            // 
            this.cmbSatellite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSatellite.FormattingEnabled = true;
            this.cmbSatellite.Location = new System.Drawing.Point(6, 14);
            this.cmbSatellite.Name = "cmbSatellite";
            this.cmbSatellite.Size = new System.Drawing.Size(200, 21);
            this.cmbSatellite.TabIndex = 40;
            // 
            // FrmUpdateFirmware
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(209, 169);
            this.Controls.Add(this.cmbSatellite);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnAnnulla);
            this.Controls.Add(this.btnFirmUpgrade);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbSensore);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmUpdateFirmware";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Aggiornamento Firmware";
            this.Load += new System.EventHandler(this.FrmUpdateFirmware_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
