using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace Scan_Utility.Tests
{
    /// <summary>
    /// Runs the scanner stand-in (stubs/bin/Scanner.exe): scans are typed on its standard input,
    /// what it says is kept.
    /// </summary>
    sealed class ScannerProcess : IDisposable
    {
        private readonly Process process;
        private readonly List<string> said = new List<string>();
        public readonly string HostEnd;

        public ScannerProcess(string model, string mode, string version = "200207")
        {
            // stubs/bin is looked for four folders above the folder of the test assembly.
            string stubs = Path.Combine(Path.GetDirectoryName(typeof(ScannerProcess).Assembly.Location), "..", "..", "..", "..", "stubs", "bin");
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(stubs, "Scanner.exe") + "\" \"" + model + "\" " + mode + " " + version)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            };
            start.EnvironmentVariables["SCAN_UTILITY"] = typeof(frmStartMenu).Assembly.Location;
            process = Process.Start(start);
            // A null line marks the end of the output and is not kept.
            process.OutputDataReceived += (s, e) => { lock (said) { if (e.Data != null) said.Add(e.Data); } };
            process.BeginOutputReadLine();
            WaitFor("scanner ");
            lock (said)
            {
                string line = said.Find(l => l.StartsWith("scanner "));
                // For a line "scanner M on P as Q", HostEnd is "P": it starts 4 characters after "
                // on " and runs up to the last " as ".
                HostEnd = line.Substring(line.IndexOf(" on ") + 4, line.LastIndexOf(" as ") - line.IndexOf(" on ") - 4);
            }
        }

        public void Scan(string line)
        {
            process.StandardInput.WriteLine(line);
            process.StandardInput.Flush();
        }

        /// <summary>
        /// Bytes that reach the program as if the scanner had sent them.
        /// </summary>
        public void Send(byte[] bytes)
        {
            using (FileStream device = new FileStream(Path.Combine(Path.GetDirectoryName(HostEnd), "device"), FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1))
            {
                device.Write(bytes, 0, bytes.Length);
            }
        }

        /// <summary>
        /// Waits for a line of the scanner's that starts with text.
        /// </summary>
        public bool WaitFor(string text, int seconds = 20)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (true)
            {
                lock (said)
                {
                    // All lines kept so far are searched, so a line that came earlier still
                    // matches; with seconds at 0, this checks once and does not sleep.
                    if (said.Exists(l => l.StartsWith(text)))
                    {
                        return true;
                    }
                }
                if (watch.Elapsed.TotalSeconds >= seconds)
                {
                    break;
                }
                Thread.Sleep(50);
            }
            return false;
        }

        public void Dispose()
        {
            if (process.HasExited)
            {
                return;
            }
            Scan("quit");
            if (!process.WaitForExit(10000))
            {
                process.Kill();
            }
        }
    }
}
