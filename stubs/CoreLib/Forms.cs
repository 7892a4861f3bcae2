// Stand-in for the host's CoreLib.Forms dialogs: choosing the connection to the alarm unit,
// waiting for a modem link, and asking for a line of text.
using System;
using System.Drawing;
using System.Windows.Forms;
using CoreLib.CentraleLIB;
using CoreLib.Connections;
using Device;

namespace CoreLib.Forms
{
    /// <summary>Chooses a direct, modem or cloud connection to the running program's unit.</summary>
    public class FrmChooseConnection : Form
    {
        public bool premuto_ok;
        public IConnectable Connection;

        readonly RadioButton rdbDiretta, rdbModem, rdbCloud;

        public FrmChooseConnection(MainParameters mainP)
        {
            GestoreLingua l = mainP.GestoreLingua;
            Text = l.GetStaticTranslation("Scegli connessione");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(230, 150);
            rdbDiretta = Radio("rdbDiretta", l.GetStaticTranslation("Diretta"), 10);
            rdbModem = Radio("rdbModem", l.GetStaticTranslation("Modem"), 35);
            rdbCloud = Radio("rdbCloud", l.GetStaticTranslation("Cloud"), 60);
            rdbDiretta.Checked = true;
            Button btnOk = Pulsante("btnOk", "OK", 20);
            Button btnAnnulla = Pulsante("btnAnnulla", l.GetStaticTranslation("Annulla"), 120);
            btnOk.Click += delegate
            {
                AlarmUnit unit = AlarmUnit.Current;
                Connection = rdbModem.Checked ? new ModemConnection(unit) : rdbCloud.Checked ? new CloudConnection(unit) : new UnitConnection(unit);
                premuto_ok = true;
                Close();
            };
            btnAnnulla.Click += delegate { Close(); };
            AcceptButton = btnOk;
            CancelButton = btnAnnulla;
        }

        RadioButton Radio(string name, string text, int top)
        {
            RadioButton r = new RadioButton { Name = name, Text = text, Location = new Point(20, top), Width = 190 };
            Controls.Add(r);
            return r;
        }

        Button Pulsante(string name, string text, int left)
        {
            Button b = new Button { Name = name, Text = text, Location = new Point(left, 110), Width = 90 };
            Controls.Add(b);
            return b;
        }
    }

    /// <summary>Connects a modem link while it shows, then closes.</summary>
    public class FormWaitConnect : Form
    {
        public bool operazione_ok;

        public FormWaitConnect(MainParameters mainP, ModemConnection conn)
        {
            Text = mainP.GestoreLingua.GetStaticTranslation("Connessione in corso...");
            ClientSize = new Size(260, 60);
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(new Label { Text = Text, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            Shown += delegate
            {
                Application.DoEvents();
                operazione_ok = conn.Connect();
                Close();
            };
        }
    }

    /// <summary>Asks for a line of text.</summary>
    public class FrmInput : Form
    {
        public TextBox txtInput;
        public Button btnAnnulla;

        public FrmInput(GestoreLingua lingua, string title, string text)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(320, 80);
            txtInput = new TextBox { Name = "txtInput", Text = text, Location = new Point(10, 10), Width = 300 };
            Button btnOk = new Button { Name = "btnOk", Text = "OK", Location = new Point(130, 45), DialogResult = DialogResult.OK };
            btnAnnulla = new Button { Name = "btnAnnulla", Text = lingua.GetStaticTranslation("Annulla"), Location = new Point(220, 45), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { txtInput, btnOk, btnAnnulla });
            AcceptButton = btnOk;
            CancelButton = btnAnnulla;
        }
    }
}
