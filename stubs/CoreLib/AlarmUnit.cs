// Stand-in for the alarm unit and its perimeter sensors (a device): it keeps its own state, and
// the connections of CoreLib.Connections reach it. What an operation changes is what later reads
// return. Current is the one unit of the running program; a test or a run may put its own there.
using System;
using System.Collections.Generic;

namespace Device
{
    public class AlarmUnit
    {
        public static AlarmUnit Current = CreateDefault();

        public int CodiceAccesso = 111111;
        public int CodiceProgrammazione = 222222;
        /// <summary>The installation's current draw, as the unit reports it.</summary>
        public string Assorbimento = "0.42 A";

        /// <summary>Line 0 is the direct line, 1..32 the satellites; 32 device slots each, null = empty.</summary>
        readonly Sensor[][] linee = new Sensor[33][];

        public Sensor[] GetLine(int satellite)
        {
            lock (this)
            {
                if (satellite < 0 || satellite >= linee.Length) return new Sensor[32];
                if (linee[satellite] == null) linee[satellite] = new Sensor[32];
                return linee[satellite];
            }
        }

        /// <summary>The direct line with four sensors, satellite 1 with three.</summary>
        public static AlarmUnit CreateDefault()
        {
            AlarmUnit u = new AlarmUnit();
            Sensor[] direct = u.GetLine(0);
            direct[0] = new Sensor(1, "BMHP 2.1", 0, 1, 2, 3, 7, 9);
            direct[1] = new Sensor(2, "OUTSPIDER 1.4", 0, 1, 2, 3, 4, 5, 6, 8, 9, 10);
            direct[2] = new Sensor(7, "JET HP 1.0", 0, 2, 4, 6, 11, 12, 13, 14);
            direct[3] = new Sensor(5, "SPY HP 1.2", 0, 2, 4, 5, 6, 10);
            Sensor[] sat1 = u.GetLine(1);
            sat1[0] = new Sensor(6, "ONE HP 1.1", 0, 2, 4, 5, 6, 10);
            sat1[1] = new Sensor(3, "XIO 3.0", 3, 7);
            sat1[4] = new Sensor(0, "TRASL 1.0", 7);
            direct[1].StatoOC = 0x21;
            return u;
        }
    }

    public class Sensor
    {
        /// <summary>Type code: 0 TRASL, 1 BMHP, 2 OUTSPIDER, 3 XIO, 5 SPY HP, 6 ONE HP, 7 JET HP.</summary>
        public int Tipo;
        public string TipoTesto;
        public string Temperatura = "21 C", TestPoint = "2.45 V", Compensazione = "12", Alimentazione = "13.6 V";
        /// <summary>Alarm outputs: bit set = active; the mask says which outputs the sensor has.</summary>
        public byte StatoOC, MascheraOC = 0xFF;
        /// <summary>Level blocks 0..14 as bytes (signed ones in two's complement); -1 = not offered.</summary>
        public int[] Livelli = new int[15];
        /// <summary>The sensor's clock runs this far from the PC's.</summary>
        public TimeSpan ScartoOrologio = new TimeSpan(-1, -17, 0);
        public double Scala = 3.3;
        public int Canali = 4;
        public List<Evento> Eventi = new List<Evento>();
        public List<Campione> Libreria = new List<Campione>();

        public Sensor(int tipo, string tipoTesto, params int[] blocchi)
        {
            Tipo = tipo;
            TipoTesto = tipoTesto;
            for (int i = 0; i < Livelli.Length; i++) Livelli[i] = -1;
            foreach (int b in blocchi) Livelli[b] = b < 2 ? 246 : (b == 2 ? 30 : (b == 10 ? 226 : 0));
            for (int n = 1; n <= 3; n++)
            {
                Evento e = new Evento();
                e.Numero = n;
                e.Data = new DateTime(2026, 11, n * 7, 3 + n, 10 * n, 0);
                e.Valori = Onda(200, Canali, n);
                e.Temperatura = (18 + n) + " C";
                Eventi.Add(e);
            }
            Libreria.Add(new Campione(1, 0, Onda(150, Canali, 5)));
            Libreria.Add(new Campione(2, 1, Onda(150, Canali, 6)));
        }

        public DateTime Orologio { get { return DateTime.Now + ScartoOrologio; } }

        /// <summary>The live signal: one value a channel for sample number seq.</summary>
        public byte[] Segnale(int seq)
        {
            byte[] v = new byte[Canali];
            for (int c = 0; c < Canali; c++)
                v[c] = (byte)(128 + 90 * Math.Sin(2 * Math.PI * seq / 50 + c * Math.PI / 2) * ((StatoOC & 1) == 1 ? 1 : 0.4));
            return v;
        }

        /// <summary>count samples of a burst shaped by forma.</summary>
        public static List<byte[]> Onda(int count, int canali, int forma)
        {
            List<byte[]> l = new List<byte[]>();
            for (int i = 0; i < count; i++)
            {
                byte[] v = new byte[canali];
                double inviluppo = Math.Exp(-Math.Pow((i - count / 2.0) / (count / 5.0), 2));
                for (int c = 0; c < canali; c++)
                    v[c] = (byte)(128 + 120 * inviluppo * Math.Sin(2 * Math.PI * i * forma / 40.0 + c));
                l.Add(v);
            }
            return l;
        }
    }

    /// <summary>A recorded event: its samples (one value a channel each) and the readings at that time.</summary>
    public class Evento
    {
        public int Numero;
        public DateTime Data;
        public List<byte[]> Valori;
        public string Temperatura, TestPoint = "2.40 V", Alimentazione = "13.5 V";
    }

    /// <summary>A signal of the sensor's library: Tipo 0 alarm, 1 false alarm.</summary>
    public class Campione
    {
        public int Numero, Tipo;
        public List<byte[]> Valori;

        public Campione(int numero, int tipo, List<byte[]> valori)
        {
            Numero = numero;
            Tipo = tipo;
            Valori = valori;
        }
    }
}
