using System;
using System.Drawing;
using System.Windows.Forms;
using CoreLib.Connections.ProtocolloA4;
using CoreLib.Forms;
using CoreLib.Class.Utils;
using System.IO;
using QSoft;
using CoreLib.Connections;
using NorleNor.Class;
namespace NorleNor.Windows.Panels
{
    public partial class pnlStoricoEventi : UserControl
    {
        /// <summary>
        /// Re-read from NorlenorClass.hpp after every successful EnsureConnection, so each action
        /// uses the handle current at that moment.
        /// </summary>
        NorleNorProtocol hpp;
        FrmChooseConnection frmCC;

        /// <summary>
        /// Funzione interna per la gestione della traduzione
        /// </summary>
        /// <param name="s">Stringa per cui ricercare la traduzione</param>
        /// <returns>La traduzione</returns>
        private String _TL(String s)
        {
            return NorlenorClass.mainP.GestoreLingua.GetStaticTranslation(s);
        }

        /// <summary>
        /// Costruttore della classe
        /// </summary>
        public pnlStoricoEventi()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Metodo interno per il caricamento della combo
        /// </summary>
        private void LoadComboSensori()
        {
            // Devo sincerarmi che la connessione sia effettivamente già aperta ed in caso di bisogno aprirla
            cmbSensore.Items.Clear();

            byte nSat = NorlenorClass.NumeroSatelliteCorrente;
            if (NorlenorClass.EnsureConnection(0))
            {
                hpp = NorlenorClass.hpp;
                // Each array position is a device slot and its value is the device type. The slot
                // index becomes the combo key, so skipped types leave gaps in the keys, while the
                // labels show slot + 1.
                int[] idv = hpp.GetDevices(nSat);
                for (int i = 0; i < idv.Length; i++)
                {
                    if (idv[i] == (int)NorleNorDeviceTID.TRASL)
                        this.cmbSensore.Items.Add(new CmbItem((byte)i, _TL("Dispositivo") + " " + (i + 1).ToString()));
                    if (idv[i] == (int)NorleNorDeviceTID.BMHP)
                        this.cmbSensore.Items.Add(new CmbItem((byte)i, _TL("BMHP") + " " + (i + 1).ToString()));
                    if (idv[i] == (int)NorleNorDeviceTID.OUTSPIDER)
                        this.cmbSensore.Items.Add(new CmbItem((byte)i, _TL("Outspider") + " " + (i + 1).ToString()));
                    if (idv[i] == (int)NorleNorDeviceTID.XIO)
                        this.cmbSensore.Items.Add(new CmbItem((byte)i, _TL("XIO") + " " + (i + 1).ToString()));
                    if (idv[i] == (int)NorleNorDeviceTID.SPYHP)
                        this.cmbSensore.Items.Add(new CmbItem((byte)i, _TL("SPY HP") + " " + (i + 1).ToString()));
                    if (idv[i] == (int)NorleNorDeviceTID.ONEHP)
                        this.cmbSensore.Items.Add(new CmbItem((byte)i, _TL("ONE HP") + " " + (i + 1).ToString()));
                    if (idv[i] == (int)NorleNorDeviceTID.JETHP)
                        this.cmbSensore.Items.Add(new CmbItem((byte)i, _TL("JET HP") + " " + (i + 1).ToString()));
                }
            }
            else
            { // se non riesco a recuperare la configurazione dai sensori carico le 32 periferiche
                // Without a device list, all 32 slots are offered as generic devices with keys 0
                // to 31.
                for (int i = 0; i < 32; i++)
                {
                    this.cmbSensore.Items.Add(new CmbItem((byte)i, _TL("Dispositivo") + " " + (i + 1).ToString()));
                }
            }
            // Starts with no selection, so LoadRecord refuses to run until the user picks a
            // device.
            cmbSensore.SelectedIndex = -1;
        }

        /// <summary>
        /// Metodo interno per il caricamento dei record
        /// </summary>
        private void LoadRecord()
        {
            if (cmbSensore.SelectedItem == null)
            {
                MessageBox.Show(_TL("E' necessario selezionare un dispositivo prima di proseguire."), _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The connection is ensured for the selected slot key, whereas the combo was filled
            // with slot 0.
            if (!NorlenorClass.EnsureConnection((byte)((CmbItem)cmbSensore.SelectedItem).chiave))
            {
                MessageBox.Show(_TL("Operazione annullata"), _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            hpp = NorlenorClass.hpp;

            lbl_wait.Show();
            lbl_wait.Refresh();
            // Lets the wait label paint before AskRecList blocks the UI thread.
            Application.DoEvents();

            Cursor.Current = Cursors.WaitCursor;
            // numEvt caps how many records are requested: 1 to 10000, 500 by default.
            NorleNorProtocol.Record[] rl = hpp.AskRecList((int)numEvt.Value); // ritorna i record che sono degli array che contengono la data/ ora e il numero di campioni
            // null means the request failed and an empty array means the device has no events, so
            // each gets its own message.
            if (rl == null)
            {
                Cursor.Current = Cursors.Default;
                lbl_wait.Hide();
                MessageBox.Show(_TL("Si è verificato un errore durante la ricezione dell'elenco delle registrazioni"), _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Cursor.Current = Cursors.Default;

            if (rl.Length == 0)
            {
                lbl_wait.Hide();
                MessageBox.Show(_TL("Non è presenta alcun dato all'interno dello storico eventi della periferica"), _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The grid is cleared only once a non-empty list has arrived, so a failed or empty
            // request leaves the previous rows in place.
            dg.SuspendLayout();
            dg.Rows.Clear();
            foreach (NorleNorProtocol.Record r in rl)
            {
                int nr = dg.Rows.Add();
                // The record number is stored as zero-padded text. dg_CellClick parses it back
                // with GetIntOrZero, so this format must stay a plain integer.
                dg[dgv_n.Index, nr].Value = r.num.ToString("00000");
                dg[dgv_data.Index, nr].Value = r.dt.ToString("dd/MM/yyyy HH:mm");
                dg[dgv_get.Index, nr].Value = _TL("Mostra Segnale");
            }
            dg.ResumeLayout();
            lbl_wait.Hide();
        }

        /// <summary>
        /// Al caricamento della finestra mi caricho la combo
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlStoricoEventi_Load(object sender, EventArgs e)
        {
            LoadComboSensori();
        }

        /// <summary>
        /// Evento sul click del pulsante: carica record
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            LoadRecord();
        }

        /// <summary>
        /// Evento di cambio selezione sulla combo
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbSensore_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rows always belong to the selected sensor. Switching sensors drops them, so a click
            // cannot fetch a record listed for another device.
            dg.Rows.Clear();
        }

        /// <summary>
        /// Evento di click sulla datagridview
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dg_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only the button column reacts, and RowIndex -1 is the header row.
            if ((e.ColumnIndex == this.dgv_get.Index) && (e.RowIndex >= 0))
            {
                if (!NorlenorClass.EnsureConnection((byte)((CmbItem)cmbSensore.SelectedItem).chiave))
                {
                    MessageBox.Show(_TL("Operazione annullata"), _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                hpp = NorlenorClass.hpp;
                
                Cursor.Current = Cursors.WaitCursor;

                NorleNorProtocol.HpRet temperature;
                NorleNorProtocol.HpRet tpoint;
                NorleNorProtocol.HpRet powersupply;

                int l_n_rec = QConvert.GetIntOrZero(dg[dgv_n.Index, e.RowIndex].Value);

                NorleNorProtocol.RecordValue[] rl = hpp.AskRecord(l_n_rec, out temperature, out tpoint, out powersupply);
                if (rl == null)
                {
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show(_TL("Si è verificato un errore durante la ricezione dei campioni della registrazione"), _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                Cursor.Current = Cursors.Default;

                VData vd = new VData();

                foreach (NorleNorProtocol.RecordValue rv in rl)
                {
                    VItem vi = new VItem(rv.nc);
                    // Series keys are read from 0 upward and stop at the first missing key, so a
                    // gap hides every later series.
                    for (byte l_r=0; rv.ht_serie.ContainsKey(l_r);l_r++)
                    {
                        vi.AddValue(l_r,(int)GetScaledValue((byte)rv.ht_serie[l_r]));
                    }
                    vd.InsertData(vi);
                }
                Console.WriteLine("Caricati "+vd.GetItemCount()+"elementi");

                FrmShowWave fsw = new FrmShowWave("Evento n° " + dg[dgv_n.Index, e.RowIndex].Value.ToString() + " del " + dg[dgv_data.Index, e.RowIndex].Value.ToString(), vd);

                // attivo la possibilità di effettuare la copia nella lista evento
                fsw.AbilitaGestioneCopia((byte)((CmbItem)cmbSensore.SelectedItem).chiave, QConvert.GetIntOrZero(dg[dgv_n.Index, e.RowIndex].Value));

                NorlenorClass.mainP.GestoreLingua.TranslateForm(fsw);
                // Each detail line is added only when the device returned that value.
                if (temperature != null)
                    fsw.AddInfoString(_TL("Temperatura:")+" " + temperature.StringValue);
                if (tpoint != null)
                    fsw.AddInfoString(_TL("Test Point:")+" " + tpoint.StringValue);
                if (powersupply != null)
                    fsw.AddInfoString(_TL("Alimentazione:")+" " + powersupply.StringValue);
                fsw.Show();
            }
        }

        /// <summary>
        /// Funzione per la scalatura
        /// </summary>
        /// <param name="v"></param>
        /// <returns></returns>
        private double GetScaledValue(byte v)
        {
            // Maps a byte linearly onto 0 to about 3300. For example, 0 gives 0 and 128 gives
            // about 1656.5, which callers truncate to 1656.
            return (double)v * Costanti.DEFAULT_SCALE / 255 * 1000;
        }

        /// <summary>
        /// Evento di test per caricare un blocco valori da file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            VData vd = new VData();
            // The path is relative to the process's current directory.
            StreamReader sr = new StreamReader(".\\data.dat");
            String s;
            // Each line is "nc;value". Lines with fewer than two fields are skipped, and
            // Convert.ToByte throws on a field that is not a number from 0 to 255; the file is
            // closed either way.
            try
            {
                while ((s = sr.ReadLine()) != null)
                {
                    String[] m = s.Split(';');
                    if (m.Length >= 2)
                    {
                        VItem vi = new VItem(Convert.ToByte(m[0]));
                        vi.AddValue(0, (int)GetScaledValue(Convert.ToByte(m[1])));
                        vd.InsertData(vi);
                    }
                }
            }
            finally
            {
                sr.Close();
            }
            
            FrmShowWave fsw = new FrmShowWave("test", vd);
            NorlenorClass.mainP.GestoreLingua.TranslateForm(fsw);
            fsw.Show();
        }
    }
}
