/*
 * Drives the main window in two ways and checks that config files load back: through the real
 * program start, and through frmMainMenu built directly. RunOffline starts the program with
 * FormDriver.Run and picks forms by title and type. It answers the model dialog, clicks the start
 * menu's skip link and answers firmware-version dialogs from a list, then passes the main window
 * to an inspect callback before closing it. ShowMainMenu instead sets up frmMainMenu offline and
 * shows it modally under a driver. Tests that build a config call clsModelFactory.vCreateModel
 * first, because the block size checked depends on the model set at that point.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Scan_Utility.Tests
{
    public class MainMenuTests
    {
        /// <summary>
        /// Starts the program, chooses the model, clicks "skip this step" and hands the main window
        /// that opens to inspect; dialogs on the way are answered in turn from answers.
        /// </summary>
        private static FormDriver RunOffline(string[] args, string model, System.Action<frmMainMenu> inspect, params string[] answers)
        {
            // The handler returns false for the start menu, so the start menu is offered again on
            // every tick; skipped keeps the skip click to one.
            bool skipped = false;
            // answered indexes answers: each firmware-version dialog takes the next entry, so a
            // refused entry followed by an accepted one uses two answers.
            int answered = 0;
            return FormDriver.Run(f =>
            {
                if (f.Text == "Model Type") return FormDriver.Answer(f, model);
                if (f is frmStartMenu && f.Text.EndsWith(model) && !skipped)
                {
                    skipped = true;
                    // The click runs from FormDriver.Later so the driver's timer can still tick
                    // and drive any dialog that the skip opens.
                    FormDriver.Later(() => FormDriver.Call(f, "lblSkip_Click", f, null));
                }
                if (f.Text.EndsWith("Firmware Version")) return FormDriver.Answer(f, answers[answered++]);
                // inspect runs while the window is still open; returning true stops the driver
                // offering the closing window again.
                if (f is frmMainMenu) { inspect((frmMainMenu)f); f.Close(); return true; }
                return false;
            }, 30, args);
        }

        /// <summary>
        /// The block size follows the model, 452 for the Z-3272 and 576 for the Z-5652 Ultra, and
        /// only the run without "command" is expected to leave Send enabled.
        /// </summary>
        [Theory]
        [InlineData(new string[0], "Z-3272", 452, true)]
        [InlineData(new[] { "command" }, "Z-5652 Ultra", 576, false)]
        public void OfflineShowsTheChosenModelsDefaults(string[] args, string model, int size, bool canSend)
        {
            frmMainMenu main = null;
            RunOffline(args, model, m => main = m);
            // pgdConfig is private and is read by reflection; the grid must show the very same
            // config object, not an equal one.
            Assert.Same(main.DecoderConfig, ((PropertyGrid)FormDriver.Field(main, "pgdConfig")).SelectedObject);
            Assert.Equal(size, main.DecoderConfig.config_All.Length);
            Assert.Equal(clsDeviceData.configStandbyTime, main.DecoderConfig.STANDBY_TIME);
            Assert.Equal(clsDeviceData.configBeepFreq, main.DecoderConfig.BEEP_FREQ);
            Assert.Equal(canSend, main.btnSend.Enabled);
        }

        [Theory]
        [InlineData("Z-5652 Ultra", 0x0F)]
        [InlineData("Z-5652 Plus", 0x07)]
        public void OfflineTakesTheFeatureFlagsFromSixDigitsOfFirmwareVersion(string model, byte flags)
        {
            frmMainMenu main = null;
            // "20020" has five digits and is refused with a message box, which the driver closes
            // and records; "200207" is then accepted.
            FormDriver driver = RunOffline(new string[0], model, m => main = m, "20020", "200207");
            Assert.Equal(new[] { "Please enter 6 digits !" }, driver.Messages);
            // With the same version, 200207, the flags are expected to differ per model: 0x0F for
            // the Ultra and 0x07 for the Plus.
            Assert.Equal(flags, main.iVersionCheck);
            Assert.Equal(9600, main.DecoderConfig.RS232);
        }

        [Fact]
        public void SavedSettingComesBackFromTheFile()
        {
            clsModelFactory.vCreateModel("Z-8082");
            string file = Path.GetTempFileName();
            config saved = new config((int)CONNECT_MODE.VCOM, 0);
            saved.SetDefault();
            saved.BEEP_FREQ = 1050;
            saved.config_Prefix[0] = (byte)'#';
            saved.SaveConfigFile(file);

            config loaded = new config((int)CONNECT_MODE.VCOM, 0);
            loaded.LoadConfigFile(file);
            loaded.Items2ALL();
            Assert.Equal(1050, loaded.BEEP_FREQ);
            Assert.Equal(saved.config_All, loaded.config_All);
            File.Delete(file);
        }

        [Fact]
        public void FileOfASmallerBlockAsksToCheckTheModel()
        {
            // The file is written under the Z-3272, whose block is 452 bytes, and then loaded
            // under the Z-5652 Ultra, whose block is 576, so the file is smaller than the block
            // expected.
            clsModelFactory.vCreateModel("Z-3272");
            string file = Path.GetTempFileName();
            config small = new config((int)CONNECT_MODE.VCOM, 0);
            small.SetDefault();
            small.SaveConfigFile(file);

            clsModelFactory.vCreateModel("Z-5652 Ultra");
            // The handler takes no forms, so the driver only closes and records the message box
            // that LoadConfigFile shows on this thread, and the call returns.
            using (FormDriver driver = new FormDriver(f => false))
            {
                new config((int)CONNECT_MODE.VCOM, 0).LoadConfigFile(file);
                Assert.Equal(new[] { "Please check config file model !" }, driver.Messages);
            }
            File.Delete(file);
        }

        /// <summary>
        /// Shows a main window for the Z-5652 Ultra's defaults, driven by onForm.
        /// </summary>
        private static FormDriver ShowMainMenu(frmStartMenu start, System.Action<frmMainMenu> setUp, System.Func<Form, bool> onForm)
        {
            // The window is built without running the program: model first, then a fresh config
            // and offline settings, so setUp can change fields before the window shows.
            clsModelFactory.vCreateModel("Z-5652 Ultra");
            frmMainMenu main = new frmMainMenu(start, false);
            main.DecoderConfig = new config((int)CONNECT_MODE.VCOM, 0);
            main.OfflineModeSettings();
            setUp(main);
            FormDriver driver = new FormDriver(onForm);
            using (driver)
            {
                // ShowDialog runs a modal loop on this thread in which the driver's timer ticks,
                // and returns when onForm closes the window.
                main.ShowDialog();
            }
            return driver;
        }

        [Fact]
        public void ADifferentDeviceModelIsToldOnceWhenTheWindowOpens()
        {
            FormDriver driver = ShowMainMenu(new frmStartMenu(), m => m.bDevDiff = true, FormDriver.CloseWhenIdle);
            Assert.Single(driver.Messages);
        }

        [Fact]
        public void ClosingTheWindowGivesTheHidReminder()
        {
            frmStartMenu start = new frmStartMenu();
            // Closing the window with this flag set is expected to open frmHIDSetting and leave
            // the flag cleared.
            start.g_bOpenVCOMSetting = true;
            Form reminder = null;
            ShowMainMenu(start, m => { }, f =>
            {
                if (f is frmHIDSetting) { reminder = f; ((Button)f.AcceptButton).PerformClick(); return true; }
                if (f is frmMainMenu) return FormDriver.CloseWhenIdle(f);
                return false;
            });
            Assert.NotNull(reminder);
            Assert.False(start.g_bOpenVCOMSetting);
        }

        [Fact]
        public void ShowImageBringsItsTabToTheFront()
        {
            TabPage selected = null;
            frmMainMenu shown = null;
            ShowMainMenu(new frmStartMenu(), m => shown = m, f =>
            {
                frmMainMenu m = (frmMainMenu)f;
                m.mnItmShowImg.PerformClick();
                // tabMain is read right after the click, in the same tick and before the window
                // closes.
                selected = ((TabControl)FormDriver.Field(m, "tabMain")).SelectedTab;
                m.Close();
                return true;
            });
            Assert.Same(shown.tabShowImage, selected);
        }
    }
}
