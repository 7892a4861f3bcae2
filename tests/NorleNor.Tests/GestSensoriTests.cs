/*
 * Exercises the sensor management panel against the unit: listing a satellite's sensors,
 * connecting, showing levels, alarms, clock and live signal, writing levels and the clock back,
 * and recording the signal into the database. The tests set sensor state through app.Unit before
 * opening the panel, then compare what the panel shows or what the unit holds afterwards. Connetti
 * is the shared step that connects and waits for first data. Updates arrive in the background, so
 * results are polled with Ui.WaitFor or given time with Ui.Pump.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NorleNor.Class;
using NorleNor.MyUserControls;
using NorleNor.Windows.Panels;
using Xunit;

namespace NorleNor.Tests
{
    /// <summary>Gestione Sensori on the unit's stand-in.</summary>
    public class GestSensoriTests
    {
        static pnlGestSensori Open(App app)
        {
            app.Click("btnGestSensori");
            return app.Panel<pnlGestSensori>();
        }

        /// <summary>Connetti on the selected sensor; returns once the level controls and the signal are there.</summary>
        static void Connetti(pnlGestSensori panel)
        {
            Ui.Get<Button>(panel, "btnConnect").PerformClick();
            VData data = Ui.Get<VData>(panel, "vdata");
            // Both parts are needed: more than five samples show the stream is running, and a
            // non-empty name shows the sensor's details arrived. WaitFor's result is asserted, so
            // a timeout fails here rather than later.
            Assert.True(Ui.WaitFor(() => data.GetItemCount() > 5 && Ui.Get<Label>(panel, "lblNomeSens").Text != ""));
        }

        [Fact]
        public void SensorListShowsTypesAndZonesOrWarnsWithoutDevices()
        {
            // Mask 3 sets bits 0 and 1, enabling satellites 1 and 2, both of type 24. Five zone
            // slots are filled, the fifth with 68.
            string file = LocalTests.Prepared(db =>
                LocalTests.StoreImage(db, 117, LocalTests.Image(128, 3, new Dictionary<int, byte> { { 0, 24 }, { 1, 24 } }, 0, 0, 0, 0, 68), "20261101120000"));
            using (App app = new App(database: file).WithCodes())
            using (Dialogs d = new Dialogs(Dialogs.Connection(), Dialogs.Connection(), Dialogs.Ok))
            {
                ComboBox satelliti = Ui.Get<ComboBox>(app.Form, "cmbSatellite");
                // Index 1 is Satellite 1, the entry after Diretta.
                satelliti.SelectedIndex = 1;
                pnlGestSensori panel = Open(app);
                Assert.Equal(new[] { "ONE HP 1 - N.Zona 5", "XIO 2", "Dispositivo 5" }, ConnectionTests.Items(Ui.Get<ComboBox>(panel, "cmbSensore")));

                app.Click("btnDisconnect");
                // Index 2 is Satellite 2, where the panel finds no device, so it warns and leaves
                // btnConnect disabled.
                satelliti.SelectedIndex = 2;
                panel = Open(app);
                // Seen[0] and Seen[1] are the connection dialogs, one for each time the panel
                // opened.
                Assert.Equal("Nessun dispositivo collegato al satellite", d.Seen[2]);
                Assert.False(Ui.Get<Button>(panel, "btnConnect").Enabled);
            }
        }

        [Fact]
        public void ConnettiShowsReadingsLevelsAlarmsClockAndSignalUntilDisconnetti()
        {
            using (App app = new App().WithCodes())
            using (Dialogs d = new Dialogs(Dialogs.Connection()))
            {
                app.Unit.GetLine(0)[0].StatoOC = 0x02;
                app.Unit.GetLine(0)[0].MascheraOC = 0x03;
                pnlGestSensori panel = Open(app);
                Connetti(panel);

                Assert.Equal("BMHP 2.1", Ui.Get<Label>(panel, "lblNomeSens").Text);
                Assert.Equal(new[] { "Sensibilità", "Compensazione", "Soglia segnale valido", "Modo Rilevazione", "Memorizza allarmi sempre", "Mod. Allarme sensore" },
                    LevelNames(panel));
                // Controls[0] is the Sensibilità cursor, which reads -10 from the sensor.
                Assert.Equal(-10, ((ctrlLevelCursor)Ui.Get<FlowLayoutPanel>(panel, "flowPLevel").Controls[0]).Value);
                Assert.Equal("2.45 V", Ui.Get<Label>(panel, "lblTP").Text);
                Assert.Equal("21 C", Ui.Get<Label>(panel, "lblTemp").Text);
                Assert.Equal("13.6 V", Ui.Get<Label>(panel, "lbl_pwsp").Text);
                Assert.True(Ui.Get<Label>(panel, "pctOc2").Visible);
                Assert.False(Ui.Get<Label>(panel, "pctOc3").Visible);
                Assert.Equal(Color.Red.ToArgb(), ((Bitmap)Ui.Get<Label>(panel, "pctOc2").Image).GetPixel(8, 8).ToArgb());
                // an unset clock (day and month 0) keeps the time read before
                Ui.Call(panel, "onData", new CoreLib.Connections.ProtocolloA4.PacchettoA4(CoreLib.Connections.ProtocolloA4.PacchettoA4.CmdCode.NorleNor_GetDateTime, 192, new byte[5]));
                // Pumping lets the packet's handling reach the status label before it is compared
                // with the sensor's Orologio.
                Ui.Pump(200);
                Assert.Equal(app.Unit.GetLine(0)[0].Orologio.ToString("dd/MM/yyyy HH:mm"), Ui.Get<ToolStripStatusLabel>(panel, "toolStripStatusLabelDateTime").Text);

                pnlShowWave wave = Ui.Get<pnlShowWave>(panel, "pnlShowWave");
                VData data = Ui.Get<VData>(wave, "vdata");
                VItem last = data.GetLastItem();
                // The expected value is the raw sample times 3.3, divided by 255, times 1000,
                // truncated by the int cast. A raw 128 gives 128 * 3.3 / 255 * 1000 = 1656.47, so
                // 1656. Multiplying by the double 3.3 first keeps the division in floating point.
                Assert.Equal((int)(app.Unit.GetLine(0)[0].Segnale(last.seq)[1] * 3.3 / 255 * 1000), last.ht_serie[1]);
                Assert.True(Ui.Get<CheckBox>(wave, "chkS3").Visible);
                Assert.Equal("segnale barriera", Ui.Get<ToolTip>(wave, "toolTipSerie").GetToolTip(Ui.Get<CheckBox>(wave, "chkS0")));

                // Waiting past 60 samples means Disconnetti is pressed while samples are still
                // arriving.
                Assert.True(Ui.WaitFor(() => data.GetItemCount() > 60));
                Ui.Get<Button>(panel, "btnDisconnect").PerformClick();
                // The reset controls are checked only after bw_refresh_graph is idle and Pump has
                // run its last UI updates.
                Assert.True(Ui.WaitFor(() => !Ui.Get<BackgroundWorker>(panel, "bw_refresh_graph").IsBusy));
                Ui.Pump(200);
                Assert.True(Ui.Get<Button>(panel, "btnConnect").Enabled);
                Assert.Empty(Ui.Get<FlowLayoutPanel>(panel, "flowPLevel").Controls);
                Assert.Equal("<non collegato>", Ui.Get<ToolStripStatusLabel>(panel, "toolStripStatusLabelDateTime").Text);

                // a chart narrower than one grid column is left as it was
                wave.Width = 40;
                // Guards the premise that the box is under 50 pixels, the column width that
                // HistoryLibraryTests' per-screen count uses. SetData then only has to return
                // without throwing.
                Assert.True(Ui.Get<PictureBox>(wave, "pctBox").Width < 50);
                wave.SetData(data);
            }
        }

        /// <summary>
        /// Reads lblLevelName inside each level control, in panel order; a control without that
        /// child gives null and throws on Text.
        /// </summary>
        static List<string> LevelNames(pnlGestSensori panel)
        {
            List<string> l = new List<string>();
            foreach (Control c in Ui.Get<FlowLayoutPanel>(panel, "flowPLevel").Controls)
                l.Add(((Label)c.Controls["lblLevelName"]).Text);
            return l;
        }

        [Fact]
        public void LevelChangesAndClockReachTheUnit()
        {
            using (App app = new App().WithCodes())
            using (Dialogs d = new Dialogs(Dialogs.Connection(), Dialogs.Yes))
            {
                // bmhp is the unit's first sensor, read back after the panel writes to it.
                Device.Sensor bmhp = app.Unit.GetLine(0)[0];
                pnlGestSensori panel = Open(app);
                Connetti(panel);
                FlowLayoutPanel levels = Ui.Get<FlowLayoutPanel>(panel, "flowPLevel");
                ctrlLevelCursor sens = (ctrlLevelCursor)levels.Controls[0];
                ctrlLevelCombo mode = (ctrlLevelCombo)levels.Controls[3];

                // Typing -20 and picking the second mode start two writes. Until they finish, the
                // level name shows yellow and the mode combo is disabled.
                Ui.Get<TextBox>(Ui.Get<QTrackBar>(sens, "qTrackBar"), "txtVal").Text = "-20";
                Ui.Get<ComboBox>(mode, "comboBox").SelectedIndex = 1;
                Assert.Equal(Color.Yellow, sens.lblLevelName.BackColor);
                Assert.False(mode.Enabled);
                Assert.True(Ui.WaitFor(() => sens.lblLevelName.BackColor != Color.Yellow && mode.Enabled));
                // -20 is held as a byte, 256 - 20 = 236, while the mode holds its index 1.
                Assert.Equal(236, bmhp.Livelli[0]);
                Assert.Equal(1, bmhp.Livelli[3]);

                // Setting the clock should leave a zero ScartoOrologio and a label showing the
                // PC's current minute.
                Ui.Get<ToolStripStatusLabel>(panel, "toolStripStatusImpostaDataOra").PerformClick();
                Assert.True(Ui.WaitFor(() => bmhp.ScartoOrologio == TimeSpan.Zero));
                Assert.True(Ui.WaitFor(() => Ui.Get<ToolStripStatusLabel>(panel, "toolStripStatusLabelDateTime").Text == DateTime.Now.ToString("dd/MM/yyyy HH:mm")));
            }
        }

        [Fact]
        public void RecordingIsStoredWithItsNoteAndListedInTheArchive()
        {
            // The second answer fills the note form with prova rec and accepts it; the recording
            // is stored with that note.
            using (App app = new App().WithCodes())
            using (Dialogs d = new Dialogs(Dialogs.Connection(), f => { ((CoreLib.Forms.FrmInput)f).txtInput.Text = "prova rec"; f.DialogResult = DialogResult.OK; }))
            {
                pnlGestSensori panel = Open(app);
                Connetti(panel);
                Button rec = Ui.Get<Button>(panel, "btnRec");
                rec.PerformClick();
                Assert.Equal("STOP", rec.Text);
                // One second of recording lets enough samples reach norlenor_log_segnale for the
                // count check below.
                Ui.Pump(1000);
                rec.PerformClick();
                Assert.Equal("REC", rec.Text);

                Ui.Db(db =>
                {
                    db.SetQuery("select count(*) as n from norlenor_log_segnale");
                    Assert.True(db.GetRecordInteger(0, "n") > 5);
                    db.SetQuery("select valore_parametro from norlenor_log_parametri_segnale where tipo_parametro='TEMP'");
                    // The stored temperature line uses the same 21 C that the panel shows in
                    // lblTemp.
                    Assert.Equal("Temperatura: 21 C", db.GetRecordString(0, "valore_parametro"));
                });
                app.Click("btnDisconnect");
                // button5 opens the recordings archive, where the new recording comes first with
                // its note.
                app.Click("button5");
                ListView lst = Ui.Get<ListView>(app.Panel<pnlArchivioRec>(), "lstLog");
                Assert.Equal("prova rec", lst.Items[0].SubItems[1].Text);
            }
        }
    }
}
