// Stand-in for the host's CoreLib.EEProm bit fields and CoreLib.Class.Utils.CmbItem.
// Only the members the plug-in calls.
using System.Text;

namespace CoreLib.EEProm
{
    /// <summary>A configuration image of a control unit (the plug-in keeps none).</summary>
    public class EEProm { }

    /// <summary>A field of N bits of a configuration image.</summary>
    public class BITMAP_N
    {
        readonly int bits;
        int value;

        public BITMAP_N(int bits) { this.bits = bits; }

        public void FromInt(int v) { value = bits >= 32 ? v : v & ((1 << bits) - 1); }

        public int ToInt() { return value; }

        /// <summary>Bit n, counted from the least significant.</summary>
        public bool GetAt(int n) { return n >= 0 && n < bits && ((value >> n) & 1) == 1; }
    }

    public class BITMAP8 : BITMAP_N
    {
        public BITMAP8() : base(8) { }

        /// <summary>The bytes as ASCII text, up to the first zero.</summary>
        public static string GetAsciiString(BITMAP8[] bytes)
        {
            StringBuilder sb = new StringBuilder();
            foreach (BITMAP8 b in bytes)
            {
                if (b.ToInt() == 0) break;
                sb.Append((char)b.ToInt());
            }
            return sb.ToString();
        }
    }
}

namespace CoreLib.Class.Utils
{
    /// <summary>A combo entry: a key and the text it shows.</summary>
    public class CmbItem
    {
        public object chiave;
        readonly string text;

        public CmbItem(object chiave, string text)
        {
            this.chiave = chiave;
            this.text = text;
        }

        public override string ToString() { return text; }
    }
}
