/*
 * Runs the start-up window that finds out how a scanner is attached, reads its configuration or
 * firmware version, and then hands over to frmMainMenu. Windows device-change notifications, the
 * connect-mode combo box and form load all lead to a private MSG_CONNECT message. Its handler in
 * WndProc counts matching devices in the registry and sets g_iConnectMode. In the UTILITY UI a
 * single USB device starts vStartRevData, which opens spt1 and runs vReceiveConfig on a worker
 * thread; that thread reports progress through SendMessage and queues goMainMenu2fun with
 * BeginInvoke once the configuration has arrived. In the COMMAND UI the user presses Connect and
 * goMainMenu2fun asks the device through clsCommand instead, while the skip link opens the main
 * menu offline, optionally with a typed firmware version that iGetVersionCheck turns into feature
 * flags.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Threading;
using System.IO.Ports;
using System.Reflection;


namespace Scan_Utility
{
    public partial class frmStartMenu : Form
    {
        // Type definition
        private enum ErrorStatus
        {
            /// <summary>
            /// Values stored in iErrorStatus; vConnectError reads them to choose the message it
            /// shows before the application restarts.
            /// </summary>
            ReadDataError = 1,
            ReadDataNotEnough = 2,
        }

        // constant
        private const int WM_SYSCOMMAND = 0x0112;
        private const int SC_CLOSE      = 0xF060;
        /// <summary>
        /// Of the device notifications, WndProc acts only on WM_DEVICECHANGE with
        /// DBT_DEVNODES_CHANGED; the arrival and removal-complete codes fall through without any
        /// action.
        /// </summary>
        private const int WM_DEVICECHANGE = 0x0219;
        private const int DBT_DEVNODES_CHANGED = 0x0007;
        private const int DBT_DEVICEARRIVAL = 0x8000;
        private const int DBT_DEVICEREMOVECOMPLETE = 0x8004;
        /// <summary>
        /// WM_USER marks the start of the message range free for private use, so MSG_PROGESS and
        /// MSG_CONNECT sit above it and cannot clash with system messages.
        /// </summary>
        private const int WM_USER = 0x400;

        /// <summary>
        /// Sent by the receive thread. WParam becomes the progress-bar step, and LParam picks the
        /// status text: 1 means receiving, and 2 means building the form, with the bar set to 100.
        /// </summary>
        private const int MSG_PROGESS = WM_USER + 500;
        private const int MSG_CONNECT = WM_USER + 501; //檢測連接方式

        /// <summary>
        /// WParam values of MSG_CONNECT: WndProc runs USB detection for WP_CONNECT_USB and the
        /// RS232 parameter prompt for WP_CONNECT_RS232. LParam is always sent as CONNECT_MODE.NONE
        /// and is never read.
        /// </summary>
        private const int WP_CONNECT_USB = 0;           //檢測連接方式參數
        private const int WP_CONNECT_RS232 = 1;         //檢測連接方式參數

        /// <summary>
        /// Firmware versions are six-digit integers. This length caps the InputBox text, sets the
        /// substring parsed in goMainMenu2fun and sizes the 16-byte version buffer (6 * 2 + 4).
        /// </summary>
        private const byte constFwVerDigitNum = 6;      // 韌體版本的位數
        /// <summary>
        /// Thresholds that iGetVersionCheck compares with &gt;=; a version below
        /// constRS232SettingVer gets no feature flags at all.
        /// </summary>
        private const int constRS232SettingVer = 180821;    // 韌體版本設定

        private const int constRS232BaudRateDefault9600Ver = 190613; //韌體版本設定(設定新的預設值: 9600)
        private const int constShowImageVer = 200205;       // 顯像功能
        private const int constZ5652uIdModeVer = 200207;    // Z-5652U Id Mode

        /// <summary>
        /// Worker that runs vReceiveConfig. Detection restarts, the main-menu paths and form load
        /// abort it first when it exists.
        /// </summary>
        private Thread ThreadReceive;

        // define struct
        public struct KEY
        {
            /// <summary>
            /// strSubKey is a service Enum key under HKEY_LOCAL_MACHINE. A device entry counts as a
            /// match when its leading characters equal either strIDPathU or strIDPathL, the same ID
            /// in two letter casings.
            /// </summary>
            public string strSubKey;
            public string strIDPathU;
            public string strIDPathL;
        }

        /// <summary>
        /// Win32 SendMessage is synchronous: the caller waits until this form's WndProc has handled
        /// the message. The worker thread's progress updates are therefore applied in order, and
        /// MSG_CONNECT runs detection before the sending handler continues.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "SendMessage")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        private frmMainMenu main;
        /// <summary>
        /// True while a receive session is wanted. vReceiveConfig keeps looping while it is set,
        /// vStartRevData refuses to start a second session while it is set, and WndProc or
        /// vRS232Setting clear it to end a session.
        /// </summary>
        private bool isReceiving=false;
        /// <summary>
        /// Port name found by GetSerialPortName. It is used as the spt1 port name, and it also
        /// serves as the scratch target when port names are listed into combo boxes.
        /// </summary>
        public  string g_strPortName;
        /// <summary>
        /// A CONNECT_MODE value set by detection or by the RS232 prompt. GetSerialPortName picks
        /// its registry key from it, and goMainMenu2fun copies it into the main menu.
        /// </summary>
        public  int g_iConnectMode;

        /// <summary>
        /// Raw configuration bytes. In the UTILITY UI vReceiveConfig fills it byte by byte. In the
        /// COMMAND UI goMainMenu2fun builds it with the model name at offset 0 and the version
        /// reply at offset 16, the offsets from which the UTILITY branch reads the model and
        /// version.
        /// </summary>
        private byte[] aryConfigFirstByte;

        /// <summary>
        /// Handshake strings. The device sends text whose first five characters match szClientSync,
        /// the host repeats szHostSync (ending in a carriage return) until data arrives, and szEcho
        /// is written after the whole configuration has been read.
        /// </summary>
        public string szClientSync = "DevSync";
        public string szHostSync = "HostSync\r";
        public string szEcho = "Echo";

        /// <summary>
        /// Window handle captured on the UI thread in the constructor, so that the receive thread
        /// can pass it to SendMessage without touching the control.
        /// </summary>
        private IntPtr mHandle;

        public KEY g_keyHubUsb;
        public KEY g_keyUsbVCom;
        public KEY g_keyRS232Com;

        /// <summary>
        /// Only its AssemblyProduct and AssemblyVersion text is used, to build the window title.
        /// </summary>
        private frmAboutBox about;
        private string Language = "en-US";
        /// <summary>
        /// Stays true until a configuration has been received; once it is false, MSG_CONNECT
        /// ignores device changes.
        /// </summary>
        private bool bFirstEntry = true;
        /// <summary>
        /// Port list of the RS232 dialog. It is a field because btnConnect_Click reads the chosen
        /// port from it after the dialog has closed; RS232_SelectBox clears and refills it whenever
        /// it finds a qualifying RS232 device.
        /// </summary>
        private ComboBox comboBoxPortName = new ComboBox();

        /// <summary>
        /// Delegates used with BeginInvoke, so that the receive thread can run vConnectError and
        /// goMainMenu2fun on the UI thread.
        /// </summary>
        private delegate void goConnectError();
        private delegate void goMainMenu2();
        /// <summary>
        /// Started once the handshake gets an answer. If the expected number of bytes has not
        /// arrived within 5 seconds, vReceiveConfig gives up with ReadDataNotEnough.
        /// </summary>
        private Stopwatch swConnectTimeout = new Stopwatch();
        private bool bConnectTimeout = false; //假如一直等不到EOT (0x04)，在2.6新增connect timeout防呆機制。2.7修正connect timeout的單位為秒。
        private int iErrorStatus;
        /// <summary>
        /// Counts the DBT_DEVNODES_CHANGED notifications handled by WndProc.
        /// </summary>
        private int g_iChangeCnt = 0;
        /// <summary>
        /// RS232 settings held as combo-box text. They are passed by ref to RS232_SelectBox, so the
        /// dialog reopens with the last choice, and goMainMenu2fun converts them for the main menu.
        /// </summary>
        private string strPortName = "";
        private string strBaudRate = "";
        private string strDataBit = "";
        private string strParityCheck = "";
        private string strStopBit = "";
        /// <summary>
        /// Set when the RS232 dialog is confirmed. The next GetSerialPortName call in RS232 mode
        /// returns spt1.PortName instead of reading the registry and clears the flag, so the flag
        /// applies to one lookup only.
        /// </summary>
        private bool bPortNameSelected = false;
        /// <summary>
        /// Limits repeated warnings. A message shows only while the stopwatch is stopped, and the
        /// stopwatch is reset once 3 seconds have passed, so a burst of device-change events gives
        /// at most one message per 3 seconds.
        /// </summary>
        private Stopwatch swMsgShowDelay = new Stopwatch(); // 設定重複顯示訊息需等待的時間
        /// <summary>
        /// Set by vCheckZ5652UHid after the VCOM settings dialog. When the window is closed,
        /// vCheckZ5652UVCOM opens frmHIDSetting once and clears the flag.
        /// </summary>
        public bool g_bOpenVCOMSetting = false; // Ultra & Plus Series open VCOM config setting
        /// <summary>
        /// Model chosen in Model_SelectBox. iGetVersionCheck, lblSkip_Click and the choice of
        /// barcode picture all compare it with entries of clsUI.ModelNameText.
        /// </summary>
        private string g_strModelName = "";

        /// <summary>
        /// Fills the three registry lookups: HID decoders under the HidUsb service, USB virtual COM
        /// ports under usbser, and the USB-serial adapter used for RS232. FindDevice, bGetName and
        /// GetSerialPortName all read these fields, so this must run before any detection.
        /// </summary>
        private void vKeyInit()
        {
            // 檢查 hub hid decoder port
            this.g_keyHubUsb.strSubKey = @"SYSTEM\CurrentControlSet\Services\HidUsb\Enum";
            this.g_keyHubUsb.strIDPathU = @"USB\VID_24EA&PID_0197";
            this.g_keyHubUsb.strIDPathL = @"USB\Vid_24ea&Pid_0197";

            // 檢查 Usb VCOM port
            this.g_keyUsbVCom.strSubKey = @"SYSTEM\CurrentControlSet\Services\usbser\Enum";
            this.g_keyUsbVCom.strIDPathU = @"USB\VID_24EA&PID_0187";
            this.g_keyUsbVCom.strIDPathL = @"USB\Vid_24ea&Pid_0187";

            // 檢查 RS232 port
            this.g_keyRS232Com.strSubKey = @"SYSTEM\CurrentControlSet\services\Ser2pl\Enum";
            this.g_keyRS232Com.strIDPathU = @"USB\VID_067B&PID_2303";
            this.g_keyRS232Com.strIDPathL = @"USB\Vid_067b&Pid_2303";
        }

       /// <summary>
        /// 開啟訊息視窗
       /// </summary>
       /// <param name="title">標題</param>
       /// <param name="promptText">提醒文字</param>
       /// <param name="value">回傳值</param>
       /// <returns></returns>
        public static DialogResult InputBox(string title, string promptText, ref string value)
        {
            // Builds a modal numeric prompt on the fly. value is both the starting text and, after
            // the dialog closes, the entered text; it is written back whichever button was
            // pressed, so callers must check the DialogResult.
            Form form = new Form();
            Label label = new Label();
            TextBox textBox = new TextBox();
            Button buttonOk = new Button();
            Button buttonCancel = new Button();

            // Caps input at six characters. Fewer digits can still be typed, so callers also check
            // the length.
            textBox.MaxLength = constFwVerDigitNum;
            textBox.KeyPress += new KeyPressEventHandler(textBox_KeyPress);

            form.Text = title;
            label.Text = promptText;
            textBox.Text = value;
            buttonOk.Text = "OK";
            buttonCancel.Text = "Cancel";
            buttonOk.DialogResult = DialogResult.OK;
            buttonCancel.DialogResult = DialogResult.Cancel;

            label.SetBounds(9, 20, 372, 13);
            textBox.SetBounds(12, 36, 372, 20);
            buttonOk.SetBounds(228, 72, 75, 23);
            buttonCancel.SetBounds(309, 72, 75, 23);

            label.AutoSize = true;
            textBox.Anchor |= AnchorStyles.Right;
            buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            form.ClientSize = new Size(396, 107);
            form.Controls.AddRange(new Control[] { label, textBox, buttonOk, buttonCancel });
            // The width follows the prompt: at least 300 pixels, or the right edge of the
            // auto-sized label plus 10 when the label is wider.
            form.ClientSize = new Size(Math.Max(300, label.Right + 10), form.ClientSize.Height);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            // Enter presses OK and Escape presses Cancel, through AcceptButton and CancelButton.
            form.AcceptButton = buttonOk;
            form.CancelButton = buttonCancel;

            // ShowDialog blocks until a button sets DialogResult. The text is read before Dispose,
            // which releases the child controls.
            DialogResult dialogResult = form.ShowDialog();
            value = textBox.Text;
            form.Dispose();
            return dialogResult;
        }

        /// <summary>
        /// KeyPress filter attached to every InputBox. Setting Handled to true discards the
        /// character, so letters and symbols never reach the text box. Because &amp;&amp; binds
        /// tighter than ||, the test reads as digit, or Backspace, or Enter.
        /// </summary>
        private static void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            char keyInput = e.KeyChar;

            if((keyInput >= '0') &&
               (keyInput <= '9') ||
               (keyInput == 0x08) || // Backspace
               (keyInput == 0x0D))   // Enter
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same modal pattern as InputBox, but with a drop-down list of clsUI.ModelNameText. The
        /// text shown at close is written back to value whichever button closed the dialog.
        /// </summary>
        public static DialogResult Model_SelectBox(string title, string promptText, ref string value)
        {
            Form form = new Form();
            Label label = new Label();
            ComboBox comboBox = new ComboBox();
            Button buttonOk = new Button();
            Button buttonCancel = new Button();


            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox.Items.AddRange(clsUI.ModelNameText);
            // Array.IndexOf finds the model constant in clsUI.ModelNameText, so the assigned text
            // is the exact list entry. Which entry is used depends on the UI type, and the
            // caller's value is then assigned on top of it.
            if (clsUI.UIType == (int)UI_TYPE.UTILITY) // 舊UI:預設為Z-3272
            {
                comboBox.Text = clsUI.ModelNameText[Array.IndexOf(clsUI.ModelNameText, ModelName.Z_3272)];
            }
            else if(clsUI.UIType == (int)UI_TYPE.COMMAND) // 新UI:預設為Z-5652 Ultra
            {
                comboBox.Text = clsUI.ModelNameText[Array.IndexOf(clsUI.ModelNameText, ModelName.Z_5652Ultra)];
            }

            form.Text = title;
            label.Text = promptText;
            comboBox.Text = value;
            buttonOk.Text = "OK";
            buttonCancel.Text = "Cancel";
            buttonOk.DialogResult = DialogResult.OK;
            buttonCancel.DialogResult = DialogResult.Cancel;

            // dif narrows the InputBox layout by 132 pixels: the combo box becomes 240 wide, the
            // buttons move to x 96 and 177, and the client area shrinks to 264 by 107.
            int dif = 132;

            label.SetBounds(9, 20, 372, 13);
            comboBox.SetBounds(12, 36, 372 - dif, 20);
            buttonOk.SetBounds(228 - dif, 72, 75, 23);
            buttonCancel.SetBounds(309 - dif, 72, 75, 23);

            label.AutoSize = true;
            comboBox.Anchor |= AnchorStyles.Right;
            buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            form.ClientSize = new Size(396 - dif, 107);
            form.Controls.AddRange(new Control[] { label, comboBox, buttonOk, buttonCancel });
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            form.AcceptButton = buttonOk;
            form.CancelButton = buttonCancel;

            DialogResult dialogResult = form.ShowDialog();
            value = comboBox.Text;
            form.Dispose();
            return dialogResult;
        }

        //list RS232 comboBox items
        public DialogResult RS232_SelectBox(string title, string promptText, byte iVer, ref string portName, ref string baudRate, ref string dataBit, ref string parityCheck, ref string stopBit)
        {
            // Builds the RS232 parameter dialog. Unlike the other prompts it is an instance
            // method: it scans the registry for RS232 adapters, refills the comboBoxPortName
            // field, and may set g_iConnectMode and g_strPortName along the way. All five choices
            // are written back through the ref parameters after ShowDialog, whatever the result.
            Form form = new Form();
            Label label = new Label();
            ComboBox comboBoxBaudRate = new ComboBox();
            ComboBox comboBoxDataBit = new ComboBox();
            ComboBox comboBoxParityCheck = new ComboBox();
            ComboBox comboBoxStopBit = new ComboBox();
            
            Button buttonOk = new Button();
            Button buttonCancel = new Button();


            comboBoxPortName.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxBaudRate.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxDataBit.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxParityCheck.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxStopBit.DropDownStyle = ComboBoxStyle.DropDownList;

            // With the RS232BaudRateDefault9600 version flag, all four serial parameter boxes are
            // locked, leaving only the port selectable.
            if ((iVer & (byte)VERSION.RS232BaudRateDefault9600) == (byte)VERSION.RS232BaudRateDefault9600)
            {
                comboBoxBaudRate.Enabled = false;
                comboBoxDataBit.Enabled = false;
                comboBoxParityCheck.Enabled = false;
                comboBoxStopBit.Enabled = false;
            }
            // The COMMAND UI always locks data bits, parity and stop bits. Port and baud rate stay
            // editable unless the version flag above has already locked the baud rate.
            if (clsUI.UIType == (int)UI_TYPE.COMMAND)
            {
                comboBoxDataBit.Enabled = false;
                comboBoxParityCheck.Enabled = false;
                comboBoxStopBit.Enabled = false;
            }
            
            // FindDevice counts matching RS232 entries; the COMMAND UI accepts any count above
            // zero, and the UTILITY UI accepts exactly one. If the count does not qualify, the
            // port list keeps its earlier items.
            int deviceNum = 0;
            //首先蒐尋有幾個RS232連接裝置    
            if (FindDevice(g_keyRS232Com.strSubKey, g_keyRS232Com.strIDPathU, g_keyRS232Com.strIDPathL, ref deviceNum))
            {
                g_iConnectMode = (int)CONNECT_MODE.RS232;
                comboBoxPortName.Items.Clear();
                //依前面搜尋到的RS232連接裝置數量，以次列出combo box的項目
                for (int i = 0; i < deviceNum; i++)
                {
                    // Each index reads one registry entry. An entry that does not match the ID
                    // prefix adds nothing, so the list can end up shorter than deviceNum.
                    if (GetSerialPortName(ref g_strPortName, i))
                    {
                        comboBoxPortName.Items.Add(g_strPortName);
                    }
                }
                comboBoxPortName.SelectedIndex = 0;
            }
            // Fixed option lists. vRS232Setting maps these exact texts onto SerialPort properties
            // and ignores any other text.
            comboBoxBaudRate.Items.AddRange(new object[] { "9600", "19200", "38400", "57600", "115200", "230400" });
            comboBoxDataBit.Items.AddRange(new object[] { "CS8", "CS7" });
            comboBoxParityCheck.Items.AddRange(new object[] { "None", "Even", "Odd" });
            comboBoxStopBit.Items.AddRange(new object[] { "1 bit", "2 bit" });

            if (clsUI.UIType == (int)UI_TYPE.UTILITY)
            {
                comboBoxBaudRate.Text = "115200";
            }
            else if (clsUI.UIType == (int)UI_TYPE.COMMAND)
            {
                comboBoxBaudRate.Text = "9600";
            }
            comboBoxDataBit.Text = "CS8";
            comboBoxParityCheck.Text = "None";
            comboBoxStopBit.Text = "1 bit";

            form.Text = title;
            label.Text = promptText;
            comboBoxPortName.Text = portName;
            comboBoxBaudRate.Text = baudRate;
            comboBoxDataBit.Text = dataBit;
            comboBoxParityCheck.Text = parityCheck;
            comboBoxStopBit.Text = stopBit;
            buttonOk.Text = "OK";
            buttonCancel.Text = "Cancel";
            buttonOk.DialogResult = DialogResult.OK;
            buttonCancel.DialogResult = DialogResult.Cancel;

            // Five rows, 25 pixels apart, start at y 36: port at 36, baud at 61, data bits at 86,
            // parity at 111 and stop bits at 136. h_sum (100) moves the buttons down to y 172 and
            // makes the client area 207 high.
            int h = 20;
            int h_space = 5;
            int h_sum = (h + h_space) * 4;
            int dif = 132;

            label.SetBounds(9, 20, 372, 13);
            comboBoxPortName.SetBounds(12, 36, 372 - dif, h);
            comboBoxBaudRate.SetBounds(12, 36 + (h + h_space), 372 - dif, h);
            comboBoxDataBit.SetBounds(12, 36 + (h + h_space) * 2, 372 - dif, h);
            comboBoxParityCheck.SetBounds(12, 36 + (h + h_space) * 3, 372 - dif, h);
            comboBoxStopBit.SetBounds(12, 36 + (h + h_space) * 4, 372 - dif, h);
            buttonOk.SetBounds(228 - dif, 72 + h_sum, 75, 23);
            buttonCancel.SetBounds(309 - dif, 72 + h_sum, 75, 23);


            label.AutoSize = true;
            comboBoxPortName.Anchor |= AnchorStyles.Right;
            comboBoxBaudRate.Anchor |= AnchorStyles.Right;
            comboBoxDataBit.Anchor |= AnchorStyles.Right;
            comboBoxParityCheck.Anchor |= AnchorStyles.Right;
            comboBoxStopBit.Anchor |= AnchorStyles.Right;

            buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            form.ClientSize = new Size(396- dif, 107 + h_sum);
            form.Controls.AddRange(new Control[] { label, comboBoxPortName, comboBoxBaudRate, comboBoxDataBit, comboBoxParityCheck, comboBoxStopBit, buttonOk, buttonCancel });
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            form.AcceptButton = buttonOk;
            form.CancelButton = buttonCancel;

            // The results are read after the dialog closes. vRS232Setting, the only caller, acts
            // on them only when the result is OK.
            DialogResult dialogResult = form.ShowDialog();
            portName = comboBoxPortName.Text;
            baudRate = comboBoxBaudRate.Text;
            dataBit = comboBoxDataBit.Text;
            parityCheck = comboBoxParityCheck.Text;
            stopBit = comboBoxStopBit.Text;
            return dialogResult;
        }

        public frmStartMenu()
        {
            InitializeComponent();
            // The registry keys must be filled before any message handler can run detection.
            vKeyInit();
            this.lblStep.BackColor = Color.Transparent;
            this.lblSkip.BackColor = Color.Transparent;
            this.lblConnectStatus.BackColor = Color.Transparent;
            this.lblUserMsg.BackColor = Color.Transparent;

            // Only the COMMAND UI shows the port list and the Connect button; the UTILITY UI
            // connects by itself through vStartRevData.
            if (clsUI.UIType == (int)UI_TYPE.UTILITY)
            {
                this.cmbCOM.Visible = false;
                this.btnConnect.Visible = false;
            }
            else if (clsUI.UIType == (int)UI_TYPE.COMMAND)
            {
                this.cmbCOM.Visible = true;
                this.btnConnect.Visible = true;
            }

            // Reading Handle here makes the window handle exist and records it for the receive
            // thread.
            mHandle = this.Handle;

            LanguageSetting();

            about = new frmAboutBox();
            about.Dispose();
        }

        /// <summary>
        /// Chooses the instruction text for the active UI type from the English string table.
        /// </summary>
        private void LanguageSetting()
        {
            if (clsUI.UIType == (int)UI_TYPE.UTILITY)
            {
                lblStep.Text = English.MainMenuStep3 + "\r\n";
            }
            else if (clsUI.UIType == (int)UI_TYPE.COMMAND)
            {
                lblStep.Text = English.MainMenuStep4 + "\r\n";
            }
            lblSkip.Text = English.SkipThisStep;
        }

        /// <summary>
        /// Builds and shows the connected main menu. It gets the firmware version and model name
        /// either from the received configuration (UTILITY) or by asking the device through
        /// clsCommand (COMMAND), turns the version into feature flags and copies the connection
        /// settings. It then hides this form while the main menu runs modally. It runs on the UI
        /// thread, either through BeginInvoke from vReceiveConfig or from btnConnect_Click.
        /// </summary>
        void goMainMenu2fun()
        {
            main = new frmMainMenu(this, true);
            main.fStartMenu = this;
            main.mnItmShowImg.Visible = clsDeviceData.bMenuShowImg;
            if (!clsDeviceData.bTabShowImage) // 不支援tab顯示圖片檔
            {
                main.tabShowImage.Parent = null;
            }

            // 16 bytes: twice the number of version digits, plus four.
            byte[] aryTemp = new byte[constFwVerDigitNum * 2 + 4]; // fw length(12 byte) + "EOT"(4 byte)
            int iFwVer = 0;
            string modelName = "";

            #region 取得韌體版本號
            if (clsUI.UIType == (int)UI_TYPE.UTILITY)
            {
                // The version text is taken from the 16 bytes at offset 16 of the configuration,
                // and characters 2 to 7 are parsed. Text whose third to eighth characters read
                // 200205 gives iFwVer 200205. The model name is the first 16 bytes decoded as
                // ASCII.
                Array.Copy(aryConfigFirstByte, 16, aryTemp, 0, constFwVerDigitNum * 2 + 4);
                iFwVer = Convert.ToInt32(Encoding.Default.GetString(aryTemp).Substring(2, constFwVerDigitNum)); // uBT: FWVER
                modelName = Encoding.ASCII.GetString(aryConfigFirstByte, 0, constFwVerDigitNum * 2 + 4);
            }
            else if (clsUI.UIType == (int)UI_TYPE.COMMAND)
            {
                // The command channel uses spt1 and the progress bar. The config buffer is
                // allocated at clsDeviceData.iConfigSize, so the version and model name can be
                // copied into it below.
                main.EZCommand = new clsCommand(spt1, pgbConnectStatus);
                aryConfigFirstByte = new byte[clsDeviceData.iConfigSize];

                try
                {
                    // Array.IndexOf returns -1 when the constant is not in the list, and indexing
                    // with -1 throws IndexOutOfRangeException. That exception is caught, so the
                    // sleep command is simply skipped.
                    if (clsDeviceData.strModelName == clsUI.ModelNameText[Array.IndexOf(clsUI.ModelNameText, ModelName.Z_5652Plus)])
                    {
                        // 設定Z-5652 Plus為Sleep mode，如此可送指令回應
                        main.EZCommand.SetSleep();
                    }
                }
                catch (System.IndexOutOfRangeException)
                {

                }

                
                // Same parse as the UTILITY branch: characters 2 to 7 of the reply. The reply is
                // copied to offset 16, the offset from which the UTILITY branch reads the version.
                aryTemp = main.EZCommand.aryGetVersion();
                if (aryTemp != null)
                {
                    iFwVer = Convert.ToInt32(Encoding.Default.GetString(aryTemp).Substring(2, constFwVerDigitNum)); // uBT: FWVER
                    System.Array.Copy(aryTemp, 0, aryConfigFirstByte, 16, aryTemp.Length);
                }
                else
                {
                    // Application.Exit is followed by return, so nothing below runs without a
                    // version reply.
                    MessageBox.Show("Get version fail");
                    Application.Exit();
                    return;
                }

                byte[] arymodelName = main.EZCommand.aryGetModelName();
                if (arymodelName != null)
                {
                    modelName = Encoding.ASCII.GetString(arymodelName, 0, arymodelName.Length);

                    // The model name goes to offset 0, as in the UTILITY layout.
                    System.Array.Copy(arymodelName, 0, aryConfigFirstByte, 0, arymodelName.Length);
                }
                else
                {
                    MessageBox.Show("Get model name fail");
                    Application.Exit();
                    return;
                }

                // From here on, device replies go to the main menu's handler; WndProc removes this
                // handler when closing the port fails.
                main.EZCommand.spt.DataReceived += new SerialDataReceivedEventHandler(main.DataReceived);
            }
            #endregion

            // The flags depend on both the parsed version and g_strModelName. Without ShowImage,
            // the image tab is removed from its tab control.
            main.iVersionCheck = iGetVersionCheck(iFwVer);
            if ((main.iVersionCheck & (byte)VERSION.ShowImage) != (byte)VERSION.ShowImage)
            {
                main.tabShowImage.Parent = null; // 不支援tab顯示圖片
            }
            // bDevDiff marks that the model read from the device differs from
            // clsDeviceData.strModelNameDevice, except when the device reports
            // ModelName.Z_5652Plus.
            if (string.Compare(modelName, clsDeviceData.strModelNameDevice) != 0)
            {
                main.bDevDiff = true; // 設定選的與韌體不同(Easy utility)
                if(string.Compare(modelName, ModelName.Z_5652Plus) == 0)
                {
                    // Z-5652J時不跳出視窗
                    main.bDevDiff = false;
                }
            }

            // Serial parameters are copied only in RS232 mode. The baud-rate text comes from the
            // fixed numeric list in RS232_SelectBox, which Convert.ToInt32 parses.
            if (g_iConnectMode == (int)CONNECT_MODE.RS232)
            {
                main.iRs232BaudRate = Convert.ToInt32(strBaudRate);
                main.strDataBit = strDataBit;
                main.strParityCheck = strParityCheck;
                main.strStopBit = strStopBit;
            }
            main.iConnectMode = g_iConnectMode;
            main.Language = this.Language;
            // The config object is built from the connect mode and the version flags, so both are
            // set first, and the raw bytes are applied to it afterwards.
            main.DecoderConfig = new config(main.iConnectMode, main.iVersionCheck);
            main.SetArray2Config(aryConfigFirstByte);
            main.getDeviceConnectMode(); //框線condition change
            if (ThreadReceive != null)
            {
                ThreadReceive.Abort();
            }
            // Only the UTILITY UI closes the port here. The COMMAND UI keeps spt1 open, because
            // the main menu's clsCommand was created on it.
            if (clsUI.UIType == (int)UI_TYPE.UTILITY && spt1.IsOpen)
            {
                spt1.Close();
            }

            this.Hide();

            // ShowDialog blocks until the main menu closes; the start form is then disposed of
            // through DestroyHandle.
            main.ShowDialog(this);
            main.Dispose();
            this.DestroyHandle();
        }

        /// <summary>
        /// Opens the main menu with no device attached. iVersionCheck is left unset, and in the
        /// COMMAND UI the send button is disabled because no device is connected.
        /// </summary>
        void goOfflineMainMenu2fun()
        {
            main = new frmMainMenu(this, false);
            main.fStartMenu = this;

            if (clsUI.UIType == (int)UI_TYPE.COMMAND)
            {
                main.EZCommand = new clsCommand(spt1, pgbConnectStatus);
                main.btnSend.Enabled = false; // 離線模式無法動態設定
            }
            vRunMainMenu();
        }

        /// <summary>
        /// Offline entry with a typed firmware version, which is turned into feature flags so the
        /// main menu offers what that version supports.
        /// </summary>
        void goOfflineMainMenu2fun(int iFwVer)
        {
            main = new frmMainMenu(this, false);
            main.fStartMenu = this;

            main.iVersionCheck = iGetVersionCheck(iFwVer);
            vRunMainMenu();
        }

        /// <summary>
        /// Maps a six-digit firmware version to VERSION flags, where higher thresholds also include
        /// every lower feature. Examples: 180820 gives 0, 180821 gives RS232Setting, 190613 adds
        /// RS232BaudRateDefault9600, and 200205 adds ShowImage. For the Z_5652Ultra model at 200207
        /// or later, the result is replaced by all four flags, including Z5652uIdMode.
        /// </summary>
        private byte iGetVersionCheck(int fwVer)
        {
            byte ver = 0;
            // The thresholds are tested from the highest down, so only the first matching branch
            // runs.
            if (fwVer >= constShowImageVer)
            {
                ver = (byte)(VERSION.ShowImage
                           | VERSION.RS232BaudRateDefault9600
                           | VERSION.RS232Setting);
            }
            else if (fwVer >= constRS232BaudRateDefault9600Ver)
            {
                ver |= (byte)(VERSION.RS232BaudRateDefault9600
                            | VERSION.RS232Setting);
            }
            else if (fwVer >= constRS232SettingVer)
            {
                ver |= (byte)(VERSION.RS232Setting);
            }
            else
            {
                ver = 0;
            }

            // Z-5652U應不支援"傳送指令"功能，但因ESP32-WROVER的限制，使用Auto-Switching (USB/RS232)功能
            // 需有足夠的pattern才能放RS232 DTR/RTS的電路，因此和客戶討論後，設定Z-5652U的韌體數字為固定某版本時，才允許發送指令功能。
            if (g_strModelName == clsUI.ModelNameText[Array.IndexOf(clsUI.ModelNameText, ModelName.Z_5652Ultra)] && fwVer >= constZ5652uIdModeVer)
            {
                // 萬一未來還有新的韌體有新功能，例如"Friendly ID Mode"，也可以在這增加識別的判斷。
                ver = (byte)(VERSION.Z5652uIdMode
                           | VERSION.ShowImage
                           | VERSION.RS232BaudRateDefault9600
                           | VERSION.RS232Setting); // Z-5652U的 "Friendly ID Mode"功能
            }
            

            // Returned as a byte; callers test single bits by using & with the VERSION values.
            return ver;
        }

        /// <summary>
        /// Common ending of both offline paths: prepares the main menu for offline use, aborts any
        /// receive thread, closes spt1 if it is open, and shows the main menu modally with this
        /// form hidden.
        /// </summary>
        private void vRunMainMenu()
        {
            main.Language = this.Language;
            main.DecoderConfig = new config(main.iConnectMode, main.iVersionCheck);
            main.preSetUI();
            main.OfflineModeSettings();
            if (ThreadReceive != null)
            {
                ThreadReceive.Abort();
            }
            if (spt1.IsOpen)
            {
                spt1.Close();
            }

            this.Hide();

            main.ShowDialog(this);
            main.Dispose();
            this.DestroyHandle();
        }

        /// <summary>
        /// Runs on the UI thread through BeginInvoke from vReceiveConfig. After the message, the
        /// whole application restarts, so detection starts again from the beginning.
        /// </summary>
        private void vConnectError()
        {
            if (iErrorStatus == (int)ErrorStatus.ReadDataError)
            {
                MessageBox.Show("Device connect timeout !");
            }
            else if (iErrorStatus == (int)ErrorStatus.ReadDataNotEnough)
            {
                MessageBox.Show("Please check data mount of the device config !");
            }
            Application.Restart();

        }

        /// <summary>
        /// Handshake and configuration read on the worker thread. Each round polls up to 20 times,
        /// 10 ms apart, for data that starts like szClientSync; then it sends szHostSync every 500
        /// ms until the device answers, waits up to 5 seconds for clsDeviceData.iConfigSize bytes,
        /// and reads everything in the buffer. Success closes the port and queues goMainMenu2fun;
        /// too few bytes queue vConnectError. Any exception ends the thread without a message.
        /// </summary>
        public void vReceiveConfig()
        {
            string szData = "";
            byte count = 20; // inializing no. of attempts to HostSync.

            try
            {
                while (isReceiving) // 連線要求
                {
                    // string.Compare with a length of 5 checks only the first five characters, so
                    // any text that begins with them ends the wait.
                    while (string.Compare(szData, 0, szClientSync, 0, 5) != 0 && count != 0) // waiting for DevSync.
                    {
                        // The flag is checked again, so a session cancelled from the UI thread
                        // stops reading the port while the count runs down.
                        if (isReceiving)
                        {
                            szData = spt1.ReadExisting(); // buffer receive in spt1
                        }
                        System.Threading.Thread.Sleep(10);
                        --count;
                    }
                    // count == 0 means no DevSync arrived in this round. The outer loop then waits
                    // 500 ms, resets count to 20 and tries again while isReceiving stays true.
                    if (count != 0)
                    {
                        // BytesToRead stays 0 until the device reacts, so HostSync is sent again
                        // every half second.
                        while (spt1.BytesToRead == 0)
                        {
                            spt1.Write(szHostSync); // sending string HostSync --- 傳送"HostSync"指令
                            System.Threading.Thread.Sleep(500); // 500ms
                        }
                        // 配置參數
                        swConnectTimeout.Start();
                        // Waits until the expected configuration size is buffered; the 5-second
                        // limit turns a short transfer into ReadDataNotEnough.
                        while (spt1.BytesToRead < clsDeviceData.iConfigSize)
                        {
                            if (swConnectTimeout.Elapsed.TotalSeconds >= 5)
                            {
                                iErrorStatus = (int)ErrorStatus.ReadDataNotEnough;
                                bConnectTimeout = true;
                                break;
                            }
                        }
                        swConnectTimeout.Stop();
                        swConnectTimeout.Reset();

                        // The flag is cleared before the error is reported. break leaves the outer
                        // loop, so the thread ends and the restart in vConnectError takes over.
                        if (bConnectTimeout)
                        {
                            bConnectTimeout = false;
                            goConnectError m = new goConnectError(vConnectError);
                            this.BeginInvoke(m);
                            break;
                        }
                        else
                        {
                            // The buffer takes all bytes available, which may be more than
                            // expected, and iConfigSize is updated to that actual length.
                            aryConfigFirstByte = new byte[spt1.BytesToRead];
                            clsDeviceData.iConfigSize = aryConfigFirstByte.Length;

                            for (int i = 0; i < aryConfigFirstByte.Length; i++)
                            {
                                if (i == constFwVerDigitNum+1 && string.Compare(Encoding.UTF8.GetString(aryConfigFirstByte), "DevSync") == 0 )
                                {
                                    i = 0; //大於FW 200207 修正: Z5652U實機沒有!12開頭，會使fw.encoding.getstring將project id存起來，因此修正使其每次reset。
                                }                           
                                // Every tenth byte sends a progress step of 60. The bar's maximum
                                // is 100, so the second step already fills it. Byte 449 switches
                                // the label to the form-building text and sets the bar to 100.
                                if (i % 10 == 0)
                                {
                                    SendMessage(mHandle, MSG_PROGESS, 60, 1);
                                }
                                if (i == 449)
                                {
                                    SendMessage(mHandle, MSG_PROGESS, 80, 2);
                                }

                                aryConfigFirstByte[i] = (byte)spt1.ReadByte();
                            } 

                            // Echo follows the full read. The port is then closed and released,
                            // and the main menu is opened on a new SerialPort-free path in this
                            // UI.
                            spt1.Write(szEcho); // end of communication lablled by Echo

                            // close port: 此函式表示正由程式裡面結束，以下不需要配合USBspec使用
                            spt1.Close();
                            spt1.Dispose();

                            // From now on MSG_CONNECT ignores device changes, so unplugging or
                            // replugging a device no longer restarts detection.
                            bFirstEntry = false;

                            Thread.Sleep(500);

                            // The main menu must be built on the UI thread, so it is queued with
                            // BeginInvoke. isReceiving is cleared afterwards so the outer loop ends.
                            goMainMenu2 x = new goMainMenu2(this.goMainMenu2fun);
                            this.BeginInvoke(x);
                            isReceiving = false;
                        }
                    }
                    // After each round, the attempt counter is reset and the thread pauses half a
                    // second before it waits for the sync text again.
                    count = 20;
                    System.Threading.Thread.Sleep(500);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reads the registry value named num under strSubKey. When it starts with either ID
        /// spelling, the port name is read from that device's Device Parameters key under
        /// CurrentControlSet\Enum. The value must be longer than the prefix, so an entry equal to
        /// the bare ID is rejected. When the key is missing or the entry does not match, it returns
        /// false and leaves strGetName unchanged.
        /// </summary>
        private bool bGetName(string strSubKey, string strIDPathU, string strIDPathL, ref string strGetName, int num)
        {
            RegistryKey RegKey = Registry.LocalMachine.OpenSubKey(strSubKey);
            if (RegKey != null)
            {
                string strData = Convert.ToString(RegKey.GetValue(num.ToString()));
                if (strData.Length > strIDPathU.Length) // 紀錄長度要滿足指定字數
                {
                    if (strData.Remove(strIDPathU.Length) == strIDPathU || strData.Remove(strIDPathU.Length) == strIDPathL)
                    {
                        string strKeyDPath = @"SYSTEM\CurrentControlSet\Enum\" + strData + @"\Device Parameters";
                        RegistryKey PathRegKey = Registry.LocalMachine.OpenSubKey(strKeyDPath);
                        strGetName = Convert.ToString(PathRegKey.GetValue("PortName"));
                        PathRegKey.Close();
                        RegKey.Close();
                        return true;
                    }
                }
                RegKey.Close();
            }
            return false;
        }

        /// <summary>
        /// Port name of device entry deviceNum for the current mode. VCOM reads the usbser list;
        /// RS232 reads the adapter list, unless a port was just chosen in the RS232 dialog. HID and
        /// NONE return false.
        /// </summary>
        public bool GetSerialPortName(ref string strPortName, int deviceNum)
        {
            if (g_iConnectMode == (int)CONNECT_MODE.VCOM)
            {
                return bGetName(g_keyUsbVCom.strSubKey, g_keyUsbVCom.strIDPathU, g_keyUsbVCom.strIDPathL, ref strPortName, deviceNum);
            }
            else if (g_iConnectMode == (int)CONNECT_MODE.RS232)
            {
                if (bPortNameSelected)
                {
                    bPortNameSelected = false;
                    strPortName = spt1.PortName;
                    return true;
                }
                else
                {
                    return bGetName(g_keyRS232Com.strSubKey, g_keyRS232Com.strIDPathU, g_keyRS232Com.strIDPathL, ref strPortName, deviceNum);
                }
            }

            return false;
        }

        /// <summary>
        /// Same lookup as the indexed overload, fixed to the first registry entry, "0".
        /// </summary>
        private bool bGetName(string strSubKey, string strIDPathU, string strIDPathL, ref string strGetName)
        {
            RegistryKey RegKey = Registry.LocalMachine.OpenSubKey(strSubKey);
            if (RegKey != null)
            {
                string strData = Convert.ToString(RegKey.GetValue("0"));
                if (strData.Length > strIDPathU.Length) // 紀錄長度要滿足指定字數
                {
                    if (strData.Remove(strIDPathU.Length) == strIDPathU || strData.Remove(strIDPathU.Length) == strIDPathL)
                    {
                        string strKeyDPath = @"SYSTEM\CurrentControlSet\Enum\" + strData + @"\Device Parameters";
                        RegistryKey PathRegKey = Registry.LocalMachine.OpenSubKey(strKeyDPath);
                        strGetName = Convert.ToString(PathRegKey.GetValue("PortName"));
                        PathRegKey.Close();
                        RegKey.Close();
                        return true;
                    }
                }
                RegKey.Close();
            }
            return false;
        }

        /// <summary>
        /// Variant without an index, used when one device is expected. The same one-shot RS232 rule
        /// applies as in the indexed overload.
        /// </summary>
        public bool GetSerialPortName(ref string strPortName)
        {
            if (g_iConnectMode == (int)CONNECT_MODE.VCOM)
            {
                return bGetName(g_keyUsbVCom.strSubKey, g_keyUsbVCom.strIDPathU, g_keyUsbVCom.strIDPathL, ref strPortName);
            }
            else if (g_iConnectMode == (int)CONNECT_MODE.RS232)
            {
                if (bPortNameSelected)
                {
                    bPortNameSelected = false;
                    strPortName = spt1.PortName;
                    return true;
                }
                else
                {
                    return bGetName(g_keyRS232Com.strSubKey, g_keyRS232Com.strIDPathU, g_keyRS232Com.strIDPathL, ref strPortName);
                }
            }
            
            return false;
        }

        /// <summary>
        /// Counts registry entries under strSubKey that start with either ID spelling, going
        /// through the value names "0" to Count-1. Whenever the key exists, iDeviceNum is written,
        /// even if the method returns false. The UTILITY UI accepts exactly one device; the COMMAND
        /// UI accepts any number above zero. Example: two matching VCOM entries give iDeviceNum 2,
        /// and the method returns false in UTILITY and true in COMMAND.
        /// </summary>
        public bool FindDevice(string strSubKey, string strIDPathU, string strIDPathL, ref int iDeviceNum)
        {
            bool bIsSub = false;
            RegistryKey RegKey = Registry.LocalMachine.OpenSubKey(strSubKey);
            if (RegKey != null)
            {
                int SubKeyCount = (int)RegKey.GetValue("Count");
                iDeviceNum = 0;
                for (int i = 0; i < SubKeyCount; i++)
                {
                    string strData = Convert.ToString(RegKey.GetValue(i.ToString()));
                    // Each strIDPathU set in vKeyInit has 21 characters, so an entry needs at
                    // least 22 characters, and its first 21 must equal one of the two spellings.
                    if (strData.Length > strIDPathU.Length) // 紀錄長度要滿足指定字數
                    {
                        if (strData.Remove(strIDPathU.Length) == strIDPathU || strData.Remove(strIDPathU.Length) == strIDPathL)
                        {
                            iDeviceNum++;
                        }
                    }
                }

                if (clsUI.UIType == (int)UI_TYPE.UTILITY)
                {
                    if (iDeviceNum == 1)
                    {
                        bIsSub = true;
                    }
                }
                else if (clsUI.UIType == (int)UI_TYPE.COMMAND)
                {
                    if (iDeviceNum > 0)
                    {
                        bIsSub = true;
                    }
                }
                RegKey.Close();
            }
            return bIsSub;
        }

        /// <summary>
        /// Starts the UTILITY connect session on the port found for the current mode. If no port
        /// name is found, it only clears isReceiving; if a session is already running, it does
        /// nothing. Otherwise it shows the ready text in the chosen language, opens spt1 and starts
        /// ThreadReceive.
        /// </summary>
        private void vStartRevData()
        {
            if (GetSerialPortName(ref g_strPortName))
            {

                if (isReceiving) // 執行緒中
                {
                    return;
                }
                spt1.PortName = g_strPortName;
                // RTS and DTR are set low before the port is opened.
                spt1.RtsEnable = false;
                spt1.DtrEnable = false;

                pgbConnectStatus.Visible = true;
                lblConnectStatus.Visible = true;
                if (this.Language == "zh-TW")
                {
                    lblConnectStatus.Text = TW.ReadyToConnectDevice;
                    lblUserMsg.Text = TW.PleaseComfirmTheQRCodeHasBeenScanned;
                }
                else if (this.Language == "zh-CN")
                {
                    lblConnectStatus.Text = CN.ReadyToConnectDevice;
                    lblUserMsg.Text = CN.PleaseComfirmTheQRCodeHasBeenScanned;
                }
                else //if(this.Language == "en-US")
                {
                    lblConnectStatus.Text = English.ReadyToConnectDevice;
                    lblUserMsg.Text = English.PleaseComfirmTheQRCodeHasBeenScanned;
                }

                bool bOpenPortFail = true;
                // The do-while with c-- > 0 makes 11 open attempts in all, as c counts down from
                // 10 to 0. A failure waits 200 ms, so it takes about 2.2 seconds to give up.
                int c = 10;
                do
                {
                    try
                    {
                        spt1.Open();
                        bOpenPortFail = false;
                        break;
                    }
                    catch (Exception)
                    {
                        Thread.Sleep(200);
                    }
                } while (c-- > 0);

                if (bOpenPortFail)
                {
                    // If the port stays busy, the attempt ends with a message and isReceiving
                    // stays false, so a later device change can try again.
                    isReceiving = false;
                    MessageBox.Show(this, English.COMPortUnavalibleMSG, English.COMPortUnavalible, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return;
                }

                // isReceiving must be true before the thread starts, because the outer loop of
                // vReceiveConfig exits at once when it is false.
                isReceiving = true;
                if (ThreadReceive != null)
                {
                    ThreadReceive.Abort();
                    ThreadReceive = null;
                }
                if (ThreadReceive == null)
                {
                    // A Thread object cannot be started twice, so each session gets a new one.
                    ThreadReceive = new Thread(vReceiveConfig);
                }
                ThreadReceive.Start();
            }
            else
            {
                if (isReceiving)
                {
                    isReceiving = false;
                }
            }
        }

        // 判斷是否變更RS232韌體版本而影響到選單
        private void vRS232Setting(int iVersion)
        {
            // The firmware flags decide which dialog fields are locked. On OK, the chosen text is
            // mapped onto spt1, and in the UTILITY UI receiving starts at once. Cancel sets the
            // connect-mode text back to USB.
            byte iVer = iGetVersionCheck(iVersion);
            if (RS232_SelectBox("RS232 Setting" ,"Please select the RS232 parameter:", iVer, ref strPortName, ref strBaudRate, ref strDataBit, ref strParityCheck,  ref strStopBit) == DialogResult.OK)
            {
                // Makes the next GetSerialPortName call return the port chosen here, instead of
                // the first registry match.
                bPortNameSelected = true;
                TopMost = true; 
                spt1.PortName = strPortName;
                spt1.BaudRate = Convert.ToInt32(strBaudRate);
                //GUI already limits the databit to be either"7" or "8".
                switch (strDataBit)
                {

                    case "CS8":
                        spt1.DataBits = 8;
                        break;
                    case "CS7":
                        spt1.DataBits = 7;
                        break;
                    default:
                        break;

                }
                switch (strParityCheck)
                {
                    case "None":
                        spt1.Parity = System.IO.Ports.Parity.None;
                        break;
                    case "Even":
                        spt1.Parity = System.IO.Ports.Parity.Even;
                        break;
                    case "Odd":
                        spt1.Parity = System.IO.Ports.Parity.Odd;
                        break;
                    default:
                        break;
                }
                switch (strStopBit)
                {
                    case "1 bit":
                        spt1.StopBits = System.IO.Ports.StopBits.One;
                        break;
                    case "2 bit":
                        spt1.StopBits = System.IO.Ports.StopBits.Two;
                        break;
                    default:
                        break;
                }
                // isReceiving is cleared so that vStartRevData, which returns early while a
                // session is marked active, can open the newly chosen port.
                g_iConnectMode = (int)CONNECT_MODE.RS232;
                isReceiving = false;
                if (clsUI.UIType == (int)UI_TYPE.UTILITY)
                {
                    vStartRevData();
                }
            }
            else
            {
                cmbConnectMode.Text = "USB";
            }
        }

        /// <summary>
        /// Check VCOM settings
        /// </summary>
        public void vCheckZ5652UVCOM()
        {
            // Runs only when vCheckZ5652UHid has set the flag. The flag is cleared afterwards, so
            // the HID settings window opens once for each time the flag is set.
            if (g_bOpenVCOMSetting)
            {
                frmHIDSetting hidSet = new frmHIDSetting(this);
                hidSet.ShowDialog();
                g_bOpenVCOMSetting = false;
            }
        }

        /// <summary>
        /// 偵測連接裝置，設定尋覓檢查程序。
        /// </summary>
        /// <param name="m">訊息格式</param>
        protected override void WndProc(ref Message m)
        {
            // A close from the title bar, the system menu or Alt+F4 arrives as SC_CLOSE. The
            // handler closes the port, hides the window, offers the HID settings dialog if
            // flagged, stops the receive loop and destroys the handle. base.WndProc is not called
            // for this message.
            if (m.Msg == WM_SYSCOMMAND && (int)m.WParam == SC_CLOSE)
            {
                // 關閉視窗
                try
                {
                    if (spt1.IsOpen)
                    {
                        spt1.Close();
                    }
                }
                catch (System.Exception)
                {
                }
                this.Hide();
                vCheckZ5652UVCOM();

                isReceiving = false;
                this.DestroyHandle();
                return;
            }
            else if (m.Msg == MSG_PROGESS)
            {
                // Runs on the UI thread during the worker's SendMessage call. The step comes from
                // WParam, and PerformStep moves the bar forward by that step.
                this.UseWaitCursor = true;
                this.Cursor = Cursors.WaitCursor;
                pgbConnectStatus.Step = (int)m.WParam;
                if ((int)m.LParam == 1)
                {
                    lblConnectStatus.Text = English.DataReceive;
                }
                if ((int)m.LParam == 2)
                {
                    pgbConnectStatus.Value = 100;
                    lblConnectStatus.Text = English.FormIsBuilding;
                }
                // The instruction text is cleared once data starts to arrive.
                lblUserMsg.Text = "";
                pgbConnectStatus.PerformStep();
            }
            else if (m.Msg == MSG_CONNECT)
            {
                //connectMode方法連線with no reading problems (now using cmbConnectMode.Text instead)
                switch ((int)m.WParam)
                {
                    case WP_CONNECT_USB:
                        // Detection runs only before a configuration has been received. Once
                        // vReceiveConfig succeeds, bFirstEntry is false and device-change messages
                        // no longer restart it.
                        if (bFirstEntry)
                        {
                            if (ThreadReceive != null)
                            {
                                ThreadReceive.Abort();
                            }

                            // Closing can throw when the device behind the port has gone. That
                            // case is reported, and the main menu, if it exists, is put back into
                            // its closed-port state.
                            try
                            {
                                //關閉使用COM serial port... USB解碼不會open.
                                if (spt1.IsOpen)
                                {
                                    spt1.Close();
                                }
                            }
                            catch
                            {
                                MessageBox.Show("The Device is Disconnected");

                                // The main menu exists only once a device has been read or connected.
                                if (main != null)
                                {
                                    // Z-XXXX UI時的處理
                                    if (clsUI.UIType == (int)UI_TYPE.COMMAND)
                                    {
                                        // The handler is removed using a new delegate instance;
                                        // delegate removal compares target and method, so this
                                        // removes the handler added in goMainMenu2fun.
                                        main.EZCommand.spt.DataReceived -= new SerialDataReceivedEventHandler(main.DataReceived);
                                    }
                                    main.btnOpenClose.Text = "Open"; // 修正Com已不存在，但仍卡Close
                                    main.btnSend.Enabled = false; // 拔除AP仍可傳送指令
                                    main.cmbComPort.Enabled = true; // can't receive DataReceive event and lock DataReceive thread
                                }
                            }

                            // Both counts start at 0, and FindDevice overwrites them whenever its
                            // key exists, even when it returns false, so a second device still
                            // raises numOfDecoders.
                            int HubHid = 0, UsbVCom = 0, numOfDecoders;
                            //使用HUB HID decoder=Z3272，使用USB VCOM=Z5672，使用RS232=Z8182。
                            if (FindDevice(g_keyHubUsb.strSubKey, g_keyHubUsb.strIDPathU, g_keyHubUsb.strIDPathL, ref HubHid)) // spt1.Open()在此函式會使得藍牙Z-5652 Plus讀取錯誤，因此改成先判斷framework。
                            {
                                // The picture box colour records the detected mode: red for HID,
                                // blue for VCOM and black for none. vCheckZ5652UHid later reads
                                // red to decide whether the VCOM settings dialog is needed.
                                if (g_iConnectMode != (int)CONNECT_MODE.HID)
                                {
                                    picConnectBarcode.BackColor = Color.Red;
                                }
                                g_iConnectMode = (int)CONNECT_MODE.HID;
                            }
                            // VCOM is checked after HID, so when both are found the mode ends up
                            // as VCOM. The 2-second sleep happens only when the mode changes to
                            // VCOM.
                            if (FindDevice(g_keyUsbVCom.strSubKey, g_keyUsbVCom.strIDPathU, g_keyUsbVCom.strIDPathL, ref UsbVCom))
                            {
                                if (g_iConnectMode != (int)CONNECT_MODE.VCOM)
                                {
                                    picConnectBarcode.BackColor = Color.Blue;
                                    System.Threading.Thread.Sleep(2000);
                                }
                                g_iConnectMode = (int)CONNECT_MODE.VCOM;
                            }
                            //移除在此偵測的步驟，見Case WP_CONNECT_RS232。

                            //  numOfDecoders機制確保只有一個USB裝置在work。
                            numOfDecoders = HubHid + UsbVCom; //不加入RS232_Com
                            // Example: one VCOM device gives UsbVCom 1 and HubHid 0, so the
                            // single-device branch runs. Two VCOM devices in the UTILITY UI make
                            // FindDevice return false, but UsbVCom is still set to 2, which leads
                            // to the multi-device warning.
                            if (numOfDecoders == (int)NumOfDecoder.NONE)
                            {
                                if (g_iConnectMode != (int)CONNECT_MODE.NONE) // 如狀態非none則設為none
                                {
                                    picConnectBarcode.BackColor = Color.Black;
                                    if (clsUI.UIType == (int)UI_TYPE.COMMAND)
                                    {
                                        cmbCOM.Items.Clear();
                                    }
                                }
                                g_iConnectMode = (int)CONNECT_MODE.NONE;
                            }
                            else if (numOfDecoders == (int)NumOfDecoder.ONLY_ONE)
                            {
                                // isReceiving is cleared first so that the already-running check
                                // in vStartRevData does not block the new session.
                                isReceiving = false;
                                if (clsUI.UIType == (int)UI_TYPE.UTILITY)
                                {
                                    vStartRevData();
                                }
                                else if (clsUI.UIType == (int)UI_TYPE.COMMAND)
                                {
                                    cmbCOM.Visible = false;
                                    // In the COMMAND UI a single device must be VCOM; a lone HID
                                    // decoder gets a message and the form closes.
                                    if (UsbVCom > 0)
                                    {
                                        if (GetSerialPortName(ref g_strPortName))
                                        {
                                            cmbCOM.Items.Clear();
                                            cmbCOM.Items.Add(g_strPortName);
                                            cmbCOM.Text = g_strPortName;
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("Please use VCOM interface, thanks!");
                                        this.Close();
                                    }
                                }
                                HubHid = 0;
                                UsbVCom = 0;
                                numOfDecoders = 0;
                            }
                            else if (numOfDecoders > 1)
                            {
                                if (clsUI.UIType == (int)UI_TYPE.UTILITY)
                                {
                                    // The warning is limited by swMsgShowDelay to one every 3
                                    // seconds. For example, events at 0 s and 1 s show one
                                    // message, and the next event after 3 s shows it again.
                                    TopMost = true; // 強制置頂訊息視窗(並不會影響原本視窗排列狀態)
                                    TimeSpan MsgDelaytime = swMsgShowDelay.Elapsed;
                                    if (MsgDelaytime.TotalSeconds >= 3.0)
                                    {
                                        swMsgShowDelay.Stop();
                                        swMsgShowDelay.Reset();
                                    }
                                    if (!swMsgShowDelay.IsRunning)
                                    {
                                        swMsgShowDelay.Start(); // 顯示訊息
                                        MessageBox.Show("Please use one USB device to connect host !");
                                    }
                                    TopMost = true; // 恢復訊息視窗置頂
                                }
                                else if (clsUI.UIType == (int)UI_TYPE.COMMAND)
                                {
                                    if (UsbVCom > 0)
                                    {
                                        cmbCOM.Items.Clear();
                                        // Each VCOM device index adds its port name, and
                                        // SelectedIndex 0 selects the first listed port for the
                                        // Connect button.
                                        for (int i = 0; i < UsbVCom; i++)
                                        {
                                            //依前面搜尋到的UsbVCom連接裝置數量，以次列出combo box的項目
                                            if (GetSerialPortName(ref g_strPortName, i))
                                            {
                                                cmbCOM.Items.Add(g_strPortName);
                                            }
                                        }
                                        cmbCOM.SelectedIndex = 0;
                                    }
                                    else
                                    {
                                        MessageBox.Show("Please use VCOM interface, thanks!");
                                        this.Close();
                                    }
                                }
                                HubHid = 0;
                                UsbVCom = 0;
                                numOfDecoders = 0;
                            }

                            // 在Hub & VCOM時，Community EZ command仍可掃描設定
                            if (clsUI.UIType == (int)UI_TYPE.COMMAND)
                            {
                                cmbCOM.Visible = true;
                            }
                        }
                        break;
                    // RS232 is not counted by USB detection; this path asks the user for the
                    // serial parameters instead. It is limited like the multi-device warning, so
                    // repeated device-change events open the prompt at most once every 3 seconds.
                    case WP_CONNECT_RS232:
                        if (bFirstEntry)
                        {
                            if (ThreadReceive != null)
                            {
                                ThreadReceive.Abort();
                            }
                            if (spt1.IsOpen)
                            {
                                spt1.Close();
                            }
                            TimeSpan MsgDelaytime = swMsgShowDelay.Elapsed;
                            if (MsgDelaytime.TotalSeconds >= 3.0)
                            {
                                swMsgShowDelay.Stop();
                                swMsgShowDelay.Reset();
                            }
                            if (!swMsgShowDelay.IsRunning)
                            {
                                swMsgShowDelay.Start(); // 顯示訊息
                                TopMost = false;
                                if (clsUI.UIType == (int)UI_TYPE.UTILITY)
                                {
                                    while (true)
                                    {
                                        // The prompt repeats until a six-digit number is entered
                                        // or the user cancels. It starts with
                                        // constRS232BaudRateDefault9600Ver filled in.
                                        string fwVer = constRS232BaudRateDefault9600Ver.ToString();
                                        TopMost = false;
                                        if (!(InputBox(g_strModelName + " Firmware Version",
                                                        "Please enter the firmware version. ex:"
                                                         + constRS232SettingVer
                                                         + " or "
                                                         + constRS232BaudRateDefault9600Ver, ref fwVer) == DialogResult.OK))
                                        {
                                            break;
                                        }
                                        int iVersion;
                                        if (fwVer.Length == constFwVerDigitNum && int.TryParse(fwVer, out iVersion))
                                        {
                                            vRS232Setting(iVersion);
                                            break;
                                        }
                                        MessageBox.Show("Please enter 6 digits !");
                                    }
                                }
                                else if(clsUI.UIType == (int)UI_TYPE.COMMAND)
                                {
                                    cmbCOM.Visible = false;
                                    // Version 0 gives no flags, so only the COMMAND UI's own locks
                                    // apply in the RS232 dialog.
                                    vRS232Setting(0);
                                }
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            else if (m.Msg == WM_DEVICECHANGE)
            {
                // Only DBT_DEVNODES_CHANGED leads to any work. It sends MSG_CONNECT again for the
                // current connect mode, and that message is handled before this call returns.
                switch (m.WParam.ToInt32())
                {
                    case DBT_DEVNODES_CHANGED: //暫時檢查不足，無法更明確偵測是哪一個USB device，應該還要用pid vid or device class更進一步確認。
                        // Community EZS Command UI, 在頻繁插拔USB時Item不會出現，須刷新。
                        if (clsUI.UIType == (int)UI_TYPE.UTILITY)
                        {
                            // The mode texts differ by UI type ("USB" against "USB VCOM"); a text
                            // that matches neither branch sends nothing.
                            if (cmbConnectMode.Text == "USB")
                            {
                                SendMessage(this.Handle, MSG_CONNECT, WP_CONNECT_USB, (int)CONNECT_MODE.NONE);
                            }
                            else if (cmbConnectMode.Text == "RS232")
                            {
                                SendMessage(this.Handle, MSG_CONNECT, WP_CONNECT_RS232, (int)CONNECT_MODE.NONE);
                            }
                        }
                        else if (clsUI.UIType == (int)UI_TYPE.COMMAND)
                        {
                            if (cmbConnectMode.Text == "USB VCOM")
                            {
                                SendMessage(this.Handle, MSG_CONNECT, WP_CONNECT_USB, (int)CONNECT_MODE.NONE);
                            }
                            else if (cmbConnectMode.Text == "RS232")
                            {
                                SendMessage(this.Handle, MSG_CONNECT, WP_CONNECT_RS232, (int)CONNECT_MODE.NONE);
                            }
                        }
                        g_iChangeCnt++;
                        break;
                    case DBT_DEVICEARRIVAL:
                    case DBT_DEVICEREMOVECOMPLETE:
                        break;
                    default:
                        break;
                }
            }

            // Every message except the title-bar close reaches the default handler, the private
            // messages included.
            base.WndProc(ref m);
        }

        /// <summary>
        /// Start-up sequence: check for a single instance, fill the connect modes, ask for the
        /// model and create it, choose the barcode image and window title, then run the first
        /// detection. Cancelling the model prompt closes the form.
        /// </summary>
        private void frmStartMenu_Load(object sender, EventArgs e)
        {
            // Check if it is a second instance and exit
            if (Process.GetProcessesByName("EZ Utility").Length > 1)
            {
                this.Close();
                return;
            }

            // Setting the text selects the first mode, which raises SelectedIndexChanged and may
            // send MSG_CONNECT before the model prompt appears.
            cmbConnectMode.Items.AddRange(clsUI.aryStrConnectMode);
            cmbConnectMode.Text = clsUI.aryStrConnectMode[0];
            //PL2303 Driver更新後會將系統USB serial port偵測為新依USB OEM名稱，導致不要可偵測的serial port，
            //因此改為每次開啟都要選擇Model type。
            TopMost = false;
            if (Model_SelectBox("Model Type", "Please select the model name:", ref g_strModelName) == DialogResult.OK)
            {
                TopMost = true;
                clsModelFactory.vCreateModel(g_strModelName);
                if (clsUI.UIType == (int)UI_TYPE.UTILITY)
                {
                    // ModelName.Z_8082 uses the smaller zoomed barcode picture. The Z_5652Ultra
                    // and Z_5552Plus entries first run vCheckZ5652UHid, which acts only if
                    // detection has already marked HID.
                    if (g_strModelName == clsUI.ModelNameText[Array.IndexOf(clsUI.ModelNameText, ModelName.Z_8082)])
                    {
                        picConnectBarcode.Visible = false;
                        picConnectBarcodeZ8082.Visible = true;
                    }
                    else if ((g_strModelName == clsUI.ModelNameText[Array.IndexOf(clsUI.ModelNameText, ModelName.Z_5652Ultra)])
                            || (g_strModelName == clsUI.ModelNameText[Array.IndexOf(clsUI.ModelNameText, ModelName.Z_5552Plus)]))
                    {
                        vCheckZ5652UHid();
                        picConnectBarcode.Visible = true;
                        picConnectBarcodeZ8082.Visible = false;
                    }
                    else
                    {
                        picConnectBarcode.Visible = true;
                        picConnectBarcodeZ8082.Visible = false;
                    }
                    Text = about.AssemblyProduct + " " + about.AssemblyVersion + " " + g_strModelName;
                    // In the UTILITY UI detection starts here only for USB; RS232 waits until the
                    // user picks it in the combo box.
                    if (cmbConnectMode.Text == "USB")
                    {
                        SendMessage(this.Handle, MSG_CONNECT, WP_CONNECT_USB, (int)CONNECT_MODE.NONE);
                    }
                }
                else if(clsUI.UIType == (int)UI_TYPE.COMMAND)
                {
                    picConnectBarcode.Visible = false;
                    picConnectBarcodeZ8082.Visible = false;
                    Text = "EZ Command " + about.AssemblyVersion + " " + g_strModelName;
                    if (cmbConnectMode.Text == "USB VCOM")
                    {
                        SendMessage(this.Handle, MSG_CONNECT, WP_CONNECT_USB, (int)CONNECT_MODE.NONE);
                    }
                    else if (cmbConnectMode.Text == "RS232")
                    {
                        SendMessage(this.Handle, MSG_CONNECT, WP_CONNECT_RS232, (int)CONNECT_MODE.NONE);
                    }
                }               
            }
            else
            {
                if (ThreadReceive != null)
                {
                    ThreadReceive.Abort();
                }
                this.Close();
            }
        }

        // "Skip this step":離線模式
        private void lblSkip_Click(object sender, EventArgs e)
        {
            // Offline path. In the UTILITY UI four models ask for a firmware version first, so the
            // offline menu can turn on the features that depend on the version. Other models, and
            // the COMMAND UI, go straight to the offline menu without version flags. Cancelling
            // the version prompt stays on this form.
            this.Cursor = Cursors.WaitCursor;
            if(clsUI.UIType == (int)UI_TYPE.UTILITY)
            {
                if ((g_strModelName == clsUI.ModelNameText[Array.IndexOf(clsUI.ModelNameText, ModelName.Z_5652Plus)])
                    || (g_strModelName == clsUI.ModelNameText[Array.IndexOf(clsUI.ModelNameText, ModelName.Z_5652Ultra)])
                    || (g_strModelName == clsUI.ModelNameText[Array.IndexOf(clsUI.ModelNameText, ModelName.Z_8072Plus)])
                    || (g_strModelName == clsUI.ModelNameText[Array.IndexOf(clsUI.ModelNameText, ModelName.Z_8082)]))
                {
                    while (true)
                    {
                        string fwVer = constRS232BaudRateDefault9600Ver.ToString();
                        TopMost = false;
                        if (!(InputBox(g_strModelName + " Firmware Version",
                                        "Please enter the firmware version. ex:"
                                         + constRS232SettingVer
                                         + " or "
                                         + constRS232BaudRateDefault9600Ver, ref fwVer) == DialogResult.OK))
                        {
                            return;
                        }
                        TopMost = true;
                        // Exactly 6 characters are required. The key filter lets only digits be
                        // typed, but a pasted text is not filtered, so it is checked here.
                        int iVersion;
                        if (fwVer.Length == constFwVerDigitNum && int.TryParse(fwVer, out iVersion))
                        {
                            goOfflineMainMenu2fun(iVersion);
                            return;
                        }
                        MessageBox.Show("Please enter 6 digits !");
                    }
                }

                goOfflineMainMenu2fun();
            }
            else if(clsUI.UIType == (int)UI_TYPE.COMMAND)
            {
                goOfflineMainMenu2fun();
            }

        }

        // "Skip this step":離線模式 游標懸浮再增加字體顏色
        private void lblSkip_mouse_hover(object sender, EventArgs e)
        {
            // The hover colour and hand cursor mark the label as clickable; mouse leave restores
            // RoyalBlue, the designer colour.
            lblSkip.ForeColor = Color.Red;
            Cursor = Cursors.Hand;
        }

        // "Skip this step":離線模式 游標移開再還原字體顏色
        private void lblSkip_mouse_leave(object sender, EventArgs e)
        {
            lblSkip.ForeColor = Color.RoyalBlue;
            Cursor = Cursors.Default;
        }

        // send message to check connection
        private void cmbConnectMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing a mode sends MSG_CONNECT synchronously, so detection or the RS232 dialog
            // runs before this handler returns.
            if (clsUI.UIType == (int)UI_TYPE.UTILITY)
            {
                if (cmbConnectMode.Text == "USB")
                {
                    SendMessage(this.Handle, MSG_CONNECT, WP_CONNECT_USB, (int)CONNECT_MODE.NONE);
                }
                else if (cmbConnectMode.Text == "RS232")
                {
                    SendMessage(this.Handle, MSG_CONNECT, WP_CONNECT_RS232, (int)CONNECT_MODE.NONE);
                }
            }
            else if(clsUI.UIType == (int)UI_TYPE.COMMAND)
            {
                if (cmbConnectMode.Text == "USB VCOM")
                {
                    SendMessage(this.Handle, MSG_CONNECT, WP_CONNECT_USB, (int)CONNECT_MODE.NONE);
                }
                else if (cmbConnectMode.Text == "RS232")
                {
                    SendMessage(this.Handle, MSG_CONNECT, WP_CONNECT_RS232, (int)CONNECT_MODE.NONE);
                }
            }
        }

        /// <summary>
        /// Open Hid Window if transfer to Z-5652U HID Mode
        /// </summary>
        private void vCheckZ5652UHid()
        {
            // Red means the latest USB detection left the mode as HID. The VCOM settings window is
            // then shown, and g_bOpenVCOMSetting makes closing this form open the HID settings
            // afterwards.
            if (picConnectBarcode.BackColor == Color.Red)
            {
                frmVCOMSettings vcomSet = new frmVCOMSettings(this);
                vcomSet.ShowDialog();
                g_bOpenVCOMSetting = true;
            }
        }

        // modal window title language
        private void lblModelType_Click(object sender, EventArgs e)
        {
            // Chooses the model again after start-up. Unlike frmStartMenu_Load it does not restart
            // detection, and it creates the model only after the title has been updated. TopMost
            // is set again whatever the result.
            TopMost = false;
            if (Model_SelectBox("Model Type", "Please select the model name:", ref g_strModelName) == DialogResult.OK)
            {
                if (clsUI.UIType == (int)UI_TYPE.UTILITY)
                {
                    if (g_strModelName == clsUI.ModelNameText[Array.IndexOf(clsUI.ModelNameText, ModelName.Z_8082)])
                    {
                        picConnectBarcode.Visible = false;
                        picConnectBarcodeZ8082.Visible = true;
                    }
                    else if ((g_strModelName == clsUI.ModelNameText[Array.IndexOf(clsUI.ModelNameText, ModelName.Z_5652Ultra)])
                        || (g_strModelName == clsUI.ModelNameText[Array.IndexOf(clsUI.ModelNameText, ModelName.Z_5552Plus)]))
                    {
                        vCheckZ5652UHid();
                        picConnectBarcode.Visible = true;
                        picConnectBarcodeZ8082.Visible = false;
                    }
                    else
                    {
                        picConnectBarcode.Visible = true;
                        picConnectBarcodeZ8082.Visible = false;
                    }
                    Text = about.AssemblyProduct + " " + about.AssemblyVersion + " " + g_strModelName;
                }
                else if (clsUI.UIType == (int)UI_TYPE.COMMAND)
                {
                    Text = "EZ Command " + about.AssemblyVersion + " " + g_strModelName;
                }
                clsModelFactory.vCreateModel(g_strModelName);
            }
            TopMost = true;
        }

        private void lblModelType_MouseHover(object sender, EventArgs e)
        {
            lblModelType.ForeColor = Color.Red;
            Cursor = Cursors.Hand;
        }

        private void lblModelType_MouseLeave(object sender, EventArgs e)
        {
            // Restores Green, the designer colour.
            lblModelType.ForeColor = Color.Green;
            Cursor = Cursors.Default;
        }

        private void btnConnect_Click(object sender, EventArgs e)
        { 
            // Connect in the COMMAND UI. A port from the detected VCOM list is used before one
            // chosen in the RS232 dialog. The button is hidden during the attempt and bOpenPort
            // shows it again on failure. With the port closed and both lists empty, the user is
            // asked to power on the device.
            if (!spt1.IsOpen && cmbCOM.Text != "")
            {
                btnConnect.Visible = false;
                if (bOpenPort(cmbCOM.Text))
                {
                    this.goMainMenu2fun();
                }
            }
            else if (!spt1.IsOpen && comboBoxPortName.Text != "")
            {
                btnConnect.Visible = false;
                if (bOpenPort(comboBoxPortName.Text))
                {
                    this.goMainMenu2fun();
                }
            }
            else if (cmbCOM.Text == "")
            {
                MessageBox.Show("Please power on the device !");
            }
        }

        /// <summary>
        /// Opens spt1 on the chosen port. A port that is busy or gone gives the port message, and
        /// the Connect button shows again.
        /// </summary>
        private bool bOpenPort(string strName)
        {
            // On success, spt1 is left open; goMainMenu2fun then creates clsCommand on the same
            // port.
            spt1.PortName = strName;
            try
            {
                spt1.Open();
                return true;
            }
            catch (Exception)
            {
                btnConnect.Visible = true;
                MessageBox.Show(this, English.COMPortUnavalibleMSG, English.COMPortUnavalible, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
    }
}
