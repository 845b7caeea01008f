/*
 * Reads the running assembly's product name and version through reflection, querying the assembly
 * again on every property read, for display in an about box.
 */
using System.Reflection;
using System.Windows.Forms;

namespace Scan_Utility
{
    public class frmAboutBox : Form
    {
        public string AssemblyProduct
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                // An assembly without a product attribute gives an empty string instead of
                // throwing.
                return attributes.Length == 0 ? "" : ((AssemblyProductAttribute)attributes[0]).Product;
            }
        }

        public string AssemblyVersion
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }
    }
}
