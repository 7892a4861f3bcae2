// Stand-in for the host's QSoft library: value conversion and the QDB3 database access, here real
// SQL on an SQLite file through Mono.Data.Sqlite. Only the members the plug-in calls.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using Mono.Data.Sqlite;

namespace QSoft
{
    public static class QConvert
    {
        /// <summary>The whole number that the value reads as, or 0.</summary>
        public static int GetIntOrZero(object value)
        {
            int n;
            return int.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture).Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out n) ? n : 0;
        }

        /// <summary>A date written yyyyMMdd, or DateTime.MinValue.</summary>
        public static DateTime GetDateTimeFromString8(string s)
        {
            DateTime d;
            return DateTime.TryParseExact(s, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out d) ? d : DateTime.MinValue;
        }
    }
}

namespace QSoft.QDB3
{
    /// <summary>Named values for a statement: each key is a column and the parameter @key.</summary>
    public class QParam
    {
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();

        /// <summary>A key already there gets the new value.</summary>
        public void Add(string key, object value) { Values[key] = value; }

        public void Clear() { Values.Clear(); }
    }

    /// <summary>One connection to the host's database file, which the host names in DatabaseFile.</summary>
    public class QDB : IDisposable
    {
        public static string DatabaseFile = "hpwin.db";

        SqliteConnection conn;
        SqliteTransaction transaction;
        DataTable table = new DataTable();

        public QDB()
        {
            try
            {
                conn = new SqliteConnection("Data Source=" + DatabaseFile + ";Version=3");
                conn.Open();
            }
            catch (Exception ex)
            {
                Console.WriteLine("QDB: " + ex.Message);
                conn = null;
            }
        }

        public bool Connesso { get { return conn != null && conn.State == ConnectionState.Open; } }

        /// <summary>Runs any statement; the rows it reads are kept for GetRecord* and GetDataTable. False on error.</summary>
        public bool SetQuery(string sql) { return Run(sql, null, true); }

        public bool ExecuteQuery(string sql) { return Run(sql, null, false); }

        public bool ExecuteQuery(string sql, QParam param) { return Run(sql, param, false); }

        public bool Insert(string tableName, QParam param)
        {
            List<string> columns = new List<string>(param.Values.Keys);
            return Run("insert into [" + tableName + "] ([" + string.Join("],[", columns) + "]) values (@" + string.Join(",@", columns) + ")", param, false);
        }

        public bool Update(string tableName, QParam param, string where)
        {
            List<string> set = new List<string>();
            foreach (string column in param.Values.Keys) set.Add("[" + column + "]=@" + column);
            return Run("update [" + tableName + "] set " + string.Join(",", set) + " " + where, param, false);
        }

        public DataTable GetDataTable() { return table; }

        public int GetRecordInteger(int row, string column) { return QConvert.GetIntOrZero(GetValue(row, column)); }

        public string GetRecordString(int row, string column) { return Convert.ToString(GetValue(row, column), CultureInfo.InvariantCulture); }

        object GetValue(int row, string column)
        {
            if (row >= table.Rows.Count || !table.Columns.Contains(column)) return "";
            return table.Rows[row][column];
        }

        bool Run(string sql, QParam param, bool read)
        {
            if (!Connesso) return false;
            try
            {
                using (SqliteCommand cmd = new SqliteCommand(sql, conn, transaction))
                {
                    if (param != null)
                        foreach (KeyValuePair<string, object> p in param.Values) cmd.Parameters.AddWithValue("@" + p.Key, p.Value);
                    if (!read) { cmd.ExecuteNonQuery(); return true; }
                    DataTable t = new DataTable();
                    using (SqliteDataReader r = cmd.ExecuteReader())
                    {
                        for (int i = 0; i < r.FieldCount; i++) t.Columns.Add(r.GetName(i), typeof(object));
                        object[] values = new object[r.FieldCount];
                        while (r.Read()) { r.GetValues(values); t.Rows.Add(values); }
                    }
                    table = t;
                    return true;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("QDB: " + ex.Message);
                return false;
            }
        }

        public void InitTransazione() { if (Connesso && transaction == null) transaction = conn.BeginTransaction(); }

        public void CommitTransazione() { if (transaction != null) { transaction.Commit(); transaction = null; } }

        public void RollBackTransazione() { if (transaction != null) { transaction.Rollback(); transaction = null; } }

        public void Close() { if (conn != null) { RollBackTransazione(); conn.Close(); conn = null; } }

        public void Dispose() { Close(); }
    }
}
