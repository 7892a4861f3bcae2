/*
 * Drives the Sinottico panel through the real host against a simulated unit, with Dialogs
 * answering the modal windows. The first test connects, checks each device's cell text and colour,
 * changes the unit and waits for the grid to follow, then disconnects. The second test cancels the
 * first window and reads the error message that follows.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NorleNor.Windows.Panels;
using Xunit;

namespace NorleNor.Tests
{
    /// <summary>Pannello Sinottico on the unit's stand-in.</summary>
    public class SinotticoTests
    {
        /// <summary>
        /// Matches only on the cell's first line, so "Dispositivo 1" cannot match a "Dispositivo
        /// 10" cell; null when no cell matches yet.
        /// </summary>
        static DataGridViewCell Cell(DataGridView dg, string device)
        {
            foreach (DataGridViewRow row in dg.Rows)
                foreach (DataGridViewCell c in row.Cells)
                    if (c.Value != null && c.Value.ToString().StartsWith(device + "\r\n")) return c;
            return null;
        }

        [Fact]
        public void CellsShowEachDeviceWithItsAlarmsAndFollowTheUnit()
        {
            using (App app = new App().WithCodes())
            using (Dialogs d = new Dialogs(Dialogs.Connection()))
            {
                app.Click("btnSinottico");
                pnlSinottico panel = app.Panel<pnlSinottico>();
                DataGridView dg = Ui.Get<DataGridView>(panel, "dg");
                // Cells fill in as the background worker reads the unit, so the test waits for a
                // later device before checking.
                Assert.True(Ui.WaitFor(() => Cell(dg, "Dispositivo 4") != null));

                Assert.Equal("Dispositivo 2\r\nOUTSPIDER 1.4\r\nV.Alim: 13.6 V\r\nV. TP: 2.45 V\r\nTemp.: 21 C\r\nAllarme\r\nBatt. bassa\r\n\r\n", Cell(dg, "Dispositivo 2").Value);
                Assert.Equal(Color.LightCoral, Cell(dg, "Dispositivo 2").Style.BackColor);
                Assert.Equal(Color.White, Cell(dg, "Dispositivo 1").Style.BackColor);
                Assert.Equal("Assorbimento impianto: 0.42 A     ", Ui.Get<ToolStripStatusLabel>(panel, "toolStripStatusLabelAssImp").Text);
                Assert.True(Ui.Get<ToolStripProgressBar>(panel, "tsPgBar").Value > 0);

                // The unit changes after the panel is open, so the grid must pick this up while it
                // keeps polling.
                app.Unit.GetLine(0)[0].StatoOC = 0x20;
                Assert.True(Ui.WaitFor(() => Cell(dg, "Dispositivo 1").Style.BackColor == Color.LightYellow));
                Assert.EndsWith("Batt. bassa\r\n\r\n", (string)Cell(dg, "Dispositivo 1").Value);

                BackgroundWorker bw = Ui.Get<BackgroundWorker>(panel, "bw");
                app.Click("btnDisconnect");
                // No wait here, so disconnecting must stop the worker before the click returns.
                Assert.False(bw.IsBusy);
                Assert.True(panel.IsDisposed);
                Assert.Empty(Ui.Get<Panel>(app.Form, "pnlMain").Controls);
            }
        }

        [Fact]
        public void WithoutConnectionThePanelSaysSo()
        {
            using (App app = new App().WithCodes())
            using (Dialogs d = new Dialogs(Dialogs.Cancel, Dialogs.Ok))
            {
                app.Click("btnSinottico");
                // The first window is cancelled and the second is answered OK; Seen[1] holds that
                // message box's text.
                Assert.True(Ui.WaitFor(() => d.Seen.Count == 2));
                Assert.Equal("Errore connessione con il dispositivo", d.Seen[1]);
                // Even after the failed connection, the worker must reach its end.
                Assert.True(Ui.WaitFor(() => !Ui.Get<BackgroundWorker>(app.Panel<pnlSinottico>(), "bw").IsBusy));
            }
        }
    }
}
