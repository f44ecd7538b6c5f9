/*
 * Test helper that rebuilds hospital.mdb from the hospital.sql script, shows the program's forms
 * and panels, and fills in controls found by name. It also runs private event handlers through
 * reflection and answers the modal dialogs they raise. FreshDb should run before a screen is
 * opened, so that the program finds a new database. Answer and SaveAs must wrap the action that
 * shows a dialog: their timers tick on the UI thread while that dialog's modal loop runs, and find
 * the dialog form by its internal type name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Mono.Data.Sqlite;

namespace hospital.Tests
{
    /// <summary>Drives the real forms: a fresh hospital.mdb, controls by name, handlers, message boxes.</summary>
    static class Ui
    {
        // The same path that CUntily.DBOpen builds.
        static readonly string Db = AppDomain.CurrentDomain.BaseDirectory + "hospital.mdb";

        public static void FreshDb()
        {
            // File.Delete does not throw when the file is missing, so the first run works too; the
            // Scalar call below creates the file anew and runs the whole script through one
            // command.
            File.Delete(Db);
            Scalar(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "hospital.sql")));
        }

        public static object Scalar(string sql)
        {
            // Each call opens and closes its own connection, apart from any connection the program
            // holds.
            using (var connection = new SqliteConnection("Data Source=" + Db + ";Version=3"))
            {
                connection.Open();
                using (var command = new SqliteCommand(sql, connection))
                    return command.ExecuteScalar();
            }
        }

        /// <summary>Shows a form, or a panel on a form, so that its Load runs.</summary>
        public static T Open<T>(T control) where T : Control
        {
            // A Form is shown itself; any other control is put on a new host form so that it gets
            // a window and its Load runs.
            Form form = control as Form ?? new Form();
            if (form != (Control)control)
                form.Controls.Add(control);
            form.Show();
            // Pumps the queued messages so that Load and layout finish before the control is
            // handed back.
            Application.DoEvents();
            return control;
        }

        public static T Get<T>(Control root, string name) where T : Control
        {
            // Searches all nested controls; Single throws when no control, or more than one, has
            // that name.
            return (T)root.Controls.Find(name, true).Single();
        }

        /// <summary>Stocks invoices of one kind and code through 发票入库 and checks the messages it shows.</summary>
        public static FaPiaoIn StockIn(string kind, string daiMa, string first, string count, params string[] expected)
        {
            // A static field, set before the panel is built and shown; it keeps its value for
            // later tests.
            FaPiaoIn.FAPIAOKIND = kind;
            FaPiaoIn panel = Open(new FaPiaoIn());
            Get<TextBox>(panel, "DaiMa").Text = daiMa;
            Get<TextBox>(panel, "StartNumber").Text = first;
            Get<TextBox>(panel, "Count").Text = count;
            // The texts must match in number and order of display; each box is answered with OK.
            Xunit.Assert.Equal(expected, Answer(DialogResult.OK, () => Call(panel, "OK_Click")));
            return panel;
        }

        /// <summary>Runs a private event handler such as OK_Click, of the screen or of its base class.</summary>
        public static void Call(object target, string handler)
        {
            Type type = target.GetType();
            // GetMethod does not return private methods declared on a base class, so the walk
            // climbs the chain. A name that no class declares ends in a NullReferenceException
            // once the walk passes object.
            while (type.GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance) == null)
                type = type.BaseType;
            try
            {
                type.GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { null, EventArgs.Empty });
            }
            catch (TargetInvocationException e)
            {
                // Rethrows the handler's own exception with its stack trace, so tests see its real
                // type rather than TargetInvocationException.
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        /// <summary>Picks the file name in the save dialog that the action shows.</summary>
        public static void SaveAs(string path, Action action)
        {
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // Polls every 50 ms until the save dialog's form is open; earlier ticks do
                    // nothing.
                    Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm");
                    if (form == null)
                        return;
                    // Stopped after the first dialog, so only one save dialog per action is
                    // answered.
                    timer.Stop();
                    // Reads the dialog's private owner field, then types the path into its file
                    // name box and presses save as a user would.
                    object dialog = form.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    ((Control)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).Text = path;
                    typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { null, EventArgs.Empty });
                };
                timer.Start();
                action();
            }
        }

        /// <summary>Answers every message box that the action shows; returns their texts.</summary>
        public static List<string> Answer(DialogResult answer, Action action)
        {
            var texts = new List<string>();
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // ToArray takes a snapshot, because setting DialogResult closes the box and
                    // changes OpenForms during the loop.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                    {
                        texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                        box.DialogResult = answer;
                    }
                };
                // The action blocks while a box is modal; the timer keeps ticking inside that loop
                // and stops only when disposed after the action returns.
                timer.Start();
                action();
            }
            return texts;
        }
    }
}
