/*
 * A base class for the window tests. It runs all UI work on one background STA thread that takes
 * actions from a queue: OnUiThread adds an action, waits for it, and throws its exception again on
 * the test thread. Each test instance deletes the profile registry key first, and Dispose closes
 * every open form. Reflection helpers read and set private fields and call private handlers.
 * Answer timers fill in modal dialogs that would otherwise block the UI thread. Tests are not run
 * in parallel because they share one registry key and one UI thread.
 */
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using VelriFen;
using VelriFen_Time;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VelriFen.Tests
{
    /// <summary>
    /// Shared steps of the window tests: a clean settings key, one thread for every window (as
    /// in the program), the main window as Program creates it, a message pump, and answers to
    /// the modal dialogs the jobs open.
    /// </summary>
    public abstract class WinFormsTest : IDisposable
    {
        /// <summary>
        /// One queue for all test classes. It is never completed, so the thread lives for the whole
        /// process. IsBackground lets the process exit anyway.
        /// </summary>
        private static readonly BlockingCollection<Action> _uiWork = new BlockingCollection<Action>();

        static WinFormsTest()
        {
            // A single STA thread, as WinForms needs, so that windows left by one test and the
            // thread's culture are on the same thread as the next test.
            Thread uiThread = new Thread(() =>
            {
                foreach (Action work in _uiWork.GetConsumingEnumerable())
                {
                    work();
                }
            });
            uiThread.IsBackground = true;
            uiThread.SetApartmentState(ApartmentState.STA);
            uiThread.Start();
        }

        protected WinFormsTest()
        {
            // xUnit makes a new instance per test, so every test starts with no stored settings.
            // The false argument means no exception is thrown when the key is missing.
            Registry.CurrentUser.DeleteSubKeyTree(new ProfileRegistry().Name, false);
        }

        public void Dispose()
        {
            OnUiThread(() =>
            {
                // The first pump lets pending messages finish. ToArray copies the list because
                // closing a form removes it from OpenForms.
                Pump(200);
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    form.Close();
                }
                Pump(200);
            });
        }

        protected static void OnUiThread(Action body)
        {
            // The exception is caught on the UI thread and set on the event afterwards, so the
            // waiter always wakes. A body that never returns blocks the test forever.
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                _uiWork.Add(() =>
                {
                    try
                    {
                        body();
                    }
                    catch (Exception e)
                    {
                        error = e;
                    }
                    done.Set();
                });
                done.Wait();
            }
            if (error != null)
            {
                // The exception is thrown again on the test thread with its original stack trace.
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        protected static ONAIRTime StartMainWindow(params string[] args)
        {
            // Builds the window as Program.Main does but without Application.Run. The 300 ms pump
            // lets the window load and its first timer ticks run.
            ONAIRTime window = new ONAIRTime(new Arguments(args));
            window.Show();
            Pump(300);
            return window;
        }

        protected static void Pump(int milliseconds)
        {
            // Runs DoEvents every 10 ms until the given time has passed, measured by the clock.
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        protected static T Field<T>(object target, string name)
        {
            // Looks up only private instance fields declared on the object's runtime type, not
            // private fields of base classes. A wrong name makes GetField return null, and then
            // GetValue throws NullReferenceException.
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        protected static void SetField(object target, string name, object value)
        {
            target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(target, value);
        }

        protected static void Call(object target, string name, params object[] args)
        {
            // The args become the method's parameters, such as (null, EventArgs.Empty) for a timer
            // handler.
            target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }

        protected static void ClickMenu(ONAIRTime window, string item)
        {
            Field<ToolStripMenuItem>(window, item).PerformClick();
        }

        /// <summary>
        /// Answers every dialog of type T that opens until the returned timer is disposed, and
        /// counts them in the timer's Tag.
        /// </summary>
        protected static System.Windows.Forms.Timer Answer<T>(Action<T> answer, string title = null) where T : Form
        {
            // Tag holds the count as a boxed int. The answer runs on every tick while a matching
            // dialog is still visible, so it must close the dialog or it is counted again.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50, Tag = 0 };
            timer.Tick += delegate
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (title == null || f.Text == title));
                if (dialog != null && !dialog.Disposing)
                {
                    timer.Tag = (int)timer.Tag + 1;
                    answer(dialog);
                }
            };
            timer.Start();
            return timer;
        }

        protected static void Click(Form dialog, DialogResult result)
        {
            // First throws InvalidOperationException when no button carries that DialogResult.
            AllControls(dialog).OfType<Button>().First(b => b.DialogResult == result).PerformClick();
        }

        protected static Control[] AllControls(Control parent)
        {
            // Goes depth-first through the tree, with each control before its children.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(AllControls(c))).ToArray();
        }

        internal static int CountPixels(Bitmap bitmap, Color color)
        {
            int count = 0;
            for (int y = 0; y < bitmap.Height; y++)
            {
                for (int x = 0; x < bitmap.Width; x++)
                {
                    // Compares by ARGB value, so a named colour matches the same value made with
                    // FromArgb. Only exact matches count.
                    if (bitmap.GetPixel(x, y).ToArgb() == color.ToArgb())
                    {
                        count++;
                    }
                }
            }
            return count;
        }
    }
}
