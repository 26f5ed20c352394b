using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Multiconfig;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Multiconfig.Tests
{
    /// <summary>
    /// Runs test code on one window thread, answers message boxes and waits while pumping messages.
    /// </summary>
    static class Ui
    {
        static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        static FormMain form;
        static int portCount;

        /// <summary>Texts of the message boxes shown, in order.</summary>
        public static readonly List<string> Messages = new List<string>();
        /// <summary>What the user does in the next dialog window that opens (it must close it).</summary>
        public static Action<Form> OnDialog;
        /// <summary>The answer given to the next message boxes.</summary>
        public static DialogResult Answer = DialogResult.OK;

        static Ui()
        {
            Thread thread = new Thread(() =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) => CloseMessageBoxes();
                timer.Start();
                foreach (Action action in queue.GetConsumingEnumerable())
                    action();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
        }

        static void CloseMessageBoxes()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (!f.Visible || !f.Modal)
                    continue;
                if (!f.GetType().Name.Contains("MessageBox"))
                {
                    var dialog = OnDialog;
                    OnDialog = null;
                    if (dialog != null)
                        dialog(f);
                    continue;
                }
                var field = f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                string text = field != null ? (string)field.GetValue(f) : f.Text;
                // Under Mono a message box of a worker thread lays out its text while the window
                // paints, and the two corrupt the heap now and then.
                Messages.Add(f.InvokeRequired ? "shown off the window thread: " + text : text);
                f.DialogResult = Answer;
            }
        }

        public static void Run(Action action)
        {
            Exception error = null;
            using (var done = new ManualResetEvent(false))
            {
                queue.Add(() =>
                {
                    try { action(); }
                    catch (Exception ex) { error = ex; }
                    finally { done.Set(); }
                });
                done.WaitOne();
            }
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>Pumps messages until the condition holds; false on time-out.</summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds = 20000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                    return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        /// <summary>
        /// The main window with a model chosen, on a port of its own so that each test starts with a
        /// new simulated board.
        /// </summary>
        public static FormMain Window(string model, string port = null)
        {
            if (form == null || form.IsDisposed)
            {
                form = new FormMain();
                form.Show();
            }
            Messages.Clear();
            Answer = DialogResult.OK;
            form.comboBoxPort.Text = port ?? "SIM" + (++portCount);
            form.comboBoxModel.SelectedIndex = -1;
            form.comboBoxModel.SelectedItem = model;
            Application.DoEvents();
            return form;
        }

        public static T Module<T>(this FormMain form, int n = 0)
        {
            return form.modules.Select(m => m.Value).OfType<T>().ElementAt(n);
        }

        /// <summary>Chooses an item as a user does: the list closes after the choice.</summary>
        public static void Choose(ComboBox combo, int index)
        {
            combo.SelectedIndex = index;
            typeof(ComboBox).GetMethod("OnDropDownClosed", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(combo, new object[] { EventArgs.Empty });
        }

        /// <summary>The next file dialog chooses this file.</summary>
        public static void ChooseFile(string path)
        {
            OnDialog = f =>
            {
                var all = new List<Control>();
                Action<Control> walk = null;
                walk = c => { foreach (Control child in c.Controls) { all.Add(child); walk(child); } };
                walk(f);
                all.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                all.OfType<Button>().First(b => b.Text.Contains("Open") || b.Text.Contains("Save")).PerformClick();
            };
        }

        /// <summary>Calls a module's own event handler, as its control would.</summary>
        public static void Raise(object module, string handler, EventArgs e)
        {
            module.GetType().GetMethod(handler, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(module, new object[] { module, e });
        }

        /// <summary>A control of a module by its field name.</summary>
        public static T Field<T>(this object module, string name)
        {
            return (T)module.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance).GetValue(module);
        }
    }
}
