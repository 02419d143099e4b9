using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Mono.Data.Sqlite;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace hvdb.Tests
{
    /// <summary>
    /// A catalogue of the tests' own in a temporary ApplicationData folder (the settings too), and
    /// the forms run on a UI thread whose timer answers the dialogs they open.
    /// </summary>
    static class Harness
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        static readonly List<KeyValuePair<Type, Action<Form>>> answers = new List<KeyValuePair<Type, Action<Form>>>();
        public static readonly List<string> Messages = new List<string>();
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static Harness()
        {
            string home = Path.Combine(Path.GetTempPath(), "hvdb-tests-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(home, "config"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(home, "data"));
            AppDomain.CurrentDomain.ProcessExit += (s, e) => Directory.Delete(home, true);
            Thread ui = new Thread(() => { foreach (Action action in work.GetConsumingEnumerable()) action(); });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
        }

        public static string Database
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Home Video Database", "Database.mdb"); }
        }

        /// <summary>A new, empty catalogue made from the program's own schema.</summary>
        public static void NewCatalogue()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Database));
            File.Delete(Database);
            Query(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database.sql")));
            answers.Clear();
            Messages.Clear();
        }

        /// <summary>Runs SQL on the catalogue; returns the rows, each as its columns' text.</summary>
        public static List<string[]> Query(string sql, params object[] values)
        {
            SqliteConnectionStringBuilder source = new SqliteConnectionStringBuilder { DataSource = Database };
            using (SqliteConnection conn = new SqliteConnection(source.ToString()))
            using (SqliteCommand cmd = conn.CreateCommand())
            {
                conn.Open();
                cmd.CommandText = sql;
                foreach (object value in values) cmd.Parameters.Add(new SqliteParameter { Value = value });
                List<string[]> rows = new List<string[]>();
                using (SqliteDataReader reader = cmd.ExecuteReader())
                    while (reader.Read())
                        rows.Add(Enumerable.Range(0, reader.FieldCount).Select(i => Convert.ToString(reader.GetValue(i))).ToArray());
                return rows;
            }
        }

        /// <summary>The next dialog of type T that shows is handed to answer.</summary>
        public static void When<T>(Action<T> answer) where T : Form
        {
            answers.Add(new KeyValuePair<Type, Action<Form>>(typeof(T), f => answer((T)f)));
        }

        /// <summary>The next message box is answered with the given button; its text goes to Messages.</summary>
        public static void WhenMessage(DialogResult button)
        {
            answers.Add(new KeyValuePair<Type, Action<Form>>(typeof(MessageBox), f => f.DialogResult = button));
        }

        /// <summary>
        /// Runs body on the one UI thread that all tests share, as Mono's forms post their events
        /// to the thread that first used them. A message box that no answer waits for is closed,
        /// and its text kept in Messages.
        /// </summary>
        public static void Run(Action body)
        {
            Exception error = null;
            ManualResetEvent done = new ManualResetEvent(false);
            work.Add(() =>
            {
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) => Answer();
                timer.Start();
                try { body(); }
                catch (Exception ex) { error = ex is TargetInvocationException ? ex.InnerException : ex; }
                timer.Dispose();
                done.Set();
            });
            if (!done.WaitOne(TimeSpan.FromSeconds(60))) throw new TimeoutException("The forms did not return.");
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        static void Answer()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
            {
                bool message = form.GetType().DeclaringType == typeof(MessageBox);
                if (message) Messages.Add(form.Text + ": " + Get<string>(form, "msgbox_text"));
                if (answers.Count > 0 && (message ? typeof(MessageBox) : form.GetType()) == answers[0].Key)
                {
                    Action<Form> answer = answers[0].Value;
                    answers.RemoveAt(0);
                    // Run from the form's own message loop, so that the answer may open dialogs too.
                    form.BeginInvoke(new Action(() => answer(form)));
                }
                else if (message)
                    form.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>Waits, with the forms' events running, until done holds.</summary>
        public static void Until(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, Members).Invoke(target, args);
        }

        /// <summary>Runs a form's event handler as the control's event would.</summary>
        public static void Handle(object target, string handler)
        {
            Call(target, handler, target, EventArgs.Empty);
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, Members).GetValue(target);
        }
    }
}
