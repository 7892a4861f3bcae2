/*
 * Shared constants: a 40-millisecond sample period, a default scale factor and six stock pens in a
 * fixed order.
 */
using System.Drawing;

namespace NorleNor.Class
{
    class Costanti
    {
        public const int PERIODO_CAMPIONI_MS = 40;
        public const float DEFAULT_SCALE = 3.3f;

        public static Pen[] pen_color = new Pen[] { System.Drawing.Pens.White, System.Drawing.Pens.Yellow
                                                              , System.Drawing.Pens.Red, Pens.Green, Pens.BlueViolet, Pens.HotPink };

    }
}
