// Stand-in for Windows host features that Debian's Mono lacks, the managed half of winhost.c:
// SendMessage runs the target control's WndProc on its UI thread; DataReceived is raised while a
// port is open and bytes wait; a change of the devices enumerated in Mono's registry clears Mono's
// registry cache and posts WM_DEVICECHANGE (DBT_DEVNODES_CHANGED) to the open forms; a thread's
// message loop ends once its main window is gone, even when that window closed while a dialog ran.
// Reset gives a program started again in the same process what a new process would see.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace WinHost
{
    public static class Host
    {
        private const int WM_DEVICECHANGE = 0x0219;
        private const int DBT_DEVNODES_CHANGED = 0x0007;
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;
        private static readonly string[] services = { "usbser", "ser2pl", "hidusb" };

        private static readonly MethodInfo wndProc = typeof(Control).GetMethod("WndProc", Members);
        private static readonly MethodInfo onDataReceived = typeof(SerialPort).GetMethod("OnDataReceived", Members, null, new[] { typeof(SerialDataReceivedEventArgs) }, null);
        private static readonly HashSet<SerialPort> openPorts = new HashSet<SerialPort>();
        private static readonly object watchLock = new object();
        private static Thread deviceWatch;
        private static string devices;

        public static IntPtr SendMessage(IntPtr hwnd, int msg, int wParam, int lParam)
        {
            WatchDevices();
            Control target = Control.FromHandle(hwnd);
            if (target == null)
            {
                return IntPtr.Zero;
            }
            Func<IntPtr> run = () => RunWndProc(target, Message.Create(hwnd, msg, (IntPtr)wParam, (IntPtr)lParam));
            try
            {
                return target.InvokeRequired ? (IntPtr)target.Invoke(run) : run();
            }
            catch (Exception e) when (e is ObjectDisposedException || e is InvalidOperationException)
            {
                return IntPtr.Zero; // the window is gone
            }
        }

        /// <summary>
        /// Windows hands the quit message of a main window closed while a dialog runs on to the
        /// loop around the dialog; Mono's dialog loop keeps it, and the thread's loop then waits for
        /// a window that is gone. Once a dialog's loop has ended, such a loop is ended here.
        /// </summary>
        public static void ModalLoopEnded()
        {
            Type thread = typeof(Application).GetNestedType("MWFThread", Members);
            object current = thread.GetProperty("Current", Members).GetValue(null);
            ApplicationContext context = (ApplicationContext)thread.GetProperty("Context", Members).GetValue(current);
            if (context != null && context.MainForm != null && context.MainForm.IsDisposed)
            {
                context.MainForm = null; // the quit message then goes to the thread, not the window
                context.ExitThread();
            }
        }

        private static IntPtr RunWndProc(Control target, Message message)
        {
            object[] args = { message };
            try
            {
                wndProc.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Application.OnThreadException(e.InnerException);
            }
            return ((Message)args[0]).Result;
        }

        public static void PortOpened(SerialPort port)
        {
            WatchDevices();
            lock (openPorts)
            {
                if (!openPorts.Add(port))
                {
                    return;
                }
            }
            new Thread(() => RaiseDataReceived(port)) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Raises DataReceived when bytes arrive, after the last handler has returned.
        /// </summary>
        private static void RaiseDataReceived(SerialPort port)
        {
            ConstructorInfo argsType = typeof(SerialDataReceivedEventArgs).GetConstructors(Members)[0];
            object[] args = { argsType.Invoke(new object[] { SerialData.Chars }) };
            int seen = 0;
            while (true)
            {
                int waiting = 0;
                lock (openPorts)
                {
                    if (!port.IsOpen)
                    {
                        openPorts.Remove(port);
                        return;
                    }
                    try
                    {
                        waiting = port.BytesToRead;
                    }
                    catch (Exception)
                    {
                    }
                }
                if (waiting > seen)
                {
                    try
                    {
                        onDataReceived.Invoke(port, args);
                        seen = port.IsOpen ? port.BytesToRead : 0;
                    }
                    catch (Exception e)
                    {
                        Console.Error.WriteLine(e);
                        seen = 0;
                    }
                }
                else
                {
                    seen = Math.Min(seen, waiting);
                    Thread.Sleep(10);
                }
            }
        }

        private static void WatchDevices()
        {
            lock (openPorts)
            {
                if (deviceWatch != null)
                {
                    return;
                }
                deviceWatch = new Thread(SendDeviceChanges) { IsBackground = true };
            }
            deviceWatch.Start();
        }

        /// <summary>
        /// Mono keeps HKEY_LOCAL_MACHINE as files; the devices are the services' Enum keys.
        /// </summary>
        private static string DeviceList()
        {
            string store = Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH")
                ?? Path.Combine(Path.GetDirectoryName(RuntimeEnvironment.SystemConfigurationFile), "..", "registry");
            string list = "";
            foreach (string service in services)
            {
                string file = Path.Combine(store, "LocalMachine", "system", "currentcontrolset", "services", service, "enum", "values.xml");
                try
                {
                    list += File.ReadAllText(file);
                }
                catch (IOException)
                {
                }
            }
            return list;
        }

        /// <summary>
        /// A new process starts with nothing cached and no device change pending. A host that runs
        /// the program more than once in one process (the tests) calls this before each start, so
        /// that the program sees the devices enumerated now, as a new process would.
        /// </summary>
        public static void Reset()
        {
            lock (watchLock)
            {
                devices = DeviceList();
                ClearRegistryCache();
            }
        }

        /// <summary>
        /// Mono keeps each registry key's values cached in the process; this forgets them, so that
        /// what another process wrote since is read.
        /// </summary>
        public static void ClearRegistryCache()
        {
            Type keyHandler = typeof(Microsoft.Win32.Registry).Assembly.GetType("Microsoft.Win32.KeyHandler");
            lock (keyHandler)
            {
                ((Hashtable)keyHandler.GetField("key_to_handler", Members).GetValue(null)).Clear();
                ((Hashtable)keyHandler.GetField("dir_to_handler", Members).GetValue(null)).Clear();
            }
        }

        private static void SendDeviceChanges()
        {
            lock (watchLock)
            {
                devices = devices ?? DeviceList();
            }
            while (true)
            {
                Thread.Sleep(300);
                lock (watchLock)
                {
                    string now = DeviceList();
                    if (now == devices)
                    {
                        continue;
                    }
                    devices = now;
                    ClearRegistryCache();
                }
                // Posted rather than sent, so that a window whose thread is not running its message
                // loop does not hold up the notices to the others. A window destroyed before its
                // notice runs gets none, as on Windows.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    try
                    {
                        Message change = Message.Create(form.Handle, WM_DEVICECHANGE, (IntPtr)DBT_DEVNODES_CHANGED, IntPtr.Zero);
                        form.BeginInvoke(new Action(() =>
                        {
                            if (!form.IsDisposed)
                            {
                                RunWndProc(form, change);
                            }
                        }));
                    }
                    catch (Exception e) when (e is ObjectDisposedException || e is InvalidOperationException)
                    {
                    }
                }
            }
        }
    }
}
