/*
 * Buffers incoming VItem samples in a capped, lock-protected list and fills gaps in their wrapping
 * byte sequence numbers with empty placeholder items. While recording is on, each real sample is
 * also logged to a database transaction. LOCK diverts new arrivals to a side list, and UNLOCK
 * replays them in order through the same gap filling and logging. RecordDB_Start opens the
 * transaction and writes the session parameters, and RecordDB_End commits it. GetDrawData reads a
 * sweep window from start_graph, and the sweep restarts at the newest sample once the window
 * outgrows the requested count.
 */
using System;
using System.Collections.Generic;

namespace NorleNor.Class
{
    //DETTAGLIO DEI DATI
    public class VData
    {
        /// <summary>
        /// Session key and client code stamped on every logged row; RecordDB_End empties them.
        /// </summary>
        string ts_inizio_registrazione = "";
        string codicecliente = "";
        List<VItem> lst_item;
        int max_len;
        /// <summary>
        /// Index in lst_item where the current sweep begins; -1 tells GetDrawData to restart at the
        /// last item.
        /// </summary>
        int start_graph;
        bool i_am_locked = false;
        List<VItem> lst_locked_item;
        bool record_db = false;
        QSoft.QDB3.QDB qdb;
        /// <summary>
        /// Parameter set reused for each sample row; it is only touched while lst_item is locked.
        /// </summary>
        QSoft.QDB3.QParam qp = new QSoft.QDB3.QParam();

        /// <summary>
        /// An out-of-range index returns null because the exception is swallowed.
        /// </summary>
        public VItem GetItem(int n)
        {
            try
            {
                lock (this.lst_item)
                {
                    return this.lst_item[n];
                }
            }
            catch { }
            return null;
        }


        public int GetItemCount()
        {
            try
            {
                lock (this.lst_item)
                {
                    return this.lst_item.Count;
                }
            }
            catch { }
            return -1;
        }


        public void ClearAll()
        {
            lock (this.lst_item)
            {
                this.lst_item.Clear();
                this.start_graph = 0;
            }
            lock (this.lst_locked_item)
            {
                this.lst_locked_item.Clear();
            }
        }

        /// <summary>
        /// index is -1 and the result is null when the list is empty.
        /// </summary>
        public VItem GetLastItem(out int index)
        {
            index = -1;
            lock (this.lst_item)
            {
                if (this.lst_item.Count > 0)
                {
                    index = this.lst_item.Count - 1;
                    return this.lst_item[index];
                }
                else
                {
                    return null;
                }
            }
        }

        public VItem GetLastItem()
        {
            lock (this.lst_item)
            {
                if (this.lst_item.Count > 0)
                {
                    int index = this.lst_item.Count - 1;
                    return this.lst_item[index];
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// From here until UNLOCK, InsertData parks every arrival in lst_locked_item instead of the
        /// main list.
        /// </summary>
        public void LOCK()
        {
            this.i_am_locked = true;
        }

        public void UNLOCK()
        {
            // Holding the side-list lock for the whole replay makes a concurrent InsertData wait;
            // it then sees the flag cleared and appends after the replayed items, so arrival order
            // is kept.
            lock (this.lst_locked_item)
            {
                lock (this.lst_item)
                {
                    for (int x = 0; x < this.lst_locked_item.Count; x++)
                    {
                        VItem i_data = this.lst_locked_item[x];
                        byte SEQ = 0;
                        if (this.lst_item.Count > 0)
                        {
                            SEQ = this.lst_item[this.lst_item.Count - 1].seq;
                        }
                        SEQ += 1;
                        for (; this.lst_item.Count > 0 && SEQ != i_data.seq; SEQ++)
                        {
                            this.AddItem(new VItem(SEQ));
                        }
                        this.AddItem(i_data);

                        if (this.record_db && this.qdb != null && this.qdb.Connesso)
                        {
                            this.qp.Clear();
                            this.qp.Add("codicecliente", this.codicecliente);
                            this.qp.Add("ts_inizio_registrazione", this.ts_inizio_registrazione);
                            this.qp.Add("ts_pacchetto", i_data.GetTimeStamp());
                            this.qp.Add("seq", i_data.seq);
                            int s = 1;
                            foreach (int valore in i_data.ht_serie.Values)
                            {
                                this.qp.Add("serie" + s.ToString(), valore);
                                s++;
                            }
                            this.qdb.Insert("norlenor_log_segnale", qp);
                        }    
                    }
                }

                this.lst_locked_item.Clear();
                this.i_am_locked = false;
            }
        }


        public VData()
        {
            this.max_len = 524288;
            this.start_graph = 0;
            this.lst_item = new List<VItem>();
            this.lst_locked_item = new List<VItem>();
        }
        
        public VData(int max_len)
        {
            this.max_len = max_len;
            this.start_graph = 0;
            this.lst_item = new List<VItem>();
            this.lst_locked_item = new List<VItem>();
        }

        /// <summary>
        /// The whole switch runs under the sample lock, so no sample row can be logged against a
        /// half-set-up session.
        /// </summary>
        public void RecordDB_Start(string codicecliente, Dictionary<string,string> ht_parametri)
        {
            lock (this.lst_item)
            {
                // This second-resolution start time is the session key in both tables.
                this.ts_inizio_registrazione = DateTime.Now.ToString("yyyyMMddHHmmss");
                this.codicecliente = codicecliente;

                // An unfinished previous session is rolled back and discarded, not committed.
                if (this.qdb != null)
                {
                    this.qdb.RollBackTransazione();
                    this.qdb.Close();
                    this.qdb.Dispose();
                }

                this.qdb = new QSoft.QDB3.QDB();
                this.qdb.InitTransazione();
                QSoft.QDB3.QParam qp = new QSoft.QDB3.QParam();
                foreach (string tipo_parametro in ht_parametri.Keys)
                {
                    qp.Clear();
                    qp.Add("codicecliente", this.codicecliente);
                    qp.Add("ts_inizio_registrazione", this.ts_inizio_registrazione);
                    qp.Add("tipo_parametro", tipo_parametro);
                    qp.Add("valore_parametro", ht_parametri[tipo_parametro]);

                    this.qdb.Insert("norlenor_log_parametri_segnale", qp);
                }
                this.record_db = true;
            }
        }

        public bool IsRecording { get { return this.record_db; } }

        /// <summary>
        /// Returns the session key, or an empty string when no session was started.
        /// </summary>
        public string RecordDB_End()
        {
            lock (this.lst_item)
            {
                string ts = this.ts_inizio_registrazione;
                this.ts_inizio_registrazione = "";
                this.codicecliente = "";

                if (this.qdb != null)
                {
                    this.qdb.CommitTransazione();
                    this.qdb.Close();
                    this.qdb.Dispose();
                    this.qdb = null;
                }
                this.record_db = false;
                return ts;
            }
        }

        public void InsertData(VItem data)
        {
            // The flag is read again under the side-list lock because UNLOCK can clear it in
            // between; a sample that loses that race falls through to the main list.
            if(this.i_am_locked)
            {
                lock (this.lst_locked_item)
                {
                    if (this.i_am_locked)
                    {
                        this.lst_locked_item.Add(data);
                        return;
                    }
                }
            }

            lock(this.lst_item)
            {
                // Byte arithmetic wraps 255 to 0. With last seq 10 and data.seq 13, placeholders
                // 11 and 12 are added first; a repeated 10 counts as a full lap and adds 255
                // placeholders. On an empty list nothing is filled.
                byte SEQ = 0;
                if (this.lst_item.Count > 0)
                {
                    SEQ = this.lst_item[this.lst_item.Count - 1].seq;
                }
                SEQ += 1;
                for (; this.lst_item.Count > 0 && SEQ != data.seq; SEQ++)
                {
                    this.AddItem(new VItem(SEQ));
                }
                this.AddItem(data);

                if (this.record_db && this.qdb != null && this.qdb.Connesso)
                {
                    this.qp.Clear();
                    this.qp.Add("codicecliente", this.codicecliente);
                    this.qp.Add("ts_inizio_registrazione", this.ts_inizio_registrazione);
                    this.qp.Add("ts_pacchetto", data.GetTimeStamp());
                    this.qp.Add("seq", data.seq);
                    // Columns serie1, serie2 and so on follow the enumeration order of ht_serie,
                    // not the series keys; placeholders are never logged.
                    int s = 1;
                    foreach (int valore in data.ht_serie.Values)
                    {
                        this.qp.Add("serie" + s.ToString(), valore);
                        s++;
                    }
                    this.qdb.Insert("norlenor_log_segnale", qp);
                }    
            }
        }
        /// <summary>
        /// Eviction runs before the add when Count exceeds max_len, so the list holds at most
        /// max_len + 1 items. start_graph moves down with the shift so it keeps pointing at the
        /// same sample; falling from 0 to -1 makes the next GetDrawData restart at the end.
        /// </summary>
        private void AddItem(VItem data)
        {
            if (this.lst_item.Count > this.max_len)
            {
                if (this.start_graph >= 0)
                    this.start_graph--;

                this.lst_item.RemoveAt(0);
            }

            this.lst_item.Add(data);
        }

        public Dictionary<int, int> GetDrawData(int nCampioni, int delta_campioni,int serie)
        {
            return this.GetDrawData(0, nCampioni, delta_campioni, serie);
        }

        /// <summary>
        /// Example with nCampioni 500: once 501 items lie from start_graph onward, start_graph
        /// jumps to the last index and only one point is returned, which starts a new sweep. A
        /// negative delta_campioni turns this off, so the window keeps growing.
        /// </summary>
        public Dictionary<int, int> GetDrawData(int start_index, int nCampioni, int delta_campioni, int serie)
        {
            Dictionary<int, int> valori = new Dictionary<int, int>();
            lock (this.lst_item)
            {
                if (this.start_graph == -1)
                    this.start_graph = this.lst_item.Count - 1;

                int x_len = this.lst_item.Count - this.start_graph - start_index;

                if (delta_campioni >= 0 && x_len > nCampioni)
                {
                    this.start_graph = this.lst_item.Count - 1;

                    x_len = 1;
                }

                for (int x = 0; x < x_len; x++)
                {
                    // Keys are offsets from the sweep start. Items lacking the series get
                    // VItem.NULL_VALUE, which OscilloScopio's int Draw skips when its
                    // NULL_INT_VALUE holds that value.
                    int pos_array = this.start_graph + x + start_index;
                    if (this.lst_item[pos_array].ht_serie.ContainsKey(serie))
                        valori.Add(x, this.lst_item[pos_array].ht_serie[serie]);
                    else
                        valori.Add(x, VItem.NULL_VALUE);
                }
            }
            return valori;
        }

        /// <summary>
        /// Applies the same restart rule but returns only the window start, with its length in
        /// data_len, and leaves the reads to the caller.
        /// </summary>
        public int GetDrawData(int nCampioni, int delta_campioni, out int data_len)
        {
            data_len = 0;
            lock (this.lst_item)
            {
                if (this.start_graph == -1)
                    this.start_graph = this.lst_item.Count - 1;

                int x_len = this.lst_item.Count - this.start_graph;

                if (delta_campioni >= 0 && x_len > nCampioni)
                {
                    this.start_graph = this.lst_item.Count - 1;

                    x_len = 1;
                }

                data_len = x_len;

                return this.start_graph;
            }
        }

    }

    // SINGOLO CAMPIONE

    public class VItem
    {
        /// <summary>
        /// Wrapping per-sample counter used to detect and fill gaps.
        /// </summary>
        public byte seq;
        private DateTime dt_make;
        /// <summary>
        /// Maps series number to value; empty for placeholder items.
        /// </summary>
        public Dictionary<int, int> ht_serie;

        public bool marked = false;

        /// <summary>
        /// Marks a series absent from a sample in GetDrawData output.
        /// </summary>
        public const int NULL_VALUE=-999999;

        public VItem(byte seq)
        {
            this.seq = seq;
            this.ht_serie = new Dictionary<int, int>();
            this.dt_make = DateTime.Now;
        }

        public void AddValue(int serie, int valore)
        {
            if (!this.ht_serie.ContainsKey(serie))
                this.ht_serie.Add(serie, valore);
            else
                this.ht_serie[serie]=valore;
        }

        public bool ContainsSeries(int n)
        {
            return this.ht_serie.ContainsKey(n);
        }

        public string GetTimeStamp()
        {
            // The last four digits are ten-thousandths of a second.
            return this.dt_make.ToString("yyyyMMddHHmmssffff");
        }

        public override string ToString()
        {
            return "Seq: " + this.seq.ToString();
        }
    }
}
