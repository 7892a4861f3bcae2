using System;
using System.Windows.Forms;
using CoreLib.Class.Utils;

namespace NorleNor.MyUserControls
{
    /// <summary>
    /// Controllo combo custom che notifica l'evento di modifica valore
    /// </summary>
    public partial class ctrlLevelCombo : UserControl
    {
        public delegate void EventChangeValueHandler(object sender, EventArgs e);
        public event EventHandler ChangeValueEvent;
        protected virtual void OnChangeValueEvent(EventArgs e)
        {
            if (ChangeValueEvent != null)
                ChangeValueEvent(this, e);
        }

        /// <summary>
        /// Stays -1 unless the two-argument constructor sets it.
        /// </summary>
        private int levelNum = -1;
        /// <summary>
        /// il numero del livello da passare al programmatore
        /// </summary>
        public int LevelNum
        {
            get { return levelNum; }
        }

        /// <summary>
        /// Il valore della combo
        /// </summary>
        public int Value
        {
            // Returns the selected item's key, or -1 when nothing is selected.
            get
            {
                if (this.comboBox.SelectedItem != null)
                    return (int)((CmbItem)comboBox.SelectedItem).chiave;
                return -1;
            }
        }

        /// <summary>
        /// Costruttore della classe
        /// </summary>
        public ctrlLevelCombo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Costruttore della classe
        /// </summary>
        public ctrlLevelCombo(int levelNum, String levelLabel)
        {
            InitializeComponent();
            this.levelNum = levelNum;
            this.lblLevelName.Text = levelLabel;
        }

        /// <summary>
        /// Aggiunge un item alla combo
        /// </summary>
        /// <param name="cmbI"></param>
        /// <param name="isSelected"></param>
        public void AddItem(CmbItem cmbI, bool isSelected)
        {
            this.comboBox.Items.Add(cmbI);
            // Selecting here raises SelectedIndexChanged, so ChangeValueEvent fires while the list
            // is still being filled.
            if(isSelected)
                this.comboBox.SelectedItem=cmbI;
        }

        /// <summary>
        /// Evento di notifica su cambio valore della combo
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Forwarded with this control as sender rather than the inner combo, so listeners can
            // read LevelNum and Value from it.
            OnChangeValueEvent(e); // notifico il cambiamento del valore della combo
        }
    }
}
