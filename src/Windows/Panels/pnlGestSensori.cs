/*
 * Lets the user pick a device on the current satellite, connect to it, stream its signal into a
 * buffer drawn by the wave panel, show status values and alarm lights, edit the device's level
 * settings and record the signal to the database. Load fills the device list; Connect starts the
 * background worker, which reads the scale, has the UI thread build one control per readable level
 * block, reads the clock and status, then loops asking for signal packets. Each packet reaches
 * onData, which stores the values and asks for a UI refresh through progress reports. Edits made
 * in the level controls, and the clock alignment, are queued as Operation objects under a lock and
 * sent by the worker between signal requests. Clearing READ_DATA, from Disconnect or CloseMe, ends
 * the loop and a final report of -1 returns the UI to its idle state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CoreLib.Class.Utils;
using System.Threading;
using CoreLib.Connections.ProtocolloA4;
using CoreLib.Connections;
using QSoft.QDB3;
using NorleNor.Class;
using NorleNor.MyUserControls;
using MainForm = NorleNor.Windows.ActiveForm;

namespace NorleNor.Windows.Panels
{
    public partial class pnlGestSensori : UserControl
    {
        /// <summary>
        /// Returns the translation of s from the main panel's language manager; every user-facing
        /// string set in code here goes through it, so texts follow the selected language.
        /// </summary>
        String _TL(String s)
        {
            return NorlenorClass.mainP.GestoreLingua.GetStaticTranslation(s);
        }
        #region *********  Dichiarazioni  **********
        
        /// <summary>
        /// Protocol object for all device traffic; this control assigns it only from
        /// NorlenorClass.hpp, and only after EnsureConnection succeeds, both when the list is
        /// loaded and when Connect is pressed.
        /// </summary>
        public NorleNorProtocol hpp;
        /// <summary>
        /// Its Connesso flag decides at load whether REC is offered, and CloseMe closes it; the
        /// note written after a recording uses its own QDB instance instead.
        /// </summary>
        QDB qdb = new QDB();
        Color backQtColor = Color.Empty;

        /// <summary>
        /// Full-scale factor used by GetScaledValue, 3300/1000 = 3.3 until the worker replaces it
        /// with hpp.GetScale() at the start of each live connection.
        /// </summary>
        double scale = 3300d / 1000d;
        /// <summary>
        /// Last known device clock; DateTime.MinValue means unknown, which keeps the align-time
        /// button disabled, makes its click handler return at once and is restored by the -1
        /// report.
        /// </summary>
        DateTime date_time_barriera = DateTime.MinValue;

        /// <summary>
        /// Status values filled by onData; ProgressChanged shows each group box only once its value
        /// reports isSetted, and the -1 report unsets them again.
        /// </summary>
        NorleNorProtocol.HpRet test_point = new NorleNorProtocol.HpRet();
        NorleNorProtocol.HpRet temperatura = new NorleNorProtocol.HpRet();
        NorleNorProtocol.HpRet compensazione = new NorleNorProtocol.HpRet();
        NorleNorProtocol.HpRet pwsp = new NorleNorProtocol.HpRet();
        NorleNorProtocol.HpRet type = new NorleNorProtocol.HpRet();
        /// <summary>
        /// Entry i of bmp_oc_mask tells whether alarm light pctOc(i+1) is shown, and entry i of
        /// bmp_oc whether it is red or green; both come from the two bytes of the alarm-output
        /// reply.
        /// </summary>
        CoreLib.EEProm.BITMAP8 bmp_oc = new CoreLib.EEProm.BITMAP8();
        CoreLib.EEProm.BITMAP8 bmp_oc_mask = new CoreLib.EEProm.BITMAP8();

        /// <summary>
        /// Run flag of the worker's loop; it is static, so it is shared by every instance of this
        /// panel. Connect sets it, Disconnect and CloseMe clear it.
        /// </summary>
        static Boolean READ_DATA;
        /// <summary>
        /// True while ProgressChanged runs; the worker sends no plain refresh report while it is
        /// set, and after report 1001 it waits on this flag until the UI thread has built the level
        /// controls.
        /// </summary>
        private bool just_refreshing = false;
        /// <summary>
        /// onData counts packets here and asks for a redraw only when the count reaches MAX_DIV, so
        /// with 3 there is one refresh report per three packets.
        /// </summary>
        private int div_refresh;
        private int MAX_DIV = 3;

        Color backGraphColor = Color.Black;
        /// <summary>
        /// Sample buffer filled by the worker and drawn by the wave panel through SetData; it also
        /// holds the database recording state used by REC and CloseMe.
        /// </summary>
        VData vdata;

        /// <summary>
        /// Pending writes to the device. The UI thread adds to it and the worker drains it, so
        /// every access locks on the list itself.
        /// </summary>
        List<Operation> lst_op_queue = new List<Operation>();

        /// <summary>
        /// When true, Connect skips EnsureConnection and the worker fills vdata with emulated
        /// moving-average traces instead of device packets.
        /// </summary>
        private bool DEBUG_MODE = false; //true se attiva la finzione di emulazione segnale

        /// <summary>
        /// Sequence number of emulated samples; as a Byte it wraps from 255 back to 0.
        /// </summary>
        private Byte seq;

        private Random rand = new Random();
        /// <summary>
        /// Moving averages over 3, 10, 50 and 100 values that feed the six emulated traces.
        /// </summary>
        MediaMobile mm3 = new MediaMobile(3), mm10 = new MediaMobile(10), mm50 = new MediaMobile(50), mm100 = new MediaMobile(100);
        #endregion
        /// <summary>
        /// Builds the designer controls, translates the two status-strip texts and creates vdata
        /// with 255 * 10 = 2550 before putting the wave panel in real-time mode; vdata has to exist
        /// before Load hands it to the wave panel.
        /// </summary>
        public pnlGestSensori()
        {
            InitializeComponent();
            

            this.toolStripStatusImpostaDataOra.Text = _TL("Allinea ora");
            this.toolStripStatusLabelDateTime.Text = _TL("<non collegato>");

            this.vdata = new VData(255 * 10);
            this.pnlShowWave.SetRealTime();
        }
        /// <summary>
        /// Il valore di un ctrl (ctrlLevelCursor) è stato modificato dall'utente. Memorizzo la richiesta in una lista di operazioni da svolgere
        /// </summary>
        private void ctrlL_ChangeValueEvent(object sender, EventArgs e)
        {
            // Both branches turn a user edit into a queued Operation. LevelNum is cast straight to
            // TipoOp, so the block number is the operation code, e.g. block 2 becomes
            // SetMinSoglia; the yellow label stays until report 1002 reapplies the skin after the
            // device accepts the value.
            if (sender is ctrlLevelCursor)
            {
                ctrlLevelCursor ctrl = (ctrlLevelCursor)sender;

                Operation.TipoOp tipo = (Operation.TipoOp)ctrl.LevelNum;
                int val = ctrl.Value;
                Console.WriteLine("Imposto Livello n.{0} [{1}] al valore {2}", ctrl.LevelNum, tipo.ToString(), val);

                //imposto colore di avviso
                ctrl.lblLevelName.BackColor = System.Drawing.Color.Yellow;

                Operation op = new Operation(tipo, val);
                op.ctrl = ctrl;
                AddOperation(op);
            }
            else if (sender is ctrlLevelCombo)
            {
                ctrlLevelCombo ctrl = (ctrlLevelCombo)sender;
                // A combo is locked until the device confirms the value; report 1002 enables only
                // combo controls again, so cursors stay usable while their write is pending.
                ctrl.Enabled = false;
                
                Operation.TipoOp tipo = (Operation.TipoOp)ctrl.LevelNum;
                int val = ctrl.Value;
                Console.WriteLine("Imposto Livello n.{0} [{1}] al valore {2}", ctrl.LevelNum, tipo.ToString(), val);

                //imposto colore di avviso
                ctrl.lblLevelName.BackColor = System.Drawing.Color.Yellow;

                Operation op = new Operation(tipo, val);
                op.ctrl = ctrl;
                AddOperation(op);
            }
        }

        /// <summary>
        /// Memorizza un Operazione nella lista Operazioni Coda. Prima di accodarlo però approfitta per sostituire eventuali
        /// operazioni dello stesso gruppo (l'ultimo valore del gruppo di operazioni è quello vincente)
        /// </summary>
        /// <param name="op"></param>
        private void AddOperation(Operation op)
        {
            // Removes every queued operation of the same type, walking backwards so RemoveAt does
            // not shift unvisited items, then appends the new one; only the type is compared, not
            // the value. Example: queue [SetSens 10, SetComp 5] plus SetSens 12 becomes [SetComp
            // 5, SetSens 12], so only the last value per type is sent.
            lock (lst_op_queue)
            {
                //rimuovo eventuali Operation del medesimo gruppo
                for (int i = lst_op_queue.Count - 1; i >= 0; i--)
                {
                    
                    if (lst_op_queue[i].tipoOp == op.tipoOp)
                        lst_op_queue.RemoveAt(i);
                }

                //Aggiungo l'Operatione
                lst_op_queue.Add(op);
            }
        }      

        /// <summary>
        /// Ritorna il numero logico del sensore a partire dal numero del satellite e dal numero db del morsetto
        /// </summary>
        /// <param name="numSens"></param>
        /// <returns></returns>
        private int GetZonaLogicaFromSatSensore(int numSens)
        {
            // Searches the first zone table and, if no zone matched, the second; returns the
            // zero-based zone index whose stored terminal maps to numSens on the current
            // satellite, or -1. Nothing is searched when no satellite is current (number 0).
            if ((NorlenorClass.NumeroSatelliteCorrente > 0) && (MainForm.last_xtream_sync_eeprom != null))
                for (int i = 0; i < Xtream.EEprom.XtreamEEprom.MAX_ZONE; i++)
                {
                    if (i < MainForm.last_xtream_sync_eeprom.dati_zona.Length)
                    {
                        int zf = MainForm.last_xtream_sync_eeprom.dati_zona[i].zona_fisica.ToInt();
                        if (zf >= 68 && zf < 68 + 36 * 32)
                        {
                            // Splits the stored value into satellite and terminal for values from
                            // 68 up to 68 + 36 * 32 = 1220 exclusive. Example: zf = 110 gives
                            // num_sat = 42 / 36 = 1 and num_morsetto = 110 + 1 - 104 = 7, so
                            // terminals run 1..36 and this matches when the current satellite is
                            // 2.
                            int num_sat = (zf - 68) / 36;
                            int num_morsetto = zf + 1 - (68 + num_sat * 36);

                            // The satellite index is checked against tipo_satelliti's length
                            // before it is used as an index.
                            if ((num_sat + 1 == NorlenorClass.NumeroSatelliteCorrente) && (num_sat < MainForm.last_xtream_sync_eeprom.tipo_satelliti.Length))
                            {
                                int tipo_sat = MainForm.last_xtream_sync_eeprom.tipo_satelliti[num_sat].ToInt();
                                if (numSens == GetNumeroMorsettoLogico(tipo_sat, num_morsetto))
                                    return i;
                            }
                        }
                    }
                }


            // Same search on the second table with 32 terminals per satellite from value 32.
            // Example: zf = 75 gives num_sat = 43 / 32 = 1 and num_morsetto = 75 - 64 = 11, which
            // GetNumeroMorsettoLogicoCapture turns into 12.
            if ((NorlenorClass.NumeroSatelliteCorrente > 0) && (MainForm.last_capture_sync_eeprom != null))
                for (int i = 0; i < Bik3.EEprom.Bik3EEprom.MAX_ZONE; i++)
                {
                    if (i < MainForm.last_capture_sync_eeprom.zona.Length)
                    {
                        int zf = MainForm.last_capture_sync_eeprom.zona[i].zona_fisica.ToInt();
                        if (zf >= 32)
                        {
                            int num_sat = (zf - 32) / 32;
                            int num_morsetto = zf - (32 + num_sat * 32);

                            if ((num_sat + 1 == NorlenorClass.NumeroSatelliteCorrente) && (num_sat < MainForm.last_capture_sync_eeprom.tipo_satelliti.Length))
                            {
                                int tipo_sat = MainForm.last_capture_sync_eeprom.tipo_satelliti[num_sat].ToInt();
                                if (numSens == GetNumeroMorsettoLogicoCapture(tipo_sat, num_morsetto))
                                    return i;
                            }
                        }
                    }
                }
            // Returned when no table is loaded, no satellite is current or no zone matched;
            // LoadCmbSensori then leaves the zone out of the item text.
            return -1;
        }

        /// <summary>
        /// A partire dal numero di morsetto memorizzato sul db ritorna il vero numero di morsetto logico da utilizzare
        /// </summary>
        /// <param name="tipo_sat"></param>
        /// <param name="nm"></param>
        /// <returns></returns>
        private int GetNumeroMorsettoLogico(int tipo_sat, int nm)
        {
            // base_add covers terminals 1..20 and old_add covers 11..20 and 29..36; type 25
            // chooses its mapping from the pair of flags.
            bool base_add = nm > 0 && nm <= 20;
            bool old_add = (nm >= 11 && nm <= 20) || (nm >= 29 && nm <= 36);

            switch (tipo_sat)
            {
                // Type 24 maps 1..8 unchanged, 21..28 to 9..16, 11..18 to 17..24 and 29..36 to
                // 25..32; for example 22 becomes 10 and 12 becomes 18. Values in none of these
                // ranges reach the break and return nm unchanged.
                case 24: //SManyB HP
                    if (nm <= 8)
                        return nm;
                    else if (nm >= 21 && nm <= 28)//old
                        return nm - 12;
                    else if (nm >= 11 && nm <= 18)
                        return nm + 6;
                    else if (nm >= 29 && nm <= 36) //old
                        return nm - 4;
                    break;
                // Type 25 always returns from this case. Examples: 5 (base only) stays 5, 22
                // (neither) becomes 10, 12 (both) becomes 18, 30 (old only) becomes 26.
                case 25: //TwoMicro
                    if (base_add && !old_add)
                        return nm;
                    else if (!base_add && !old_add)
                        return nm - 12;
                    else if (base_add && old_add)
                        return nm + 6;
                    else
                        return nm - 4;
            }
            // Any other satellite type keeps the stored terminal number.
            return nm;
        }

        /// <summary>
        /// A partire dal numero di morsetto memorizzato sul db ritorna il vero numero di morsetto logico da utilizzare
        /// </summary>
        /// <param name="tipo_sat"></param>
        /// <param name="nm"></param>
        /// <returns></returns>
        private int GetNumeroMorsettoLogicoCapture(int tipo_sat, int nm)
        {
            // The second table's terminals start at 0, so the logical number is one higher; 11
            // becomes 12.
            return nm+1;
        }
        /// <summary>
        /// Popola la cmb dei sensori disponibili
        /// </summary>
        private void LoadCmbSensori()
        {
            // Rebuilds the list from scratch. Each item's key is the zero-based position on the
            // satellite and its label uses the one-based number; device codes 0, 1, 2, 3, 5, 6 and
            // 7 each get an item, and any other code, including 4 or a negative value, adds
            // nothing for that position.
            this.cmbSensore.Items.Clear();
            Byte satNum = NorlenorClass.NumeroSatelliteCorrente;

            if (NorlenorClass.EnsureConnection(0))
            {
                hpp = NorlenorClass.hpp;

                int[] devices = hpp.GetDevices(satNum);

                for (int i = 0; i < devices.Length; i++)
                {
                    String sNuDev = (i + 1).ToString();
                    int zonaLogica = -1;

                    if (devices[i] >= 0)
                    {
                        zonaLogica = GetZonaLogicaFromSatSensore(i + 1);

                        if (zonaLogica >= 0)
                        {
                            // Example: position index 3 with zone index 4 gives the text "4 -
                            // N.Zona 5" after translation.
                            sNuDev = sNuDev + " - " + _TL("N.Zona") + " " + (zonaLogica + 1);
                        }
                    }

                    if (devices[i] == 0)
                        cmbSensore.Items.Add(new CmbItem((byte)i, _TL("Dispositivo") + " " + sNuDev));
                    if (devices[i] == 1)
                        cmbSensore.Items.Add(new CmbItem((byte)i, _TL("BMHP") + " " + sNuDev));
                    if (devices[i] == 2)
                        cmbSensore.Items.Add(new CmbItem((byte)i, _TL("Outspider") + " " + sNuDev));
                    if (devices[i] == 3)
                        cmbSensore.Items.Add(new CmbItem((byte)i, _TL("XIO") + " " + sNuDev));

                    if (devices[i] == 5)
                        cmbSensore.Items.Add(new CmbItem((byte)i, _TL("SPY HP") + " " + sNuDev));
                    if (devices[i] == 6)
                        cmbSensore.Items.Add(new CmbItem((byte)i, _TL("ONE HP") + " " + sNuDev));
                    if (devices[i] == 7)
                        cmbSensore.Items.Add(new CmbItem((byte)i, _TL("JET HP") + " " + sNuDev));
                }
            }
            else
            {
                // Without a connection the list falls back to 32 generic entries with keys 0..31.
                for (int i = 0; i < 32; i++)
                {
                    cmbSensore.Items.Add(new CmbItem((byte)i, _TL("Dispositivo") + " " + (i + 1)));
                }
            }
            

            
            // Selecting the first item raises SelectedIndexChanged, which clears the wave panel.
            // An empty list is possible only when the connected satellite reported no recognised
            // device, and then Connect is disabled.
            if (this.cmbSensore.Items.Count > 0)
            {
                this.cmbSensore.SelectedIndex = 0;
            }
            else
            {
                MessageBox.Show(_TL("Nessun dispositivo collegato al satellite"), _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                btnConnect.Enabled = false;
                return;
            }
        }
        
        

        /// <summary>
        /// Ad ogni click viene avviata la procedura di connessione
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {

            //resetto  il pannello principale
            this.pnlShowWave.ResetData();
            // Each session starts with an empty panel and buffer, so traces from a previous device
            // are not mixed in.
            vdata.ClearAll();

            //apertura connessione
            Boolean cDone = true;
            if (!DEBUG_MODE)
            {
                // Connects using the selected item's key, the zero-based device position, and
                // takes the protocol object only when that succeeds.
                cDone = NorlenorClass.EnsureConnection((Byte)((CmbItem)cmbSensore.SelectedItem).chiave);
                if (cDone)
                {
                    hpp = NorlenorClass.hpp;
                }
                else
                {
                    MessageBox.Show(_TL("Azione annullata"), _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }

            // The IsBusy check keeps a second worker from starting; while streaming only
            // Disconnect and REC stay usable and the device cannot be changed.
            if (cDone && !bw_refresh_graph.IsBusy)
            {

                READ_DATA = true;
                bw_refresh_graph.RunWorkerAsync();

                btnConnect.Enabled = false;
                btnDisconnect.Enabled = true;
                btnRec.Enabled = true;
                cmbSensore.Enabled = false;
            }


        }

        /// <summary>
        /// Scarica continuamente il segnale e lo memorizza
        /// </summary>
        private void bw_refresh_graph_DoWork(object sender, DoWorkEventArgs e)
        {
            #region *** debug ***

            // Emulation path: builds samples locally at the normal sample period with no device,
            // and reports -1 when READ_DATA is cleared.
            if (DEBUG_MODE)
            {
                //MAIN LOOP
                while (READ_DATA)
                {
                    VItem vi = new VItem(seq++);

                    int val = rand.Next(3300);
                    val = this.seq * 10;

                    mm3.Add(val);
                    mm10.Add(val);
                    mm50.Add(val);
                    mm100.Add(val);

                    vi.AddValue(0, (int)mm3.GetMedia());
                    vi.AddValue(1, (int)mm10.GetMedia());
                    vi.AddValue(2, (int)mm50.GetMedia());
                    vi.AddValue(3, (int)mm100.GetMedia());
                    vi.AddValue(4, (int)mm3.GetMedia() + rand.Next((int)mm3.GetMedia()));
                    vi.AddValue(5, (int)mm10.GetMedia() + rand.Next((int)mm10.GetMedia()));
                    vdata.InsertData(vi);

                    if (!just_refreshing)
                        bw_refresh_graph.ReportProgress(0);//refresh dei dati

                    System.Threading.Thread.Sleep(Costanti.PERIODO_CAMPIONI_MS);
                }

                bw_refresh_graph.ReportProgress(-1);
                return;
            }
            #endregion

            // Live path order: the scale is read first because GetScaledValue needs it for every
            // signal packet; the level controls are built next, then the clock and status are read
            // before the main loop.
            System.Threading.Thread.Sleep(75);
            scale = hpp.GetScale();
            // A negative scale is the error result; the loop is never entered and report -1
            // returns the UI to idle.
            if (scale < 0)
            {
                MessageBox.Show(_TL("Si è verificato un errore durante la ricezione della scala della barriera.\nLa comunicazione verrà interrotta"), _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                READ_DATA = false;
                bw_refresh_graph.ReportProgress(-1);
                return;
            }

            // Report 1001 makes the UI thread read blocks 0..14 and build the level controls. The
            // flag is set right after the report so the wait below cannot end before
            // ProgressChanged has run; ProgressChanged clears it when it finishes, and the loop
            // polls every 50 ms.
            bw_refresh_graph.ReportProgress(1001);
            just_refreshing = true;
            Application.DoEvents();
            while (just_refreshing)
            {
                System.Threading.Thread.Sleep(50);
                Application.DoEvents();
            }
            #region *** Preleva dati di stato barriera ***

            // Reads the device clock so the status strip can show it and align-time can be
            // enabled; a date-time reply through onData also updates this field.
            date_time_barriera = hpp.GetDateTime();


            //legge il sensore
            hpp.AskStatus(onData);

            #endregion
            #region *** Main Loop ***

            // Each pass asks for one signal packet, handled by onData, and then sends the queued
            // writes while holding the queue lock, so UI edits made meanwhile wait for the next
            // pass.
            while (READ_DATA)
            {
                //legge il sensore
                hpp.AskSignal(onData);

                //eseguo operazioni rimanenti
                lock (lst_op_queue)
                {
                    // Writes that SetLevel rejects are kept here and tried again on the next pass;
                    // accepted ones are confirmed to the UI. The queue is then replaced by the
                    // rejected ones only.
                    List<Operation> op_to_remember = new List<Operation>();
                    foreach (Operation o in lst_op_queue)
                    {
                        Console.WriteLine("***eseguo comando " + o.ToString());

                        // Non-negative types are device level blocks. Negative types are handled
                        // here: SetDateTimePC writes the clock and reads it back, and any other
                        // negative type is dropped when the queue is cleared.
                        if ((int)o.tipoOp >= 0)
                        {
                            Byte op = (Byte)o.tipoOp;
                            // Negative slider values are sent as their low byte: -10 becomes 246,
                            // the reverse of the > 127 then minus 256 step used when the level is
                            // read.
                            Byte par = (Byte)(o.param1);

                            if (hpp.SetLevel(op, par))
                            {
                                //interrompe colorazione fisso
                                ConfermaModifica(o.ctrl);
                            }
                            else
                            {
                                op_to_remember.Add(o);
                            }
                        }
                        else
                        {
                            Operation.TipoOp top = o.tipoOp;
                            if (top == Operation.TipoOp.SetDateTimePC)
                            {
                                hpp.SetDateTime();
                                date_time_barriera = hpp.GetDateTime();
                            }
                        }

                    }
                    lst_op_queue.Clear();
                    lst_op_queue.AddRange(op_to_remember.ToArray());
                }
            }
            #endregion
            // Reached when READ_DATA is cleared; report -1 restores the idle UI on the UI thread.
            bw_refresh_graph.ReportProgress(-1);

            return;
        }

        /// <summary>
        /// Richiede la modifica di un elemento del pannello controlli
        /// </summary>
        private void ConfermaModifica(Control control)
        {
            // Operations without a source control, such as the clock alignment, need no
            // confirmation. Otherwise report 1002 carries the control to the UI thread, which
            // restores its look and enables combos again.
            if (control != null)
            {
                bw_refresh_graph.ReportProgress(1002, control);
            }
        }

        /// <summary>
        /// Callback for each reply from the device; it decodes the packet by command into the
        /// shared fields, and every packet of any type counts toward the next redraw.
        /// </summary>
        private void onData(PacchettoA4 pack)
        {
            PacchettoA4.CmdCode cmd = pack.Cmd;
            byte[] data = pack.Data;

            switch (cmd)
            {
                case PacchettoA4.CmdCode.NorleNor_Cmd_Signal:

                    // data[0] is the sample's sequence number and each later byte is one channel,
                    // scaled to mV; at least two channels are required. Example with scale 3.3:
                    // {7, 255, 0} becomes sample 7 with channel 0 = 3300 and channel 1 = 0.
                    if (data.Length > 2)
                    {
                        VItem vi = new VItem(data[0]);
                        for (int j = 1; j < data.Length; j++)
                        {
                            vi.AddValue(j - 1, (int)GetScaledValue(data[j]));
                        }


                        vdata.InsertData(vi);
                    }
                    break;
                case PacchettoA4.CmdCode.NorleNor_Cmd_GetTestPoint:

                    test_point = NorleNorProtocol.HpRet.GetData(data);

                    break;
                case PacchettoA4.CmdCode.NorleNor_Cmd_GetTemp:

                    temperatura = NorleNorProtocol.HpRet.GetData(data);

                    break;
                case PacchettoA4.CmdCode.NorleNor_Cmd_GetComp:

                    compensazione = NorleNorProtocol.HpRet.GetData(data);

                    break;
                case PacchettoA4.CmdCode.NorleNor_Cmd_GetPwsp:

                    pwsp = NorleNorProtocol.HpRet.GetData(data);

                    break;
                case PacchettoA4.CmdCode.NorleNor_signal_oc:

                    // The reply carries the state byte first and the presence mask second; shorter
                    // replies leave both unchanged.
                    if (data.Length > 1)
                    {
                        bmp_oc.FromInt(data[0]);
                        bmp_oc_mask.FromInt(data[1]);
                    }

                    break;

                case PacchettoA4.CmdCode.NorleNor_Cmd_GetType:

                    this.type = NorleNorProtocol.HpRet.GetData(data);

                    break;

                case PacchettoA4.CmdCode.NorleNor_GetDateTime: //ottiene GMT del sat

                    if (data.Length >= 5)
                    {
                        // The bytes are hour, minute, day, month and years since 2000. Seconds are
                        // not sent and are set to 0. Out-of-range bytes, as from an unset clock, are
                        // skipped like a short packet.
                        try
                        {
                            date_time_barriera = new DateTime(2000 + data[4], data[3], data[2], data[0], data[1], 0);
                        }
                        catch (ArgumentOutOfRangeException) { }
                    }
                    break;

                // These replies change nothing here apart from counting toward the redraw.
                case PacchettoA4.CmdCode.NorleNor_Cmd_SetLevel:

                    break;

                case PacchettoA4.CmdCode.NorleNor_Cmd_OC:

                    break;
                case PacchettoA4.CmdCode.NorleNor_Cmd_MultiResetOutputs:
                    break;

                case PacchettoA4.CmdCode.NorleNor_SetDateTime:
                    break;
            }

            // The counter is reset when it reaches MAX_DIV; no refresh is reported while the UI
            // thread is still redrawing.
            div_refresh++;
            if ((div_refresh >= MAX_DIV))
            {
                if (!just_refreshing)
                    bw_refresh_graph.ReportProgress(0);//refresh dei dati

                Application.DoEvents();
                div_refresh = 0;
            }
        }

        /// <summary>
        /// Riscala il segnale in mV sulla base della scala definita dalla barriera
        /// </summary>
        private double GetScaledValue(Byte v)
        {
            // Converts a raw byte to mV as v * scale / 255 * 1000. With scale 3.3, v = 128 gives
            // 128 * 3.3 / 255 * 1000 ≈ 1656.5, and v = 255 gives 3300.
            return v * scale / 255d * 1000d;
        }
        

        /// <summary>
        /// Runs on the UI thread. Code 1001 builds the level controls, 1002 confirms a control and
        /// -1 resets to idle; every code, 0 included, also redraws the graph, status values, clock,
        /// sensor type and alarm lights.
        /// </summary>
        private void bw_refresh_graph_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            just_refreshing = true;
            #region *** inizializza allarmi ***
            // Hides the alarm lights, removes old level controls, then reads blocks 0..14 one at a
            // time with 50 ms pauses; a negative GetLevel means the block is not available, and no
            // control is added for it.
            if (e.ProgressPercentage == 1001)
            {
                pctOc1.Hide();
                pctOc2.Hide();
                pctOc3.Hide();
                pctOc4.Hide();
                pctOc5.Hide();
                pctOc6.Hide();
                pctOc7.Hide();
                pctOc8.Hide();
                flowPLevel.Controls.Clear();

                //carico cursori dei livelli
                int att = 50;

                Thread.Sleep(att);
                int level_val;
                byte block = 0;
                if ((level_val = hpp.GetLevel(block)) >= 0)
                {

                    // The device sends a signed byte: 200 becomes 200 - 256 = -56, giving the
                    // cursor's range -127..127.
                    if (level_val > 127) level_val -= 256;

                    ctrlLevelCursor cLevelSens = new ctrlLevelCursor(block, -127, 127, level_val, _TL("Sensibilità"));
                    cLevelSens.ChangeValueEvent += new EventHandler(ctrlL_ChangeValueEvent);
                    flowPLevel.Controls.Add(cLevelSens);
                    cLevelSens.Show();
                }

                Thread.Sleep(att);
                block = 1;
                if ((level_val = hpp.GetLevel(block)) >= 0)
                {

                    if (level_val > 127) level_val -= 256;

                    ctrlLevelCursor cLevelSens = new ctrlLevelCursor(block, -127, 127, level_val, _TL("Compensazione"));
                    cLevelSens.ChangeValueEvent += new EventHandler(ctrlL_ChangeValueEvent);
                    flowPLevel.Controls.Add(cLevelSens);
                    cLevelSens.Show();
                }

                Thread.Sleep(att);
                block = 2;
                if ((level_val = hpp.GetLevel(block)) >= 0)
                {

                    // This block is unsigned and its cursor is limited to 15..60.
                    ctrlLevelCursor cLevelSens = new ctrlLevelCursor(block, 15, 60, level_val, _TL("Soglia segnale valido"));
                    cLevelSens.ChangeValueEvent += new EventHandler(ctrlL_ChangeValueEvent);
                    flowPLevel.Controls.Add(cLevelSens);
                    cLevelSens.Show();
                }

                Thread.Sleep(att);
                block = 3;
                if ((level_val = hpp.GetLevel(block)) >= 0)
                {

                    ctrlLevelCombo cLevelCombo = new ctrlLevelCombo(block, _TL("Modo Rilevazione"));
                    cLevelCombo.AddItem(new CmbItem(0, _TL("Normale")), level_val == 0);
                    cLevelCombo.AddItem(new CmbItem(1, _TL("Alarm identify")), level_val == 1);
                    cLevelCombo.ChangeValueEvent += new EventHandler(ctrlL_ChangeValueEvent);
                    flowPLevel.Controls.Add(cLevelCombo);
                    cLevelCombo.Show();
                }

                Thread.Sleep(att);
                block = 4;
                if ((level_val = hpp.GetLevel(block)) >= 0)
                {

                    ctrlLevelCombo cLevelCombo = new ctrlLevelCombo(block, _TL("Sensibilità Infrarosso"));

                    // The device kind is taken from the combo text, lowercased with spaces
                    // removed, so "JET HP 3" matches as "jethp3" and gets only two choices.
                    if (cmbSensore.Text.ToLower().Replace(" ", "").Contains("jethp"))
                    {
                        cLevelCombo.AddItem(new CmbItem(0, _TL("Default")), level_val == 0);
                        cLevelCombo.AddItem(new CmbItem(1, _TL("Bassa")), level_val == 1);
                    }
                    else
                    {
                        // Other devices get four choices listed in the order 3, 0, 2, 1, each
                        // marked as selected when it equals the value read.
                        cLevelCombo.AddItem(new CmbItem(3, _TL("Alta")), level_val == 3);
                        cLevelCombo.AddItem(new CmbItem(0, _TL("Default")), level_val == 0);
                        cLevelCombo.AddItem(new CmbItem(2, _TL("Media")), level_val == 2);
                        cLevelCombo.AddItem(new CmbItem(1, _TL("Bassa")), level_val == 1);
                    }
                    cLevelCombo.ChangeValueEvent += new EventHandler(ctrlL_ChangeValueEvent);
                    flowPLevel.Controls.Add(cLevelCombo);
                    cLevelCombo.Show();
                }

                Thread.Sleep(att);
                block = 5;
                if ((level_val = hpp.GetLevel(block)) >= 0)
                {
                    ctrlLevelCombo cLevelCombo = new ctrlLevelCombo(block, _TL("Modo Microonda"));
                    cLevelCombo.AddItem(new CmbItem(0, _TL("Default")), level_val == 0);
                    cLevelCombo.AddItem(new CmbItem(1, _TL("Solo avvicinamento")), level_val == 1);
                    cLevelCombo.AddItem(new CmbItem(2, _TL("Solo allontanamento")), level_val == 2);
                    cLevelCombo.AddItem(new CmbItem(3, _TL("Nessun controllo")), level_val == 3);
                    cLevelCombo.ChangeValueEvent += new EventHandler(ctrlL_ChangeValueEvent);
                    flowPLevel.Controls.Add(cLevelCombo);
                    cLevelCombo.Show();
                }

                Thread.Sleep(att);
                block = 6;
                if ((level_val = hpp.GetLevel(block)) >= 0)
                {

                    ctrlLevelCombo cLevelCombo = new ctrlLevelCombo(block, _TL("On/Off Antimask"));
                    cLevelCombo.AddItem(new CmbItem(0, _TL("Off")), level_val == 0);
                    cLevelCombo.AddItem(new CmbItem(1, _TL("On")), level_val == 1);
                    cLevelCombo.ChangeValueEvent += new EventHandler(ctrlL_ChangeValueEvent);
                    flowPLevel.Controls.Add(cLevelCombo);
                    cLevelCombo.Show();
                }

                Thread.Sleep(att);
                block = 7;
                if ((level_val = hpp.GetLevel(block)) >= 0)
                {

                    ctrlLevelCombo cLevelCombo = new ctrlLevelCombo(block, _TL("Memorizza allarmi sempre"));
                    cLevelCombo.AddItem(new CmbItem(0, _TL("Off")), level_val == 0);
                    cLevelCombo.AddItem(new CmbItem(1, _TL("On")), level_val == 1);
                    cLevelCombo.ChangeValueEvent += new EventHandler(ctrlL_ChangeValueEvent);
                    flowPLevel.Controls.Add(cLevelCombo);
                    cLevelCombo.Show();
                }


                Thread.Sleep(att);
                block = 8;
                if ((level_val = hpp.GetLevel(block)) >= 0)
                {

                    ctrlLevelCombo cLevelCombo = new ctrlLevelCombo(block, _TL("Mostra segnali direzionali"));
                    cLevelCombo.AddItem(new CmbItem(0, _TL("Off")), level_val == 0);
                    cLevelCombo.AddItem(new CmbItem(1, _TL("On")), level_val == 1);
                    cLevelCombo.ChangeValueEvent += new EventHandler(ctrlL_ChangeValueEvent);
                    flowPLevel.Controls.Add(cLevelCombo);
                    cLevelCombo.Show();
                }

                Thread.Sleep(att);
                block = 9;
                if ((level_val = hpp.GetLevel(block)) >= 0)
                {

                    ctrlLevelCombo cLevelCombo = new ctrlLevelCombo(block, _TL("Mod. Allarme sensore"));
                    cLevelCombo.AddItem(new CmbItem(0, _TL("And")), level_val == 0);
                    cLevelCombo.AddItem(new CmbItem(1, _TL("Security")), level_val == 1);
                    cLevelCombo.ChangeValueEvent += new EventHandler(ctrlL_ChangeValueEvent);
                    flowPLevel.Controls.Add(cLevelCombo);
                    cLevelCombo.Show();
                }
                
                Thread.Sleep(att);
                block = 10;
                if ((level_val = hpp.GetLevel(block)) >= 0)
                {
                    // Signed like blocks 0 and 1, but the cursor only allows -75..0.
                    if (level_val > 127) level_val -= 256;
                    ctrlLevelCursor cMicroSens = new ctrlLevelCursor(block, -75, 0, level_val, _TL("% Sensibilità microonda"));
                    cMicroSens.ChangeValueEvent += new EventHandler(ctrlL_ChangeValueEvent);
                    flowPLevel.Controls.Add(cMicroSens);
                    cMicroSens.Show();
                }

                Thread.Sleep(att);
                block = 11;
                if ((level_val = hpp.GetLevel(block)) >= 0)
                {

                    ctrlLevelCombo cAccel = new ctrlLevelCombo(block, _TL("On/Off accelerometro"));
                    cAccel.AddItem(new CmbItem(0, _TL("Off")), level_val == 0);
                    cAccel.AddItem(new CmbItem(1, _TL("On")), level_val == 1);
                    cAccel.ChangeValueEvent += new EventHandler(ctrlL_ChangeValueEvent);
                    flowPLevel.Controls.Add(cAccel);
                    cAccel.Show();
                }

                Thread.Sleep(att);
                block = 12;
                if ((level_val = hpp.GetLevel(block)) >= 0)
                {

                    ctrlLevelCombo cGuasto = new ctrlLevelCombo(block, _TL("On/Off segnalazione guasto"));
                    cGuasto.AddItem(new CmbItem(0, _TL("Off")), level_val == 0);
                    cGuasto.AddItem(new CmbItem(1, _TL("On")), level_val == 1);
                    cGuasto.ChangeValueEvent += new EventHandler(ctrlL_ChangeValueEvent);
                    flowPLevel.Controls.Add(cGuasto);
                    cGuasto.Show();
                }
                Thread.Sleep(att);
                block = 13;
                if ((level_val = hpp.GetLevel(block)) >= 0)
                {

                    ctrlLevelCombo cInfra = new ctrlLevelCombo(block, _TL("On/Off Antimask Infrarossi attivi"));
                    cInfra.AddItem(new CmbItem(0, _TL("Off")), level_val == 0);
                    cInfra.AddItem(new CmbItem(1, _TL("On")), level_val == 1);
                    cInfra.ChangeValueEvent += new EventHandler(ctrlL_ChangeValueEvent);
                    flowPLevel.Controls.Add(cInfra);
                    cInfra.Show();
                }
                Thread.Sleep(att);
                block = 14;
                if ((level_val = hpp.GetLevel(block)) >= 0)
                {

                    ctrlLevelCombo cMicro = new ctrlLevelCombo(block, _TL("On/Off Antimask Microonda"));
                    cMicro.AddItem(new CmbItem(0, _TL("Off")), level_val == 0);
                    cMicro.AddItem(new CmbItem(1, _TL("On")), level_val == 1);
                    cMicro.ChangeValueEvent += new EventHandler(ctrlL_ChangeValueEvent);
                    flowPLevel.Controls.Add(cMicro);
                    cMicro.Show();
                }

            }

            // Reapplying the skin replaces the yellow pending colour set when the value was
            // changed.
            if (e.ProgressPercentage == 1002)
            {
                Control ctrl = (Control)e.UserState;
                NorlenorClass.mainP.GestoreSkin.ApplyToControl(ctrl);
                if (ctrl is ctrlLevelCombo)
                    ctrl.Enabled = true;
            }
            #endregion

            //refresh del grafico            
            this.pnlShowWave.SetData(vdata);

            //refresh grp Test POint
            if (test_point.isSetted)
            {
                this.lblTP.Text = test_point.StringValue;
                this.grpTp.Show();
            }
            if (temperatura.isSetted)
            {
                this.lblTemp.Text = temperatura.StringValue;
                this.grpTemp.Show();
            }
            if (compensazione.isSetted)
            {
                this.lblCompens.Text = compensazione.StringValue;
                this.grpComp.Show();
            }
            if (pwsp.isSetted)
            {
                this.lbl_pwsp.Text = pwsp.StringValue;
                this.grpPwsp.Show();
            }

            //refresh data/ora
            if (date_time_barriera != DateTime.MinValue)
            {
                // The clock is shown only once known, and only then can the align-time button be
                // used.
                this.toolStripStatusLabelDateTime.Text = date_time_barriera.ToString("dd/MM/yyyy HH:mm");
                this.toolStripStatusImpostaDataOra.Enabled = true;
            }

            //refresh tipologia sensore
            this.lblNomeSens.Text = type.StringValue;
            // Shown on every refresh; Disconnect replaces type with an empty value, so later
            // refreshes show the empty value.
            this.lblNomeSens.Show();

            // The wave panel's labels follow the device kind in the combo text, compared
            // lowercased without spaces; the first match in this chain wins, and any other text
            // gives UNKNOWN.
            if (cmbSensore.Text.ToLower().Replace(" ", "").Contains("outspider"))
            {
                this.pnlShowWave.SetLabelInfo(pnlShowWave.SensorType.OUTSPIDER);
            }
            else
                if (cmbSensore.Text.ToLower().Replace(" ", "").Contains("bmhp"))
                {
                    this.pnlShowWave.SetLabelInfo(pnlShowWave.SensorType.BMHP);
                }
                else
                    if (cmbSensore.Text.ToLower().Replace(" ", "").Contains("onehp"))
                    {
                        this.pnlShowWave.SetLabelInfo(pnlShowWave.SensorType.ONEHP);
                    }
                    else
                        if (cmbSensore.Text.ToLower().Replace(" ", "").Contains("spyhp"))
                        {
                            this.pnlShowWave.SetLabelInfo(pnlShowWave.SensorType.SPYHP);
                        }
                        else
                            if (cmbSensore.Text.ToLower().Replace(" ", "").Contains("jethp"))
                            {
                                this.pnlShowWave.SetLabelInfo(pnlShowWave.SensorType.JETHP);
                            }
                            else
                            {
                                this.pnlShowWave.SetLabelInfo(pnlShowWave.SensorType.UNKNOWN);
                            }

            #region *** refresh pannello allarmi ***

            // For each of the eight lights, entry i of the mask shows pctOc(i+1) and entry i of
            // the state turns it red when set, green otherwise. A light whose mask entry becomes
            // clear is not hidden here; only 1001 and -1 hide them.
            if (bmp_oc_mask.GetAt(0))
            {
                if (!pctOc1.Visible)
                    pctOc1.Show();

                if (bmp_oc.GetAt(0))
                    pctOc1.Image = this.imageList.Images["ledred"];
                else
                    pctOc1.Image = this.imageList.Images["ledgreen"];
            }

            if (bmp_oc_mask.GetAt(1))
            {
                if (!pctOc2.Visible)
                    pctOc2.Show();

                if (bmp_oc.GetAt(1))
                    pctOc2.Image = this.imageList.Images["ledred"];
                else
                    pctOc2.Image = this.imageList.Images["ledgreen"];
            }

            if (bmp_oc_mask.GetAt(2))
            {
                if (!pctOc3.Visible)
                    pctOc3.Show();

                if (bmp_oc.GetAt(2))
                    pctOc3.Image = this.imageList.Images["ledred"];
                else
                    pctOc3.Image = this.imageList.Images["ledgreen"];
            }

            if (bmp_oc_mask.GetAt(3))
            {
                if (!pctOc4.Visible)
                    pctOc4.Show();

                if (bmp_oc.GetAt(3))
                    pctOc4.Image = this.imageList.Images["ledred"];
                else
                    pctOc4.Image = this.imageList.Images["ledgreen"];
            }

            if (bmp_oc_mask.GetAt(4))
            {
                if (!pctOc5.Visible)
                    pctOc5.Show();

                if (bmp_oc.GetAt(4))
                    pctOc5.Image = this.imageList.Images["ledred"];
                else
                    pctOc5.Image = this.imageList.Images["ledgreen"];
            }

            if (bmp_oc_mask.GetAt(5))
            {
                if (!pctOc6.Visible)
                    pctOc6.Show();

                if (bmp_oc.GetAt(5))
                    pctOc6.Image = this.imageList.Images["ledred"];
                else
                    pctOc6.Image = this.imageList.Images["ledgreen"];
            }

            if (bmp_oc_mask.GetAt(6))
            {
                if (!pctOc7.Visible)
                    pctOc7.Show();

                if (bmp_oc.GetAt(6))
                    pctOc7.Image = this.imageList.Images["ledred"];
                else
                    pctOc7.Image = this.imageList.Images["ledgreen"];
            }

            if (bmp_oc_mask.GetAt(7))
            {
                if (!pctOc8.Visible)
                    pctOc8.Show();

                if (bmp_oc.GetAt(7))
                    pctOc8.Image = this.imageList.Images["ledred"];
                else
                    pctOc8.Image = this.imageList.Images["ledgreen"];
            }
            #endregion

            // Returns the panel to its idle state: buttons back, clock unknown, status values
            // unset, lights hidden with the mask cleared, pending writes dropped and level
            // controls removed. Any exception is only logged, so just_refreshing is still cleared
            // below.
            if (e.ProgressPercentage == -1)
            {
                try
                {
                    cmbSensore.Enabled = true;
                    btnConnect.Enabled = true;
                    btnDisconnect.Enabled = false;
                    btnRec.Enabled = false;
                    lblCloseConnection.Hide();
                    this.toolStripStatusLabelDateTime.Text = _TL("<non collegato>");
                    this.date_time_barriera = DateTime.MinValue;
                    this.toolStripStatusImpostaDataOra.Enabled = false;
                    grpComp.Hide();
                    compensazione.UnSet();
                    grpPwsp.Hide();
                    pwsp.UnSet();
                    grpTemp.Hide();
                    temperatura.UnSet();
                    grpTp.Hide();
                    test_point.UnSet();

                    pctOc1.Hide();
                    pctOc2.Hide();
                    pctOc3.Hide();
                    pctOc4.Hide();
                    pctOc5.Hide();
                    pctOc6.Hide();
                    pctOc7.Hide();
                    pctOc8.Hide();
                    bmp_oc_mask.FromInt(0);

                    lock (lst_op_queue)
                    {
                        lst_op_queue.Clear();
                    }
                    flowPLevel.Controls.Clear();
                }
                catch (Exception ex)
                {
                    Console.WriteLine("***Errore su Ricevo signal -1: " + ex.Message);
                }
            }

            // Cleared last; this ends the worker's wait after 1001 and lets it send refresh
            // reports again.
            just_refreshing = false;
        }

        /// <summary>
        /// REC toggles recording. Starting passes the customer code and three extra texts keyed
        /// TEMP, TP and ALIM, taken from the labels as shown ("-" if no value has arrived), darkens
        /// the graph and starts a 5 * 60 * 1000 = 300000 ms timer that stops it automatically.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (!vdata.IsRecording)
            {
                Dictionary<String, String> lst_add_unic = new Dictionary<string, string>();
                lst_add_unic.Add("TEMP", _TL("Temperatura:") + " " + lblTemp.Text);
                lst_add_unic.Add("TP", _TL("Test Point:") + " " + lblTP.Text);
                lst_add_unic.Add("ALIM", _TL("Alimentazione:") + " " + lbl_pwsp.Text);

                vdata.RecordDB_Start(NorlenorClass.mainP.CodiceCliente.ToString(), lst_add_unic);

                this.lblDescRec.Show();
                this.btnRec.Text = _TL("STOP");

                this.pnlShowWave.SetBackColor(Color.FromArgb(255, 80, 0, 0));
                timer_max_rec.Interval = 5 * 60 * 1000;
                timer_max_rec.Start();
            }
            else
            {
                // Stopping returns the recording's start key; the note dialog has no cancel
                // button, so a note row is written with whatever text was entered, possibly empty.
                timer_max_rec.Stop();
                this.btnRec.Text = _TL("REC");
                this.lblDescRec.Hide();
                String ts_reg = vdata.RecordDB_End();

                this.pnlShowWave.SetBackColor(Color.Black);

                //inserisco nota

                CoreLib.Forms.FrmInput f = new CoreLib.Forms.FrmInput(NorlenorClass.mainP.GestoreLingua, _TL("Registrazione completata - Inserire una nota"), "");
                f.btnAnnulla.Hide();
                f.ShowDialog();

                // The note row is linked to the recording by customer code and start key, through
                // a separate database instance disposed right after the insert.
                using (QDB qdb = new QDB())
                {
                    QParam par = new QParam();
                    par.Add("codiceCliente", NorlenorClass.mainP.CodiceCliente);
                    par.Add("ts_inizio_registrazione", ts_reg);
                    par.Add("descrizione", f.txtInput.Text);

                    qdb.Insert("norlenor_log_descrizioni", par);
                }
                f.Dispose();

            }
        }

        /// <summary>
        ///Procedura di chiusura
        /// </summary>
        private void CloseMe()
        {
            // Called from Dispose when disposing. It stops the loop, ends any recording and closes
            // the database, then pumps messages every 125 ms until the worker ends, because the
            // worker's last steps rely on progress reports handled on this UI thread.
            Console.WriteLine("Avvio Funzione CloseMe");
            lblCloseConnection.Show();
            Application.DoEvents();
            READ_DATA = false;

            //chiusura registrazione db
            if (vdata != null && vdata.IsRecording)
            {
                vdata.RecordDB_End();
            }

            qdb.Close();
            
            while (this.bw_refresh_graph.IsBusy)
            {
                Console.Write(".");
                Application.DoEvents();
                System.Threading.Thread.Sleep(125);
            }

            Console.WriteLine("Funzione CloseMe terminata");
        }

        /// <summary>
        /// Only asks the worker to stop; the current pass finishes and report -1 re-enables Connect
        /// and hides the closing message. The sensor type is reset so the name label goes blank.
        /// </summary>
        private void btnDisconnect_Click(object sender, EventArgs e)
        {
            READ_DATA = false;
            btnDisconnect.Enabled = false;
            lblCloseConnection.Show();
            this.type = new NorleNorProtocol.HpRet();
            this.lblNomeSens.Text = "";
        }

        /// <summary>
        /// Primo ingresso del form
        /// </summary>
        private void pnlGestSensori_Load(object sender, EventArgs e)
        {
            // Without a database connection REC is hidden for the life of the panel; the list is
            // then loaded and the empty buffer shown.
            if (!qdb.Connesso)
            {
                MessageBox.Show(_TL("Errore durante l'inizializzazione del DB.\nNon sarà possibile memorizzare il segnale su db."), _TL("Errore"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                btnRec.Hide();
            }

            LoadCmbSensori();

            this.pnlShowWave.SetData(vdata);
        }


        private void cmbSensore_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the device clears the panel so traces of the previous one do not stay on
            // screen.
            this.pnlShowWave.ResetData();
        }

        private void timer_max_rec_Tick(object sender, EventArgs e)
        {
            // At the five-minute limit this stops the recording through the REC handler, which
            // also stops the timer and asks for a note.
            if (vdata.IsRecording)
                this.button1_Click(sender, new EventArgs());
        }

        private void toolStripStatusImpostaDataOra_Click(object sender, EventArgs e)
        {
            // Needs a known device clock. After confirmation it queues one SetDateTimePC,
            // replacing any pending one, and the worker sends it on its next pass.
            if (date_time_barriera == DateTime.MinValue) return;

            DialogResult dr = MessageBox.Show(_TL("Impostare la data/ora della periferica al") + " " + DateTime.Now.ToString("dd/MM/yyyy HH:mm"), _TL("Conferma impostazione data/ora"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.Yes)
            {
                lock (lst_op_queue)
                {
                    //rimuovo eventuali Operation del medesimo gruppo
                    for (int i = lst_op_queue.Count - 1; i >= 0; i--)
                    {
                        if (lst_op_queue[i].tipoOp == Operation.TipoOp.SetDateTimePC)
                            lst_op_queue.RemoveAt(i);
                    }

                    //Aggiungo l'Operatione
                    lst_op_queue.Add(new Operation(Operation.TipoOp.SetDateTimePC));
                }
            }
        }

        #region *** Operation ***
        /// <summary>
        /// One queued device write: its type, up to two values and the control that asked for it.
        /// Non-negative types are level block numbers passed to SetLevel; negative types are
        /// handled by the worker itself.
        /// </summary>
        public class Operation
        {
            public enum TipoOp
            {
                /// <summary>
                /// Values 0..9 equal the level block numbers; blocks 10..14 are cast to unnamed
                /// TipoOp values, which still compare and cast back by number.
                /// </summary>
                NoOp = -1,
                SetDateTimePC = -2,
                SetSens = 0,
                SetComp = 1,
                SetMinSoglia = 2,
                SetAlarmMode = 3,
                SesOutSpider = 4,
                ModoMicro = 5,
                AntiMask = 6,
                Led = 7,
                MorsettoAux = 8,
                ModoAllarmeOutSpider = 9,
            }
            /// <summary>
            /// Tipologia dell'operazione
            /// </summary>
            public TipoOp tipoOp;

            /// <summary>
            /// Primo parametro
            /// </summary>
            public Int32 param1;

            /// <summary>
            /// Secondo parametro
            /// </summary>
            public Int32 param2;

            /// <summary>
            /// Rifermento al controllo che ha generato l'Operation
            /// </summary>
            public Control ctrl;

            /// <summary>
            /// Values not given stay 0; this form is used for the clock alignment, which needs no
            /// value and no control.
            /// </summary>
            public Operation(TipoOp tipo)
            {
                this.tipoOp = tipo;
            }
            public Operation(TipoOp tipo, Int32 param1)
            {
                this.tipoOp = tipo;
                this.param1 = param1;
            }

            public Operation(TipoOp tipo, Int32 param1, Int32 param2)
            {
                this.tipoOp = tipo;
                this.param1 = param1;
                this.param2 = param2;
            }
        }
        #endregion

    }
}
