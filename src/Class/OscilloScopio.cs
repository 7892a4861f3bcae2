/*
 * Renders an oscilloscope-style plot into a reused Bitmap. ResetImage paints the background, the
 * grid, the green zero axes and the scale labels, and the Draw overloads then trace polylines on
 * that same image. GetRelativePoint turns data coordinates into pixels: it scales by the per-cell
 * units, shifts by the zero-cell offsets and flips Y so larger values sit higher. A constructor or
 * ResetImage call must create the bitmap before any Draw or CenterZeroY call. Grid fields changed
 * later only show after the next ResetImage.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace NorleNor.Class
{
    class OscilloScopio
    {
        private Bitmap img;
        public bool stop_drawing = true;

        public int intervallo = 50;
        private DateTime dateStart = DateTime.Now;
        private Random random = new Random();
        private Font fontScala = new Font("verdana", 8);

        /// <summary>
        /// Pixel width and height of one grid cell; grid lines, labels and data scaling all step by
        /// these.
        /// </summary>
        public int unitWpixel = 50;
        public int unitHpixel = 50;

        /// <summary>
        /// Data value that one grid cell stands for on each axis; GetRelativePoint divides by
        /// these, so a zero makes Convert.ToInt32 throw.
        /// </summary>
        public int msXUnit=10;
        public int mvYUnit=50;
        /// <summary>
        /// Number of grid cells from the left and bottom edges to the origin axes.
        /// </summary>
        public int zeroUnitX=1;
        public int zeroUnitY=1;

        public string umX = "";
        public string umY = "";

        public OscilloScopio(int width, int height)
        {
            this.ResetImage(width, height);
        }

        public OscilloScopio(System.Windows.Forms.PictureBox pct)
        {
            pct.Image=this.ResetImage(pct.Width, pct.Height);
        }


        public Bitmap Bitmap { get { return img; } set { img = value; } }

        /// <summary>
        /// When set, any value equal to it in the int Draw breaks the trace instead of being
        /// plotted.
        /// </summary>
        public int? NULL_INT_VALUE;

        /// <summary>
        /// Uses integer division throughout: a 300-pixel image with 50-pixel cells gives 300/50/2 +
        /// 1 = 4, which puts the axis 200 pixels above the bottom.
        /// </summary>
        public void CenterZeroY()
        {
            zeroUnitY = this.img.Height / this.unitHpixel / 2 + 1;
        }

        public bool ShowLabelUpperLine; 

        public void ResetImage(System.Windows.Forms.PictureBox pct)
        {
            pct.Image = this.ResetImage(pct.Width, pct.Height);
        }

        public void ResetImage(System.Windows.Forms.PictureBox pct, Color back_color)
        {
            pct.Image = this.ResetImage(pct.Width, pct.Height, back_color);
        }

        public Bitmap ResetImage(int width, int height){
            return this.ResetImage(width,height,Color.Black);
        }

        Dictionary<int,string> scala_x;
        Dictionary<int,string> scala_y;

        /// <summary>
        /// When set, these replace the numeric labels; keys are cell indices relative to the
        /// origin, and cells without a key get a blank label.
        /// </summary>
        public Dictionary<int, string> LabelX { get { return this.scala_x; } set { this.scala_x = value; } }
        public Dictionary<int, string> LabelY { get { return this.scala_y; } set { this.scala_y = value; } }
        public Bitmap ResetImage(int width, int height,Color backGround_color)
        {
            // The bitmap is only reallocated when the size changes; otherwise the same instance is
            // repainted, so the fill below wipes earlier traces.
            if (this.img == null || this.img.Width != width || this.img.Height != height)
            {
                this.img = new Bitmap(width, height);
            }

            Graphics g = Graphics.FromImage(this.img);
            
            using (SolidBrush b = new SolidBrush(backGround_color)) g.FillRectangle(b, new Rectangle(0, 0, this.img.Width, this.img.Height));

            for (int x = 0; x < img.Width; x +=this.unitWpixel)
            {
                g.DrawLine(Pens.DarkGray, this.GetX(x), this.GetY(0), this.GetX(x), this.GetY(this.img.Height));
            }

            g.DrawLine(Pens.Green, this.GetX(this.zeroUnitX * this.unitWpixel), this.GetY(0),
                                             this.GetX(this.zeroUnitX * this.unitWpixel), this.GetY(this.img.Height));

            for (int y = 0; y < img.Height; y +=this.unitHpixel)
            {
                g.DrawLine(Pens.DarkGray, this.GetX(0), this.GetY(y), this.GetX(img.Width), this.GetY(y));
            }

            // GetY measures from the bottom, so this axis lies zeroUnitY cells above the lower
            // edge.
            g.DrawLine(Pens.Green, this.GetX(0), this.GetY(this.zeroUnitY * this.unitHpixel), 
                                            this.GetX(img.Width), this.GetY(this.zeroUnitY * this.unitHpixel));

            int m_x,i_x;
            string s_x;
            for (int x = 0; x < img.Width; x +=this.unitWpixel)
            {
                // Each column's label is its cell offset from the origin times msXUnit; with
                // zeroUnitX 1 and msXUnit 10 the columns read -10, 0, 10, 20, and only the
                // non-negative ones are drawn.
                i_x = x / this.unitWpixel - zeroUnitX;
                m_x = i_x * this.msXUnit;

                if (m_x >= 0)
                {
                    s_x = m_x.ToString();
                    if(this.scala_x!=null){
                        if (this.scala_x.ContainsKey(i_x))
                            s_x=this.scala_x[i_x];
                        else
                            s_x="";
                    }
                    if (i_x == 0) s_x = s_x + "\n" + this.umX;
                    if (!this.ShowLabelUpperLine)
                        g.DrawString(s_x, this.fontScala, System.Drawing.Brushes.White, x, this.GetY(this.zeroUnitY * this.unitHpixel));
                    else
                        g.DrawString(s_x, this.fontScala, System.Drawing.Brushes.White, x, this.GetY(this.zeroUnitY * this.unitHpixel+15));
                }
            }

            int m_y, i_y;
            string s_y;
            for (int y = 0; y <  img.Height; y +=this.unitHpixel)
            {
                // Rows are counted from y 0 and flipped by GetY: with zeroUnitY 1 and mvYUnit 50
                // the rows read -50, 0, 50 upward, and negative rows are labelled too.
                i_y = y / this.unitHpixel - this.zeroUnitY;

                m_y = i_y * this.mvYUnit;

                s_y = m_y.ToString();
                if (this.scala_y != null)
                {
                    if (this.scala_y.ContainsKey(i_y))
                        s_y = this.scala_y[i_y];
                    else
                        s_y = "";
                }
                else
                {
                    // Without custom labels, the Y unit name goes under the first row above the
                    // origin.
                    if (i_y == 1)s_y = s_y + "\n" + this.umY;
                }
                if(!this.ShowLabelUpperLine)
                    g.DrawString(s_y, this.fontScala, System.Drawing.Brushes.White, 0, this.GetY(y));
                else 
                    g.DrawString(s_y, this.fontScala, System.Drawing.Brushes.White, 0, this.GetY(y+15));
            }

            g.Flush();
            g.Dispose();

            return this.img;
        }

        /// <summary>
        /// Points are joined in the dictionary's enumeration order; a value equal to NULL_INT_VALUE
        /// resets the previous point, so the line starts fresh after the gap.
        /// </summary>
        public void Draw(Dictionary<int,int> valori,Pen pennello ) {
            Point old = new Point();
            Graphics g = Graphics.FromImage(this.img);
            foreach (int valore_x in valori.Keys)
            {
                int valore_y = valori[valore_x];
                if (this.NULL_INT_VALUE.HasValue)
                {
                    if (this.NULL_INT_VALUE.Value == valore_y)
                    {
                        old = Point.Empty;
                        continue;
                    }
                }
                Point p = this.GetRelativePoint(valore_x, valore_y);
                if (old.IsEmpty)
                    old = p;
                else
                {
                    g.DrawLine(pennello, old, p);
                    old = p;
                }
            }
            g.Flush();
            g.Dispose();
        }

        public void Draw(Dictionary<double, double> valori)
        {
            Point old = new Point();
            Graphics g = Graphics.FromImage(this.img);
            foreach (double valore_x in valori.Keys)
            {
                double valore_y = valori[valore_x];
                Point p = this.GetRelativePoint(valore_x, valore_y);
                if (old.IsEmpty)
                    old = p;
                else
                {
                    g.DrawLine(Pens.Yellow, old, p);
                    old = p;
                }
            }
            g.Flush();
            g.Dispose();
        }

        /// <summary>
        /// valore_x walks absolute indices from start up to len - 1 and is shifted by start, so the
        /// first sample plots at x 0; a missing item, or one lacking the series, breaks the trace.
        /// </summary>
        public void Draw(VData vdata, int serie, int start, int len, System.Drawing.Pen pennello)
        {
            Point old = new Point();
            Graphics g = Graphics.FromImage(this.img);
            VItem i = null;
            Point p;
            for (int valore_x = start; valore_x < len; valore_x++)
            {
                i = vdata.GetItem(valore_x);
                if (i != null)
                {
                    if (i.ht_serie.ContainsKey(serie))
                    {
                        int valore_y = i.ht_serie[serie];
                        p = this.GetRelativePoint(valore_x - start, valore_y);
                        if (old.IsEmpty)
                            old = p;
                        else
                        {
                            g.DrawLine(pennello, old, p);
                            old = p;
                        }
                    }
                    else
                        old = Point.Empty;
                }
                else
                    old = Point.Empty;
            }
            g.Flush();
            g.Dispose();
        }

        private Point GetRelativePoint(double posX, double posY)
        {
            // Example with the defaults: posX 20 gives (20/10 + 1) * 50 = 150 pixels from the
            // left, and posY 100 gives (100/50 + 1) * 50 = 150, which GetY turns into Height -
            // 150.
            double newx=(posX / this.msXUnit + this.zeroUnitX) * this.unitWpixel;
            double newy=((posY / this.mvYUnit)+this.zeroUnitY)*this.unitHpixel;

            int x=this.GetX(Convert.ToInt32(newx));
            int y=this.GetY(Convert.ToInt32(newy));

            return new Point(x,y);
        }


        private Point GetRelativePoint(int posX, int posY)
        {
            // Casting to double first keeps fractional cells: posX 5 with msXUnit 10 lands at 75
            // pixels, half a cell right of the origin, instead of on it.
            double newx = ((double)posX / this.msXUnit + this.zeroUnitX) * this.unitWpixel;
            double newy = ((double)posY / this.mvYUnit + this.zeroUnitY) * this.unitHpixel;

            int x = this.GetX(Convert.ToInt32(newx));
            int y = this.GetY(Convert.ToInt32(newy));

            return new Point(x, y);
        }


        

        private int GetX(int width)
        {
            return width;
        }

        /// <summary>
        /// Flips the vertical axis, so a height measured from the bottom becomes a bitmap row
        /// measured from the top.
        /// </summary>
        private int GetY(int height)
        {
            return (this.img.Height - height);
        }
    }
}
