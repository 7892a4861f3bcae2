/*
 * Drives the plug-in through its host window to check how a device panel connects to the unit,
 * which codes it uses, and what it shows when authentication fails or the user cancels. Each test
 * builds an App and a Dialogs whose arguments answer the panel's dialogs in the order they appear,
 * as the d.Seen assertions show. Panels are opened by clicking a main-window button, and controls
 * are fetched by name through Ui.Get. Connection state is read back through the static
 * NorlenorClass.hpp.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using CoreLib.Connections;
using NorleNor.Windows.Panels;
using Xunit;

namespace NorleNor.Tests
{
    /// <summary>Connecting to the unit's stand-in from a device panel, and disconnecting.</summary>
    public class ConnectionTests
    {
        /// <summary>
        /// Turns the combo's items into their ToString texts, so a whole list can be compared in
        /// one Assert.Equal; GestSensoriTests uses it too.
        /// </summary>
        internal static List<string> Items(ComboBox c)
        {
            List<string> l = new List<string>();
            foreach (object o in c.Items) l.Add(o.ToString());
            return l;
        }

        static pnlStoricoEventi OpenStorico(App app)
        {
            // When there is no connection, opening this panel raises the connection dialog, so
            // each call uses one queued answer.
            app.Click("btnStorico");
            return app.Panel<pnlStoricoEventi>();
        }

        [Fact]
        public void TheUnitsCodesConnectAndAreStored()
        {
            // The row stores codes 1 and 2. Afterwards the test expects that same single row to
            // hold 111111 and 222222, so the codes overwrite it rather than add a second row.
            string file = LocalTests.Prepared(db => Assert.True(db.ExecuteQuery("insert into norlenor_auth values (1, '1', '2')")));
            using (App app = new App(database: file).WithCodes())
            using (Dialogs d = new Dialogs(Dialogs.Connection()))
            {
                pnlStoricoEventi panel = OpenStorico(app);
                Assert.Equal(new[] { "Scegli connessione" }, d.Seen);
                // With codes set, the list holds only the unit's four sensors; without them the
                // next test sees 32 entries.
                Assert.Equal(new[] { "BMHP 1", "Outspider 2", "JET HP 3", "SPY HP 4" }, Items(Ui.Get<ComboBox>(panel, "cmbSensore")));
                Ui.Db(db =>
                {
                    db.SetQuery("select * from norlenor_auth");
                    Assert.Equal(1, db.GetDataTable().Rows.Count);
                    Assert.Equal(111111, db.GetRecordInteger(0, "codice_accesso"));
                    Assert.Equal(222222, db.GetRecordInteger(0, "codice_programmazione"));
                });
            }
        }

        [Fact]
        public void WrongCodesAreRefusedAndThePanelGetsNothing()
        {
            using (App app = new App())
            using (Dialogs d = new Dialogs(Dialogs.Connection(), Dialogs.Ok, Dialogs.Ok))
            {
                pnlStoricoEventi panel = OpenStorico(app);
                ComboBox sensori = Ui.Get<ComboBox>(panel, "cmbSensore");
                Assert.Equal(32, sensori.Items.Count);
                sensori.SelectedIndex = 0;
                Ui.Get<Button>(panel, "btnLoad").PerformClick();
                // The two Ok answers dismiss the failed-authentication message and the
                // recordings-list error, and the grid stays empty.
                Assert.Equal(new[] { "Scegli connessione", "Autenticazione fallita", "Si è verificato un errore durante la ricezione dell'elenco delle registrazioni" }, d.Seen);
                Assert.Empty(Ui.Get<DataGridView>(panel, "dg").Rows);
            }
        }

        [Fact]
        public void CancelGivesOperazioneAnnullata()
        {
            using (App app = new App().WithCodes())
            using (Dialogs d = new Dialogs(Dialogs.Cancel, Dialogs.Cancel, Dialogs.Ok))
            {
                pnlStoricoEventi panel = OpenStorico(app);
                Ui.Get<ComboBox>(panel, "cmbSensore").SelectedIndex = 1;
                Ui.Get<Button>(panel, "btnLoad").PerformClick();
                // The first Cancel closes the dialog raised on opening, so btnLoad asks again; the
                // second Cancel ends that attempt, and Ok dismisses the notice.
                Assert.Equal(new[] { "Scegli connessione", "Scegli connessione", "Operazione annullata" }, d.Seen);
            }
        }

        [Fact]
        public void ModemAndCloudReachTheSameUnit()
        {
            using (App app = new App().WithCodes())
            using (Dialogs d = new Dialogs(Dialogs.Connection("rdbModem"), Dialogs.Connection("rdbCloud")))
            {
                // Each pass answers with the next choice, rdbModem and then rdbCloud, and
                // disconnects so the next pass is asked again.
                foreach (System.Type type in new[] { typeof(ModemConnection), typeof(CloudConnection) })
                {
                    pnlStoricoEventi panel = OpenStorico(app);
                    Assert.IsType(type, NorlenorClass.hpp.GetPa4.GetConnection());
                    Assert.Equal(4, Ui.Get<ComboBox>(panel, "cmbSensore").Items.Count);
                    app.Click("btnDisconnect");
                }
            }
        }

        [Fact]
        public void AnotherSensorKeepsTheConnectionAndDisconnettiEndsIt()
        {
            using (App app = new App().WithCodes())
            using (Dialogs d = new Dialogs(Dialogs.Connection(), Dialogs.Connection()))
            {
                pnlStoricoEventi panel = OpenStorico(app);
                IConnectable connection = NorlenorClass.hpp.GetPa4.GetConnection();
                Ui.Get<ComboBox>(panel, "cmbSensore").SelectedIndex = 2;
                Ui.Get<Button>(panel, "btnLoad").PerformClick();
                // Changing sensor only changes NumeroSensore; Assert.Same shows the connection
                // object is reused.
                Assert.Equal(2, NorlenorClass.hpp.NumeroSensore);
                Assert.Same(connection, NorlenorClass.hpp.GetPa4.GetConnection());
                Assert.Equal(3, Ui.Get<DataGridView>(panel, "dg").Rows.Count);
                // The satellite choice is locked while connected; after Disconnetti it is unlocked
                // along with the access-code box, and the main panel is emptied.
                Assert.False(Ui.Get<ComboBox>(app.Form, "cmbSatellite").Enabled);

                app.Click("btnDisconnect");
                Assert.False(NorlenorClass.hpp.GetPa4.isConnected());
                Assert.Empty(Ui.Get<Panel>(app.Form, "pnlMain").Controls);
                Assert.True(Ui.Get<ComboBox>(app.Form, "cmbSatellite").Enabled);
                Assert.True(Ui.Get<TextBox>(app.Form, "txtCodiceAcc").Enabled);

                OpenStorico(app);
                // Reopening raised a second connection dialog, which shows the disconnect really
                // ended the connection.
                Assert.Equal(2, d.Seen.Count);
                Assert.True(app.Host.Plugin.Close());
                Assert.False(NorlenorClass.hpp.GetPa4.isConnected());
            }
        }
    }
}
