/*
 * A user control that polls a set of devices one slot at a time and shows each device's status as
 * a coloured cell in an eight-column grid. When the control loads, a BackgroundWorker checks
 * connection 0, reads the device list and the current draw, then starts a separate thread running
 * ReadAndShowDataClass.Run. That thread asks each device for its status through the onData
 * callback and reports progress after each slot. onData merges each packet into a per-device
 * record in the shared dati list, and the progress handler redraws the grid from that list.
 * CloseMe sets terminaThread, which makes the worker stop the reader thread, join it and return.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
using CoreLib.EEProm;
using CoreLib.Connections;
using CoreLib.Connections.ProtocolloA4;
using System.Timers;
using System.Threading;

namespace NorleNor.Windows.Panels
{
    public partial class pnlSinottico : UserControl
    {
        /// <summary>
        /// Pixel height given to every grid row that holds device cells, so each cell can show
        /// several wrapped lines.
        /// </summary>
        private const int ALTEZZA_CELLA = 150;
        private const int MAX_ROW_PAGE = 4;

        /// <summary>
        /// Codes passed to ReportProgress in place of a percentage; bw_ProgressChanged acts only on
        /// these two values and ignores any other.
        /// </summary>
        private const int EXIT = -99;
        private const int REPORT_DATI = -10;       

        /// <summary>
        /// Set by CloseMe; the loop in bw_DoWork checks it between sleeps and, once it is true,
        /// stops the reader thread and returns.
        /// </summary>
        private bool terminaThread = false;

        private BackgroundWorker bw = null;

        /// <summary>
        /// Slot table from GetDevices; the reader thread treats an entry of -1 as an empty slot and
        /// skips it.
        /// </summary>
        private int[] elenco_dispositivi;
        private int last_page = 0;
        private int last_row = 0;
        private int last_column = 0;
        /// <summary>
        /// Starting slot handed to the reader thread, which advances its own copy.
        /// </summary>
        private byte np = 0;

        Dictionary<byte, bool> ht_is_connected = new Dictionary<byte,bool> ();

        /// <summary>
        /// When true, each data report also moves the progress bar and fills the current-draw
        /// label.
        /// </summary>
        private bool mostra_load_bar = true;

        Font font = new Font("Verdana", 8, FontStyle.Regular);
        Font fontB = new Font("Verdana", 8, FontStyle.Bold);
        Font fontU = new Font("Verdana", 8, FontStyle.Underline);
        Font fontI = new Font("Verdana", 8, FontStyle.Italic);


        /// <summary>
        /// Current-draw value read once in bw_DoWork. The reader thread's refresh goes to its own
        /// field, so this one keeps the value read at start.
        /// </summary>
        NorleNorProtocol.HpRet ass_imp = new NorleNorProtocol.HpRet();
        /// <summary>
        /// Every user-visible string passes through the main panel's language manager.
        /// </summary>
        private string _TL(string s)
        {
            return NorlenorClass.mainP.GestoreLingua.GetStaticTranslation(s);
        }

        public pnlSinottico()
        {            
            InitializeComponent();
            
            // Placeholder cell shown until the first data report clears and rebuilds the grid.
            dg.Rows.Add();
            dg[0,0].Value = _TL ("Lettura in corso...");

            NorlenorClass.mainP.GestoreLingua.TraduciStatusStrip(statusStrip1);

            // The worker is started in Load on the UI thread, so ProgressChanged is raised on the
            // UI thread and can touch the grid.
            bw = new BackgroundWorker();
            bw.WorkerSupportsCancellation = true;
            bw.WorkerReportsProgress = true;

            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            bw.ProgressChanged += new ProgressChangedEventHandler(bw_ProgressChanged);
        }
        
        private void pnlSinottico_Load(object sender, EventArgs e)
        {
            if (bw != null)
            {
                bw.RunWorkerAsync();
            }
        }

        #region Bw

        /// <summary>
        /// Runs on the worker thread. If connection 0 fails, it shows a message and returns without
        /// starting the reader. Otherwise it loops, sleeping 500 ms when the queue is empty and
        /// then another 1000 ms, rechecking terminaThread between steps, so a stop request is seen
        /// within about 1.5 s.
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            if (!NorlenorClass.EnsureConnection(0))
            {                
                MessageBox.Show(_TL("Errore connessione con il dispositivo"), _TL ("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;                
            }

            elenco_dispositivi = NorlenorClass.hpp.GetDevices(NorlenorClass.NumeroSatelliteCorrente);
            ass_imp = NorlenorClass.hpp.GetCurrent();

            // The reader gets onData as its callback, so incoming status packets are merged by
            // onData.
            ReadAndShowDataClass ctp = new ReadAndShowDataClass(elenco_dispositivi, np, bw, new NorleNorProtocol.OnData(onData), ass_imp);
            
            Thread r = new Thread(ctp.Run);
            r.Name = "read_show_data_sinottico";
            r.Start();

            while (!terminaThread)
            {
                bool ret;
                lock (lst_op_queue)
                {
                    ret = (lst_op_queue.Count > 0);
                }

                if (!terminaThread && !ret)
                {
                    Thread.Sleep(500);
                }
                else if (!terminaThread)
                {
                    GestisciComando();
                }

                Application.DoEvents();

                if (!terminaThread)
                {
                    Thread.Sleep(1000);
                }

                Application.DoEvents();
            }

            // Stop and join the reader so no further packets or progress reports arrive after
            // DoWork ends.
            ctp.StopMe();
            r.Join();
        }



        /// <summary>
        /// Merges one status packet into the record for its peripheral. The peripheral number is
        /// Src minus 192, cut to a byte: Src 195 gives 3.
        /// </summary>
        private void onData(PacchettoA4 pack)
        {

            Application.DoEvents();

            {
                PacchettoA4.CmdCode cmd = pack.Cmd;
                byte[] data = pack.Data;
                byte plc_num = (byte)(pack.Src - 192);

                bool nuovo_record = true;

                if (!ht_is_connected.ContainsKey(plc_num))
                {
                    ht_is_connected.Add(plc_num, true);
                }

                // Existing record found by peripheral number. A new record is appended only at the
                // end, after its fields are filled.
                DATI_SINOTTICO dti = null;
                foreach (DATI_SINOTTICO d in dati)
                {
                    if (d.numero_periferica == plc_num)
                    {
                        dti = d;
                        nuovo_record = false;
                        break;
                    }
                }

                if (dti == null)
                {
                    dti = new DATI_SINOTTICO();
                    dti.numero_periferica = plc_num;
                }

                // Each command code fills one field. Other codes change no field, but the alarm
                // text and colour below are still rebuilt.
                switch (cmd)
                {
                    case PacchettoA4.CmdCode.Status_Volt_TP:
                        dti.str_TP = NorleNorProtocol.HpRet.GetData(data).StringValue;
                        break;
                    case PacchettoA4.CmdCode.Status_PSW:
                        dti.str_PWSP = NorleNorProtocol.HpRet.GetData(data).StringValue;
                        break;
                    case PacchettoA4.CmdCode.Status_Temp:
                        dti.str_TEMP = NorleNorProtocol.HpRet.GetData(data).StringValue;
                        break;
                    case PacchettoA4.CmdCode.Status_Type:
                        dti.str_TYPE = NorleNorProtocol.HpRet.GetData(data).StringValue;
                        break;
                    // Needs two bytes: the first holds the status bits, the second the mask. A
                    // shorter payload keeps the previous bits.
                    case PacchettoA4.CmdCode.Status_OC: //stato o.c.
                        if (data.Length > 1)
                        {
                            dti.stato_oc.FromInt(data[0]);
                            dti.stato_oc_mask.FromInt(data[1]);
                        }
                        break;
                    
                }

                // Text and colour are rebuilt from stato_oc on every packet, so they follow the
                // latest bits whichever command arrived.
                dti.str_OC = "";
                dti.colore_cella = Color.White;

                /*
                bit0: allarme
                bit1: all. tamper
                bit2: all. disqualifica
                bit3: all. ing. aux
                bit4: all. antimask
                bit5: batt. bassa
                bit6: anomalia lenti
                bit7: allarme microonda
                */
                if (dti.stato_oc.GetAt(1))
                {
                    dti.str_OC += _TL("All. Tamper\r\n");
                    dti.colore_cella = GetMaxColor(dti.colore_cella, Color.LightCoral);
                }

                if (dti.stato_oc.GetAt(2))
                {
                    dti.str_OC += _TL("All. Disqualifica\r\n");
                    dti.colore_cella = GetMaxColor(dti.colore_cella, Color.Orange);
                }

                if (dti.stato_oc.GetAt(0))
                {
                    dti.str_OC += _TL("Allarme\r\n");
                    dti.colore_cella = GetMaxColor(dti.colore_cella, Color.LightCoral);
                }

                if (dti.stato_oc.GetAt(3))
                {
                    dti.str_OC += _TL("All. ing. Aux\r\n");
                    dti.colore_cella = GetMaxColor(dti.colore_cella, Color.LightCoral);
                }

                if (dti.stato_oc.GetAt(4))
                {
                    dti.str_OC += _TL("All. Antimask\r\n");
                    dti.colore_cella = GetMaxColor(dti.colore_cella, Color.Orange);
                }

                if (dti.stato_oc.GetAt(5))
                {
                    dti.str_OC += _TL("Batt. bassa\r\n");
                    dti.colore_cella = GetMaxColor(dti.colore_cella, Color.LightYellow);
                }

                if (dti.stato_oc.GetAt(6))
                {
                    dti.str_OC += _TL("Anomalia lenti\r\n");
                    dti.colore_cella = GetMaxColor(dti.colore_cella, Color.LightYellow);
                }

                if (dti.stato_oc.GetAt(7))
                {
                    dti.str_OC += _TL("Allarme microonda\r\n");
                    dti.colore_cella = GetMaxColor(dti.colore_cella, System.Drawing.Color.Orange);
                }


                // Added under the lock because ShowDatiSinottico enumerates the list under the
                // same lock.
                if (nuovo_record)
                {
                    lock (dati)
                    {
                        dati.Add(dti);
                    }
                }
                
            }

            Application.DoEvents();
        }

        /// <summary>
        /// Ranks White &lt; LightYellow &lt; Orange &lt; LightCoral and returns the higher of the
        /// two. Orange then LightYellow stays Orange, and LightYellow then Orange gives Orange. Any
        /// colour outside these four as c_old is returned unchanged.
        /// </summary>
        private Color GetMaxColor(Color c_old, Color c_new)
        {
            if (c_old == Color.White)
                return c_new;

            if ((c_old == Color.LightYellow) && ((c_new == Color.Orange) || (c_new == Color.LightCoral)))
            {
                return c_new;
            }

            if ((c_old == Color.Orange) && (c_new == Color.LightCoral))
            {
                return c_new;
            }
            return c_old;
        }

        /// <summary>
        /// Per-device records in order of first packet; a record's position in this list decides
        /// its grid cell.
        /// </summary>
        List<DATI_SINOTTICO> dati = new List<DATI_SINOTTICO>();

        #endregion Bw

        /// <summary>
        /// Checked under its lock by the worker loop; a non-empty queue sends the loop to
        /// GestisciComando.
        /// </summary>
        List<Operation> lst_op_queue = new List<Operation>();

        private void GestisciComando()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Runs on the UI thread. EXIT closes the panel. REPORT_DATI carries the slot number as a
        /// byte in UserState, which becomes the bar value when it does not exceed Maximum (64), and
        /// then the grid is redrawn. Exceptions are swallowed.
        /// </summary>
        private void bw_ProgressChanged (object sender, ProgressChangedEventArgs e)
        {
            try
            {
                if (e.ProgressPercentage == EXIT)
                {
                    CloseMe();
                }
                else if (e.ProgressPercentage == REPORT_DATI)
                {

                    if (mostra_load_bar)
                    {
                        if ((e.UserState != null) && (e.UserState is byte) && ((byte)e.UserState <= this.tsPgBar.Maximum))
                        {
                            this.tsPgBar.Value = (byte)e.UserState;
                        }

                        statusStrip1.Refresh();
                        Application.DoEvents();

                        if (ass_imp.isSetted)
                        {
                            toolStripStatusLabelAssImp.Text = _TL("Assorbimento impianto:") + " ";
                            toolStripStatusLabelAssImp.Text += ass_imp.StringValue + "     ";
                            toolStripStatusLabelAssImp.Visible = true;
                        }
                    }
                    else
                    {
                        statusStrip1.Refresh();
                        Application.DoEvents();
                    }
                    
                    ShowDatiSinottico();

                    Application.DoEvents();
                }
            }
            catch { }
            
        }

        /// <summary>
        /// Rebuilds the whole grid from dati, filling records left to right with one record per
        /// column. With 8 columns, record index 9 lands at column 1, row 1. Each record stores its
        /// own position before the counters advance.
        /// </summary>
        private void ShowDatiSinottico()
        {
            this.dg.SuspendLayout();

            dg.Rows.Clear();
            dg.AllowUserToResizeColumns = false;
            dg.AllowUserToResizeRows = false;
            dg.Font = this.font;

            int numero_riga = 0;
            int numero_colonna = 0;
            lock (dati)
            {
                foreach (DATI_SINOTTICO dc in dati)
                {
                    dc.numero_riga = numero_riga;
                    dc.numero_colonna = numero_colonna;

                    numero_colonna++;
                    if (numero_colonna >= dg.Columns.Count)
                    {
                        numero_colonna = 0;
                        numero_riga++;
                    }

                    // Rows are added only when a record needs a row that does not exist yet.
                    if (dg.Rows.Count <= dc.numero_riga)
                        dg.Rows.Add(dc.numero_riga - dg.Rows.Count + 1);

                    dg.Rows[dc.numero_riga].Height = ALTEZZA_CELLA;
                    dg[dc.numero_colonna, dc.numero_riga].Style.WrapMode = DataGridViewTriState.True;
                    dg[dc.numero_colonna, dc.numero_riga].Style.Alignment = DataGridViewContentAlignment.TopLeft;

                    string str = _TL("Dispositivo") + " ";
                    // Shown number is the peripheral number plus one, so peripheral 0 appears as
                    // device 1.
                    str += (dc.numero_periferica + 1);
                    dg[dc.numero_colonna, dc.numero_riga].Value = str + "\r\n";

                    // A line is added only for a field that has been filled, because unset fields
                    // stay empty strings.
                    if (dc.str_TYPE != "")
                    {
                        dg[dc.numero_colonna, dc.numero_riga].Value += dc.str_TYPE + "\r\n";
                    }

                    if (dc.str_PWSP != "")
                    {
                        dg[dc.numero_colonna, dc.numero_riga].Value += _TL ("V.Alim:") + " " + dc.str_PWSP + "\r\n";
                    }
                    if (dc.str_TP != "")
                    {
                        dg[dc.numero_colonna, dc.numero_riga].Value += _TL("V. TP:") + " " + dc.str_TP + "\r\n";
                    }

                    if (dc.str_TEMP != "")
                    {
                        dg[dc.numero_colonna, dc.numero_riga].Value += _TL("Temp.:") + " " + dc.str_TEMP + "\r\n";
                    }

                    if (dc.str_OC != "")
                    {
                        dg[dc.numero_colonna, dc.numero_riga].Value += dc.str_OC + "\r\n";
                    }
                    
                    
                    dg[dc.numero_colonna, dc.numero_riga].Style.BackColor = dc.colore_cella;
                }
            }
            this.dg.ResumeLayout();
        }
        #region CloseMe

        /// <summary>
        /// Called from Dispose before components are freed and on the EXIT report. It sets the stop
        /// flag, polls every 125 ms while the worker is busy and pumps messages, then pauses a
        /// fixed 1.5 s before restoring the cursor.
        /// </summary>
        private void CloseMe()
        {
            terminaThread = true;

            Cursor.Current = Cursors.WaitCursor;
            Application.DoEvents();

            while ((bw != null) && bw.IsBusy)
            {
                Thread.Sleep(125);
                Application.DoEvents();
            }
            
            Thread.Sleep(1500);
            Application.DoEvents();
            Cursor.Current = Cursors.Default;
        }
        #endregion CloseMe

        #region MouseDown

        /// <summary>
        /// Remembers the pressed cell and resets last_page to 0.
        /// </summary>
        private void dg_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {

            last_page = 0;
            last_row = e.RowIndex;
            last_column = e.ColumnIndex;

        }

        #endregion MouseDown
        
        /// <summary>
        /// Clears the current cell's selection so no cell stays highlighted.
        /// </summary>
        private void dg_SelectionChanged(object sender, EventArgs e)
        {
            if (dg.CurrentCell != null)
                dg.CurrentCell.Selected = false;
        }

        private void toolStripStatusLabel2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs on its own thread and reads slots until StopMe sets TerminaOp.
        /// </summary>
        public class ReadAndShowDataClass
        {
            private bool TerminaOp = false;
            int[] elenco_dispositivi = null;
            byte np = 0;

            BackgroundWorker bw= null;
            NorleNorProtocol.OnData onData= null;

            NorleNorProtocol.HpRet ass_imp;
            
            public ReadAndShowDataClass(
                int[] elenco_dispositivi
                , byte np
                , BackgroundWorker bw
                , NorleNorProtocol.OnData onData
                , NorleNorProtocol.HpRet ass_imp)
            {
                this.elenco_dispositivi = elenco_dispositivi;
                this.np = np;
                this.bw = bw;
                this.onData = onData;
                this.ass_imp = ass_imp;
            }

            public void StopMe()
            {
                TerminaOp = true;
            }

            /// <summary>
            /// Each pass skips empty slots, asks one device for its status, reports the slot, waits
            /// 100 ms and moves to the next slot, wrapping at 32. If every entry in a 32-entry
            /// table is -1, count reaches -1 after 33 skips and the method returns.
            /// </summary>
            public void Run()
            {
                while (!TerminaOp)
                {
                    int count = elenco_dispositivi.Length;
                    while (elenco_dispositivi[np] == -1)
                    {
                        np++;
                        if (np >= 32) np = 0;

                        count--;
                        if (count < 0)
                        {
                            return;
                        }
                    }

                    // Status is requested only when the connection for this slot succeeds, but
                    // progress is reported either way, so the grid refreshes once per slot.
                    if (NorlenorClass.EnsureConnection(np))
                    {
                        NorlenorClass.hpp.AskStatus(onData);
                        Application.DoEvents();
                    }                                                                                         

                    bw.ReportProgress(REPORT_DATI, np);
                    Application.DoEvents();

                    Thread.Sleep(100);
                    Application.DoEvents();

                    np++;
                    // On each wrap to slot 0, the current draw is refreshed into this object's own
                    // field.
                    if (np >= 32)
                    {
                        np = 0;
                        ass_imp = NorlenorClass.hpp.GetCurrent();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Per-device record: onData fills the values and colour, and ShowDatiSinottico assigns the row
    /// and column. Strings start empty so the display can skip unset fields.
    /// </summary>
    public class DATI_SINOTTICO
    {
        public int tipo_info;
        public int numero_periferica;
        public int numero_pagina;
        public int numero_riga;
        public int numero_colonna;

        public string info = "";

        public System.Drawing.Color colore_cella = Color.White;
        public BITMAP8 stato_oc = new BITMAP8();
        public BITMAP8 stato_oc_mask = new BITMAP8();

        public string str_TYPE = "";
        public string str_TEMP = "";
        public string str_COMP = "";
        public string str_TP = "";
        public string str_PWSP = "";

        public string str_OC = "";
    }

    /// <summary>
    /// Queue entry for lst_op_queue: a kind, which has only NoOp, plus one or two integer
    /// parameters.
    /// </summary>
    public class Operation
    {
        public enum TipoOp
        {
            NoOp
        };

        public TipoOp tipoOp = TipoOp.NoOp;
        public int param1 = 0;
        public int param2 = 0;
        public Operation(TipoOp tipo, int param1)
        {
            tipoOp = tipo;
            this.param1 = param1;
        }

        public Operation(TipoOp tipo, int param1, int param2)
        {
            tipoOp = tipo;
            this.param1 = param1;
            this.param2 = param2;
        }
    }

}
