// Stand-in for the host's readers of the configuration images of Xtream (Xtream.EEprom) and
// Capture (Bik3) control units, which another program stores in log_eeprom_centrali.
// The byte layout is this stand-in's own, the same for both (numbers little-endian):
//   0..7    pid, ASCII, zero-padded
//   8..11   bmp_satelliti: bit i set = satellite i + 1 enabled
//   12..43  tipo_satelliti: one type byte per satellite (24 and 25 are fixed satellites)
//   44..    zona_fisica: two bytes per zone, MAX_ZONE zones
using System;
using CoreLib.EEProm;

namespace CoreLib.EEProm
{
    public abstract class EEpromImage
    {
        public const int PID = 0, SATELLITI = 8, TIPO_SATELLITI = 12, ZONE = 44, NUM_SATELLITI = 32;

        public class ParamGen { public BITMAP_N bmp_satelliti = new BITMAP_N(32); }
        public class Zona { public BITMAP_N zona_fisica = new BITMAP_N(16); }

        public BITMAP8[] tipo_satelliti = new BITMAP8[0];
        public ParamGen param_gen = new ParamGen();
        protected BITMAP8[] pid = new BITMAP8[0];
        protected Zona[] zone = new Zona[0];

        /// <summary>Reads an image written in base64; false where it is no image of maxZone zones.</summary>
        protected bool Load(string base64, int maxZone)
        {
            byte[] b;
            try { b = Convert.FromBase64String(base64); }
            catch (FormatException) { return false; }
            if (b.Length < ZONE + 2 * maxZone) return false;

            pid = Bytes(b, PID, 8);
            param_gen.bmp_satelliti.FromInt(BitConverter.ToInt32(b, SATELLITI));
            tipo_satelliti = Bytes(b, TIPO_SATELLITI, NUM_SATELLITI);
            zone = new Zona[maxZone];
            for (int i = 0; i < maxZone; i++)
            {
                zone[i] = new Zona();
                zone[i].zona_fisica.FromInt(BitConverter.ToUInt16(b, ZONE + 2 * i));
            }
            return true;
        }

        static BITMAP8[] Bytes(byte[] b, int offset, int count)
        {
            BITMAP8[] r = new BITMAP8[count];
            for (int i = 0; i < count; i++)
            {
                r[i] = new BITMAP8();
                r[i].FromInt(b[offset + i]);
            }
            return r;
        }
    }
}

namespace Xtream.EEprom
{
    public class XtreamEEprom : EEpromImage
    {
        public const int MAX_ZONE = 128;

        public class AvsManager { public BITMAP8[] pid; }

        public readonly int codice_centrale;
        public AvsManager avs_manager = new AvsManager();

        public XtreamEEprom(int codice_centrale) { this.codice_centrale = codice_centrale; }

        public Zona[] dati_zona { get { return zone; } }

        public bool FromBase64String(string base64)
        {
            if (!Load(base64, MAX_ZONE)) return false;
            avs_manager.pid = pid;
            return true;
        }
    }
}

namespace Bik3.EEprom
{
    public class Bik3EEprom : EEpromImage
    {
        public const int MAX_ZONE = 64;

        public readonly int codice_centrale;

        public Bik3EEprom(int codice_centrale) { this.codice_centrale = codice_centrale; }

        public BITMAP8[] avs_manager_pid { get { return pid; } }

        public Zona[] zona { get { return zone; } }

        public bool FromBase64String(string base64) { return Load(base64, MAX_ZONE); }
    }
}

namespace Bik3
{
    public static class Bik3Class
    {
        /// <summary>The reader for the image of a Capture unit of the given model code.</summary>
        public static Bik3.EEprom.Bik3EEprom GetEEpromCapture(int codice_centrale) { return new Bik3.EEprom.Bik3EEprom(codice_centrale); }
    }
}
