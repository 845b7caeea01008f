/*
 * Edits a decoder configuration in a property grid and sends it, or a firmware file, to the
 * device. The public fields and DecoderConfig must be set before use, since the methods read them
 * without null checks. The grid edits DecoderConfig itself, so loads, edits and saves all act on
 * that one object. In the command UI the Open/Close button attaches a handler that echoes incoming
 * text, and Send writes raw text. In the utility UI, Send and the Firmware Update menu build a
 * frmFWUpdate from the same connection fields and run it as a modal dialog.
 */
using System;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;

namespace Scan_Utility
{
    public partial class frmMainMenu : Form
    {
        private const int WM_USER = 0x400;
        /// <summary>
        /// Both custom numbers are offsets from WM_USER, the base for private window messages;
        /// WndProc below matches them.
        /// </summary>
        private const int WM_SHOW_SEND_FAIL = WM_USER + 505;
        private const int WM_UPDATE_COMPLETE = WM_USER + 507;

        public frmStartMenu fStartMenu;
        public clsCommand EZCommand;
        public byte iVersionCheck;
        public bool bDevDiff = false;
        public int iRs232BaudRate;
        public string strDataBit = "";
        public string strParityCheck = "";
        public string strStopBit = "";
        public int iConnectMode;
        public string Language = "en-US";
        public config DecoderConfig;

        /// <summary>
        /// Set only by the constructor; when false, opening the port leaves Send disabled.
        /// </summary>
        private bool bOnline;

        public frmMainMenu(frmStartMenu startMenu, bool online)
        {
            InitializeComponent();
            fStartMenu = startMenu;
            bOnline = online;
            // The command text boxes belong to the command UI; the utility UI sends the settings.
            if (clsUI.UIType == (int)UI_TYPE.UTILITY)
            {
                txtCommand.Visible = false;
                txtReceive.Visible = false;
            }
        }

        public void SetArray2Config(byte[] aryConfig)
        {
            // DecoderConfig is filled before the grid is pointed at it, so the grid shows the new
            // values.
            DecoderConfig.SetArrayToConfig(aryConfig);
            vShowConfig();
        }

        public void OfflineModeSettings()
        {
            DecoderConfig.SetDefault();
            vShowConfig();
        }

        private void vShowConfig()
        {
            pgdConfig.SelectedObject = DecoderConfig;
        }

        public void preSetUI()
        {
            // Cleared first so repeated calls list each port once; the list is a snapshot of the
            // ports present at this call.
            cmbComPort.Items.Clear();
            cmbComPort.Items.AddRange(SerialPort.GetPortNames());
        }

        /// <summary>
        /// Shows how the device is connected and what the configuration block says it is.
        /// </summary>
        public void getDeviceConnectMode()
        {
            preSetUI();
            // An existing command object's port name takes precedence over the name the start menu
            // holds.
            cmbComPort.Text = (EZCommand != null) ? EZCommand.spt.PortName : fStartMenu.g_strPortName;
            vShowPortState();
            // With HID mode, port COM3, model bytes "AB\0\0" and version "V1\0", the label reads
            // "HID COM3    AB V1".
            lblConnect.Text = ((CONNECT_MODE)iConnectMode).ToString() + " " + cmbComPort.Text + "    "
                            + strBlockText(DecoderConfig.config_ModelName) + " " + strBlockText(DecoderConfig.config_FWVersion);
        }

        private static string strBlockText(byte[] aryText)
        {
            // Only trailing NUL padding is cut, so a NUL in the middle of the block stays in the
            // text.
            return Encoding.ASCII.GetString(aryText).TrimEnd('\0');
        }

        private void vShowPortState()
        {
            // A null EZCommand counts as closed; the port list is disabled while open so the name
            // cannot change under an open port.
            bool bOpen = EZCommand != null && EZCommand.spt.IsOpen;
            btnOpenClose.Text = bOpen ? "Close" : "Open";
            cmbComPort.Enabled = !bOpen;
        }

        private void frmMainMenu_Shown(object sender, EventArgs e)
        {
            if (bDevDiff)
            {
                MessageBox.Show("The device model differs from the chosen model type !");
            }
        }

        private void frmMainMenu_FormClosed(object sender, FormClosedEventArgs e)
        {
            fStartMenu.vCheckZ5652UVCOM();
        }

        private void mnItmOpen_Click(object sender, EventArgs e)
        {
            if (dlgOpenConfig.ShowDialog() == DialogResult.OK)
            {
                DecoderConfig.LoadConfigFile(dlgOpenConfig.FileName);
                vShowConfig();
            }
        }

        private void mnItmSave_Click(object sender, EventArgs e)
        {
            if (dlgSaveConfig.ShowDialog() == DialogResult.OK)
            {
                DecoderConfig.SaveConfigFile(dlgSaveConfig.FileName);
            }
        }

        private void mnItmExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void mnItmShowImg_Click(object sender, EventArgs e)
        {
            tabMain.SelectedTab = tabShowImage;
        }

        private frmFWUpdate fwNewUpdate()
        {
            // The port name comes from the combo box text, not from EZCommand.
            frmFWUpdate fwUpdate = new frmFWUpdate(clsDeviceData.strModelName, iVersionCheck, iConnectMode, iRs232BaudRate, strDataBit, strParityCheck, strStopBit);
            fwUpdate.strPortName = cmbComPort.Text;
            fwUpdate.mainHandle = this.Handle;
            fwUpdate.isUSB_HID = (iConnectMode == (int)CONNECT_MODE.HID);
            return fwUpdate;
        }

        private static void vRunUpdate(frmFWUpdate fwUpdate)
        {
            // ShowDialog blocks until the update form closes, so initial and StartUpdate both run
            // before it is visible.
            fwUpdate.initial();
            fwUpdate.StartUpdate();
            fwUpdate.ShowDialog();
        }

        private void mnItmFWUpdate_Click(object sender, EventArgs e)
        {
            if (dlgOpenFirmware.ShowDialog() == DialogResult.OK)
            {
                frmFWUpdate fwUpdate = fwNewUpdate();
                fwUpdate.isFirmware = true;
                fwUpdate.mode = frmFWUpdate.UpdateMode.Firmware;
                fwUpdate.FilePath = dlgOpenFirmware.FileName;
                vRunUpdate(fwUpdate);
            }
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            if (clsUI.UIType == (int)UI_TYPE.COMMAND)
            {
                // Command text goes out exactly as typed, with no line ending added, and is
                // dropped without notice when the port is closed.
                if (EZCommand != null && EZCommand.spt.IsOpen)
                {
                    EZCommand.spt.Write(txtCommand.Text);
                }
                return;
            }
            // Items2ALL runs before the copy; Array.Copy throws if config_data is shorter than
            // config_All.
            DecoderConfig.Items2ALL();
            frmFWUpdate fwUpdate = fwNewUpdate();
            fwUpdate.isFirmware = false;
            fwUpdate.mode = frmFWUpdate.UpdateMode.Config;
            Array.Copy(DecoderConfig.config_All, fwUpdate.config_data, DecoderConfig.config_All.Length);
            vRunUpdate(fwUpdate);
        }

        private void btnOpenClose_Click(object sender, EventArgs e)
        {
            if (EZCommand == null)
            {
                return;
            }
            if (EZCommand.spt.IsOpen)
            {
                EZCommand.spt.Close();
            }
            else
            {
                try
                {
                    EZCommand.spt.PortName = cmbComPort.Text;
                    EZCommand.spt.Open();
                    // The start menu detaches the handler when the device is pulled out.
                    EZCommand.spt.DataReceived -= new SerialDataReceivedEventHandler(DataReceived);
                    // Removing first, which does nothing when the handler is absent, keeps exactly
                    // one handler, so reopening does not append each chunk twice.
                    EZCommand.spt.DataReceived += new SerialDataReceivedEventHandler(DataReceived);
                    // In offline mode Send stays disabled even with the port open.
                    btnSend.Enabled = bOnline;
                }
                catch (Exception ex)
                {
                    // A failed Open leaves the port closed, so vShowPortState below still shows
                    // Open.
                    MessageBox.Show(ex.Message, English.COMPortUnavalible);
                }
            }
            vShowPortState();
        }

        /// <summary>
        /// Runs on the serial port's event thread; the text is shown on the UI thread.
        /// </summary>
        public void DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // The text is read on the port thread and captured by the lambda; BeginInvoke returns
            // without waiting for the UI.
            string strData = ((SerialPort)sender).ReadExisting();
            BeginInvoke(new Action(() => txtReceive.AppendText(strData)));
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_UPDATE_COMPLETE)
            {
                MessageBox.Show(English.UpdateCompleted);
            }
            else if (m.Msg == WM_SHOW_SEND_FAIL)
            {
                MessageBox.Show(English.SendFail);
            }
            // Every message, the two handled ones included, reaches the base so normal window
            // handling continues.
            base.WndProc(ref m);
        }
    }
}
