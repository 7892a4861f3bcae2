/*
 * Lets the user pick which peripheral's firmware to upgrade. The XSATHP button uses WMI to find
 * the serial port whose Plug and Play ID contains a configured USB driver string, then starts an
 * external upgrade tool on that port. The BMHP/OutSpider button instead opens FrmUpdateFirmware as
 * a modal dialog. Apart from the enabled state of the XSATHP button, nothing carries over between
 * clicks.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
using System.Diagnostics;

#endregion

namespace NorleNor.Windows
{
    public class FrmChooseUpgradeFirmware : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Button btnUpgradeHP;
        private Button btnUpgradeSat;

        /// <summary>
        /// Returns the text from the shared language manager for the given source string; it is
        /// used for the title and every message box.
        /// </summary>
        string _TL(string s) { return NorlenorClass.mainP.GestoreLingua.GetStaticTranslation(s); }

        public FrmChooseUpgradeFirmware()
        {
            InitializeComponent();
            // The title is set after InitializeComponent so that the translated text replaces the
            // designer's placeholder title.
            this.Text = _TL("Periferica da aggiornare");
        }

        private void btnUpgradeSat_Click(object sender, EventArgs e)
        {
            NorlenorClass.mainP.GestoreLog.WriteLine("Cerco porta seriale per aggiornamento firmaware tramite rt.exe");
            // Trovo la porta seriale del sensore radio
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("select * from Win32_SerialPort");
            // Stays empty unless a matching port is found; the empty check after the loop chooses
            // between starting the tool and showing the USB error.
            string idUsb = "";
            foreach (ManagementObject queryObj in searcher.Get())
            {
                // If a port lacks DeviceID or PNPDeviceID, ToString throws; the empty catch skips
                // that port and the search goes on.
                try
                {
                    string id = queryObj["DeviceID"].ToString();
                    string id2 = queryObj["PNPDeviceID"].ToString();
                    NorlenorClass.mainP.GestoreLog.WriteLine("Trovata porta seriale {0}. Id: {1}", id, id2);

                    string USB_NCU07 = NorlenorClass.mainP.MainXml.GetXmlValue("USB_DRIVER.NCU07");

                    // Ampersands become underscores before matching, so an ID segment A&B is
                    // compared as A_B against the configured value.
                    id2 = id2.Replace("&", "_");

                    if (id2.Contains(USB_NCU07))
                    {
                        idUsb = id;
                        NorlenorClass.mainP.GestoreLog.WriteLine("Usb associato alla porta " + id);
                        // The first matching port wins and later ports are not examined.
                        break;
                    }
                }
                catch { }
            }
            if (idUsb != "")
            {
                try
                {
                    // The relative path resolves against the process's current working directory.
                    string path = ".\\FirmwareUpgrade\\rt.exe";
                    if (System.IO.File.Exists(path) == true)
                    {
                        Process p = new Process();
                        string args = "XSATHP " + idUsb;
                        p.StartInfo = new ProcessStartInfo(path, args);
                        // The tool is not awaited, so the click handler returns at once while the
                        // upgrade runs on its own.
                        p.Start();
                    }
                    else
                    {
                        // Disabling the button is the only feedback when the tool is missing or
                        // fails to start, and it stays disabled while this form is open.
                        btnUpgradeSat.Enabled = false;
                    }

                }
                catch (Exception)
                {
                    btnUpgradeSat.Enabled = false;
                }
            }
            else
            {
                MessageBox.Show(
                    _TL("Connessione USB con la centrale non trovata.\nAssicurarsi che la centrale sia connessa e pronta."),
                    _TL("Errore USB"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void btnUpgradeHP_Click(object sender, EventArgs e)
        {
            FrmUpdateFirmware f = new FrmUpdateFirmware();
            NorlenorClass.mainP.GestoreSkin.ApplyToForm(f);
            NorlenorClass.mainP.GestoreLingua.TranslateForm(f, Windows.ActiveForm.IDCentrale);
            f.ShowDialog();
            // ShowDialog does not dispose a form when it closes, so it is disposed here after the
            // dialog returns.
            f.Dispose();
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
            this.btnUpgradeHP = new System.Windows.Forms.Button();
            this.btnUpgradeSat = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnUpgradeHP
            // 
            this.btnUpgradeHP.Location = new System.Drawing.Point(12, 12);
            this.btnUpgradeHP.Name = "btnUpgradeHP";
            this.btnUpgradeHP.Size = new System.Drawing.Size(134, 33);
            this.btnUpgradeHP.TabIndex = 0;
            this.btnUpgradeHP.Text = "BMHP/OutSpider";
            this.btnUpgradeHP.UseVisualStyleBackColor = true;
            this.btnUpgradeHP.Click += new System.EventHandler(this.btnUpgradeHP_Click);
            // 
            // btnUpgradeSat
            // 
            this.btnUpgradeSat.Location = new System.Drawing.Point(12, 51);
            this.btnUpgradeSat.Name = "btnUpgradeSat";
            this.btnUpgradeSat.Size = new System.Drawing.Size(134, 33);
            this.btnUpgradeSat.TabIndex = 1;
            this.btnUpgradeSat.Text = "XSATHP";
            this.btnUpgradeSat.UseVisualStyleBackColor = true;
            this.btnUpgradeSat.Click += new System.EventHandler(this.btnUpgradeSat_Click);
            // 
            // FrmChooseUpgradeFirmware
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(153, 97);
            this.Controls.Add(this.btnUpgradeSat);
            this.Controls.Add(this.btnUpgradeHP);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmChooseUpgradeFirmware";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmChooseUpgradeFirmware";
            this.ResumeLayout(false);
        }
    }
}
