using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Scan_Utility.Tests
{
    /// <summary>
    /// The utility UI against the scanner stand-in.
    /// </summary>
    public class UtilityScannerTests
    {
        /// <summary>
        /// Starts the utility UI for the scanner's model; once detection has opened the port and
        /// the start menu is ready, the user scans its barcode, and the main window that opens is
        /// handed to onMain until it returns true. Other forms go to onOther. As in a debug build,
        /// a control used outside its own thread throws.
        /// </summary>
        private static FormDriver ReadFromScanner(ScannerProcess scanner, string model, Func<frmMainMenu, bool> onMain, Func<Form, bool> onOther = null)
        {
            // The start menu stays on offer each tick, so scanned keeps the scan to one.
            bool scanned = false;
            // Cross-thread checks are on only for this run; finally turns them off again even when
            // Run's assertion throws.
            Control.CheckForIllegalCrossThreadCalls = true;
            try
            {
                return FormDriver.Run(f =>
                {
                    if (f.Text == "Model Type") return FormDriver.Answer(f, model);
                    // lblConnectStatus is private and read by reflection; the scan waits for this
                    // text so the port is open when "config" is typed.
                    if (f is frmStartMenu && !scanned && ((Label)FormDriver.Field(f, "lblConnectStatus")).Text == English.ReadyToConnectDevice)
                    {
                        scanned = true;
                        scanner.Scan("config");
                    }
                    if (f is frmMainMenu) return onMain((frmMainMenu)f);
                    return onOther != null && onOther(f);
                });
            }
            finally
            {
                Control.CheckForIllegalCrossThreadCalls = false;
            }
        }


        [Fact]
        public void UsbVcomReadsTheScannersBlockIntoTheMainWindow()
        {
            frmMainMenu main = null;
            int progress = 0;
            using (ScannerProcess scanner = new ScannerProcess("Z-5652 Ultra", "vcom"))
            {
                ReadFromScanner(scanner, "Z-5652 Ultra", m =>
                {
                    main = m;
                    // The start menu's progress bar is read when the main window is first offered,
                    // and is expected at 100.
                    progress = ((ProgressBar)FormDriver.Field(m.fStartMenu, "pgbConnectStatus")).Value;
                    return FormDriver.CloseWhenIdle(m);
                });
            }
            // TrimEnd drops the zero padding of the fixed-size fields.
            Assert.Equal("Z-5652 Ultra", Encoding.ASCII.GetString(main.DecoderConfig.config_ModelName).TrimEnd('\0'));
            Assert.Equal("FW200207", Encoding.ASCII.GetString(main.DecoderConfig.config_FWVersion).TrimEnd('\0'));
            Assert.Equal(0x0F, main.iVersionCheck);
            Assert.Equal(clsDeviceData.configStandbyTime, main.DecoderConfig.STANDBY_TIME);
            Assert.Equal((int)CONNECT_MODE.VCOM, main.iConnectMode);
            Assert.Equal(100, progress);
        }

        [Fact]
        public void Rs232AsksTheVersionAndListsTheAdaptersPort()
        {
            frmMainMenu main = null;
            string[] ports = null;
            bool chosen = false;
            using (ScannerProcess scanner = new ScannerProcess("Z-3272", "rs232"))
            {
                ReadFromScanner(scanner, "Z-3272", m => { main = m; return FormDriver.CloseWhenIdle(m); }, f =>
                {
                    if (f is frmStartMenu && f.Text.EndsWith("Z-3272") && !chosen)
                    {
                        chosen = true;
                        // Changing the connect mode from Later lets the driver answer the version
                        // and RS232 dialogs this is expected to open.
                        FormDriver.Later(() => ((ComboBox)FormDriver.Field(f, "cmbConnectMode")).Text = "RS232");
                    }
                    if (f.Text == "Z-3272 Firmware Version") return FormDriver.Answer(f, "180821");
                    if (f.Text == "RS232 Setting")
                    {
                        ports = f.Controls.OfType<ComboBox>().First().Items.Cast<string>().ToArray();
                        f.Controls.OfType<ComboBox>().ElementAt(1).Text = "38400";
                        ((Button)f.AcceptButton).PerformClick();
                        return true;
                    }
                    return false;
                });
                Assert.Equal(new[] { scanner.HostEnd }, ports);
            }
            Assert.Equal((int)CONNECT_MODE.RS232, main.iConnectMode);
            Assert.Equal(38400, main.iRs232BaudRate);
            Assert.Equal("CS8", main.strDataBit);
            Assert.Equal("Z-3272", Encoding.ASCII.GetString(main.DecoderConfig.config_ModelName).TrimEnd('\0'));
        }

        [Fact]
        public void SentSettingIsInTheNextBlockTheScannerGives()
        {
            using (ScannerProcess scanner = new ScannerProcess("Z-3272", "vcom"))
            {
                FormDriver driver = null;
                bool sent = false;
                driver = ReadFromScanner(scanner, "Z-3272", m =>
                {
                    if (!sent)
                    {
                        sent = true;
                        m.DecoderConfig.BEEP_FREQ = 3800;
                        FormDriver.Later(m.btnSend.PerformClick);
                    }
                    return scanner.WaitFor("configuration written", 0) && FormDriver.CloseWhenIdle(m);
                }, f => f is frmFWUpdate && Scan(scanner, "update"));
                Assert.Contains(English.UpdateCompleted, driver.Messages);

                frmMainMenu next = null;
                ReadFromScanner(scanner, "Z-3272", m => { next = m; return FormDriver.CloseWhenIdle(m); });
                Assert.Equal(3800, next.DecoderConfig.BEEP_FREQ);
            }
        }

        /// <summary>
        /// Returns true so a handler can write "f is frmFWUpdate &amp;&amp; Scan(...)" and mark the
        /// form handled.
        /// </summary>
        private static bool Scan(ScannerProcess scanner, string line)
        {
            scanner.Scan(line);
            return true;
        }

        /// <summary>
        /// A firmware file: magic and checksum, the model name at 8 and the version at 24, then
        /// the image.
        /// </summary>
        private static string FirmwareFile(uint magic, string model, string version)
        {
            // Layout, little-endian: magic at 0, checksum 12345 at 4, 16-byte zero-padded model at
            // 8, 16-byte version at 24, then 2500 image bytes from 40 that count 0 to 255 and
            // wrap.
            string file = Path.GetTempFileName();
            using (BinaryWriter writer = new BinaryWriter(File.Create(file)))
            {
                writer.Write(magic);
                writer.Write(12345u);
                writer.Write(Encoding.ASCII.GetBytes(model.PadRight(16, '\0')));
                writer.Write(Encoding.ASCII.GetBytes(version.PadRight(16, '\0')));
                writer.Write(Enumerable.Range(0, 2500).Select(i => (byte)i).ToArray());
            }
            return file;
        }

        /// <summary>
        /// Both magics for an Ultra file end with only the completion message; a Z-3272 file shows
        /// a model-name warning first.
        /// </summary>
        [Theory]
        [InlineData(frmFWUpdate.DECODE_IMG_MAGIC_NUMBER, "Z-5652 Ultra", new string[0])]
        [InlineData(frmFWUpdate.KERNEL_IMG_MAGIC_NUMBER ^ frmFWUpdate.ENCRYPT_MAGIC_NUMBER, "Z-5652 Ultra", new string[0])]
        [InlineData(frmFWUpdate.DECODE_IMG_MAGIC_NUMBER, "Z-3272", new[] { "Please check model name of firmware file" })]
        public void FirmwareUpdateFromAFileBringsTheFilesVersion(uint magic, string fileModel, string[] warnings)
        {
            string file = FirmwareFile(magic, fileModel, "FW200300");
            using (ScannerProcess scanner = new ScannerProcess("Z-5652 Ultra", "vcom"))
            {
                bool started = false;
                FormDriver driver = ReadFromScanner(scanner, "Z-5652 Ultra", m =>
                {
                    if (!started)
                    {
                        started = true;
                        // mnItmFWUpdate is private; the click runs from Later so the Open dialog
                        // and frmFWUpdate that follow are driven too.
                        FormDriver.Later(((ToolStripMenuItem)FormDriver.Field(m, "mnItmFWUpdate")).PerformClick);
                    }
                    return scanner.WaitFor("firmware updated", 0) && FormDriver.CloseWhenIdle(m);
                }, f => f.Text == "Open" ? FormDriver.OpenFile(f, file) : f is frmFWUpdate && Scan(scanner, "update"));
                // The report must carry the file's version, FW200300, within the default 20 s.
                Assert.True(scanner.WaitFor("firmware updated to FW200300"));
                // Messages are compared in order: any warning first, then the completion text.
                Assert.Equal(warnings.Concat(new[] { English.UpdateCompleted }), driver.Messages);
            }
            File.Delete(file);
        }

        [Fact]
        public void ErrorFromTheScannerGivesTheSendFailText()
        {
            using (ScannerProcess scanner = new ScannerProcess("Z-3272", "vcom"))
            {
                bool skipped = false, sent = false;
                FormDriver driver = null;
                driver = new FormDriver(f =>
                {
                    if (f.Text == "Model Type") return FormDriver.Answer(f, "Z-5652 Ultra");
                    if (f is frmStartMenu && f.Text.EndsWith("Ultra") && !skipped)
                    {
                        skipped = true;
                        FormDriver.Later(() => FormDriver.Call(f, "lblSkip_Click", f, null));
                    }
                    if (f.Text.EndsWith("Firmware Version")) return FormDriver.Answer(f, "200207");
                    if (f is frmFWUpdate) return Scan(scanner, "update");
                    if (f is frmMainMenu && !sent)
                    {
                        sent = true;
                        frmMainMenu m = (frmMainMenu)f;
                        m.cmbComPort.Text = scanner.HostEnd;
                        FormDriver.Later(m.btnSend.PerformClick);
                    }
                    return f is frmMainMenu && scanner.WaitFor("configuration refused", 0) && driver.Messages.Count > 0 && FormDriver.CloseWhenIdle(f);
                }, 60);
                using (driver)
                {
                    FormDriver.StartProgram();
                }
                // Run is not used, so the time limit is checked here.
                Assert.False(driver.TimedOut);
                Assert.Equal(new[] { English.SendFail }, driver.Messages);
            }
        }
    }
}
