/*
 * Shows one waveform in a dialog and, when the opener asks for it, offers sample-library actions
 * on the device sample it came from. The constructor hands the data to the wave panel.
 * AbilitaGestioneCampioni or AbilitaGestioneCopia then records the sensor and sample numbers and
 * reveals the delete group or the copy group, both hidden by default. Every action handler follows
 * the same order: make sure the sensor connection is up, ask for confirmation, call the object in
 * NorlenorClass.hpp, and report the result in a translated message box.
 */
using System;
using System.Windows.Forms;
using NorleNor.Class;

namespace NorleNor.Windows.Panels
{
    public partial class FrmShowWave : Form
    {
        /// <summary>
        /// Set only after a successful delete, and public so whoever opened the form can tell after
        /// closing it that the sample list changed.
        /// </summary>
        public bool need_reload = false;
        /// <summary>
        /// Both stay -1 until an Abilita method runs; both methods overwrite the same pair, so the
        /// last call wins.
        /// </summary>
        int nSensore = -1, nSample = -1;

        /// <summary>
        /// Routes every user-visible string through the shared language manager.
        /// </summary>
        string _TL(string s) { return NorlenorClass.mainP.GestoreLingua.GetStaticTranslation(s); }

        public FrmShowWave(string titolo, VData vdata)
        {
            InitializeComponent();
            this.Text = titolo;
            pnlShowWave1.SetData(vdata);
        }

        public void AbilitaGestioneCampioni(int numeroSensore, int nSample)
        {
            this.nSensore = numeroSensore;
            this.nSample = nSample;
            this.groOpzLib.Visible = true;
        }

        public void AbilitaGestioneCopia(int numeroSensore, int nSample)
        {
            this.nSensore = numeroSensore;
            this.nSample = nSample;
            // Moves the copy group into the delete group's slot at the left edge, so it leaves no
            // gap when shown alone.
            this.grpCopy.Left = this.groOpzLib.Left;
            this.grpCopy.Visible = true;
        }

        public void AddInfoString(string s) { pnlShowWave1.AddInfoString(s); }

        private void button1_Click(object sender, EventArgs e) { Close(); }

        private void btnDeleteLib_Click(object sender, EventArgs e)
        {
            // The action groups start hidden, so this normally runs only after an Abilita method
            // has stored a sensor number.
            if (!NorlenorClass.EnsureConnection((byte)nSensore))
            {
                MessageBox.Show(_TL("Operazione annullata"), _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            var prot = NorlenorClass.hpp;
            if (MessageBox.Show(_TL("Sei sicuro di voler eliminare il record?"), _TL("Eliminazione campione"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // need_reload is raised only here; a declined prompt or a failed delete leaves it
                // unchanged.
                if (prot.DeleteSample(nSample))
                {
                    need_reload = true;
                    MessageBox.Show(_TL("Campione eliminato dalla lista"), _TL("Conferma eliminazione"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(_TL("Errore durante l'eliminazione del campione"), _TL("Errore eliminazione"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            if (!NorlenorClass.EnsureConnection((byte)nSensore))
            {
                MessageBox.Show(_TL("Operazione annullata"), _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            var prot = NorlenorClass.hpp;
            if (MessageBox.Show(_TL("Hai scelto di aggiungere questo segnale alla lista degli ALLARMI.\nConfermi l'operazione?"), _TL("Conferma copia allarme"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Differs from the false-alarm handler only in its messages and in passing 0
                // instead of 1 as the second argument.
                if (prot.CopyToSample(nSample, 0))
                {
                    MessageBox.Show(_TL("Campione aggiunto alla libreria con successo."), _TL("Conferma copia"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(_TL("Errore durante la copia del campione"), _TL("Errore copia"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void btnCopyToFakeAllarm_Click(object sender, EventArgs e)
        {
            if (!NorlenorClass.EnsureConnection((byte)nSensore))
            {
                MessageBox.Show(_TL("Operazione annullata"), _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            var prot = NorlenorClass.hpp;
            if (MessageBox.Show(_TL("Hai scelto di aggiungere questo segnale alla lista dei FALSI ALLARMI.\nConfermi l'operazione?"), _TL("Conferma copia falso allarme"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (prot.CopyToSample(nSample, 1))
                {
                    MessageBox.Show(_TL("Campione aggiunto alla libreria con successo."), _TL("Conferma copia"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(_TL("Errore durante la copia del campione"), _TL("Errore copia"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }
}
