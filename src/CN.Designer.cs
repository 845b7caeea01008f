namespace Scan_Utility {
    using System;
    
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class CN {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification="By design")]
        internal CN() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Scan_Utility.CN", typeof(CN).Assembly);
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
        
        internal static string About {
            get {
                return ResourceManager.GetString("About", resourceCulture);
            }
        }
        
        internal static string AboutScanUtility {
            get {
                return ResourceManager.GetString("AboutScanUtility", resourceCulture);
            }
        }
        
        internal static string AIMID {
            get {
                return ResourceManager.GetString("AIMID", resourceCulture);
            }
        }
        
        internal static string AimingPattern {
            get {
                return ResourceManager.GetString("AimingPattern", resourceCulture);
            }
        }
        
        internal static string AlwaysOff {
            get {
                return ResourceManager.GetString("AlwaysOff", resourceCulture);
            }
        }
        
        internal static string AlwaysOn {
            get {
                return ResourceManager.GetString("AlwaysOn", resourceCulture);
            }
        }
        
        internal static string Apply {
            get {
                return ResourceManager.GetString("Apply", resourceCulture);
            }
        }
        
        internal static string ApplyA {
            get {
                return ResourceManager.GetString("ApplyA", resourceCulture);
            }
        }
        
        internal static string Attention {
            get {
                return ResourceManager.GetString("Attention", resourceCulture);
            }
        }
        
        internal static string Audio {
            get {
                return ResourceManager.GetString("Audio", resourceCulture);
            }
        }
        
        internal static string Auto {
            get {
                return ResourceManager.GetString("Auto", resourceCulture);
            }
        }
        
        internal static string AutoScanMode {
            get {
                return ResourceManager.GetString("AutoScanMode", resourceCulture);
            }
        }
        
        internal static string BeepDuration {
            get {
                return ResourceManager.GetString("BeepDuration", resourceCulture);
            }
        }
        
        internal static string Beeper {
            get {
                return ResourceManager.GetString("Beeper", resourceCulture);
            }
        }
        
        internal static string BeepFrequerence {
            get {
                return ResourceManager.GetString("BeepFrequerence", resourceCulture);
            }
        }
        
        internal static string Browse {
            get {
                return ResourceManager.GetString("Browse", resourceCulture);
            }
        }
        
        internal static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }
        
        internal static string CapsLock {
            get {
                return ResourceManager.GetString("CapsLock", resourceCulture);
            }
        }
        
        internal static string Completed {
            get {
                return ResourceManager.GetString("Completed", resourceCulture);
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
        
        internal static string Confirm {
            get {
                return ResourceManager.GetString("Confirm", resourceCulture);
            }
        }
        
        internal static string Connection {
            get {
                return ResourceManager.GetString("Connection", resourceCulture);
            }
        }
        
        internal static string ConnecttingToDevice {
            get {
                return ResourceManager.GetString("ConnecttingToDevice", resourceCulture);
            }
        }
        
        internal static string ContinueMode {
            get {
                return ResourceManager.GetString("ContinueMode", resourceCulture);
            }
        }
        
        internal static string CR {
            get {
                return ResourceManager.GetString("CR", resourceCulture);
            }
        }
        
        internal static string CRLF {
            get {
                return ResourceManager.GetString("CRLF", resourceCulture);
            }
        }
        
        internal static string CurrentSettingsWillBeAbandoned {
            get {
                return ResourceManager.GetString("CurrentSettingsWillBeAbandoned", resourceCulture);
            }
        }
        
        internal static string DataReceive {
            get {
                return ResourceManager.GetString("DataReceive", resourceCulture);
            }
        }
        
        internal static string Default {
            get {
                return ResourceManager.GetString("Default", resourceCulture);
            }
        }
        
        internal static string DelayTimeForScanSameCode {
            get {
                return ResourceManager.GetString("DelayTimeForScanSameCode", resourceCulture);
            }
        }
        
        internal static string Disable {
            get {
                return ResourceManager.GetString("Disable", resourceCulture);
            }
        }
        
        internal static string Discard {
            get {
                return ResourceManager.GetString("Discard", resourceCulture);
            }
        }
        
        internal static string Disconnect {
            get {
                return ResourceManager.GetString("Disconnect", resourceCulture);
            }
        }
        
        internal static string DisconnectMSG {
            get {
                return ResourceManager.GetString("DisconnectMSG", resourceCulture);
            }
        }
        
        internal static string DoYouRealWantToLeave {
            get {
                return ResourceManager.GetString("DoYouRealWantToLeave", resourceCulture);
            }
        }
        
        internal static string Enable {
            get {
                return ResourceManager.GetString("Enable", resourceCulture);
            }
        }
        
        internal static string EnableAll {
            get {
                return ResourceManager.GetString("EnableAll", resourceCulture);
            }
        }
        
        internal static string ErasingDevice {
            get {
                return ResourceManager.GetString("ErasingDevice", resourceCulture);
            }
        }
        
        internal static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }
        
        internal static string Exit {
            get {
                return ResourceManager.GetString("Exit", resourceCulture);
            }
        }
        
        internal static string ExportConfig {
            get {
                return ResourceManager.GetString("ExportConfig", resourceCulture);
            }
        }
        
        internal static string exportQRcode {
            get {
                return ResourceManager.GetString("exportQRcode", resourceCulture);
            }
        }
        
        internal static string Factory {
            get {
                return ResourceManager.GetString("Factory", resourceCulture);
            }
        }
        
        internal static string FactoryReset {
            get {
                return ResourceManager.GetString("FactoryReset", resourceCulture);
            }
        }
        
        internal static string Fail {
            get {
                return ResourceManager.GetString("Fail", resourceCulture);
            }
        }
        
        internal static string FiftyMsec {
            get {
                return ResourceManager.GetString("FiftyMsec", resourceCulture);
            }
        }
        
        internal static string File {
            get {
                return ResourceManager.GetString("File", resourceCulture);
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
        
        internal static string FirmwareVersion {
            get {
                return ResourceManager.GetString("FirmwareVersion", resourceCulture);
            }
        }
        
        internal static string FormIsBuilding {
            get {
                return ResourceManager.GetString("FormIsBuilding", resourceCulture);
            }
        }
        
        internal static string Functionkeymapping {
            get {
                return ResourceManager.GetString("Functionkeymapping", resourceCulture);
            }
        }
        
        internal static string FwUpdateCompleted {
            get {
                return ResourceManager.GetString("FwUpdateCompleted", resourceCulture);
            }
        }
        
        internal static string FWUpdateLabel {
            get {
                return ResourceManager.GetString("FWUpdateLabel", resourceCulture);
            }
        }
        
        internal static string Help {
            get {
                return ResourceManager.GetString("Help", resourceCulture);
            }
        }
        
        internal static string High {
            get {
                return ResourceManager.GetString("High", resourceCulture);
            }
        }
        
        internal static string HundredFiftyMsec {
            get {
                return ResourceManager.GetString("HundredFiftyMsec", resourceCulture);
            }
        }
        
        internal static string HundredMsec {
            get {
                return ResourceManager.GetString("HundredMsec", resourceCulture);
            }
        }
        
        internal static string Illumination {
            get {
                return ResourceManager.GetString("Illumination", resourceCulture);
            }
        }
        
        internal static string ImportConfig {
            get {
                return ResourceManager.GetString("ImportConfig", resourceCulture);
            }
        }
        
        internal static string Information {
            get {
                return ResourceManager.GetString("Information", resourceCulture);
            }
        }
        
        internal static string InterfaceSwitch {
            get {
                return ResourceManager.GetString("InterfaceSwitch", resourceCulture);
            }
        }
        
        internal static string IOerror {
            get {
                return ResourceManager.GetString("IOerror", resourceCulture);
            }
        }
        
        internal static string KeyboardLayout {
            get {
                return ResourceManager.GetString("KeyboardLayout", resourceCulture);
            }
        }
        
        internal static string Light {
            get {
                return ResourceManager.GetString("Light", resourceCulture);
            }
        }
        
        internal static string LoadSettingsFromDevice {
            get {
                return ResourceManager.GetString("LoadSettingsFromDevice", resourceCulture);
            }
        }
        
        internal static string Low {
            get {
                return ResourceManager.GetString("Low", resourceCulture);
            }
        }
        
        internal static string MainMenuStep1 {
            get {
                return ResourceManager.GetString("MainMenuStep1", resourceCulture);
            }
        }
        
        internal static string MainMenuStep2 {
            get {
                return ResourceManager.GetString("MainMenuStep2", resourceCulture);
            }
        }
        
        internal static string MainMenuStep3 {
            get {
                return ResourceManager.GetString("MainMenuStep3", resourceCulture);
            }
        }
        
        internal static string Medium {
            get {
                return ResourceManager.GetString("Medium", resourceCulture);
            }
        }
        
        internal static string Model {
            get {
                return ResourceManager.GetString("Model", resourceCulture);
            }
        }
        
        internal static string NO {
            get {
                return ResourceManager.GetString("NO", resourceCulture);
            }
        }
        
        internal static string None {
            get {
                return ResourceManager.GetString("None", resourceCulture);
            }
        }
        
        internal static string Off {
            get {
                return ResourceManager.GetString("Off", resourceCulture);
            }
        }
        
        internal static string OfflineMode {
            get {
                return ResourceManager.GetString("OfflineMode", resourceCulture);
            }
        }
        
        internal static string OK {
            get {
                return ResourceManager.GetString("OK", resourceCulture);
            }
        }
        
        internal static string On {
            get {
                return ResourceManager.GetString("On", resourceCulture);
            }
        }
        
        internal static string OutputSetting {
            get {
                return ResourceManager.GetString("OutputSetting", resourceCulture);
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
        
        internal static string PortOpenFailMSG {
            get {
                return ResourceManager.GetString("PortOpenFailMSG", resourceCulture);
            }
        }
        
        internal static string Prefix {
            get {
                return ResourceManager.GetString("Prefix", resourceCulture);
            }
        }
        
        internal static string PrefixSetting {
            get {
                return ResourceManager.GetString("PrefixSetting", resourceCulture);
            }
        }
        
        internal static string PrefixSuffix {
            get {
                return ResourceManager.GetString("PrefixSuffix", resourceCulture);
            }
        }
        
        internal static string PresentaionMode {
            get {
                return ResourceManager.GetString("PresentaionMode", resourceCulture);
            }
        }
        
        internal static string printQRcode {
            get {
                return ResourceManager.GetString("printQRcode", resourceCulture);
            }
        }
        
        internal static string Readable {
            get {
                return ResourceManager.GetString("Readable", resourceCulture);
            }
        }
        
        internal static string ReadableSymbology {
            get {
                return ResourceManager.GetString("ReadableSymbology", resourceCulture);
            }
        }
        
        internal static string ReadyToConnectDevice {
            get {
                return ResourceManager.GetString("ReadyToConnectDevice", resourceCulture);
            }
        }
        
        internal static string Replug {
            get {
                return ResourceManager.GetString("Replug", resourceCulture);
            }
        }
        
        internal static string Retry {
            get {
                return ResourceManager.GetString("Retry", resourceCulture);
            }
        }
        
        internal static string RS232 {
            get {
                return ResourceManager.GetString("RS232", resourceCulture);
            }
        }
        
        internal static string RS232BaudRate {
            get {
                return ResourceManager.GetString("RS232BaudRate", resourceCulture);
            }
        }
        
        internal static string SaveCompleted {
            get {
                return ResourceManager.GetString("SaveCompleted", resourceCulture);
            }
        }
        
        internal static string SaveConfigFile {
            get {
                return ResourceManager.GetString("SaveConfigFile", resourceCulture);
            }
        }
        
        internal static string SaveFailed {
            get {
                return ResourceManager.GetString("SaveFailed", resourceCulture);
            }
        }
        
        internal static string ScanModes {
            get {
                return ResourceManager.GetString("ScanModes", resourceCulture);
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
        
        internal static string SendFailMSG {
            get {
                return ResourceManager.GetString("SendFailMSG", resourceCulture);
            }
        }
        
        internal static string SetAllPrefix {
            get {
                return ResourceManager.GetString("SetAllPrefix", resourceCulture);
            }
        }
        
        internal static string SetAllSuffix {
            get {
                return ResourceManager.GetString("SetAllSuffix", resourceCulture);
            }
        }
        
        internal static string SettingHasBeenChenged {
            get {
                return ResourceManager.GetString("SettingHasBeenChenged", resourceCulture);
            }
        }
        
        internal static string SettingNotCompleted {
            get {
                return ResourceManager.GetString("SettingNotCompleted", resourceCulture);
            }
        }
        
        internal static string SkipThisStep {
            get {
                return ResourceManager.GetString("SkipThisStep", resourceCulture);
            }
        }
        
        internal static string StandbyTime {
            get {
                return ResourceManager.GetString("StandbyTime", resourceCulture);
            }
        }
        
        internal static string Succeeded {
            get {
                return ResourceManager.GetString("Succeeded", resourceCulture);
            }
        }
        
        internal static string Suffix {
            get {
                return ResourceManager.GetString("Suffix", resourceCulture);
            }
        }
        
        internal static string SuffixSetting {
            get {
                return ResourceManager.GetString("SuffixSetting", resourceCulture);
            }
        }
        
        internal static string SymbologyFeatures {
            get {
                return ResourceManager.GetString("SymbologyFeatures", resourceCulture);
            }
        }
        
        internal static string System {
            get {
                return ResourceManager.GetString("System", resourceCulture);
            }
        }
        
        internal static string TAB {
            get {
                return ResourceManager.GetString("TAB", resourceCulture);
            }
        }
        
        internal static string TerminnalCharacter {
            get {
                return ResourceManager.GetString("TerminnalCharacter", resourceCulture);
            }
        }
        
        internal static string TransmitCodeID {
            get {
                return ResourceManager.GetString("TransmitCodeID", resourceCulture);
            }
        }
        
        internal static string TriggerMode {
            get {
                return ResourceManager.GetString("TriggerMode", resourceCulture);
            }
        }
        
        internal static string TwoHundredMsec {
            get {
                return ResourceManager.GetString("TwoHundredMsec", resourceCulture);
            }
        }
        
        internal static string Update {
            get {
                return ResourceManager.GetString("Update", resourceCulture);
            }
        }
        
        internal static string UpdateCompleted {
            get {
                return ResourceManager.GetString("UpdateCompleted", resourceCulture);
            }
        }
        
        internal static string UpdatingNow {
            get {
                return ResourceManager.GetString("UpdatingNow", resourceCulture);
            }
        }
        
        internal static string USBKeyboard {
            get {
                return ResourceManager.GetString("USBKeyboard", resourceCulture);
            }
        }
        
        internal static string USBVirtualCOMPort {
            get {
                return ResourceManager.GetString("USBVirtualCOMPort", resourceCulture);
            }
        }
        
        internal static string UserPreferences {
            get {
                return ResourceManager.GetString("UserPreferences", resourceCulture);
            }
        }
        
        internal static string Version {
            get {
                return ResourceManager.GetString("Version", resourceCulture);
            }
        }
        
        internal static string ViewHelpTopics {
            get {
                return ResourceManager.GetString("ViewHelpTopics", resourceCulture);
            }
        }
        
        internal static string Warning {
            get {
                return ResourceManager.GetString("Warning", resourceCulture);
            }
        }
        
        internal static string Wrongfile {
            get {
                return ResourceManager.GetString("Wrongfile", resourceCulture);
            }
        }
        
        internal static string WrongFilePath {
            get {
                return ResourceManager.GetString("WrongFilePath", resourceCulture);
            }
        }
        
        internal static string YES {
            get {
                return ResourceManager.GetString("YES", resourceCulture);
            }
        }
    }
}
