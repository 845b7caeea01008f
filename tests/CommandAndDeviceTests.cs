using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Scan_Utility.Tests
{
    /// <summary>
    /// The command UI and the device changes, against the scanner stand-in.
    /// </summary>
    public class CommandAndDeviceTests
    {
        /// <summary>
        /// Reads a private member of a form through FormDriver.Field and casts it to the control
        /// type the caller expects; a wrong type throws InvalidCastException.
        /// </summary>
        private static T Field<T>(object o, string name)
        {
            return (T)FormDriver.Field(o, name);
        }

        /// <summary>
        /// Connects over VCOM, sends PING and a first scan, then closes and reopens the port and
        /// expects a second scan to arrive on the reopened port.
        /// </summary>
        [Fact]
        public void CommandUiConnectsAndTalksToTheScanner()
        {
            frmMainMenu main = null;
            string shown = null, port = null;
            bool connected = false, typed = false, reopened = false;
            using (ScannerProcess scanner = new ScannerProcess("Z-5652 Ultra", "vcom"))
            {
                port = scanner.HostEnd;
                FormDriver.Run(f =>
                {
                    if (f.Text == "Model Type") return FormDriver.Answer(f, "Z-5652 Ultra");
                    if (f is frmStartMenu && !connected && Field<ComboBox>(f, "cmbCOM").Text == scanner.HostEnd)
                    {
                        connected = true;
                        FormDriver.Later(Field<Button>(f, "btnConnect").PerformClick);
                    }
                    if (!(f is frmMainMenu)) return false;
                    main = (frmMainMenu)f;
                    TextBox received = Field<TextBox>(main, "txtReceive");
                    // Only the first call types, because the callback runs again for later forms
                    // and updates.
                    if (!typed)
                    {
                        typed = true;
                        scanner.Scan("4711");
                        Field<TextBox>(main, "txtCommand").Text = "PING";
                        main.btnSend.PerformClick();
                    }
                    // Closing and reopening waits until the first scan has arrived, so that scan
                    // comes in on the first opening and the second on the reopened port.
                    if (!reopened && received.Text.Contains("4711"))
                    {
                        reopened = true;
                        main.btnOpenClose.PerformClick();
                        Assert.Equal("Open", main.btnOpenClose.Text);
                        main.btnOpenClose.PerformClick();
                        scanner.Scan("0815");
                    }
                    shown = received.Text;
                    // The window is closed only once the scan sent after reopening is in the
                    // receive box.
                    return received.Text.Contains("0815") && FormDriver.CloseWhenIdle(f);
                }, "command");
                Assert.True(scanner.WaitFor("received PING", 0));
            }
            Assert.Equal("VCOM " + port + "    Z-5652 Ultra FW200207", Field<Label>(main, "lblConnect").Text);
            Assert.Equal(0x0F, main.iVersionCheck);
            Assert.Equal("Close", main.btnOpenClose.Text);
            // Each scan arrives as its line followed by CR LF, in the order scanned.
            Assert.Equal("4711\r\n0815\r\n", shown);
        }

        [Fact]
        public void CommandUiConnectsOnThePortOfTheRs232Dialog()
        {
            frmMainMenu main = null;
            bool chosen = false, connected = false;
            using (ScannerProcess scanner = new ScannerProcess("Z-5652 Ultra", "rs232"))
            {
                FormDriver.Run(f =>
                {
                    if (f.Text == "Model Type") return FormDriver.Answer(f, "Z-5652 Ultra");
                    // Waits for the start menu titled with the chosen model before switching the
                    // mode, and switches only once.
                    if (f is frmStartMenu && f.Text.EndsWith("Ultra") && !chosen)
                    {
                        chosen = true;
                        FormDriver.Later(() => Field<ComboBox>(f, "cmbConnectMode").Text = "RS232");
                    }
                    if (f.Text == "RS232 Setting") return FormDriver.Answer(f, scanner.HostEnd);
                    if (f is frmStartMenu && chosen && !connected && Field<ComboBox>(f, "comboBoxPortName").Text == scanner.HostEnd)
                    {
                        connected = true;
                        FormDriver.Later(Field<Button>(f, "btnConnect").PerformClick);
                    }
                    if (f is frmMainMenu) { main = (frmMainMenu)f; return FormDriver.CloseWhenIdle(f); }
                    return false;
                }, "command");
            }
            Assert.Equal("Z-5652 Ultra", ModelOf(main));
            // The baud rate the program keeps for the RS232 link after connecting this way.
            Assert.Equal(9600, main.iRs232BaudRate);
        }

        private static string ModelOf(frmMainMenu main)
        {
            return Encoding.ASCII.GetString(main.DecoderConfig.config_ModelName).TrimEnd('\0');
        }

        [Fact]
        public void PluggingTheScannerInRunsDetection()
        {
            ScannerProcess scanner = null;
            bool scanned = false;
            frmMainMenu main = null;
            try
            {
                FormDriver.Run(f =>
                {
                    if (f.Text == "Model Type") return FormDriver.Answer(f, "Z-3272");
                    if (f is frmStartMenu && f.Text.EndsWith("Z-3272") && scanner == null)
                    {
                        scanner = new ScannerProcess("Z-3272", "vcom");
                    }
                    if (f is frmStartMenu && !scanned && Field<Label>(f, "lblConnectStatus").Text == English.ReadyToConnectDevice)
                    {
                        scanned = true;
                        scanner.Scan("config");
                    }
                    if (f is frmMainMenu) { main = (frmMainMenu)f; return FormDriver.CloseWhenIdle(f); }
                    return false;
                });
            }
            finally
            {
                // The scanner is created inside the callback, not in a using statement, so it is
                // disposed here even if Run throws.
                scanner?.Dispose();
            }
            Assert.Equal("Z-3272", ModelOf(main));
        }

        [Fact]
        public void CommandUiSaysGetVersionFailWhenTheScannerDoesNotAnswer()
        {
            bool connected = false;
            using (ScannerProcess scanner = new ScannerProcess("Z-5652 Ultra", "vcom"))
            {
                scanner.Scan("off");
                FormDriver driver = FormDriver.Run(f =>
                {
                    if (f.Text == "Model Type") return FormDriver.Answer(f, "Z-5652 Ultra");
                    if (f is frmStartMenu && !connected && Field<ComboBox>(f, "cmbCOM").Text == scanner.HostEnd)
                    {
                        connected = true;
                        FormDriver.Later(Field<Button>(f, "btnConnect").PerformClick);
                    }
                    return false;
                }, "command");
                // Exactly one message box, the version failure, is expected.
                Assert.Equal(new[] { "Get version fail" }, driver.Messages);
            }
        }

        /// <summary>
        /// Deletes the host end after the port is listed, so opening it fails while the device is
        /// still enumerated.
        /// </summary>
        [Fact]
        public void ConnectingToAPortThatCannotBeOpenedSaysSoAndOffersConnectAgain()
        {
            Button connect = null;
            bool clicked = false, offered = false;
            using (ScannerProcess scanner = new ScannerProcess("Z-5652 Ultra", "vcom"))
            {
                FormDriver driver = FormDriver.Run(f =>
                {
                    if (f.Text == "Model Type") return FormDriver.Answer(f, "Z-5652 Ultra");
                    if (f is frmStartMenu && connect == null && Field<ComboBox>(f, "cmbCOM").Text == scanner.HostEnd)
                    {
                        File.Delete(scanner.HostEnd); // the port is gone while the scanner is still listed
                        connect = Field<Button>(f, "btnConnect");
                        FormDriver.Later(() => { connect.PerformClick(); clicked = true; });
                        return false;
                    }
                    // Handles only start menu calls after the click, reading whether the Connect
                    // button is still offered.
                    if (!(f is frmStartMenu && clicked)) return false;
                    offered = connect.Visible;
                    return FormDriver.CloseWhenIdle(f);
                }, "command");
                Assert.Equal(new[] { English.COMPortUnavalibleMSG }, driver.Messages);
            }
            Assert.True(offered);
        }

        /// <summary>
        /// Command frames on a port open to the scanner, as the command UI sends them; the message
        /// boxes they show are kept.
        /// </summary>
        private static FormDriver SendCommands(ScannerProcess scanner, Action<clsCommand> send)
        {
            // Opens the host end directly, without the forms. The FormDriver with a callback that
            // does nothing only collects the message boxes shown while send runs. It is returned
            // already disposed, and callers read only its Messages.
            using (SerialPort port = new SerialPort(scanner.HostEnd))
            using (FormDriver driver = new FormDriver(f => false))
            {
                port.Open();
                send(new clsCommand(port, new ProgressBar()));
                return driver;
            }
        }

        /// <summary>
        /// Turns a version reply into text without its trailing zero bytes.
        /// </summary>
        private static string Text(byte[] reply)
        {
            return Encoding.ASCII.GetString(reply).TrimEnd('\0');
        }

        [Fact]
        public void AnUnansweredSleepCommandLeavesTheNextReplyReadAsAFrame()
        {
            byte[] version = null;
            using (ScannerProcess scanner = new ScannerProcess("Z-5652 Plus", "vcom"))
            {
                SendCommands(scanner, command =>
                {
                    Assert.False(command.SetSleep());
                    version = command.aryGetVersion();
                });
            }
            Assert.Equal("FW200207", Text(version));
        }

        /// <summary>
        /// A reply split across two writes must be read whole, and a stray byte before the next
        /// reply must not count as a reply.
        /// </summary>
        [Fact]
        public void AReplyIsReadWholeWhenItComesInPartsAndLineNoiseIsNoReply()
        {
            byte mode = 0;
            byte[] version = null;
            using (ScannerProcess scanner = new ScannerProcess("Z-5652 Ultra", "vcom"))
            {
                FormDriver driver = SendCommands(scanner, command =>
                {
                    // The stand-in does not answer the scan mode: its reply, 05 52 0E 0D 02 and the
                    // checksum FF 8C, comes from here, the rest of it while the program reads.
                    scanner.Send(new byte[] { 0x05, 0x52, 0x0E });
                    // The rest of the frame comes 300 ms later, while iGetScanMode is already
                    // reading. For the checksum, 0x05+0x52+0x0E+0x0D+0x02 = 0x74, and 0x10000 −
                    // 0x74 = 0xFF8C.
                    new Thread(() =>
                    {
                        Thread.Sleep(300);
                        scanner.Send(new byte[] { 0x0D, 0x02, 0xFF, 0x8C });
                    }).Start();
                    mode = command.iGetScanMode();
                    // A lone byte is left in the port before the next command. The first version
                    // request runs over it, and the second must read a clean reply.
                    scanner.Send(new byte[] { 0x01 });
                    command.aryGetVersion();
                    version = command.aryGetVersion();
                });
                Assert.Empty(driver.Messages);
            }
            // The data byte of the frame built here.
            Assert.Equal(0x02, mode);
            Assert.Equal("FW200207", Text(version));
        }

        [Fact]
        public void CommandUiRefusesAScannerFoundOnlyAsHid()
        {
            using (new ScannerProcess("Z-5652 Ultra", "hid"))
            {
                FormDriver driver = FormDriver.Run(f => false, "command");
                Assert.Contains("Please use VCOM interface, thanks!", driver.Messages);
            }
        }

        [Fact]
        public void TwoUsbScannersAskForOne()
        {
            using (new ScannerProcess("Z-3272", "vcom"))
            using (new ScannerProcess("Z-3272", "hid"))
            {
                FormDriver driver = FormDriver.Run(f =>
                {
                    if (f.Text == "Model Type") return FormDriver.Answer(f, "Z-3272");
                    return f is frmStartMenu && f.Text.EndsWith("Z-3272") && FormDriver.CloseWhenIdle(f);
                });
                Assert.Contains("Please use one USB device to connect host !", driver.Messages);
            }
        }

        [Fact]
        public void HidModeOfAnUltraAsksForVcomThenBackForHid()
        {
            int asked = 0;
            bool closed = false;
            Form reminder = null;
            using (ScannerProcess scanner = new ScannerProcess("Z-5652 Ultra", "hid"))
            {
                FormDriver.Run(f =>
                {
                    if (f.Text == "Model Type") return FormDriver.Answer(f, "Z-5652 Ultra");
                    if (f is frmHIDSetting) { reminder = f; return FormDriver.CloseWhenIdle(f); }
                    if (f is frmVCOMSettings)
                    {
                        asked++;
                        scanner.Scan("vcom");
                        return FormDriver.CloseWhenIdle(f);
                    }
                    // Once the connect picture turns blue after the single VCOM request, the start
                    // menu is closed.
                    if (f is frmStartMenu && asked == 1 && !closed && Field<PictureBox>(f, "picConnectBarcode").BackColor == System.Drawing.Color.Blue)
                    {
                        closed = true;
                        // Message 0x0112 is WM_SYSCOMMAND and 0xF060 is SC_CLOSE, the same request
                        // as the window's close button.
                        FormDriver.Later(() => FormDriver.Call(f, "WndProc", Message.Create(f.Handle, 0x0112, (IntPtr)0xF060, IntPtr.Zero)));
                    }
                    return false;
                });
                Assert.True(scanner.WaitFor("switched to vcom", 0));
            }
            Assert.Equal(1, asked);
            Assert.NotNull(reminder);
        }

        /// <summary>
        /// Reads a Z-3272's block, pulls the scanner out and sends the settings. The update dialog,
        /// which then waits for the scanner, goes to onUpdate until it returns true; once it has
        /// closed, the main window closes when isDone says so.
        /// </summary>
        private static FormDriver SendToThePulledOutScanner(Func<Form, bool> onUpdate, Func<bool> isDone, int seconds)
        {
            // Reading the block first brings up the main window, and the scanner is pulled out
            // just before Send. The update dialog therefore starts with no scanner present.
            bool scanned = false, sent = false;
            using (ScannerProcess scanner = new ScannerProcess("Z-3272", "vcom"))
            {
                return FormDriver.Run(f =>
                {
                    if (f.Text == "Model Type") return FormDriver.Answer(f, "Z-3272");
                    if (f is frmStartMenu && !scanned && Field<Label>(f, "lblConnectStatus").Text == English.ReadyToConnectDevice)
                    {
                        scanned = true;
                        scanner.Scan("config");
                    }
                    if (f is frmMainMenu && !sent)
                    {
                        sent = true;
                        scanner.Dispose();
                        FormDriver.Later(((frmMainMenu)f).btnSend.PerformClick);
                        return false;
                    }
                    if (f is frmFWUpdate) return onUpdate(f);
                    return f is frmMainMenu && isDone() && FormDriver.CloseWhenIdle(f);
                }, seconds);
            }
        }

        /// <summary>
        /// A scanner that is listed, but whose port cannot be opened.
        /// </summary>
        private static ScannerProcess WithoutItsPort()
        {
            // Its registry entry keeps naming the host end, but the file is gone.
            ScannerProcess scanner = new ScannerProcess("Z-3272", "vcom");
            File.Delete(scanner.HostEnd);
            return scanner;
        }

        /// <summary>
        /// Brings the scanner back three times. First it returns with a working port. It is pulled
        /// out again once the dialog has opened that port. Next it returns with a port that cannot
        /// open. After 2.5 s it returns with a working port again.
        /// </summary>
        [Fact]
        public void AnUpdateWaitingForThePulledOutScannerOpensItsPortEachTimeItIsBack()
        {
            ScannerProcess back = null, portless = null, again = null;
            Stopwatch sincePortless = new Stopwatch();
            try
            {
                FormDriver driver = SendToThePulledOutScanner(f =>
                {
                    // The first call from the update dialog brings the scanner back.
                    if (back == null)
                    {
                        back = new ScannerProcess("Z-3272", "vcom");
                    }
                    else if (portless == null && (bool)FormDriver.Field(f, "isPortOpen"))
                    {
                        // Out once more, then back with a port that opens only after the dialog
                        // has tried it for a while.
                        back.Dispose();
                        portless = WithoutItsPort();
                        sincePortless.Start();
                    }
                    else if (again == null && sincePortless.Elapsed.TotalSeconds > 2.5)
                    {
                        portless.Dispose();
                        again = new ScannerProcess("Z-3272", "vcom");
                        again.Scan("update");
                        return true;
                    }
                    return false;
                }, () => again != null && again.WaitFor("configuration written", 0), 60);
                Assert.Contains(English.UpdateCompleted, driver.Messages);
            }
            finally
            {
                back?.Dispose();
                portless?.Dispose();
                again?.Dispose();
            }
        }

        [Fact]
        public void AnUpdateWhosePortCannotBeOpenedGivesUpAndSaysSendFail()
        {
            ScannerProcess portless = null;
            try
            {
                // The scanner comes back only without its port, so every attempt to open it fails
                // until the dialog gives up.
                FormDriver driver = SendToThePulledOutScanner(f =>
                {
                    portless = WithoutItsPort();
                    return true;
                }, () => portless != null, 90);
                // The last message box must be the send failure.
                Assert.Equal(English.SendFail, driver.Messages.Last());
            }
            finally
            {
                portless?.Dispose();
            }
        }

        [Fact]
        public void ClosingTheUpdateDialogWhileTheScannerTalksClosesItAfterItsWait()
        {
            // Sets the model data that the dialog built below reads from clsDeviceData.
            clsModelFactory.vCreateModel("Z-3272");
            bool answered = false;
            using (ScannerProcess scanner = new ScannerProcess("Z-3272", "vcom"))
            {
                Thread closing = new Thread(() =>
                {
                    // The dialog is built on a thread of its own, without the main window, and its
                    // update starts directly.
                    frmFWUpdate update = new frmFWUpdate(clsDeviceData.strModelName, 0, (int)CONNECT_MODE.VCOM, 0, "", "", "");
                    update.strPortName = scanner.HostEnd;
                    update.StartUpdate();
                    scanner.Send(Encoding.ASCII.GetBytes("DevSync"));
                    answered = scanner.WaitFor("received HostSync");
                    // Sends a close request while the exchange is still under way.
                    FormDriver.Call(update, "WndProc", Message.Create(update.Handle, 0x0112, (IntPtr)0xF060, IntPtr.Zero));
                }) { IsBackground = true };
                closing.Start();
                // The dialog must finish its wait and end within 30 s of being closed.
                Assert.True(closing.Join(30000), "the dialog still waits after it was closed");
            }
            Assert.True(answered);
        }
    }
}
