/*
 * Drives a firmware or configuration update to a scanner over a serial port, through a text
 * handshake with the device. StartUpdate reads a 40-byte header from the image file, or builds one
 * for config data, then opens the port. Each chunk of device text goes from
 * serialPort1_DataReceived to SendFW on a new background thread. SendFW answers with the header,
 * the next data block or End, and reports progress by sending private window messages that WndProc
 * turns into label and image changes. A static mutex keeps port reads, replies and port closing
 * from overlapping. WndProc also reopens the port when a device node change reveals the USB serial
 * device again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Threading;
using Scan_Utility.Properties;

namespace Scan_Utility
{
    public partial class frmFWUpdate : Form
    {
        /// <summary>
        /// Win32 codes used both to ask this form to close itself from a worker thread and to
        /// recognise that request in WndProc.
        /// </summary>
        private const Int32 WM_SYSCOMMAND = 0x112;
        private const Int32 SC_CLOSE = 0xF060;
        private const Int32 WM_ACTIVATE = 0x0006;
        private const Int32 MF_REMOVE = 0x1000;

        /// <summary>
        /// wParam values of WM_DEVICECHANGE; WndProc reacts to node changes and removals, while
        /// arrival is ignored.
        /// </summary>
        private const int WM_DEVICECHANGE = 0x219;
        private const int DBT_DEVNODES_CHANGED = 0x0007;
        private const int DBT_DEVICEARRIVAL = 0x8000;
        private const int DBT_DEVICEREMOVECOMPLETE = 0x8004;

        /// <summary>
        /// Private messages that worker threads send synchronously to mHandle or mainHandle;
        /// SendMessage blocks the sender until WndProc has handled them, so label updates always
        /// run on the UI thread.
        /// </summary>
        private const int WM_USER = 1024;
        private const int WM_SHOW_DETIAL = WM_USER + 500;
        private const int WM_SHOW_SEND_COMPLETE = WM_USER + 501;
        private const int WM_SHOW_ERASE = WM_USER + 502;
        private const int WM_SHOW_UPDATING = WM_USER + 503;
        private const int WM_SHOW_ALL_COMPLETE = WM_USER + 504;
        private const int WM_SHOW_SEND_FAIL = WM_USER + 505;
        private const int WM_SHOW_PORT_FAIL = WM_USER + 506;
        private const int WM_UPDATE_COMPLETE = WM_USER + 507;
        /// <summary>
        /// magic_nmb and checksum form the first 8 bytes of the header sent on the first Echo, each
        /// written least significant byte first.
        /// </summary>
        public uint magic_nmb;
        public uint checksum;
        public string szModelName;
        public string szFWVersion;
        public bool SendFWInfo;
        public BinaryReader bfile;
        /// <summary>
        /// FileSize is the payload length without the 40-byte header; SendBytes counts payload
        /// bytes written so far and decides when End is sent.
        /// </summary>
        public long FileSize;
        public long SendBytes;
        public long ReadBytes;
        public string FilePath;
        public string strPortName;

        /// <summary>
        /// StartUpdate opens the port only when the header magic, after any un-XOR with
        /// ENCRYPT_MAGIC_NUMBER, equals one of these four and the checksum is nonzero.
        /// </summary>
        public const uint KERNEL_IMG_MAGIC_NUMBER = 0x99280AAA;
        public const uint DECODE_IMG_MAGIC_NUMBER = 0x0AAA9928;
        public const uint DEV_CONFIG_MAGIC_NUMBER = 0x19771002;
        public const uint MDC_FW_MAGIC_NUMBER = 0x0ABC6688;

        /// <summary>
        /// A header magic equal to an image magic XORed with ENCRYPT_MAGIC_NUMBER marks an
        /// encrypted image; ENCRYPT_XOR_NUMBER is then applied to payload bytes before sending.
        /// </summary>
        public const uint ENCRYPT_MAGIC_NUMBER = 0x22183779;
        public const uint ENCRYPT_XOR_NUMBER = 0x7957ADC3;

        public enum UpdateMode { Firmware, Config };
        public UpdateMode mode;

        /// <summary>
        /// Texts the device sends, compared in SendFW; Echo is matched only by its first four
        /// characters, so trailing text is allowed.
        /// </summary>
        public string szClientSync = "DevSync";
        public string szEcho = "Echo";
        public string szErase = "Erasing";
        public string szUpdate = "Updating";
        public string szComplete = "Complete";
        public string szEnd = "End";  
        public string szUpdateComplete = "UpdatingComplete";
        public string szError = "Error";

        /// <summary>
        /// Replies to the device, each ended with a carriage return.
        /// </summary>
        public string szHostSync = "HostSync\r";
        public string szHostEnd = "End\r";

        /// <summary>
        /// Static, so one lock is shared by every instance of the form; SendFW,
        /// serialPort1_DataReceived and ThreadPortClose each take and release it on their own
        /// thread.
        /// </summary>
        private static Mutex mutex = new Mutex();


        private Thread threadOpenSerialPort;
        private UpdateFWCallback updateFWCB;
        /// <summary>
        /// Set by every received chunk and cleared on completion or error; while set, Escape is
        /// ignored and the close loop in WndProc does not start a port close.
        /// </summary>
        public bool isUpdating;
        public bool isComplete;
        public bool isUSB_HID;
        private bool isFileOpen = false;
        private bool isPortOpen = false;
        public bool isFirmware;
        /// <summary>
        /// Flipped on every DBT_DEVICEREMOVECOMPLETE; while true, serialPort1_DataReceived reads
        /// nothing and passes an empty string on.
        /// </summary>
        private bool isDeviceRemove;
        private bool isEncryptImage;

        /// <summary>
        /// Last KB count shown, so the label is rewritten only when the sent kilobytes change.
        /// </summary>
        private string strSecTemp = "";
        public delegate void UpdateFWCallback(string message);

        [DllImportAttribute("USER32.DLL", CallingConvention = CallingConvention.StdCall)]
        public static extern int GetSystemMenu(int hwnd, int bRevert);
        [DllImportAttribute("USER32.DLL", CallingConvention = CallingConvention.StdCall)]
        public static extern int RemoveMenu(int hMenu, int nPosition, int wFlags);

        [DllImport("user32.dll")]
        private static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int PostMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll")]
        private static extern int SendMessage(IntPtr hwnd, uint wMsg, int wParam, int lParam);
        private Thread thrPortClose;
        IntPtr mHandle;
        public IntPtr mainHandle;

        /// <summary>
        /// Filled by the caller before StartUpdate in config mode; it is sent whole as the single
        /// data block.
        /// </summary>
        public byte[] config_data;
        private bool isGifWork = true;
        private string ModelName;
        private byte g_iVerChk;
        private int g_iConnectMode, g_iRs232BaudRate;
        private string g_strDataBit, g_strParityCheck, g_strStopBit;
        /// <summary>
        /// RS-232 settings are stored only when iConnectMode is RS232; otherwise these fields keep
        /// their defaults and SerialPortInitial uses 921600 baud.
        /// </summary>
        public frmFWUpdate(string ModelName, byte iVerChk, int iConnectMode, int iBaudRate, string strDataBit, string strParityCheck, string strStopBit)
        {
            InitializeComponent();
            this.ModelName = ModelName;

            // Only the Z-8082 model shows the smaller zoomed barcode picture; every other model
            // shows the larger one.
            if (ModelName == clsUI.ModelNameText[Array.IndexOf(clsUI.ModelNameText, "Z-8082")])
            {
                pictUpdateBarcode.Visible = false;
                pictUpdateBarcodeZ8082.Visible = true;
            }
            else
            {
                pictUpdateBarcode.Visible = true;
                pictUpdateBarcodeZ8082.Visible = false;
            }
            lblUpdateMsg.BackColor = Color.Transparent;
            if (iConnectMode == (int)CONNECT_MODE.RS232)
            {
                g_iVerChk = iVerChk;
                g_iConnectMode = iConnectMode;
                g_iRs232BaudRate = iBaudRate;
                g_strDataBit = strDataBit;
                g_strParityCheck = strParityCheck;
                g_strStopBit = strStopBit;
            }
            this.Text = English.FirmwareUpdate;
            lblUpdateMsg.Text = English.FWUpdateLabel;
            updateFWCB = new UpdateFWCallback(SendFW);
            this.TopMost = true;
            // Reading Handle creates the window handle now, so worker threads can send messages to
            // it before the form is shown.
            mHandle = this.Handle;
            config_data = new byte[Buffer.Size];
        }

        /// <summary>
        /// For USB HID connections no serial port is used, so any open port is closed on a separate
        /// thread.
        /// </summary>
        public void initial()
        {
            if (isUSB_HID)
            {
                thrPortClose = new Thread(ThreadPortClose);
                thrPortClose.Start();
            }
        }

        /// <summary>
        /// Runs on a background thread per received chunk. DevSync restarts the handshake; the
        /// first Echo after it gets the 40-byte header, each following Echo gets one data block,
        /// and once SendBytes reaches FileSize the next Echo gets End. Erasing and Updating only
        /// change the label; Complete, UpdatingComplete, or End for config, finish the update, and
        /// Error aborts it.
        /// </summary>
        public void SendFW(object o)
        {
            // Checked before taking the mutex, so after ThreadPortClose has cleared isPortOpen a
            // queued chunk returns at once without waiting.
            if (!isPortOpen) return;
            mutex.WaitOne();

            string str = (string)o;
            
            if (str.Equals(szClientSync))
            {
                if (serialPort1.IsOpen)
                {
                    SendStringData(szHostSync);
                }
                // Clearing this makes the next Echo send the header again, so a device that
                // resyncs restarts from the header.
                SendFWInfo = false;
            }
            else if (szEcho.Equals(str.Length >= 4 ? str.Substring(0, 4) : ""))
            {
                if (!SendFWInfo)
                {
                    byte[] buffer = new byte[40];

                    // Header layout: bytes 0-3 magic, 4-7 checksum, from 8 the model name, from 24
                    // the version text, matching the 4+4+16+16 bytes StartUpdate reads from the
                    // file.
                    buffer[0] = (byte)(magic_nmb & 0x000000FF);
                    buffer[1] = (byte)((magic_nmb & 0x0000FF00) >> 8);
                    buffer[2] = (byte)((magic_nmb & 0x00FF0000) >> 16);
                    buffer[3] = (byte)((magic_nmb & 0xFF000000) >> 24);

                    buffer[4] = (byte)(checksum & 0x000000FF);
                    buffer[5] = (byte)((checksum & 0x0000FF00) >> 8);
                    buffer[6] = (byte)((checksum & 0x00FF0000) >> 16);
                    buffer[7] = (byte)((checksum & 0xFF000000) >> 24);

                    // Config mode sets an empty model name, so the device's update model name is
                    // sent instead.
                    if (szModelName.Length == 0)
                        szModelName = clsDeviceData.strModelNameUpdate;
                    byte[] buf = System.Text.Encoding.Default.GetBytes(szModelName);
                    Array.ConstrainedCopy(buf, 0, buffer, 8, buf.Length);
                    buf = System.Text.Encoding.Default.GetBytes(szFWVersion);
                    Array.ConstrainedCopy(buf, 0, buffer, 24, buf.Length);

                    serialPort1.Write(buffer, 0, 40);
                    SendFWInfo = true;
                }
                else if (SendBytes < FileSize)
                {
                    if (isFirmware && isFileOpen)
                    {
                        // Each block is Buffer.Size (1024) bytes. The last block is shorter when
                        // the payload is not a multiple of 1024.
                        byte[] buffer = bfile.ReadBytes(Buffer.Size);
                        // Only bytes at offsets 0, 4, 8 and so on change; each is XORed with the
                        // lowest byte of ENCRYPT_XOR_NUMBER, because the cast to byte drops the
                        // upper bits.
                        if (isEncryptImage)
                        {
                            UInt32 w;
                            for (int i = 0; i < buffer.Length; i = i + 4)
                            {
                                w = buffer[i];
                                w = w ^ ENCRYPT_XOR_NUMBER;
                                buffer[i] = (byte)w;
                            }
                        }
                        SendBytes += buffer.Length;
                        serialPort1.DiscardOutBuffer();
                        serialPort1.Write(buffer, 0, buffer.Length);
                        // Progress in whole KB by integer division: after three 1024-byte blocks
                        // of a 10000-byte payload this sends 3 and 9.
                        SendMessage(mHandle, WM_SHOW_DETIAL, (int)SendBytes / 1024, (int)FileSize / 1024);
                    }
                    else
                    {
                        // Config data goes out as one block; since FileSize equals its length, the
                        // next Echo sends End.
                        SendBytes += config_data.Length;
                        serialPort1.Write(config_data, 0, config_data.Length);
                        SendMessage(mHandle, WM_SHOW_DETIAL, (int)SendBytes / 1024, (int)FileSize / 1024);
                    }

                }
                else
                {
                    SendStringData(szHostEnd);
                    SendMessage(mHandle, WM_SHOW_SEND_COMPLETE, 0, 0);
                }
            }
            else if (str.Equals(szErase))
            {
                SendMessage(mHandle, WM_SHOW_ERASE, 0, 0);
            }
            else if (str.Equals(szUpdate))
            {
                SendMessage(mHandle, WM_SHOW_UPDATING, 0, 0);
            }
            else if (str.Equals(szComplete) || str.Equals(szEnd)|| str.Equals(szUpdateComplete))
            {
                // End completes only a config update; isComplete makes sure only the first
                // completion message closes the file, notifies and closes the form.
                if ((!str.Equals(szEnd) || (magic_nmb == DEV_CONFIG_MAGIC_NUMBER)) && !isComplete)
                {
                    isComplete = true;
                    isEncryptImage = false;
                    if (isFirmware && isFileOpen)
                    {
                        bfile.Close();
                        isFileOpen = false;
                    }
                    SendMessage(mHandle, WM_SHOW_ALL_COMPLETE, 0, 0);
                    SendMessage(mainHandle, WM_UPDATE_COMPLETE, 0, 0);
                    if ((magic_nmb == DEV_CONFIG_MAGIC_NUMBER))
                    {
                        try
                        {
                            // The temporary firmware file in the working directory is removed
                            // after a config update; an IO failure is only written to the console.
                            System.IO.File.Delete(".\\temp.fw");
                        }
                        catch (IOException e)
                        {
                            Console.WriteLine(e.Message);
                        }
                    }
                    // The pause leaves the completed message visible before the close request
                    // hides the form.
                    Thread.Sleep(500);
                    isUpdating = false;
                    SendMessage(mHandle, WM_SYSCOMMAND, SC_CLOSE, 0);
                }
            }
            else if (str.Equals(szError))
            {
                // Error closes the image file, clears isUpdating so the close loop can close the
                // port, and tells both this form and the main window that sending failed.
                if (isFirmware && isFileOpen)
                {
                    bfile.Close();
                    isFileOpen = false;
                }
                isUpdating = false;
                SendMessage(mHandle, WM_SHOW_SEND_FAIL, 0, 0);
                SendMessage(mainHandle, WM_SHOW_SEND_FAIL, 0, 0);
                SendMessage(mHandle, WM_SYSCOMMAND, SC_CLOSE, 0);
            }
            mutex.ReleaseMutex();
            
        }

        /// <summary>
        /// Writes text through SerialPort.Write, which encodes it with the port's encoding; nothing
        /// is sent while the port is closed.
        /// </summary>
        private void SendStringData(string str)
        {
            if (serialPort1.IsOpen && serialPort1 != null)
            {
                serialPort1.Write(str);
            }
        }

        /// <summary>
        /// Runs on the serial port's event thread. The 100 ms wait lets the rest of a device
        /// message arrive before ReadExisting, and text containing DevSync or Error is reduced to
        /// that word so SendFW's exact comparisons match. The mutex is released before the worker
        /// thread starts, since SendFW takes it again on its own thread.
        /// </summary>
        public void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            mutex.WaitOne(); 
            string str = "";
            if (serialPort1.IsOpen&&isPortOpen && !isDeviceRemove)
            {
                Thread.Sleep(100);
                str = serialPort1.ReadExisting();
            }
            if (str.Contains("DevSync")) str = "DevSync";
            if (str.Contains("Error")) str = "Error";
            isUpdating = true;
            mutex.ReleaseMutex();
            ParameterizedThreadStart threadStart = new ParameterizedThreadStart(SendFW);
            Thread thread = new Thread(threadStart);
            thread.IsBackground = true;
            thread.Start(str);
        }

        /// <summary>
        /// Clearing isPortOpen first makes new SendFW calls return early; the mutex then waits for
        /// any SendFW in progress before unhooking the handler and closing. Close is retried every
        /// 200 ms until IsOpen is false, and exceptions end the attempt silently.
        /// </summary>
        private void ThreadPortClose()
        {
            isPortOpen = false;
            mutex.WaitOne();
            serialPort1.DataReceived -= new SerialDataReceivedEventHandler(serialPort1_DataReceived);
            try
            {
                while (serialPort1.IsOpen)
                {
                    Thread.Sleep(200);
                    serialPort1.Close();
                }
            }
            catch (Exception)
            {
            }
            mutex.ReleaseMutex();
        }

        /// <summary>
        /// Firmware mode reopens the image file, reads the 40-byte header and opens the port only
        /// for a known magic and nonzero checksum; otherwise nothing is sent and the file stays
        /// open. A model name mismatch shows a message but the update continues.
        /// </summary>
        public void StartUpdate()
        {
            if (isFirmware)
            {
                if (isFileOpen)
                {
                    bfile.Close();
                    isFileOpen = false;
                }
                bfile = new BinaryReader(File.Open(FilePath, FileMode.Open, FileAccess.Read));
                isFileOpen = true;
                if (bfile.BaseStream.CanRead)
                {
                    // The file header is not sent as data, so a 10280-byte file gives a 10240-byte
                    // payload.
                    FileSize = bfile.BaseStream.Length - 40;
                    SendBytes = 0;
                    magic_nmb = bfile.ReadUInt32();
                    checksum = bfile.ReadUInt32();
                    szModelName = new string(bfile.ReadChars(16));
                    int num = string.Compare(szModelName, clsDeviceData.strModelNameUpdate, false);
                    if (num != 0)
                    {
                        MessageBox.Show("Please check model name of firmware file");
                    }

                    szFWVersion = new string(bfile.ReadChars(16));
                    // The header magic is stored decoded, so the device receives the plain image
                    // magic while the payload bytes are still XORed block by block in SendFW.
                    if ((magic_nmb ^ ENCRYPT_MAGIC_NUMBER) == DECODE_IMG_MAGIC_NUMBER || (magic_nmb ^ ENCRYPT_MAGIC_NUMBER) == KERNEL_IMG_MAGIC_NUMBER || (magic_nmb ^ ENCRYPT_MAGIC_NUMBER) == MDC_FW_MAGIC_NUMBER)
                    {
                        magic_nmb ^= ENCRYPT_MAGIC_NUMBER;
                        isEncryptImage = true;
                    }

                    if ((magic_nmb == KERNEL_IMG_MAGIC_NUMBER || magic_nmb == DECODE_IMG_MAGIC_NUMBER || magic_nmb == DEV_CONFIG_MAGIC_NUMBER || magic_nmb == MDC_FW_MAGIC_NUMBER) && checksum > 0)
                    {
                        SerialPortInitial();
                    }
                }
            }
            else//config
            {
                // 1K Size
                FileSize = Buffer.Size;
                // Config mode builds its own header: config magic, a byte sum of the first
                // clsDeviceData.iConfigSize bytes of config_data, and empty model and version
                // texts.
                magic_nmb = DEV_CONFIG_MAGIC_NUMBER;
                for (int i = 0; i < clsDeviceData.iConfigSize; i++)
                {
                    checksum += config_data[i];
                }
                szModelName = "";
                szFWVersion = "";
                SerialPortInitial();
            }
        }

        /// <summary>
        /// Nothing is opened without a port name or on USB HID. Unrecognised data bit, parity or
        /// stop bit texts leave the port's current value unchanged.
        /// </summary>
        private void SerialPortInitial()
        {
            if (g_iConnectMode == (int)CONNECT_MODE.RS232 && serialPort1.IsOpen)
                serialPort1.Close();
            if (!string.IsNullOrEmpty(strPortName) && !isUSB_HID)
            {
                serialPort1.PortName = strPortName;
                if (g_iConnectMode == (int)CONNECT_MODE.RS232)
                {
                    // The RS232BaudRateDefault9600 version flag forces 115200 8N1 and ignores the
                    // user's RS-232 settings.
                    if ((g_iVerChk & (byte)VERSION.RS232BaudRateDefault9600) == (byte)VERSION.RS232BaudRateDefault9600)
                    {
                        serialPort1.BaudRate = 115200;
                        serialPort1.DataBits = 8;
                        serialPort1.Parity = Parity.None;
                        serialPort1.StopBits = StopBits.One;
                    }
                    else
                    {
                        serialPort1.BaudRate = g_iRs232BaudRate;
                        switch (g_strDataBit)
                        {
                            case "CS8":
                                serialPort1.DataBits = 8; break;
                            case "CS7":
                                serialPort1.DataBits = 7; break;

                        }
                        switch (g_strParityCheck)
                        {
                            case "None":
                                serialPort1.Parity = Parity.None; break;
                            case "Even":
                                serialPort1.Parity = Parity.Even; break;
                            case "Odd":
                                serialPort1.Parity = Parity.Odd; break;
                        }
                        switch (g_strStopBit)
                        {
                            case "1 bit":
                                serialPort1.StopBits = StopBits.One; break;
                            case "2 bit":
                                serialPort1.StopBits = StopBits.Two; break;
                        }
                    }
                }
                else
                    serialPort1.BaudRate = 921600;


                // For a port that is still open here, a close thread is started and given 100 ms
                // before Open is tried.
                try
                {
                    if (serialPort1.IsOpen)
                    {
                        thrPortClose = new Thread(ThreadPortClose);
                        thrPortClose.Start();
                        Thread.Sleep(100);
                    }
                }
                catch (Exception)
                {
                }
                if (!isUSB_HID)
                {
                    try
                    {
                        // isPortOpen becomes true only after Open succeeds; a failure is shown to
                        // the user and leaves the flag false, so SendFW ignores any data.
                        serialPort1.DataReceived += new SerialDataReceivedEventHandler(serialPort1_DataReceived);
                        serialPort1.Open();
                        isPortOpen = true;
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show(e.Message);
                    }
                }
            }            
        }

        /// <summary>
        /// Escape destroys the window handle directly, without the port and file cleanup done in
        /// Key_Down.
        /// </summary>
        private void Window_KeyPress(object sender, KeyPressEventArgs e)
        {
            char chkey = e.KeyChar;

            switch (chkey)
            {
                case (char)Keys.Escape:
                    this.DestroyHandle();
                    break;
            }
        }

        /// <summary>
        /// Reads the first device instance registered under the usbser service and accepts it only
        /// if its first 21 characters match one vendor and product ID, in either letter case. On a
        /// match the COM port name is read from that device's parameters and true is returned;
        /// otherwise strPortName is left unchanged.
        /// </summary>
        public bool GetSerialPortName(ref string strPortName)
        {
            RegistryKey rkHardWareKey = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\usbser\Enum");
            if (rkHardWareKey != null)
            {
                String strCheck = Convert.ToString(rkHardWareKey.GetValue("0"));
                if (strCheck.Length > 21)
                {
                    if (strCheck.Remove(21) == "USB\\VID_24EA&PID_0187" || strCheck.Remove(21) == "USB\\Vid_24ea&Pid_0187")
                    {
                        String strKeyDPath = @"SYSTEM\CurrentControlSet\Enum\" + strCheck + @"\Device Parameters";
                        RegistryKey rkParametersKey = Registry.LocalMachine.OpenSubKey(strKeyDPath);
                        strPortName = Convert.ToString(rkParametersKey.GetValue("PortName"));
                        rkParametersKey.Close();
                        rkHardWareKey.Close();
                        return true;
                    }
                }
                rkHardWareKey.Close();
            }
            return false;
        }

        /// <summary>
        /// Keeps trying to open the port until it opens. After 200 failed attempts, it reports
        /// failure, asks the dialog to close and stops trying.
        /// </summary>
        private void OpenSerialPort()
        {
            // Runs on threadOpenSerialPort after a device node change; the first second gives the
            // new port time to appear.
            Thread.Sleep(1000);
            int cnt = 0;
            while (true)
            {
                try
                {
                    if (serialPort1.IsOpen)
                    {
                        isPortOpen = true;
                        break;
                    }
                    else
                    {
                        cnt++;
                        if (cnt > 200)
                        {
                            SendMessage(mainHandle, WM_SHOW_SEND_FAIL, 0, 0);
                            SendMessage(mHandle, WM_SYSCOMMAND, SC_CLOSE, 0);
                            break;
                        }
                        // A device found again meanwhile has a new port, so the handler goes on
                        // the port that is opened now.
                        serialPort1.DataReceived -= new SerialDataReceivedEventHandler(serialPort1_DataReceived);
                        // Removing before adding keeps exactly one DataReceived subscription on
                        // this port however many times the loop retries.
                        serialPort1.DataReceived += new SerialDataReceivedEventHandler(serialPort1_DataReceived);
                        serialPort1.Open();
                        Thread.Sleep(1000);
                    }
                }
                catch (Exception)
                {
                    // A failed Open, for example while the port is not ready yet, is retried after
                    // 200 ms.
                    Thread.Sleep(200);
                }
            }
        }

        /// <summary>
        /// Handles the progress messages from the worker threads, the close request, and device
        /// change notifications; every message is still passed to the base handler afterwards.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == WM_SHOW_DETIAL)
            {
                // The first progress message swaps the barcode for the animated image once;
                // isGifWork stops it being reloaded on every block.
                if (isGifWork)
                {
                    pictUpdateBarcode.Image = Resources.UpdateGIF;
                    pictUpdateBarcodeZ8082.Image = Resources.UpdateGIF;
                    isGifWork = false;
                }
                if (!strSecTemp.Equals(m.WParam.ToString()))
                {
                    strSecTemp = m.WParam.ToString();
                    lblUpdateMsg.Text = English.SendBytes + strSecTemp + "KB\n" + English.FileSize + m.LParam + "KB"; 
                }
            }
            if (m.Msg == WM_SHOW_SEND_COMPLETE)
            {
                lblUpdateMsg.Text = English.SendCompleted;
            }
            if (m.Msg == WM_SHOW_ALL_COMPLETE)
            {
                lblUpdateMsg.Text = English.UpdateCompleted;
                pictUpdateBarcode.Image = Scan_Utility.Properties.Resources.UpdatePNG;
                pictUpdateBarcodeZ8082.Image = Scan_Utility.Properties.Resources.UpdatePNG;
            }
            if (m.Msg == WM_SHOW_SEND_FAIL)
            {
                lblUpdateMsg.Text = English.SendFail;
                pictUpdateBarcode.Image = Scan_Utility.Properties.Resources.UpdatePNG;
                pictUpdateBarcodeZ8082.Image = Scan_Utility.Properties.Resources.UpdatePNG;
            }
       
            // The close request hides the form, then waits up to 26 passes of 500 ms while the
            // port is open. On passes 0, 5, 10, 15, 20 and 25, if no update is running, any
            // earlier close thread is aborted and a new one started; ThreadPortClose clears
            // isPortOpen at once, so the loop usually ends on the next check.
            if (m.Msg == WM_SYSCOMMAND)
            {
                if ((Int32)m.WParam == SC_CLOSE)
                {
                    if (isFirmware && isFileOpen)
                    {
                        bfile.Close();
                        isFileOpen = false;
                    }
                    this.TopMost = false;
                    this.Hide();
                    Int32 cnt = 0;
                    while (isPortOpen && cnt <= 25)
                    {
                        if (cnt % 5 == 0 && !isUpdating)
                        {
                            if (thrPortClose != null)
                            {
                                if (thrPortClose.IsAlive)
                                    thrPortClose.Abort();
                                thrPortClose = null;
                            }
                            if (serialPort1.IsOpen)
                            {
                                thrPortClose = new Thread(ThreadPortClose);
                                thrPortClose.Start();
                            }
                        }
                        cnt++;
                        Thread.Sleep(500);
                    }
                    this.Close();
                }
            }
            
            if (m.Msg == WM_DEVICECHANGE)
            {
                switch (m.WParam.ToInt32())
                {
                    case DBT_DEVICEARRIVAL:
                        break;
                    case DBT_DEVNODES_CHANGED:
                        // Only a node change that finds the USB serial device again replaces the
                        // port; other changes are ignored.
                        if (GetSerialPortName(ref strPortName))
                        {
                            // The old port is let go, so the port of the device found now is
                            // opened, also when the device comes back once more.
                            try
                            {
                                serialPort1.Dispose();
                            }
                            catch (Exception)
                            {
                            }
                            isPortOpen = false;
                            // The new port runs at 921600 baud with RTS and DTR off;
                            // OpenSerialPort opens it on its own thread so the UI thread is not
                            // blocked by retries.
                            serialPort1 = new SerialPort();
                            serialPort1.PortName = strPortName;
                            serialPort1.BaudRate = 921600;
                            serialPort1.RtsEnable = false;
                            serialPort1.DtrEnable = false;
                            // A second node change while the open thread is still running reuses
                            // that thread instead of starting another.
                            if (threadOpenSerialPort == null || !threadOpenSerialPort.IsAlive)
                            {
                                threadOpenSerialPort = new Thread(OpenSerialPort);
                                threadOpenSerialPort.Start();
                            }
                            pictUpdateBarcode.Image = Scan_Utility.Properties.Resources.UpdateGIF;
                            pictUpdateBarcodeZ8082.Image = Scan_Utility.Properties.Resources.UpdateGIF;
                            lblUpdateMsg.Text = English.ConnecttingToDevice + '\n' + English.PleaseWait;
                            Thread.Sleep(500);
                        }
                        break;
                    // Each removal flips the flag, so two removals in a row leave it false again.
                    case DBT_DEVICEREMOVECOMPLETE:
                        if (isDeviceRemove)
                        {
                            isDeviceRemove = false;
                        }
                        else
                        {
                            isDeviceRemove = true;
                        }
                        break;
                }
            }
            
            base.WndProc(ref m);
        }

        private void FWUpdate_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Escape works only when no update is running: the port is closed on a separate thread,
        /// the image file is closed and the form is disposed.
        /// </summary>
        private void Key_Down(object sender, KeyEventArgs e)
        {
            if ((e.KeyValue == (int)Keys.Escape) && (!isUpdating))
            {
                if (serialPort1 != null)
                {
                    thrPortClose = new Thread(ThreadPortClose);
                    thrPortClose.Start();
                }
                if (isFirmware && isFileOpen)
                {
                    bfile.Close();
                    isFileOpen = false;
                }
                Dispose();
            }
        }
    }
}
