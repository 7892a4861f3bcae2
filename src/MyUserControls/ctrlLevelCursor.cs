using System;
using System.Windows.Forms;

namespace NorleNor.MyUserControls
{
    public partial class ctrlLevelCursor : UserControl
    {
        public delegate void EventChangeValueHandler(object sender, EventArgs e);
        public event EventHandler ChangeValueEvent;
        protected virtual void OnChangeValueEvent(EventArgs e)
        {
            if (ChangeValueEvent != null) 
                ChangeValueEvent(this, e);
        }

        /// <summary>
        /// Stays -1 when the control is built by the parameterless constructor.
        /// </summary>
        private int levelNum = -1;
        /// <summary>
        /// il numero del livello da passare al programmatore
        /// </summary>
        public int LevelNum
        {
            get{return levelNum;}
        }

        /// <summary>
        /// Il valore del controllo
        /// </summary>
        public int Value
        {
            get { return this.qTrackBar.Value; }
        }

        /// <summary>
        /// Costruttore della classe
        /// </summary>
        public ctrlLevelCursor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Costruttore della classe
        /// </summary>
        public ctrlLevelCursor(int levelNum, int minValue, int maxValue, int curValue, String levelLabel)
        {
            InitializeComponent();
            this.levelNum = levelNum;
            // curValue is clamped into minValue..maxValue before it is applied. For example, min
            // 0, max 10 and current 15 give 10.
            if (curValue < minValue) curValue = minValue;
            if (curValue > maxValue) curValue = maxValue;
            this.qTrackBar.MinValue = minValue;
            this.qTrackBar.MaxValue = maxValue;
            this.qTrackBar.Value = curValue;
            this.lblLevelName.Text = levelLabel;
        }

        /// <summary>
        /// Evento di cambio valore del trackbar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void qTrackBar_ChangeValueEvent(object sender, EventArgs e)
        {
            // Re-raised with this control as sender, so listeners can read LevelNum and Value from
            // it.
            OnChangeValueEvent(e); // notifico il cambio del valore del trackbar
        }
    }
}
