/*
 * Tests the plug-in work that needs no unit connection: satellites and codes read from the
 * database, site notes and the map picture, the recordings archive, and the device choice before a
 * firmware update. Database tests first fill a database through Prepared, then start an App on
 * that file so the plug-in reads the rows at start-up. Image builds the Base64 configuration
 * images that StoreImage writes into log_eeprom_centrali, and Recording writes one signal
 * recording. ConnectionTests and GestSensoriTests reuse Prepared, and GestSensoriTests also reuses
 * Image and StoreImage.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Windows.Forms;
using CoreLib.Class.Utils;
using NorleNor.Class;
using NorleNor.Windows;
using NorleNor.Windows.Panels;
using QSoft.QDB3;
using Xunit;

namespace NorleNor.Tests
{
    /// <summary>The jobs that need no unit: satellites, site notes, recordings archive, firmware dialogs.</summary>
    public class LocalTests
    {
        /// <summary>A configuration image in the readers' layout: pid, enabled satellites, their types, zones.</summary>
        internal static string Image(int maxZone, int enabled, Dictionary<int, byte> types, params ushort[] zones)
        {
            // The image is 44 header bytes plus two per zone, so maxZone 128 gives 300 bytes.
            // PID42 sits at offset 0 and the enabled mask is an int at 8, where bit n means
            // satellite n + 1. The type of satellite n + 1 is at 12 + n, and zone i is a ushort at
            // 44 + 2i.
            byte[] b = new byte[44 + 2 * maxZone];
            Encoding.ASCII.GetBytes("PID42").CopyTo(b, 0);
            BitConverter.GetBytes(enabled).CopyTo(b, 8);
            // Type keys 0 to 31 stay before the zone area; passing more zones than maxZone runs
            // past the buffer and throws.
            foreach (KeyValuePair<int, byte> t in types) b[12 + t.Key] = t.Value;
            for (int i = 0; i < zones.Length; i++) BitConverter.GetBytes(zones[i]).CopyTo(b, 44 + 2 * i);
            return Convert.ToBase64String(b);
        }

        internal static void StoreImage(QDB db, int codiceCentrale, string image, string timestamp)
        {
            QParam p = new QParam();
            // Insert builds its column list from the QParam keys, so these four names must match
            // the table's columns.
            p.Add("CodiceCliente", 1);
            p.Add("CodiceCentrale", codiceCentrale);
            p.Add("EEprom", image);
            p.Add("TimestampSincronizzazione", timestamp);
            Assert.True(db.Insert("log_eeprom_centrali", p));
        }

        internal static string Prepared(Action<QDB> action)
        {
            string file;
            // The App is opened only to learn which database file it uses. Ui.Db then fills that
            // file, and the returned name lets a later App open the same data.
            using (new App()) file = QDB.DatabaseFile;
            Ui.Db(action);
            return file;
        }

        /// <summary>
        /// Same as ConnectionTests.Items, but for the main window's satellite combo.
        /// </summary>
        static List<string> Satellites(App app)
        {
            List<string> l = new List<string>();
            foreach (object o in Ui.Get<ComboBox>(app.Form, "cmbSatellite").Items) l.Add(o.ToString());
            return l;
        }

        [Fact]
        public void SatellitesComeFromTheXtreamImageAndCodesFromTheDatabase()
        {
            string file = Prepared(db =>
            {
                // satellites 1, 2, 3, 5 enabled; 2 not fixed, 3 of type 10
                StoreImage(db, 117, Image(128, 0x17 | 0x10, new Dictionary<int, byte> { { 0, 24 }, { 1, 25 }, { 2, 10 }, { 4, 25 } }), "20261101120000");
                Assert.True(db.ExecuteQuery("insert into norlenor_auth values (1, '123', '4567')"));
            });
            using (App app = new App(database: file))
            {
                Assert.Equal(new[] { "Diretta", "Satellite 1", "Satellite 2", "Satellite 5" }, Satellites(app));
                Assert.Equal("PID42", app.Host.MainP.CurrentPID);
                // Index 3 is the fourth entry, Satellite 5, so the current satellite becomes 5.
                Ui.Get<ComboBox>(app.Form, "cmbSatellite").SelectedIndex = 3;
                Assert.Equal(5, NorlenorClass.NumeroSatelliteCorrente);
                // The access code is shown padded to six digits (123 as 000123), and the
                // programming code comes back as the number 4567.
                Assert.Equal("000123", Ui.Get<TextBox>(app.Form, "txtCodiceAcc").Text);
                Assert.Equal(4567, NorlenorClass.GetCodiceProgrammazine());
            }
        }

        [Fact]
        public void ANewerCaptureImageWinsAndNoImageGivesAllSatellites()
        {
            string file = Prepared(db =>
            {
                StoreImage(db, 117, Image(128, 1, new Dictionary<int, byte> { { 0, 24 } }), "20261101120000");
                // This row has the later timestamp, and its only enabled bit is 6 (1 << 6 = 64),
                // so the list shows Satellite 7 instead of the first row's Satellite 1.
                StoreImage(db, 164, Image(64, 1 << 6, new Dictionary<int, byte> { { 6, 25 } }), "20261102120000");
            });
            using (App app = new App(database: file))
                Assert.Equal(new[] { "Diretta", "Satellite 7" }, Satellites(app));
            // Once no stored image can be read, the list holds 33 entries and
            // last_xtream_sync_eeprom stays null.
            Ui.Db(db => db.ExecuteQuery("update log_eeprom_centrali set EEprom='not an image'"));
            using (App app = new App(database: file))
            {
                Assert.Equal(33, Satellites(app).Count);
                Assert.Null(ActiveForm.last_xtream_sync_eeprom);
            }
        }

        /// <summary>
        /// Returns the answer for the open-file dialog: it types the path into the file name box
        /// and presses the open button.
        /// </summary>
        static Action<Form> PickFile(pnlNoteImpianto panel, string path)
        {
            return f =>
            {
                Ui.Pump(1500); // lets the dialog's thumbnail thread finish, which Mono's dialog does not wait for on closing
                OpenFileDialog d = Ui.Get<OpenFileDialog>(panel, "openFileDialog");
                Ui.Get<ComboBox>(d, "fileNameComboBox").Text = path;
                Ui.Get<Button>(d, "openSaveButton").PerformClick();
            };
        }

        [Fact]
        public void NoteImpiantoKeepsNotesAndPicture()
        {
            // A folder named by a new Guid keeps each run's files apart.
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            // png holds a real bitmap and text is a .jpg with no picture in it, so the second pick
            // must be refused by its content, not its extension.
            string png = Path.Combine(folder, "mappa.bmp"), text = Path.Combine(folder, "testo.jpg");
            using (Bitmap b = new Bitmap(300, 200)) { using (Graphics g = Graphics.FromImage(b)) g.Clear(Color.Blue); b.Save(png, ImageFormat.Bmp); }
            File.WriteAllText(text, "no picture");
            using (App app = new App())
            {
                app.Click("button1");
                pnlNoteImpianto panel = app.Panel<pnlNoteImpianto>();
                Ui.Get<TextBox>(panel, "txtNoteMap").Text = "cancello nord";
                Ui.Get<Button>(panel, "button2").PerformClick();
                using (Dialogs d = new Dialogs(PickFile(panel, png)))
                    Ui.Get<Button>(panel, "button1").PerformClick();
                // The Ok answers the invalid-image message, which is Seen[1], after the file
                // dialog.
                using (Dialogs d = new Dialogs(PickFile(panel, text), Dialogs.Ok))
                {
                    Ui.Get<Button>(panel, "button1").PerformClick();
                    Assert.Equal("Il file selezionato non è un'immagine valida", d.Seen[1]);
                }

                // Reopening the panel reloads it, so the notes and picture checked below come from
                // what was saved.
                app.Click("button1");
                panel = app.Panel<pnlNoteImpianto>();
                Assert.Equal("cancello nord", Ui.Get<TextBox>(panel, "txtNoteMap").Text);
                PictureBox pct = Ui.Get<PictureBox>(panel, "pctMap");
                Assert.Equal(new Size(300, 200), pct.Image.Size);
                Ui.Db(db =>
                {
                    db.SetQuery("select img_data from norlenor_mappe_img");
                    byte[] stored = Convert.FromBase64String(db.GetRecordString(0, "img_data"));
                    // 0xFF 0xD8 is the JPEG start marker, so the stored picture is JPEG even
                    // though a bitmap was picked; it is kept as Base64 in img_data.
                    Assert.Equal(new byte[] { 0xFF, 0xD8 }, new[] { stored[0], stored[1] });
                });

                Ui.Call(panel, "pctMap_Click", pct, EventArgs.Empty);
                Form full = Ui.OpenForm(typeof(FrmShowImageMap));
                // The full view shows the same Image object and sizes its client area to the
                // picture.
                Assert.Same(pct.Image, Ui.Get<PictureBox>(full, "pctImg").Image);
                Assert.Equal(pct.Image.Size, full.ClientSize);
                full.Close();
            }
        }

        static void Recording(QDB db, string ts, string descrizione, int seconds)
        {
            // Values are pasted into the SQL text, so ts and descrizione must not contain quotes.
            Assert.True(db.ExecuteQuery("insert into norlenor_log_descrizioni values ('1', '" + ts + "', '" + descrizione + "')"));
            Assert.True(db.ExecuteQuery("insert into norlenor_log_parametri_segnale values ('1', '" + ts + "', 'TEMP', 'Temperatura: 21 C')"));
            DateTime start = DateTime.ParseExact(ts, "yyyyMMddHHmmss", null);
            // Five rows, i from 0 to 4, are spread over the seconds by integer division. For 65
            // seconds the offsets are 0, 16, 32, 48 and 65, giving a 01:05 recording. The 000 + i
            // suffix keeps the stamps distinct even if two offsets share a second.
            for (int i = 0; i <= 4; i++)
                Assert.True(db.ExecuteQuery("insert into norlenor_log_segnale values ('1', '" + ts + "', '" + start.AddSeconds(seconds * i / 4).ToString("yyyyMMddHHmmss") + "000" + i + "', " + i + ", 100, 200, null, null, null, null)"));
        }

        [Fact]
        public void ArchivioListsShowsAndDeletesRecordings()
        {
            // Eight o'clock today puts this recording in the DAILY group, while the 2020 one falls
            // in OLD.
            string today = DateTime.Today.AddHours(8).ToString("yyyyMMddHHmmss");
            string file = Prepared(db =>
            {
                Recording(db, today, "passaggio", 65);
                Recording(db, "20200101090000", "vecchia", 10);
            });
            using (App app = new App(database: file))
            {
                app.Click("button5");
                pnlArchivioRec panel = app.Panel<pnlArchivioRec>();
                ListView lst = Ui.Get<ListView>(panel, "lstLog");
                Assert.Equal(2, lst.Items.Count);
                Assert.Equal("passaggio", lst.Items[0].SubItems[1].Text);
                Assert.Equal("01:05", lst.Items[0].SubItems[2].Text);
                Assert.Equal("DAILY", lst.Items[0].Group.Name);
                Assert.Equal("OLD", lst.Items[1].Group.Name);

                lst.Items[0].Selected = true;
                // Pumping lets the selection load the recording into the waveform before it is
                // checked.
                Ui.Pump(100);
                pnlShowWave wave = Ui.Get<pnlShowWave>(panel, "pnlShowWave");
                VData data = Ui.Get<VData>(wave, "vdata");
                Assert.Equal(5, data.GetItemCount());
                Assert.Equal(200, data.GetItem(4).ht_serie[1]);
                Assert.Equal("Temperatura: 21 C", Ui.Get<ListView>(wave, "lstInfo").Items[0].Text);

                using (Dialogs d = new Dialogs(Dialogs.Yes, Dialogs.Ok))
                {
                    // The Delete key asks for confirmation (Yes) and then reports the deletion
                    // (Ok), leaving only the older recording.
                    Ui.Call(panel, "lstLog_KeyDown", lst, new KeyEventArgs(Keys.Delete));
                    Assert.Equal("Registrazione eliminata", d.Seen[1]);
                }
                Assert.Single(lst.Items);
                Assert.Equal("vecchia", lst.Items[0].SubItems[1].Text);
            }
        }

        [Fact]
        public void FirmwareDialogAsksForADevice()
        {
            using (App app = new App())
            using (Dialogs d = new Dialogs(Dialogs.Press("btnUpgradeHP"), Dialogs.Press("btnFirmUpgrade"), Dialogs.Ok, Dialogs.Cancel, Dialogs.Cancel))
            {
                // The first answer presses btnUpgradeHP and the second presses btnFirmUpgrade with
                // no device chosen, which raises the selection message. After the Ok, both dialogs
                // come back and are cancelled in turn.
                app.Click("btnFirmUpgrade");
                Assert.Equal(new[] { "Periferica da aggiornare", "Aggiorna firmware", "E' necessario selezionare un dispositivo prima di proseguire.", "Aggiorna firmware", "Periferica da aggiornare" }, d.Seen);
            }
        }
    }
}
