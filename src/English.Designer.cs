namespace Scan_Utility {
    using System;
    
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class English {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification="By design")]
        internal English() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Scan_Utility.English", typeof(English).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string COMPortUnavalible {
            get {
                return ResourceManager.GetString("COMPortUnavalible", resourceCulture);
            }
        }
        
        internal static string COMPortUnavalibleMSG {
            get {
                return ResourceManager.GetString("COMPortUnavalibleMSG", resourceCulture);
            }
        }
        
        internal static string ConnecttingToDevice {
            get {
                return ResourceManager.GetString("ConnecttingToDevice", resourceCulture);
            }
        }
        
        internal static string DataReceive {
            get {
                return ResourceManager.GetString("DataReceive", resourceCulture);
            }
        }
        
        internal static string FileSize {
            get {
                return ResourceManager.GetString("FileSize", resourceCulture);
            }
        }
        
        internal static string FirmwareUpdate {
            get {
                return ResourceManager.GetString("FirmwareUpdate", resourceCulture);
            }
        }
        
        internal static string FormIsBuilding {
            get {
                return ResourceManager.GetString("FormIsBuilding", resourceCulture);
            }
        }
        
        internal static string FWUpdateLabel {
            get {
                return ResourceManager.GetString("FWUpdateLabel", resourceCulture);
            }
        }
        
        internal static string MainMenuStep3 {
            get {
                return ResourceManager.GetString("MainMenuStep3", resourceCulture);
            }
        }
        
        internal static string MainMenuStep4 {
            get {
                return ResourceManager.GetString("MainMenuStep4", resourceCulture);
            }
        }
        
        internal static string PleaseComfirmTheQRCodeHasBeenScanned {
            get {
                return ResourceManager.GetString("PleaseComfirmTheQRCodeHasBeenScanned", resourceCulture);
            }
        }
        
        internal static string PleaseWait {
            get {
                return ResourceManager.GetString("PleaseWait", resourceCulture);
            }
        }
        
        internal static string ReadyToConnectDevice {
            get {
                return ResourceManager.GetString("ReadyToConnectDevice", resourceCulture);
            }
        }
        
        internal static string SendBytes {
            get {
                return ResourceManager.GetString("SendBytes", resourceCulture);
            }
        }
        
        internal static string SendCompleted {
            get {
                return ResourceManager.GetString("SendCompleted", resourceCulture);
            }
        }
        
        internal static string SendFail {
            get {
                return ResourceManager.GetString("SendFail", resourceCulture);
            }
        }
        
        internal static string SkipThisStep {
            get {
                return ResourceManager.GetString("SkipThisStep", resourceCulture);
            }
        }
        
        internal static string UpdateCompleted {
            get {
                return ResourceManager.GetString("UpdateCompleted", resourceCulture);
            }
        }
    }
}
