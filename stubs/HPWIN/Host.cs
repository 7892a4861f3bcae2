// Stand-in for the host program (HPWIN) that loads the plug-in: it does the host's part only.
// It fills MainParameters, creates the plug-in's ICentraleLIB class, calls Init, shows
// GetActiveForm() in its window and calls Close() when the window closes.
// Arguments: [customer code, default 1]. The database file is HPWIN_DB (default hpwin.db in the
// working folder); the settings file is HPWIN.xml in the working folder, where there is one.
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using CoreLib.CentraleLIB;
using QSoft.QDB3;

namespace HPWIN
{
    public class Host : Form
    {
        public readonly MainParameters MainP = new MainParameters();
        public readonly CentraleLIB.ICentraleLIB Plugin;

        public Host(int codiceCliente, string databaseFile)
        {
            Text = "HPWIN";
            // wide enough for the panels once Mono has scaled them to its own font
            ClientSize = new Size(1200, 760);
            QDB.DatabaseFile = databaseFile;
            using (QDB db = new QDB())
                db.ExecuteQuery("create table if not exists log_eeprom_centrali (CodiceCliente INTEGER, CodiceCentrale INTEGER, EEprom TEXT, TimestampSincronizzazione VARCHAR(14))");

            MainP.CodiceCliente = codiceCliente;
            MainP.LblTitleBar = new Label { Dock = DockStyle.Top, Height = 24, Font = new Font(Font, FontStyle.Bold) };
            MainP.MainXml = new MainXml("HPWIN.xml");

            Type type = Array.Find(Assembly.Load("NorleNor").GetTypes(), t => t.IsClass && typeof(CentraleLIB.ICentraleLIB).IsAssignableFrom(t));
            Plugin = (CentraleLIB.ICentraleLIB)Activator.CreateInstance(type);
            Plugin.Init(MainP);

            Form form = Plugin.GetActiveForm();
            form.TopLevel = false;
            form.Dock = DockStyle.Fill;
            Controls.Add(form);
            Controls.Add(MainP.LblTitleBar);
            form.Show();
            FormClosed += delegate { Plugin.Close(); };
        }

        [STAThread]
        static void Main(string[] args)
        {
            int codiceCliente = args.Length > 0 ? int.Parse(args[0]) : 1;
            Application.Run(new Host(codiceCliente, Environment.GetEnvironmentVariable("HPWIN_DB") ?? "hpwin.db"));
        }
    }
}
