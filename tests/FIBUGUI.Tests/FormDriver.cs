using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace FIBUGUI.Tests
{
    /// <summary>
    /// Drives the program's windows from a test: calls a form's own (private) handlers and answers
    /// the modal dialogs they open, in the order given, from a timer that runs inside their loops.
    /// </summary>
    internal sealed class FormDriver : IDisposable
    {
        private readonly Queue<KeyValuePair<Func<Form, bool>, Action<Form>>> steps = new Queue<KeyValuePair<Func<Form, bool>, Action<Form>>>();
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        private readonly List<Form> answered = new List<Form>();

        public FormDriver()
        {
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (steps.Count > 0 && form.Modal && form.Visible && !answered.Contains(form) && steps.Peek().Key(form))
                    {
                        answered.Add(form);
                        steps.Dequeue().Value(form);
                    }
                }
            };
            timer.Start();
        }

        /// <summary>The next modal dialog of type T is handed to act (which closes it).</summary>
        public FormDriver Then<T>(Action<T> act) where T : Form
        {
            steps.Enqueue(new KeyValuePair<Func<Form, bool>, Action<Form>>(f => f is T, f => act((T)f)));
            return this;
        }

        /// <summary>The next message box is answered with result.</summary>
        public FormDriver Answer(DialogResult result)
        {
            steps.Enqueue(new KeyValuePair<Func<Form, bool>, Action<Form>>(f => f.GetType().Name == "MessageBoxForm", f => f.DialogResult = result));
            return this;
        }

        /// <summary>Dialogs still expected but not shown.</summary>
        public int Pending
        {
            get { return steps.Count; }
        }

        public void Dispose()
        {
            timer.Dispose();
        }

        public static void Call(object form, string handler, object sender = null)
        {
            MethodInfo method = form.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Where(m => m.Name == handler).OrderByDescending(m => m.GetParameters().Length == 2).First();
            try
            {
                method.Invoke(form, method.GetParameters().Length == 0 ? null : new object[] { sender, EventArgs.Empty });
            }
            catch (TargetInvocationException ex)
            {
                throw new Exception(handler + " failed", ex.InnerException);
            }
        }

        public static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        /// <summary>Clicks a cell of a grid (a row's check box is its first cell).</summary>
        public static void Click(Janus.Windows.GridEX.GridEX grid, int row, int column)
        {
            DataGridView view = (DataGridView)grid.Controls[0];
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(view, new object[] { new DataGridViewCellEventArgs(column, row) });
        }

        /// <summary>Types text into the row's cell of the field key: its editor (the grid's own or the form's) opens, takes the text and is left with Enter.</summary>
        public static void TypeInto(Janus.Windows.GridEX.GridEX grid, int row, string key, string text)
        {
            DataGridView view = (DataGridView)grid.Controls[0];
            view.CurrentCell = view.Rows[row].Cells[view.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == key).Index];
            view.BeginEdit(false);
            Control editor = view.EditingControl ?? view.Controls.OfType<TextBox>().Single();
            editor.Text = text;
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor, new object[] { new KeyEventArgs(Keys.Enter) });
        }

        /// <summary>The folder tests/FIBUGUI.Tests/Data/area, found upwards from the test binaries.</summary>
        public static string DataFolder(string area)
        {
            DirectoryInfo folder = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(folder.FullName, "tests", "FIBUGUI.Tests", "Data", area)))
                folder = folder.Parent;
            return Path.Combine(folder.FullName, "tests", "FIBUGUI.Tests", "Data", area);
        }

        /// <summary>Shows the form, runs its handler and pumps messages until its worker thread has ended.</summary>
        public static void RunWorker(Form form, string handler)
        {
            form.Show();
            Call(form, handler);
            WaitForWorker(form);
        }

        /// <summary>Pumps messages until the form's worker thread (transformThread) has ended.</summary>
        public static void WaitForWorker(Form form)
        {
            Thread worker = Field<Thread>(form, "transformThread");
            while (worker.IsAlive)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Application.DoEvents();
        }

        /// <summary>Runs body on a single-threaded apartment thread, as the program's windows expect.</summary>
        public static void Sta(Action body)
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                try { body(); }
                catch (Exception ex) { error = ex; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null)
                throw new Exception("test body failed", error);
        }
    }
}
