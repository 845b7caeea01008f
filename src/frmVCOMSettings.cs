using System.Drawing;
using System.Windows.Forms;

namespace Scan_Utility
{
    /// <summary>
    /// Asks the user to scan the barcode that switches the scanner to USB VCOM. The barcode is a
    /// blank placeholder: the real one is not part of this project.
    /// </summary>
    public class frmVCOMSettings : Form
    {
        protected Label lblMessage = new Label();
        private PictureBox picBarcode = new PictureBox();
        private Button btnOK = new Button();

        public frmVCOMSettings(frmStartMenu startMenu)
        {
            Icon = startMenu.Icon;
            Text = "USB VCOM Setting";
            lblMessage.Text = "Please scan this barcode to switch the device to USB VCOM.";
            lblMessage.SetBounds(12, 12, 296, 40);
            picBarcode.BackColor = Color.White;
            picBarcode.SetBounds(100, 60, 120, 120);
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.SetBounds(122, 192, 75, 23);
            ClientSize = new Size(320, 227);
            Controls.AddRange(new Control[] { lblMessage, picBarcode, btnOK });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = false;
            MaximizeBox = false;
            AcceptButton = btnOK;
            // The start menu stays on top while it is shown, so this dialog must too.
            TopMost = true;
        }
    }

    /// <summary>
    /// The same dialog for the barcode that switches the scanner back to USB HID.
    /// </summary>
    public class frmHIDSetting : frmVCOMSettings
    {
        public frmHIDSetting(frmStartMenu startMenu) : base(startMenu)
        {
            Text = "USB HID Setting";
            lblMessage.Text = "Please scan this barcode to switch the device back to USB HID.";
        }
    }
}
