using System;
using System.Windows.Forms;

namespace Scan_Utility
{
    static class Program
    {
        /// <summary>
        /// No argument starts the utility UI; "command" starts the command UI, whose start menu
        /// compares its connect modes with "USB VCOM" and "RS232".
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length > 0 && args[0] == "command")
            {
                clsUI.UIType = (byte)UI_TYPE.COMMAND;
                clsUI.aryStrConnectMode[0] = "USB VCOM";
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmStartMenu());
        }
    }
}
