/*
 * Covers the event history and signal library panels: loading a sensor's events or library entries
 * into a grid, opening one in the waveform window, copying events into the library, and deleting
 * entries. Show calls a grid click handler by name for row 0 and returns the FrmShowWave it
 * opened, so every waveform check works on the first row. Each sensor's Eventi and Libreria lists
 * on app.Unit supply what the panels load and hold the changes the tests read back.
 */
using System.Windows.Forms;
using NorleNor.Class;
using NorleNor.Windows.Panels;
using Xunit;

namespace NorleNor.Tests
{
    /// <summary>Storico Eventi, Libreria Segnali and their waveform window on the unit's stand-in.</summary>
    public class HistoryLibraryTests
    {
        static T Open<T>(App app, string button) where T : Control
        {
            app.Click(button);
            return app.Panel<T>();
        }

        static FrmShowWave Show(Control panel, DataGridView dg, int column, string handler)
        {
            // Ui.Call invokes the handler by name, with the grid as sender and a cell in the given
            // column of row 0.
            Ui.Call(panel, handler, dg, new DataGridViewCellEventArgs(column, 0));
            return (FrmShowWave)Ui.OpenForm(typeof(FrmShowWave));
        }

        [Fact]
        public void StoricoListsRecordsAndShowsTheirWaveform()
        {
            using (App app = new App().WithCodes())
            using (Dialogs d = new Dialogs(Dialogs.Connection(), Dialogs.Ok))
            {
                pnlStoricoEventi panel = Open<pnlStoricoEventi>(app, "btnStorico");
                Button load = Ui.Get<Button>(panel, "btnLoad");
                // Loading before a sensor is picked only raises the selection message, answered by
                // the Ok.
                load.PerformClick();
                Assert.Equal("E' necessario selezionare un dispositivo prima di proseguire.", d.Seen[1]);

                Ui.Get<ComboBox>(panel, "cmbSensore").SelectedIndex = 0;
                // numEvt limits how many events are loaded: 2 gives two rows, the first being
                // event 00003.
                Ui.Get<NumericUpDown>(panel, "numEvt").Value = 2;
                load.PerformClick();
                DataGridView dg = Ui.Get<DataGridView>(panel, "dg");
                Assert.Equal(2, dg.Rows.Count);
                Assert.Equal("00003", dg[0, 0].Value);
                Assert.Equal("21/11/2026 06:30", dg[1, 0].Value);

                FrmShowWave wave = Show(panel, dg, 2, "dg_CellClick");
                Assert.Equal("Evento n° 00003 del 21/11/2026 06:30", wave.Text);
                pnlShowWave shown = Ui.Get<pnlShowWave>(wave, "pnlShowWave1");
                Assert.Equal(200, Ui.Get<VData>(shown, "vdata").GetItemCount());
                ListView info = Ui.Get<ListView>(shown, "lstInfo");
                Assert.Equal(new[] { "Temperatura: 21 C", "Test Point: 2.40 V", "Alimentazione: 13.5 V" }, new[] { info.Items[0].Text, info.Items[1].Text, info.Items[2].Text });
                Assert.True(Ui.Get<GroupBox>(wave, "grpCopy").Visible);

                Ui.Get<TrackBar>(shown, "trackMs").Value = 1;
                Ui.Call(shown, "trackMs_Scroll", null, System.EventArgs.Empty);
                // At scale 1, each 50-pixel column less one holds 5 samples. For a 620-pixel box,
                // 620 / 50 = 12, so (12 - 1) * 5 = 55 per screen, and the scroll maximum is (200 -
                // 55) / 55 + 1 = 3 in integer division.
                int perScreen = (Ui.Get<PictureBox>(shown, "pctBox").Width / 50 - 1) * 5;
                Assert.Equal((200 - perScreen) / perScreen + 1, Ui.Get<HScrollBar>(shown, "scrollB").Maximum);
                // The series check boxes stop at chkS3 for this event.
                Assert.True(Ui.Get<CheckBox>(shown, "chkS3").Visible);
                Assert.False(Ui.Get<CheckBox>(shown, "chkS4").Visible);
                wave.Close();
            }
        }

        [Fact]
        public void ARecordCopiedToTheLibraryIsThere()
        {
            using (App app = new App().WithCodes())
            using (Dialogs d = new Dialogs(Dialogs.Connection(), Dialogs.Yes, Dialogs.Ok, Dialogs.Yes, Dialogs.Ok))
            {
                Device.Sensor jet = app.Unit.GetLine(0)[2];
                pnlStoricoEventi panel = Open<pnlStoricoEventi>(app, "btnStorico");
                Ui.Get<ComboBox>(panel, "cmbSensore").SelectedIndex = 2;
                Ui.Get<Button>(panel, "btnLoad").PerformClick();
                FrmShowWave wave = Show(panel, Ui.Get<DataGridView>(panel, "dg"), 2, "dg_CellClick");
                Ui.Get<Button>(wave, "btnCopyToAllarm").PerformClick();
                Ui.Get<Button>(wave, "btnCopyToFakeAllarm").PerformClick();
                wave.Close();
                Assert.Equal("Campione aggiunto alla libreria con successo.", d.Seen[2]);
                // Libreria is expected to end as types 0, 1, 0, 1, with entry 2 holding the
                // samples of Eventi[2], the event opened from grid row 0.
                Assert.Equal(new[] { 0, 1, 0, 1 }, jet.Libreria.ConvertAll(c => c.Tipo).ToArray());
                Assert.Equal(jet.Eventi[2].Valori, jet.Libreria[2].Valori);
            }
        }

        [Fact]
        public void AUnitWithoutRecordsSaysSo()
        {
            using (App app = new App().WithCodes())
            using (Dialogs d = new Dialogs(Dialogs.Connection(), Dialogs.Ok))
            {
                // Emptying the sensor's events before loading makes the load find nothing, and it
                // says so in the second dialog.
                app.Unit.GetLine(0)[0].Eventi.Clear();
                pnlStoricoEventi panel = Open<pnlStoricoEventi>(app, "btnStorico");
                Ui.Get<ComboBox>(panel, "cmbSensore").SelectedIndex = 0;
                Ui.Get<Button>(panel, "btnLoad").PerformClick();
                Assert.Equal("Non è presenta alcun dato all'interno dello storico eventi della periferica", d.Seen[1]);
            }
        }

        [Fact]
        public void LibraryListsFiltersDeletesAndEmpties()
        {
            using (App app = new App().WithCodes())
            using (Dialogs d = new Dialogs(Dialogs.Connection(), Dialogs.Yes, Dialogs.Ok, Dialogs.Yes))
            {
                Device.Sensor bmhp = app.Unit.GetLine(0)[0];
                pnlLibreriaSegnali panel = Open<pnlLibreriaSegnali>(app, "btnLib");
                Ui.Get<ComboBox>(panel, "cmbSensore").SelectedIndex = 0;
                Button load = Ui.Get<Button>(panel, "btnLoad");
                DataGridView dg = Ui.Get<DataGridView>(panel, "dg");
                load.PerformClick();
                // The default filter lists both library entries; rdbFakeAll narrows them to the
                // one numbered 00002.
                Assert.Equal(2, dg.Rows.Count);

                Ui.Get<RadioButton>(panel, "rdbFakeAll").Checked = true;
                load.PerformClick();
                Assert.Single(dg.Rows);
                Assert.Equal("00002", dg[1, 0].Value);

                FrmShowWave wave = Show(panel, dg, 2, "DgCellClick");
                // This entry has 150 samples, against 200 for the history event.
                Assert.Equal(150, Ui.Get<VData>(Ui.Get<pnlShowWave>(wave, "pnlShowWave1"), "vdata").GetItemCount());
                Ui.Get<Button>(wave, "btnDeleteLib").PerformClick();
                wave.Close();
                Assert.Equal("Campione eliminato dalla lista", d.Seen[2]);
                // Deleting from the waveform window removes entry 2 from the sensor's library,
                // leaving entry 1.
                Assert.Equal(new[] { 1 }, bmhp.Libreria.ConvertAll(c => c.Numero).ToArray());

                Ui.Get<RadioButton>(panel, "rdbAll").Checked = true;
                load.PerformClick();
                // Erasing takes two steps: grpConfirmDelete appears, and its button2 empties both
                // the library and the grid.
                Ui.Get<Button>(panel, "btnEraseAll").PerformClick();
                Assert.True(Ui.Get<GroupBox>(panel, "grpConfirmDelete").Visible);
                Ui.Get<Button>(panel, "button2").PerformClick();
                Assert.Empty(bmhp.Libreria);
                Assert.Empty(dg.Rows);
            }
        }
    }
}
