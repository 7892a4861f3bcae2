using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using HPWIN;
using NorleNor.Windows;
using QSoft.QDB3;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace NorleNor.Tests
{
    /// <summary>The host started on a fresh database and a fresh unit, as a user starts it.</summary>
    sealed class App : IDisposable
    {
        public readonly Host Host;
        public readonly ActiveForm Form;
        public readonly Device.AlarmUnit Unit = Device.AlarmUnit.CreateDefault();

        /// <summary>A new database, or the one named.</summary>
        public App(int codiceCliente = 1, string database = null)
        {
            Device.AlarmUnit.Current = Unit;
            QDB.DatabaseFile = database ?? Path.Combine(Path.GetTempPath(), "norlenor-" + Guid.NewGuid().ToString("N") + ".db");
            Host = new Host(codiceCliente, QDB.DatabaseFile);
            Host.Show();
            Form = (ActiveForm)Host.Plugin.GetActiveForm();
            Ui.Pump(100);
        }

        /// <summary>Types the unit's own codes in the side bar.</summary>
        public App WithCodes()
        {
            Ui.Get<TextBox>(Form, "txtCodiceAcc").Text = Unit.CodiceAccesso.ToString();
            Ui.Get<TextBox>(Form, "txtCodiceProg").Text = Unit.CodiceProgrammazione.ToString();
            return this;
        }

        public void Click(string button) { Ui.Get<Button>(Form, button).PerformClick(); Ui.Pump(100); }

        public T Panel<T>() where T : Control { return (T)Ui.Get<Panel>(Form, "pnlMain").Controls[0]; }

        public void Dispose()
        {
            Host.Close();
            Host.Dispose();
            Ui.Pump(50);
        }
    }

    static class Ui
    {
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>A field of the object, declared by its class or a base class.</summary>
        public static T Get<T>(object o, string field)
        {
            for (Type t = o.GetType(); ; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, All | BindingFlags.DeclaredOnly);
                if (f != null) return (T)f.GetValue(o);
            }
        }

        public static object Call(object o, string method, params object[] args) { return o.GetType().GetMethod(method, All).Invoke(o, args); }

        public static void Db(Action<QDB> action) { using (QDB db = new QDB()) action(db); }

        public static void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            do { Application.DoEvents(); Thread.Sleep(10); } while (DateTime.Now < end);
        }

        /// <summary>Pumps messages until the condition holds; false after the time is up.</summary>
        public static bool WaitFor(Func<bool> condition, int ms = 15000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        public static Form OpenForm(Type type)
        {
            foreach (Form f in Application.OpenForms) if (f.GetType() == type) return f;
            return null;
        }
    }

    /// <summary>
    /// Answers, in order, the modal windows that open while it lives, and keeps what each said
    /// (a message box's text, another window's title). A window with no answer left is cancelled.
    /// </summary>
    sealed class Dialogs : IDisposable
    {
        public readonly List<string> Seen = new List<string>();
        readonly Queue<Action<Form>> answers;
        Form last;
        Action<Form> lastAnswer;
        DateTime answered;
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };

        public Dialogs(params Action<Form>[] answers)
        {
            this.answers = new Queue<Action<Form>>(answers);
            timer.Tick += delegate { Answer(); };
            timer.Start();
        }

        public static Action<Form> Result(DialogResult r) { return f => f.DialogResult = r; }
        public static readonly Action<Form> Ok = Result(DialogResult.OK), Yes = Result(DialogResult.Yes), No = Result(DialogResult.No), Cancel = Result(DialogResult.Cancel);

        /// <summary>Chooses a connection (rdbDiretta, rdbModem or rdbCloud) and presses OK.</summary>
        public static Action<Form> Connection(string radio = "rdbDiretta")
        {
            return f => { ((RadioButton)f.Controls[radio]).Checked = true; ((Button)f.Controls["btnOk"]).PerformClick(); };
        }

        public static Action<Form> Press(string button) { return f => ((Button)f.Controls.Find(button, true)[0]).PerformClick(); }

        /// <summary>Answers the topmost modal window, once each time it comes on top.</summary>
        void Answer()
        {
            Form top = null;
            foreach (Form f in new List<Form>(GetForms()))
                if (f.Modal && f.Visible && !(f is CoreLib.Forms.FormWaitConnect)) top = f;
            if (top == null) return;
            if (top == last)
            {
                // an answer given before the window was ready is given again
                if (DateTime.Now - answered > TimeSpan.FromSeconds(2)) { answered = DateTime.Now; top.BeginInvoke(new Action(() => lastAnswer(top))); }
                return;
            }
            last = top;
            answered = DateTime.Now;
            FieldInfo text = top.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            lock (Seen) Seen.Add(text != null ? (string)text.GetValue(top) : top.Text);
            Action<Form> a = lastAnswer = answers.Count > 0 ? answers.Dequeue() : Cancel;
            top.BeginInvoke(new Action(() => a(top)));
        }

        static IEnumerable<Form> GetForms()
        {
            List<Form> l = new List<Form>();
            foreach (Form f in Application.OpenForms) l.Add(f);
            return l;
        }

        public void Dispose() { timer.Stop(); timer.Dispose(); }
    }
}
