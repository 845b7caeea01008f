using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Scan_Utility.Tests
{
    /// <summary>
    /// Plays the user: a timer on the test's UI thread hands each form that shows, and that no
    /// dialog blocks, to a handler, until the handler says it has dealt with it, and closes message
    /// boxes, keeping their texts. After a time limit it ends the program's message loops, so a
    /// test that waits for nothing fails instead of hanging.
    /// </summary>
    sealed class FormDriver : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        private readonly Func<Form, bool> onForm;
        private readonly HashSet<Form> handled = new HashSet<Form>();
        private readonly Timer timer = new Timer { Interval = 100 };
        private readonly Stopwatch watch = Stopwatch.StartNew();
        public bool TimedOut;

        public FormDriver(Func<Form, bool> onForm, int seconds = 30)
        {
            this.onForm = onForm;
            timer.Tick += (s, e) =>
            {
                if (watch.Elapsed.TotalSeconds > seconds)
                {
                    // Each tick runs in the innermost loop and ends it, until the program returns.
                    // Mono posts the quit to the main window: one that is already gone is first
                    // taken from the thread, as the host stand-in does after a dialog.
                    TimedOut = true;
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !f.IsDisposed).ToList())
                    {
                        f.Close();
                    }
                    Host()?.GetMethod("ModalLoopEnded").Invoke(null, null);
                    Application.Exit();
                    return;
                }
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.IsDisposed || !f.Visible || !f.Enabled || handled.Contains(f))
                    {
                    }
                    else if (f.GetType().Name == "MessageBoxForm")
                    {
                        Messages.Add((string)Field(f, "msgbox_text"));
                        handled.Add(f);
                        f.Close();
                    }
                    else if (onForm(f))
                    {
                        handled.Add(f);
                    }
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }

        public static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        public static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        /// <summary>
        /// Runs an action from a timer of its own, once: the driver's timer does not tick while its
        /// own tick runs, so a dialog that the action opens is driven too.
        /// </summary>
        public static void Later(Action action)
        {
            Timer once = new Timer { Interval = 10 };
            once.Tick += (s, e) =>
            {
                once.Dispose();
                action();
            };
            once.Start();
        }

        /// <summary>
        /// Closes a window after the handler has returned. The driver hands on only windows that no
        /// dialog blocks, so the window is enabled: Mono does not close a disabled window.
        /// </summary>
        public static bool CloseWhenIdle(Form f)
        {
            Later(f.Close);
            return true;
        }

        /// <summary>
        /// Types a path into a file dialog and presses its Open button.
        /// </summary>
        public static bool OpenFile(Form dialog, string path)
        {
            dialog.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle != ComboBoxStyle.DropDownList).Text = path;
            ((Button)dialog.AcceptButton).PerformClick();
            return true;
        }

        /// <summary>
        /// Picks an item or types a text into the dialog's first combo box or text box, then
        /// presses OK.
        /// </summary>
        public static bool Answer(Form dialog, string value)
        {
            Control input = dialog.Controls.OfType<ComboBox>().Cast<Control>().Concat(dialog.Controls.OfType<TextBox>()).First();
            input.Text = value;
            ((Button)dialog.AcceptButton).PerformClick();
            return true;
        }

        public static bool Cancel(Form dialog)
        {
            ((Button)dialog.CancelButton).PerformClick();
            return true;
        }

        /// <summary>
        /// Starts the program with a driver that gives it 60 s, and fails the test if they run out.
        /// </summary>
        public static FormDriver Run(Func<Form, bool> onForm, params string[] args)
        {
            return Run(onForm, 60, args);
        }

        /// <summary>
        /// The same with a time limit of its own.
        /// </summary>
        public static FormDriver Run(Func<Form, bool> onForm, int seconds, params string[] args)
        {
            FormDriver driver = new FormDriver(onForm, seconds);
            using (driver)
            {
                StartProgram(args);
            }
            Xunit.Assert.False(driver.TimedOut, "timed out after: " + string.Join(" | ", driver.Messages));
            return driver;
        }

        /// <summary>
        /// The host stand-in (WinHost.Host), once the program has called it in this process.
        /// </summary>
        private static Type Host()
        {
            Assembly host = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == "WinHost");
            return host?.GetType("WinHost.Host");
        }

        /// <summary>
        /// Starts the program as its command line does, on this thread, and returns when it ends.
        /// The host stand-in is reset first, so the program sees the devices as a new process would.
        /// </summary>
        public static void StartProgram(params string[] args)
        {
            Host()?.GetMethod("Reset").Invoke(null, null);
            clsUI.UIType = (byte)UI_TYPE.UTILITY;
            clsUI.aryStrConnectMode[0] = "USB";
            typeof(frmStartMenu).Assembly.EntryPoint.Invoke(null, new object[] { args });
        }
    }
}
