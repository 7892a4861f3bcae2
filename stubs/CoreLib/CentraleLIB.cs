// Stand-in for the host program's CoreLib.CentraleLIB: the plug-in interface and the parameters
// the host hands to a plug-in (language, skin, log, settings). Only the members the plug-in calls.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace CoreLib.CentraleLIB
{
    public class CentraleLIB
    {
        /// <summary>What the host calls on a plug-in.</summary>
        public interface ICentraleLIB
        {
            void Init(MainParameters mainParameters);
            bool Close();
            CoreLib.EEProm.EEProm Eeprom { get; set; }
            Form GetActiveForm();
            Form GetActiveForm_XUser();
        }
    }

    public class MainParameters
    {
        public int CodiceCliente = 1;
        public string CurrentPID = "";
        public Label LblTitleBar;
        public GestoreLingua GestoreLingua = new GestoreLingua();
        public GestoreSkin GestoreSkin = new GestoreSkin();
        public GestoreLog GestoreLog = new GestoreLog();
        public MainXml MainXml = new MainXml(null);
    }

    /// <summary>Translations: this host has one language, so every text stays as it is.</summary>
    public class GestoreLingua
    {
        public string GetStaticTranslation(string s) { return s; }
        public void TranslateForm(Control c, int idCentrale) { }
        public void TranslateForm(Control c) { }
        public void TraduciStatusStrip(StatusStrip s) { }
    }

    /// <summary>One plain colour scheme: the background of every label, button and container.</summary>
    public class GestoreSkin
    {
        public static readonly Color Background = SystemColors.Control;

        public void ApplyToForm(Form f) { ApplyToControl(f); }

        public void ApplyToControl(Control c)
        {
            if (c is Label || c is ButtonBase || c is GroupBox || c is Panel || c is ContainerControl)
                c.BackColor = Background;
            foreach (Control child in c.Controls) ApplyToControl(child);
        }
    }

    public class GestoreLog
    {
        public void WriteLine(string s) { Console.WriteLine(s); }
        public void WriteLine(string format, params object[] args) { Console.WriteLine(format, args); }
    }

    /// <summary>The host's XML settings file; a key such as "USB_DRIVER.NCU07" is the path of its element.</summary>
    public class MainXml
    {
        readonly XmlDocument doc = new XmlDocument();

        public MainXml(string file)
        {
            if (file != null && File.Exists(file)) doc.Load(file);
        }

        public string GetXmlValue(string key)
        {
            XmlNode n = doc.DocumentElement == null ? null : doc.DocumentElement.SelectSingleNode(key.Replace('.', '/'));
            return n == null ? "" : n.InnerText;
        }
    }
}
