/*
 * Pairs a slider with a text box that mirror each other. Moving the slider writes its value to the
 * box and raises ChangeValueEvent. Typing an in-range number moves the slider and raises the event
 * through the same scroll handler. Out-of-range text turns the box salmon and leaves the slider
 * where it was.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CoreLib.EEProm;
using QSoft;
using QSoft.QDB3;

namespace NorleNor.MyUserControls
{
    public partial class QTrackBar : UserControl
    {
        /// <summary>
        /// Raised after the user moves the slider or after a typed value is accepted.
        /// </summary>
        public event EventHandler ChangeValueEvent;
        public delegate void EventChangeValueHandler(object sender, EventArgs e);


        protected virtual void OnChangeValueEvent(EventArgs e)
        {
            if (this.ChangeValueEvent != null)
                ChangeValueEvent(this, e);
        }

        public QTrackBar(int minValue,int maxValue)
        {
            this.InitializeComponent();
            this.trackBar.Minimum = minValue;
            this.trackBar.Maximum = maxValue;
        }

        public QTrackBar()
        {
            this.InitializeComponent();
        }

        public int MinValue { get { return this.trackBar.Minimum; } set { this.trackBar.Minimum = value; } }
        public int MaxValue { get { return this.trackBar.Maximum; } set { this.trackBar.Maximum = value; } }
        /// <summary>
        /// Out-of-range values are ignored silently. Setting the text re-enters txtVal_TextChanged;
        /// with the slider already at the new value it takes the else branch, so the setter raises
        /// no ChangeValueEvent.
        /// </summary>
        public int Value
        {
            get { return this.trackBar.Value; }
            set
            {
                if (value >= this.trackBar.Minimum && value <= this.trackBar.Maximum)
                {
                    trackBar.Value = value;
                    txtVal.Text = value.ToString();
                    txtVal.BackColor = System.Drawing.Color.White;
                }
            }
        }

        BITMAP_N bitmap;
        public BITMAP_N Bitmap { get { return this.bitmap; } set { this.bitmap = value; } }

        private void QTrackBar_Load(object sender, EventArgs e)
        {
        }

        private void trackBar_Scroll(object sender, EventArgs e)
        {
            this.txtVal.Text = this.trackBar.Value.ToString();
            OnChangeValueEvent(new EventArgs());
        }

        private void txtVal_TextChanged(object sender, EventArgs e)
        {
            int new_value = QConvert.GetIntOrZero(txtVal.Text);
            if (new_value >= this.trackBar.Minimum && new_value <= this.trackBar.Maximum && new_value != this.trackBar.Value)
            {
                this.trackBar.Value = new_value;
                this.trackBar.Update();
                // Reusing the scroll handler rewrites the text with the same number, which
                // re-enters this method and ends in the else branch, and raises the event once.
                this.trackBar_Scroll(this, new EventArgs());
                this.txtVal.BackColor = System.Drawing.Color.White;
            }
            else
            {
                // An in-range value equal to the slider, as written back by trackBar_Scroll, clears
                // the error colour.
                if (new_value < this.trackBar.Minimum || new_value > this.trackBar.Maximum)
                    this.txtVal.BackColor = System.Drawing.Color.LightSalmon;
                else
                    this.txtVal.BackColor = System.Drawing.Color.White;
            }
            
        }

        public override System.Drawing.Color ForeColor
        {
            get
            {
                return this.txtVal.ForeColor;
            }
            set
            {
                this.txtVal.ForeColor = value;

                // The default control text colour gives the slider the normal control background;
                // any other colour is copied to the slider's background.
                if (value == System.Drawing.SystemColors.ControlText)
                {
                    this.trackBar.BackColor = System.Drawing.SystemColors.Control;
                }
                else
                    this.trackBar.BackColor = value;
            }
        }
    }
}
