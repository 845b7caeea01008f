/*
 * Checks how the start menu's title follows the model chosen in the "Model Type" dialog. Each test
 * runs the program on the test thread under a FormDriver. The assembly attribute makes tests run
 * one after another, because every test runs message loops and changes static program state in one
 * process.
 */
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Scan_Utility.Tests
{
    public class StartMenuTests
    {
        [Theory]
        [InlineData(new string[0], "Z-8082", "Scan Utility 1.0.0.0 Z-8082")]
        [InlineData(new[] { "command" }, "Z-5652 Ultra", "EZ Command 1.0.0.0 Z-5652 Ultra")]
        public void StartTitlesTheStartMenuWithTheChosenModel(string[] args, string model, string title)
        {
            string shown = null;
            // A bare driver is used instead of Run, so TimedOut is not asserted; a run that times
            // out fails on the title instead.
            using (new FormDriver(f =>
            {
                if (f.Text == "Model Type") return FormDriver.Answer(f, model);
                if (f is frmStartMenu && f.Text.EndsWith(model)) { shown = f.Text; f.Close(); return true; }
                return false;
            }))
            {
                FormDriver.StartProgram(args);
            }
            Assert.Equal(title, shown);
        }

        [Fact]
        public void CancellingTheModelDialogEndsTheProgram()
        {
            // The handler cancels only the model dialog; Run fails the test if the program does
            // not end within 30 s.
            FormDriver.Run(f => f.Text == "Model Type" && FormDriver.Cancel(f), 30);
        }

        [Fact]
        public void ChoosingAnotherModelChangesTheTitle()
        {
            int models = 0;
            string shown = null;
            bool clicked = false;
            using (new FormDriver(f =>
            {
                // models counts model dialogs: the first picks Z-3272, and the one opened again by
                // lblModelType_Click picks Z-8182.
                if (f.Text == "Model Type") return FormDriver.Answer(f, ++models == 1 ? "Z-3272" : "Z-8182");
                if (f is frmStartMenu && f.Text.EndsWith("Z-3272") && !clicked) { clicked = true; FormDriver.Later(() => FormDriver.Call(f, "lblModelType_Click", f, null)); }
                if (f is frmStartMenu && f.Text.EndsWith("Z-8182")) { shown = f.Text; f.Close(); return true; }
                return false;
            }))
            {
                FormDriver.StartProgram();
            }
            Assert.Equal("Scan Utility 1.0.0.0 Z-8182", shown);
            // Choosing the Z-8182 is expected to set the block size to 576.
            Assert.Equal(576, clsDeviceData.iConfigSize);
        }
    }
}
