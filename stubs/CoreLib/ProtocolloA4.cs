// Stand-in for the host's CoreLib.Connections.ProtocolloA4: the packet protocol over a link and the
// sensor protocol on top of it, answered by the stand-in unit Device.AlarmUnit. A session answers
// nothing but the authentication until the unit's own codes were given.
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using Device;

namespace CoreLib.Connections.ProtocolloA4
{
    public enum NorleNorDeviceTID { TRASL = 0, BMHP = 1, OUTSPIDER = 2, XIO = 3, SPYHP = 5, ONEHP = 6, JETHP = 7 }

    public class PacchettoA4
    {
        /// <summary>Each Status_* code is its NorleNor_* twin, so both readings of a status hold.</summary>
        public enum CmdCode
        {
            NorleNor_Cmd_Signal = 1, NorleNor_Cmd_GetTestPoint, NorleNor_Cmd_GetTemp, NorleNor_Cmd_GetComp,
            NorleNor_Cmd_GetPwsp, NorleNor_signal_oc, NorleNor_Cmd_GetType, NorleNor_GetDateTime,
            NorleNor_Cmd_SetLevel, NorleNor_Cmd_OC, NorleNor_Cmd_MultiResetOutputs, NorleNor_SetDateTime,
            Status_Volt_TP = NorleNor_Cmd_GetTestPoint, Status_PSW = NorleNor_Cmd_GetPwsp, Status_Temp = NorleNor_Cmd_GetTemp,
            Status_Type = NorleNor_Cmd_GetType, Status_OC = NorleNor_signal_oc
        }

        public CmdCode Cmd;
        public byte[] Data;
        /// <summary>192 + the number of the device that sent it.</summary>
        public int Src;

        public PacchettoA4(CmdCode cmd, int src, byte[] data)
        {
            Cmd = cmd;
            Src = src;
            Data = data;
        }
    }

    public class ProtocolloA4
    {
        public const int ERR_NON_CONNESSO = -1;

        internal readonly UnitConnection conn;

        public ProtocolloA4(IConnectable connection) { conn = (UnitConnection)connection; }

        public bool isConnected() { return conn.connected; }

        public IConnectable GetConnection() { return conn; }

        /// <summary>Closes the link; true where it was open.</summary>
        public bool EndConnection()
        {
            bool was = conn.connected;
            conn.Close();
            return was;
        }

        /// <summary>0 where the cloud reaches the unit, else a negative error code.</summary>
        public int DoHandshakeCloud() { return conn.connected ? 0 : ERR_NON_CONNESSO; }

        public string getErrorConnectionString(int code)
        {
            return code == ERR_NON_CONNESSO ? " La centrale non risponde." : " Errore " + code + ".";
        }

        /// <summary>Tells the unit that the session ends: it answers nothing more on it.</summary>
        public void SendCmdBYE() { conn.authenticated = false; }
    }

    public class NorleNorProtocol
    {
        public delegate void OnData(PacchettoA4 pack);

        public class HpRet
        {
            public bool isSetted;
            public string StringValue = "";

            public void UnSet()
            {
                isSetted = false;
                StringValue = "";
            }

            /// <summary>A reading travels as its text; an empty payload is no reading.</summary>
            public static HpRet GetData(byte[] data)
            {
                HpRet r = new HpRet();
                if (data != null && data.Length > 0)
                {
                    r.isSetted = true;
                    r.StringValue = Encoding.UTF8.GetString(data);
                }
                return r;
            }
        }

        public class Record { public int num; public DateTime dt; }

        public class RecordValue
        {
            public byte nc;
            /// <summary>Channel number to raw value.</summary>
            public Dictionary<int, int> ht_serie = new Dictionary<int, int>();
        }

        public class Sample
        {
            public enum Tipo_Sample { ALLARME = 0, FALSO_ALLARME = 1 }
            public int num;
            public Tipo_Sample tipo;
        }

        readonly ProtocolloA4 pa4;
        readonly byte numeroSensore;

        public NorleNorProtocol(ProtocolloA4 pa4, byte numeroSensore)
        {
            this.pa4 = pa4;
            this.numeroSensore = numeroSensore;
        }

        public ProtocolloA4 GetPa4 { get { return pa4; } }

        public byte NumeroSensore { get { return numeroSensore; } }

        UnitConnection Conn { get { return pa4.conn; } }

        AlarmUnit Unit { get { return pa4.conn.Unit; } }

        /// <summary>Whether the session is open and gave the unit's codes.</summary>
        bool Ready { get { return Conn.connected && Conn.authenticated; } }

        /// <summary>The addressed sensor, or null where the session may not ask or the slot is empty.</summary>
        Sensor Target
        {
            get
            {
                if (!Ready || numeroSensore >= 32) return null;
                return Unit.GetLine(Conn.satellite)[numeroSensore];
            }
        }

        /// <summary>1 where the codes are the unit's own, 0 where they are not, -1 without a link.</summary>
        public int EffettuaAutenticazione(int codiceAccesso, int codiceProgrammazione)
        {
            if (!Conn.connected) return -1;
            lock (Unit) Conn.authenticated = codiceAccesso == Unit.CodiceAccesso && codiceProgrammazione == Unit.CodiceProgrammazione;
            return Conn.authenticated ? 1 : 0;
        }

        /// <summary>Addresses a line and gives its 32 slots: -1 empty, else the device type.</summary>
        public int[] GetDevices(byte satellite)
        {
            int[] r = new int[32];
            lock (Unit)
            {
                Conn.satellite = satellite;
                Sensor[] line = Ready ? Unit.GetLine(satellite) : new Sensor[32];
                for (int i = 0; i < r.Length; i++) r[i] = line[i] == null ? -1 : line[i].Tipo;
            }
            return r;
        }

        public HpRet GetCurrent()
        {
            lock (Unit) return Ready ? HpRet.GetData(Encoding.UTF8.GetBytes(Unit.Assorbimento)) : new HpRet();
        }

        /// <summary>The sensor's type, readings, alarm outputs and clock, a packet each.</summary>
        public void AskStatus(OnData onData)
        {
            List<PacchettoA4> l = new List<PacchettoA4>();
            lock (Unit)
            {
                Sensor s = Target;
                if (s == null) return;
                l.Add(Text(PacchettoA4.CmdCode.NorleNor_Cmd_GetType, s.TipoTesto));
                l.Add(Text(PacchettoA4.CmdCode.NorleNor_Cmd_GetTemp, s.Temperatura));
                l.Add(Text(PacchettoA4.CmdCode.NorleNor_Cmd_GetTestPoint, s.TestPoint));
                l.Add(Text(PacchettoA4.CmdCode.NorleNor_Cmd_GetComp, s.Compensazione));
                l.Add(Text(PacchettoA4.CmdCode.NorleNor_Cmd_GetPwsp, s.Alimentazione));
                l.Add(new PacchettoA4(PacchettoA4.CmdCode.NorleNor_signal_oc, 192 + numeroSensore, new byte[] { s.StatoOC, s.MascheraOC }));
                l.Add(new PacchettoA4(PacchettoA4.CmdCode.NorleNor_GetDateTime, 192 + numeroSensore, Clock(s)));
            }
            foreach (PacchettoA4 p in l) onData(p);
        }

        /// <summary>Waits for the sensor's next sample (one every 40 ms) and hands it on as [seq, ch0, ch1, ...].</summary>
        public void AskSignal(OnData onData)
        {
            Thread.Sleep(40);
            PacchettoA4 p;
            lock (Unit)
            {
                Sensor s = Target;
                if (s == null) return;
                byte seq = Conn.seq++;
                byte[] data = new byte[s.Canali + 1];
                data[0] = seq;
                s.Segnale(seq).CopyTo(data, 1);
                p = new PacchettoA4(PacchettoA4.CmdCode.NorleNor_Cmd_Signal, 192 + numeroSensore, data);
            }
            onData(p);
        }

        /// <summary>The full scale of the signal in volts; negative where the sensor does not answer.</summary>
        public double GetScale()
        {
            lock (Unit) { Sensor s = Target; return s == null ? -1 : s.Scala; }
        }

        /// <summary>The byte of a level block; negative where the sensor does not offer it.</summary>
        public int GetLevel(byte block)
        {
            lock (Unit) { Sensor s = Target; return s == null || block >= s.Livelli.Length ? -1 : s.Livelli[block]; }
        }

        public bool SetLevel(byte block, byte value)
        {
            lock (Unit)
            {
                Sensor s = Target;
                if (s == null || block >= s.Livelli.Length || s.Livelli[block] < 0) return false;
                s.Livelli[block] = value;
                return true;
            }
        }

        /// <summary>The sensor's clock to the minute, read from its [hour, min, day, month, year-2000]; MinValue where it does not answer.</summary>
        public DateTime GetDateTime()
        {
            byte[] d;
            lock (Unit) { Sensor s = Target; if (s == null) return DateTime.MinValue; d = Clock(s); }
            return new DateTime(2000 + d[4], d[3], d[2], d[0], d[1], 0);
        }

        /// <summary>Sets the sensor's clock to the PC's.</summary>
        public void SetDateTime()
        {
            lock (Unit) { Sensor s = Target; if (s != null) s.ScartoOrologio = TimeSpan.Zero; }
        }

        /// <summary>Up to max event records, newest first; null where the sensor does not answer.</summary>
        public Record[] AskRecList(int max)
        {
            lock (Unit)
            {
                Sensor s = Target;
                if (s == null) return null;
                List<Record> l = new List<Record>();
                for (int i = s.Eventi.Count - 1; i >= 0 && l.Count < max; i--)
                    l.Add(new Record { num = s.Eventi[i].Numero, dt = s.Eventi[i].Data });
                return l.ToArray();
            }
        }

        public RecordValue[] AskRecord(int n, out HpRet temperature, out HpRet tpoint, out HpRet powersupply)
        {
            temperature = tpoint = powersupply = null;
            lock (Unit)
            {
                Sensor s = Target;
                Evento e = s == null ? null : s.Eventi.Find(x => x.Numero == n);
                if (e == null) return null;
                temperature = HpRet.GetData(Encoding.UTF8.GetBytes(e.Temperatura));
                tpoint = HpRet.GetData(Encoding.UTF8.GetBytes(e.TestPoint));
                powersupply = HpRet.GetData(Encoding.UTF8.GetBytes(e.Alimentazione));
                return Values(e.Valori);
            }
        }

        /// <summary>The library's signals: tipo 255 all, 0 alarms, 1 false alarms.</summary>
        public Sample[] AskSampleList(byte tipo)
        {
            lock (Unit)
            {
                Sensor s = Target;
                if (s == null) return null;
                List<Sample> l = new List<Sample>();
                foreach (Campione c in s.Libreria)
                    if (tipo == 255 || c.Tipo == tipo) l.Add(new Sample { num = c.Numero, tipo = (Sample.Tipo_Sample)c.Tipo });
                return l.ToArray();
            }
        }

        public RecordValue[] AskSample(int n)
        {
            lock (Unit)
            {
                Sensor s = Target;
                Campione c = s == null ? null : s.Libreria.Find(x => x.Numero == n);
                return c == null ? null : Values(c.Valori);
            }
        }

        /// <summary>Copies event record n into the library: tipo 0 as an alarm, 1 as a false alarm.</summary>
        public bool CopyToSample(int n, int tipo)
        {
            lock (Unit)
            {
                Sensor s = Target;
                Evento e = s == null ? null : s.Eventi.Find(x => x.Numero == n);
                if (e == null || (tipo != 0 && tipo != 1)) return false;
                int num = 1;
                foreach (Campione c in s.Libreria) num = Math.Max(num, c.Numero + 1);
                s.Libreria.Add(new Campione(num, tipo, new List<byte[]>(e.Valori)));
                return true;
            }
        }

        public bool DeleteSample(int n)
        {
            lock (Unit) { Sensor s = Target; return s != null && s.Libreria.RemoveAll(x => x.Numero == n) > 0; }
        }

        public bool DeleteLibrary()
        {
            lock (Unit)
            {
                Sensor s = Target;
                if (s == null) return false;
                s.Libreria.Clear();
                return true;
            }
        }

        PacchettoA4 Text(PacchettoA4.CmdCode cmd, string text)
        {
            return new PacchettoA4(cmd, 192 + numeroSensore, Encoding.UTF8.GetBytes(text));
        }

        static byte[] Clock(Sensor s)
        {
            DateTime t = s.Orologio;
            return new byte[] { (byte)t.Hour, (byte)t.Minute, (byte)t.Day, (byte)t.Month, (byte)(t.Year - 2000) };
        }

        static RecordValue[] Values(List<byte[]> samples)
        {
            RecordValue[] r = new RecordValue[samples.Count];
            for (int i = 0; i < r.Length; i++)
            {
                r[i] = new RecordValue { nc = (byte)i };
                for (int c = 0; c < samples[i].Length; c++) r[i].ht_serie.Add(c, samples[i][c]);
            }
            return r;
        }
    }
}
