/*
 * Lists the stored signal recordings for the current customer code, grouped by age, and plots the
 * one the user selects. Each list row keeps the recording's start key in a hidden fourth column,
 * which the selection, double-click and Delete handlers read back. Selecting a row builds its wave
 * from the signal rows, caching it per key, then reloads the info strings and hands both to the
 * wave panel. Pressing Delete removes the signal rows and rebuilds the list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using NorleNor.Class;
using QSoft.QDB3;

namespace NorleNor.Windows.Panels
{
    public partial class pnlArchivioRec : UserControl
    {
        string _TL(string s) { return NorlenorClass.mainP.GestoreLingua.GetStaticTranslation(s); }

        /// <summary>
        /// Waveforms already built, keyed by recording start key; filled on first display and
        /// reused when the row is selected again, while info strings are still re-read each time.
        /// </summary>
        Dictionary<string, VData> ht_cache_vdata = new Dictionary<string, VData>();

        public pnlArchivioRec()
        {
            InitializeComponent();
            // Translates the designer header texts in place, the hidden column's included.
            foreach (ColumnHeader c in lstLog.Columns) { c.Text = _TL(c.Text); }

            LoadLogList();
        }

        private void LoadLogList()
        {
            lstLog.Items.Clear();
            lstLog.Groups.Clear();
            // Recreated on every load because the Clear above removed them, and items must point
            // at the new instances.
            var gDaily = lstLog.Groups.Add("DAILY", _TL("Registrazioni odierne"));
            var gLast = lstLog.Groups.Add("LAST", _TL("Registrazioni recenti"));
            var gOld = lstLog.Groups.Add("OLD", _TL("Vecchie registrazioni"));
            using (QSoft.QDB3.QDB qd = new QSoft.QDB3.QDB())
            {
                // One row per recording start and description, with the earliest and latest packet
                // timestamps giving its length, newest first. The inner join drops any recording
                // whose signal rows are gone.
                string q = " select norlenor_log_descrizioni.ts_inizio_registrazione as ts_inizio, norlenor_log_descrizioni.descrizione as descrizione, min(ts_pacchetto) as min_ts, max(ts_pacchetto) as max_ts ";
                q += " from norlenor_log_descrizioni join norlenor_log_segnale on(norlenor_log_descrizioni.codicecliente=norlenor_log_segnale.codicecliente and norlenor_log_descrizioni.ts_inizio_registrazione=norlenor_log_segnale.ts_inizio_registrazione) ";
                q += " where norlenor_log_descrizioni.codicecliente=" + NorlenorClass.mainP.CodiceCliente;
                q += " group by norlenor_log_descrizioni.ts_inizio_registrazione, norlenor_log_descrizioni.descrizione";
                q += " order by norlenor_log_descrizioni.ts_inizio_registrazione desc";
                qd.SetQuery(q);
                foreach (DataRow dr in qd.GetDataTable().Rows)
                {
                    // MinValue marks an unknown duration. It stays that way if either timestamp
                    // does not parse, and the duration cell is then left empty.
                    TimeSpan ts = TimeSpan.MinValue;
                    try
                    {
                        DateTime ti = FromDateTimeString20(dr["min_ts"].ToString());
                        DateTime tf = FromDateTimeString20(dr["max_ts"].ToString());
                        if (ti != DateTime.MinValue && tf != DateTime.MinValue) ts = tf.Subtract(ti);
                    } catch {}

                    string k = dr["ts_inizio"].ToString();
                    // The key's first 8 characters give the date and characters 8 to 13 the time
                    // shown as hh:mm:ss, so a key shorter than 14 characters throws here.
                    DateTime dtStore = QSoft.QConvert.GetDateTimeFromString8(k.Substring(0, 8));
                    ListViewItem li = new ListViewItem(dtStore.ToShortDateString()+"  "+k.Substring(8,2)+":"+k.Substring(10, 2)+":"+k.Substring(12,2));
                    li.SubItems.Add(dr["descrizione"].ToString());
                    // Only minutes and seconds are printed, matching the mm:ss header: a
                    // 125-second span shows as 02:05.
                    if (ts != TimeSpan.MinValue) { li.SubItems.Add(ts.Minutes.ToString("00")+":"+ts.Seconds.ToString("00")); } else { li.SubItems.Add(""); }
                    // Column four has width 0, so this raw key is hidden but is what the handlers
                    // read as SubItems[3].
                    li.SubItems.Add(k); // for reference 
                    // Age is measured against midnight today: under 1 day goes to today's group,
                    // under 31 to recent, anything older to old; a recording 10 days back lands in
                    // recent.
                    if (DateTime.Today.Subtract(dtStore).TotalDays < 1) { li.Group = gDaily; } else if (DateTime.Today.Subtract(dtStore).TotalDays < 31) { li.Group = gLast; } else { li.Group = gOld; }
                    lstLog.Items.Add(li);
                }
            }
        }

        /// <summary>
        /// Returns DateTime.MinValue instead of throwing when the text does not fit the 18-digit
        /// layout, which the caller treats as an unknown duration.
        /// </summary>
        private DateTime FromDateTimeString20(string s)
        {
            try {
                return DateTime.ParseExact(s, "yyyyMMddHHmmssffff", System.Windows.Forms.Application.CurrentCulture);
            } catch {
                return DateTime.MinValue;
            }
        }

        private void lstLog_DoubleClick(object sender, EventArgs e)
        {
            if (lstLog.SelectedItems != null && lstLog.SelectedItems.Count > 0)
            {
                string k = lstLog.SelectedItems[0].SubItems[3].Text;
                VData vd = null;
                if (!this.ht_cache_vdata.ContainsKey(k))
                {
                    vd = new VData();
                    using (QSoft.QDB3.QDB qd = new QSoft.QDB3.QDB())
                    {
                        qd.SetQuery("select * from norlenor_log_segnale where codicecliente=" + NorlenorClass.mainP.CodiceCliente + " and ts_inizio_registrazione='"+k.Replace("'", "''")+"' order by ts_pacchetto");
                        foreach (DataRow dr in qd.GetDataTable().Rows)
                        {
                            // Each signal row becomes one item whose sequence number is cut to a
                            // byte; columns serie1 to serie6 fill value slots 0 to 5, and empty
                            // columns are skipped rather than stored as zero.
                            VItem vi = new VItem((byte)QSoft.QConvert.GetIntOrZero(dr["seq"]));
                            for (int cv = 1; cv < 7; cv++) { if (dr["serie" + cv.ToString()].ToString() != "") { vi.AddValue(cv - 1, QSoft.QConvert.GetIntOrZero(dr["serie" + cv.ToString()])); } }
                            vd.InsertData(vi);
                        }
                    }
                    this.ht_cache_vdata.Add(k, vd);
                }
                else
                {
                    vd = this.ht_cache_vdata[k];
                }
                // Cleared first so info strings from the previously shown recording do not pile
                // up.
                pnlShowWave.ClearInfoString();
                using (QSoft.QDB3.QDB qd = new QSoft.QDB3.QDB())
                {
                    qd.SetQuery("select * from norlenor_log_parametri_segnale where codicecliente=" + NorlenorClass.mainP.CodiceCliente + " and ts_inizio_registrazione='" + k.Replace("'", "''") + "' order by tipo_parametro");
                    foreach (DataRow dr in qd.GetDataTable().Rows)
                    {
                        pnlShowWave.AddInfoString(dr["valore_parametro"].ToString());
                    }
                }

                pnlShowWave.SetData(vd);
            }
        }

        private void trackMs_Scroll(object sender, EventArgs e) { lstLog_DoubleClick(this, new EventArgs()); }

        private void scrollB_Scroll(object sender, ScrollEventArgs e) { lstLog_DoubleClick(null, null); }

        private void lstLog_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (lstLog.SelectedItems != null && lstLog.SelectedItems.Count > 0)
                {
                    string k = lstLog.SelectedItems[0].SubItems[3].Text;
                    string s = lstLog.SelectedItems[0].SubItems[1].Text;
                    if (MessageBox.Show(String.Format(_TL("Confermare l'eliminazione della registrazione '{0}' selezionata?"), s), _TL("Eliminazione registrazione"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        using (QSoft.QDB3.QDB qd = new QSoft.QDB3.QDB())
                        {
                            // Only signal rows are deleted; because the list query joins on them,
                            // the recording disappears after the reload even though its
                            // description row remains.
                            if (qd.SetQuery("delete from norlenor_log_segnale where codicecliente=" + NorlenorClass.mainP.CodiceCliente + " and ts_inizio_registrazione='"+k.Replace("'", "''")+"' "))
                            {
                                MessageBox.Show(_TL("Registrazione eliminata"), _TL("Eliminazione riuscita"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        // Rebuilt after any confirmed delete, whether or not the query reported
                        // success.
                        LoadLogList();
                    }
                }
            }
        }

        private void lstLog_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selecting a row shows its wave at once; when the selection is cleared the called
            // method finds no selected item and does nothing.
            lstLog_DoubleClick(this, new EventArgs());
        }
    }
}
