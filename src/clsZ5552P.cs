/*
 * Configures the shared clsDeviceData for the Z-5552 Plus. The clsZ5652P and clsZ5652U
 * constructors run first and set every other value, then this constructor replaces only the config
 * size and the three model names.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace Scan_Utility
{
    public class clsZ5552P : clsZ5652U
    {
        #region Constructor
        public clsZ5552P()
        {
            clsDeviceData.iConfigSize = ConfigSize.iZ5552P;

            clsDeviceData.strModelName = clsUI.ModelNameText[Array.IndexOf(clsUI.ModelNameText, "Z-5552 Plus")];
            clsDeviceData.strModelNameUpdate = clsUI.ModelNameUpdate[Array.IndexOf(clsUI.ModelNameUpdate, "Z-5552 Plus")];
            clsDeviceData.strModelNameDevice = clsUI.ModelNameDevice[Array.IndexOf(clsUI.ModelNameDevice, "Z-5552 Plus")];
        }
        #endregion
    }
}
