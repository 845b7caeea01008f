// Stand-in for the barcode scanner, a device that is not rebuilt. It serves one end of a
// pseudo-terminal pair made by socat and enumerates itself in Mono's registry as the program looks
// for it (USB VCOM, the USB-RS232 adapter or USB HID); the program opens the other end as its COM
// port. It holds the chosen model's configuration block, laid out by the program's own classes,
// and answers the program's exchanges: the configuration block, updates and command frames. What a
// user does at the scanner is typed on standard input, one line a scan: config [bytes], update,
// vcom, hid, off (it no longer answers, as if switched off), quit, or any other line, sent as a
// scanned barcode.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Microsoft.Win32;

static class Scanner
{
    private const uint DEV_CONFIG_MAGIC_NUMBER = 0x19771002;
    private static readonly Dictionary<string, string[]> interfaces = new Dictionary<string, string[]>
    {
        { "vcom", new[] { @"SYSTEM\CurrentControlSet\Services\usbser\Enum", @"USB\VID_24EA&PID_0187\" } },
        { "rs232", new[] { @"SYSTEM\CurrentControlSet\Services\Ser2pl\Enum", @"USB\VID_067B&PID_2303\" } },
        { "hid", new[] { @"SYSTEM\CurrentControlSet\Services\HidUsb\Enum", @"USB\VID_24EA&PID_0197\" } },
    };

    private static byte[] block;
    private static int blockSize;
    private static string deviceName;
    private static string mode;
    private static string hostEnd;
    private static FileStream port;
    private static volatile bool off;
    private static readonly List<byte> input = new List<byte>();
    private static readonly Queue<string> scans = new Queue<string>();

    static int Main(string[] args)
    {
        if (args.Length < 2 || !interfaces.ContainsKey(args[1]))
        {
            Console.Error.WriteLine("usage: Scanner.exe MODEL vcom|rs232|hid [FIRMWARE-VERSION]");
            return 2;
        }
        LoadBlock(args[0], args.Length > 2 ? args[2] : "200207");
        string dir = Path.Combine(Path.GetTempPath(), "scanner-" + Process.GetCurrentProcess().Id);
        Directory.CreateDirectory(dir);
        hostEnd = Path.Combine(dir, "host");
        Process socat = Process.Start("socat", "pty,raw,echo=0,link=" + dir + "/device pty,raw,echo=0,link=" + hostEnd);
        while (!File.Exists(hostEnd) || !File.Exists(dir + "/device"))
        {
            Thread.Sleep(50);
        }
        // Reading and writing have a stream each: two threads on one FileStream share its buffer,
        // and a read flushing it while a write does sends the bytes twice.
        port = new FileStream(dir + "/device", FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
        FileStream reading = new FileStream(dir + "/device", FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
        new Thread(() => ReadPort(reading)) { IsBackground = true }.Start();
        new Thread(Serve) { IsBackground = true }.Start();
        mode = args[1];
        Enumerate(true);
        Console.WriteLine("scanner " + deviceName + " on " + hostEnd + " as " + mode);

        string line;
        while ((line = Console.ReadLine()) != null && line != "quit")
        {
            if (line == "vcom" || line == "hid")
            {
                Switch(line);
            }
            else if (line == "off")
            {
                off = true;
            }
            else
            {
                lock (scans)
                {
                    scans.Enqueue(line);
                }
            }
        }
        Enumerate(false);
        socat.Kill();
        Directory.Delete(dir, true);
        return 0;
    }

    /// <summary>
    /// The model's defaults as the program lays them out, with the model name at 0 and the
    /// firmware field at 16, whose characters 2 to 7 are the version.
    /// </summary>
    private static void LoadBlock(string model, string version)
    {
        string exe = Environment.GetEnvironmentVariable("SCAN_UTILITY")
            ?? Path.Combine(Path.GetDirectoryName(typeof(Scanner).Assembly.Location), "..", "..", "src", "bin", "Debug", "net48", "Scan_Utility.exe");
        Assembly program = Assembly.LoadFrom(exe);
        program.GetType("Scan_Utility.clsModelFactory").GetMethod("vCreateModel").Invoke(null, new object[] { model });
        Type data = program.GetType("Scan_Utility.clsDeviceData");
        blockSize = (int)data.GetField("iConfigSize").GetValue(null);
        deviceName = (string)data.GetField("strModelNameDevice").GetValue(null);
        Type configType = program.GetType("Scan_Utility.config");
        object config = Activator.CreateInstance(configType, 0, (byte)0);
        configType.GetMethod("SetDefault").Invoke(config, null);
        configType.GetMethod("Items2ALL").Invoke(config, null);
        block = (byte[])configType.GetField("config_All").GetValue(config);
        Encoding.ASCII.GetBytes(deviceName).CopyTo(block, 0);
        Encoding.ASCII.GetBytes("FW" + version).CopyTo(block, 16);
    }

    private static void Enumerate(bool present)
    {
        string[] service = interfaces[mode];
        string instance = service[1] + "SCANNER" + Process.GetCurrentProcess().Id;
        if (present && mode != "hid")
        {
            using (RegistryKey parameters = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Enum\" + instance + @"\Device Parameters"))
            {
                parameters.SetValue("PortName", hostEnd);
            }
        }
        WinHost.Host.ClearRegistryCache();
        using (RegistryKey key = Registry.LocalMachine.CreateSubKey(service[0]))
        {
            int count = (int)key.GetValue("Count", 0);
            List<string> devices = Enumerable.Range(0, count).Select(i => (string)key.GetValue(i.ToString())).Where(d => d != instance).ToList();
            if (present)
            {
                devices.Add(instance);
            }
            for (int i = 0; i < count; i++)
            {
                key.DeleteValue(i.ToString(), false);
            }
            for (int i = 0; i < devices.Count; i++)
            {
                key.SetValue(i.ToString(), devices[i]);
            }
            key.SetValue("Count", devices.Count, RegistryValueKind.DWord);
        }
        if (!present)
        {
            Registry.LocalMachine.DeleteSubKeyTree(@"SYSTEM\CurrentControlSet\Enum\" + instance, false);
        }
    }

    /// <summary>
    /// The scanner re-enumerates on the other USB interface.
    /// </summary>
    private static void Switch(string newMode)
    {
        Enumerate(false);
        mode = newMode;
        Enumerate(true);
        Console.WriteLine("switched to " + mode);
    }

    private static void ReadPort(FileStream reading)
    {
        byte[] buffer = new byte[4096];
        int n;
        while (true)
        {
            try
            {
                n = reading.Read(buffer, 0, buffer.Length);
            }
            catch (IOException)
            {
                return; // socat has ended: the scanner is pulled out
            }
            if (off)
            {
                continue;
            }
            lock (input)
            {
                input.AddRange(buffer.Take(n));
                Monitor.PulseAll(input);
            }
        }
    }

    private static void Send(byte[] data)
    {
        port.Write(data, 0, data.Length);
        port.Flush();
    }

    private static void Send(string text)
    {
        Send(Encoding.ASCII.GetBytes(text));
    }

    /// <summary>
    /// The program reads 100 ms after data arrives and compares whole words, so each reply goes
    /// out on its own.
    /// </summary>
    private static void Reply(string word)
    {
        Thread.Sleep(400);
        Send(word);
    }

    /// <summary>
    /// Waits for a text from the program and takes everything up to its end.
    /// </summary>
    private static bool WaitFor(string text, int milliseconds)
    {
        DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
        lock (input)
        {
            while (true)
            {
                int at = Encoding.ASCII.GetString(input.ToArray()).IndexOf(text, StringComparison.Ordinal);
                if (at >= 0)
                {
                    input.RemoveRange(0, at + text.Length);
                    return true;
                }
                TimeSpan left = end - DateTime.Now;
                if (left <= TimeSpan.Zero || !Monitor.Wait(input, left))
                {
                    return false;
                }
            }
        }
    }

    /// <summary>
    /// Takes what the program sends in one go: up to max bytes, ended by a pause.
    /// </summary>
    private static byte[] TakeBurst(int max)
    {
        lock (input)
        {
            while (input.Count == 0)
            {
                if (!Monitor.Wait(input, 20000))
                {
                    return new byte[0];
                }
            }
            while (input.Count < max && Monitor.Wait(input, 300))
            {
            }
            byte[] burst = input.Take(max).ToArray();
            input.RemoveRange(0, burst.Length);
            return burst;
        }
    }

    private static void Serve()
    {
        while (true)
        {
            string scan = null;
            lock (scans)
            {
                if (scans.Count > 0)
                {
                    scan = scans.Dequeue();
                }
            }
            if (scan != null && scan.StartsWith("config"))
            {
                SendConfig(scan.Length > 7 ? int.Parse(scan.Substring(7)) : block.Length);
            }
            else if (scan == "update")
            {
                Update();
            }
            else if (scan != null)
            {
                Send(scan + "\r\n");
            }
            else
            {
                AnswerCommands();
            }
        }
    }

    /// <summary>
    /// Sends DevSync about once a second until the program answers HostSync.
    /// </summary>
    private static bool Sync()
    {
        for (int tries = 0; tries < 60; tries++)
        {
            Send("DevSync");
            if (WaitFor("HostSync\r", 1000))
            {
                return true;
            }
        }
        return false;
    }

    private static void SendConfig(int bytes)
    {
        lock (input)
        {
            input.Clear();
        }
        if (Sync())
        {
            Thread.Sleep(100);
            Send(block.Take(bytes).ToArray());
            Console.WriteLine(WaitFor("Echo", 10000) ? "configuration sent" : "no Echo after the configuration");
        }
    }

    private static void Update()
    {
        if (mode == "hid")
        {
            Switch("vcom");
        }
        lock (input)
        {
            input.Clear();
        }
        if (!Sync())
        {
            return;
        }
        Reply("Echo");
        List<byte> header = new List<byte>();
        while (header.Count < 40)
        {
            byte[] burst = TakeBurst(40 - header.Count);
            if (burst.Length == 0)
            {
                return;
            }
            header.AddRange(burst);
            if (Encoding.ASCII.GetString(header.ToArray()).StartsWith("HostSync\r"))
            {
                header.RemoveRange(0, 9);
            }
        }
        Reply("Echo");
        List<byte> image = new List<byte>();
        while (true)
        {
            byte[] burst = TakeBurst(1024);
            if (burst.Length == 0)
            {
                return;
            }
            if (Encoding.ASCII.GetString(burst) == "End\r")
            {
                break;
            }
            image.AddRange(burst);
            Reply("Echo");
        }
        byte[] head = header.ToArray();
        if (BitConverter.ToUInt32(head, 0) == DEV_CONFIG_MAGIC_NUMBER)
        {
            uint sum = 0;
            foreach (byte b in image.Take(blockSize))
            {
                sum += b;
            }
            if (image.Count < blockSize || sum != BitConverter.ToUInt32(head, 4))
            {
                Reply("Error");
                Console.WriteLine("configuration refused: checksum");
                return;
            }
            image.CopyTo(0, block, 0, blockSize);
            Reply("Complete");
            Console.WriteLine("configuration written");
        }
        else
        {
            Reply("Erasing");
            Reply("Updating");
            Array.Copy(head, 24, block, 16, 16);
            Reply("UpdatingComplete");
            Console.WriteLine("firmware updated to " + Encoding.ASCII.GetString(head, 24, 16).TrimEnd('\0'));
        }
    }

    /// <summary>
    /// Command frames: [length, 0x57, ID, CMD, data..., checksum high, checksum low]; the checksum
    /// is 65536 minus the sum of the bytes before it. Replies come back the same way from 0x52.
    /// Anything else the program sends is shown.
    /// </summary>
    private static void AnswerCommands()
    {
        byte[] frame;
        lock (input)
        {
            if (input.Count == 0 && !Monitor.Wait(input, 200))
            {
                return;
            }
            while (input.Count < 2 || (input[1] == 0x57 && input.Count < input[0] + 2))
            {
                if (!Monitor.Wait(input, 50))
                {
                    break;
                }
            }
            if (input.Count >= 2 && input[1] == 0x57 && input.Count >= input[0] + 2)
            {
                frame = input.Take(input[0] + 2).ToArray();
                input.RemoveRange(0, frame.Length);
            }
            else
            {
                Console.WriteLine("received " + Encoding.ASCII.GetString(input.ToArray()));
                input.Clear();
                return;
            }
        }
        int length = frame[0];
        if (Checksum(frame, length) != (frame[length] << 8) + frame[length + 1])
        {
            return;
        }
        byte[] payload = null;
        if (frame[2] == 0x0E && frame[3] == 0x0D && frame[4] == 0x02)
        {
            payload = block.Skip(16).Take(16).ToArray();
        }
        else if (frame[2] == 0x0E && frame[3] == 0x0D && frame[4] == 0x06)
        {
            payload = Encoding.ASCII.GetBytes(deviceName);
        }
        if (payload == null)
        {
            return;
        }
        byte[] reply = new byte[payload.Length + 6];
        reply[0] = (byte)(payload.Length + 4);
        reply[1] = 0x52;
        reply[2] = frame[2];
        reply[3] = frame[3];
        payload.CopyTo(reply, 4);
        int sum = Checksum(reply, reply[0]);
        reply[reply[0]] = (byte)(sum >> 8);
        reply[reply[0] + 1] = (byte)sum;
        Send(reply);
    }

    private static int Checksum(byte[] frame, int length)
    {
        return 65536 - frame.Take(length).Sum(b => b);
    }
}
