/*
 * Applies a second model's profile into the static clsDeviceData fields on construction, in the
 * same order as clsZ3272: configuration size and names, capability flags, option lists, then
 * default configuration values. Compared with clsZ3272, it replaces presentation and continuous
 * modes with an auto-scan mode and turns on trigger gain, the header and USB output speed. It also
 * enables every data-redundancy and HID extension flag and fills the standby, separator and
 * redundancy lists. Its defaults resolve against the arrays it assigns, including the standby
 * table, so those assignments must stay ahead of the Configuration region.
 */
using System;

namespace Scan_Utility
{
    public class clsZ3272P
    {
        public clsZ3272P()
        {
            //23-11-2017 -Z-3272Plus - 576 byte Config
            clsDeviceData.iConfigSize = ConfigSize.iZ3272P;
            //Device Name
            clsDeviceData.strModelName = clsUI.ModelNameText[System.Array.IndexOf(clsUI.ModelNameText, "Z-3272 Plus")];
            // The update and device names use the '+' spelling, while the display name uses the
            // long form, because the arrays spell this model differently at index 1. Each lookup
            // must use its own array's spelling, or IndexOf gives -1 and the indexing throws.
            clsDeviceData.strModelNameUpdate = clsUI.ModelNameUpdate[System.Array.IndexOf(clsUI.ModelNameUpdate, "Z-3272+")];
            clsDeviceData.strModelNameDevice = clsUI.ModelNameDevice[System.Array.IndexOf(clsUI.ModelNameDevice, "Z-3272+")];

            //Menu
            clsDeviceData.bMenuShowImg = false;
            clsDeviceData.bTabShowImage = true;

            clsDeviceData.bMobilePhoneScanSupportEn = false;

            //Operation Mode Category
            clsDeviceData.bTriggerModeEn = true; 
            // With presentation and continuous modes off, their sensibility, gain and illumination
            // flags are not assigned here and keep any prior values. The auto-scan counterparts
            // are set instead.
            clsDeviceData.bPresentationModeEn = false;
            clsDeviceData.bContinueModeEn = false;
            clsDeviceData.bAutoScanModeEn = true;//true: 01-12-2017 CR Z-3272Plus: Auto Scans (without Trigger) and send data to host.
            clsDeviceData.bHighResolutionModeEn = false;
            clsDeviceData.bMotionModeEn = false;
            clsDeviceData.bPhoneModeEn = false;
            clsDeviceData.bIdModeEn = false;
            clsDeviceData.bClientModeEn = false;
            clsDeviceData.strClientMode = "Client Mode";
            // Auto-scan standby is enabled, and the minute-based standby pair assigned below gives
            // configStandbyTime its value.
            clsDeviceData.bAutoScanModeStandbyTimeEn = true;
            clsDeviceData.bContinueModeBehaviorEn = false;//23-11-2017 - Fix issue - Continue Mode Behavior, Behavior Setting not Display on Utility FW 2.00 of Z-3272 device
            clsDeviceData.bBehaviorSettingEn = false;//23-11-2017 - Fix issue - Continue Mode Behavior, Behavior Setting not Display on Utility FW 2.00 of Z-3272 device

            //Illumination/Sensibility Settings
            clsDeviceData.bTriggerModeSensibilityMainEn = false;
            // Trigger-mode gain is the only gain offered, and its top level is set to 10 further
            // down.
            clsDeviceData.bTriggerModeGainEn = true; 
            clsDeviceData.bAutoScanModeSensibilityMainEn = false;
            clsDeviceData.bAutoScanModeGainEn = false;

            //Beep Settings
            clsDeviceData.bBeepLength10msecEn = false;
            clsDeviceData.bBeepFreqMediumEn = true;
            clsDeviceData.bBeepPowerUpEn = true;
            clsDeviceData.bBeepVolumeEn = false;

            //General Settings
            clsDeviceData.bHeaderEn = true; 
            clsDeviceData.bZ8072PhoneModeEn = false;
            clsDeviceData.bZ8072PhoneKeyEn = false;

            //AIM Settings
            clsDeviceData.bAimAlwaysOffEn = true;
            clsDeviceData.bAimAlwaysOnEn = true;
            clsDeviceData.bAimAutoEn = true;

            //Host Communication Settings
            clsDeviceData.bTermiCharLfEn = false;

            //Illumination/Sensibility Settings
            clsDeviceData.bTriggerModeIllumAlwaysOffEn = true;
            clsDeviceData.bTriggerModeIllumAlwaysOnEn = true;
            clsDeviceData.bTriggerModeIllumAutoEn = true;
            // Auto-scan mode gets the same three illumination choices as trigger mode.
            clsDeviceData.bAutoScanModeIllumAlwaysOffEn = true;
            clsDeviceData.bAutoScanModeIllumAlwaysOnEn = true;
            clsDeviceData.bAutoScanModeIllumAutoEn = true;

            //HID/COMM Settings
            clsDeviceData.bUSBOutputSpeedEn = true;//01-12-2017 CR Z-3272Plus: USB Output Speed show option in Scan Utility.
            clsDeviceData.bPersianArabicEncodingEn = true;
     
            clsDeviceData.bAuxEn = false;

            // The standby labels and values must be assigned before the Configuration region,
            // because configStandbyTime searches this device copy of the labels.
            clsDeviceData.aryStandbyTimeText = clsUI.StandbyTimeTextDef;
            clsDeviceData.aryStandbyTimeVal = clsUI.StandbyTimeValDef;
            clsDeviceData.aryDelayTimeText = clsUI.DelayTimeText;
            clsDeviceData.aryDelayTimeVal = clsUI.DelayTimeValDef;
            clsDeviceData.aryContinueModeBehaviorText = new string[] { }; //Contimue mode: Z-8082 & Z-8182
            clsDeviceData.aryBehaviorSettingText = new string[] { };

            clsDeviceData.iSensibilityMainTopLevel = 0;
            clsDeviceData.iSensibilitySecondTopLevel = 0;
            clsDeviceData.iGainTopLevel = 10; //01-12-2017 CR Z-3272Plus: Change gain level step.

            // Beep lengths come from BeepTimeValZ3272P, so the shared "50 msec" label resolves to
            // 50000 here instead of the 10000 in the default array.
            clsDeviceData.aryBeepTimeVal = clsUI.BeepTimeValZ3272P;
            clsDeviceData.aryBeepFreqVal = clsUI.BeepFreqValDef;

            #region Memo
            //0 - 9600 bps
            //1 - 19200 bps
            //2 - 38400 bps
            //3 - 57600 bps
            //4 - 115200 bps
            #endregion
            #region UPC-A / EAN
            clsDeviceData.bCountryCodeNew = true;
            //Base Settings
            clsDeviceData.bJANCodeEnableEn = true;

            //Data Redundant
            clsDeviceData.bDataRedundantUPCAEn = true;
            clsDeviceData.bDataRedundantEAN8En = true;
            clsDeviceData.bDataRedundantEAN13En = true;
            clsDeviceData.bDataRedundantC128En = true;
            clsDeviceData.bDataRedundantC39En = true;
            clsDeviceData.bDataRedundantC93En = true;
            clsDeviceData.bDataRedundantCBAREn = true;
            clsDeviceData.bDataRedundantI25En = true;
            clsDeviceData.bDataRedundantPDF417En = true;

            //UPC-A Settings
            clsDeviceData.bUPCALeadingCharacterEn = true;


            #endregion
            #region Host and Streaming Mode
            // Separators use the full clsUI list of five labels, from "None" to a free character.
            clsDeviceData.arySeparatorText = clsUI.SeparatorText;
            #endregion

            #region Output Format Settings
            clsDeviceData.aryDataRedundantUPCAText = clsUI.DataRedundantText;
            clsDeviceData.aryDataRedundantEAN8Text = clsUI.DataRedundantText;
            clsDeviceData.aryDataRedundantEAN13Text = clsUI.DataRedundantText;
            clsDeviceData.aryDataRedundantC128Text = clsUI.DataRedundantText;
            clsDeviceData.aryDataRedundantC39Text = clsUI.DataRedundantText;
            clsDeviceData.aryDataRedundantC93Text = clsUI.DataRedundantText;
            clsDeviceData.aryDataRedundantCBARText = clsUI.DataRedundantText;
            clsDeviceData.aryDataRedundantI25Text = clsUI.DataRedundantText;
            clsDeviceData.aryDataRedundantPDF417Text = clsUI.DataRedundantText;
            #endregion

            #region Decoding: HID Settings
            // All seven HID extension flags in this region are on for this model.
            clsDeviceData.bJanpaneseEncodingEnableEn = true;
            clsDeviceData.bTruncateReturnEn = true;
            clsDeviceData.bCapsCaseEn = true;
            clsDeviceData.bFuncKeyExtEn = true;
            clsDeviceData.bGS1128AIMIDEnableEn = true;
            clsDeviceData.bGS12DAIMIDEnableEn = true;            
            clsDeviceData.bCombinationChar3 = true;
            #endregion
            
            #region Configuration
            clsDeviceData.configReadableCodes = 0x0F8E127D;
            clsDeviceData.configC32TransmitAchar = 0;
            clsDeviceData.configUsbUnicode = 9;//9
            clsDeviceData.configWorkMode = (byte)System.Array.IndexOf(clsUI.aryStrConnectMode, "USB");
            clsDeviceData.configCID = 1;//1
            clsDeviceData.configAiming = 0;//0: Always Off
            clsDeviceData.configBeepOn = 3;//3
            // "50 msec" is index 0, read from BeepTimeValZ3272P as 50000. "Medium" on the next
            // line is index 1, giving 2800 from BeepFreqValDef.
            clsDeviceData.configBeepDuration = clsDeviceData.aryBeepTimeVal[System.Array.IndexOf(clsUI.BeepTimeType, "50 msec")];
            clsDeviceData.configBeepFreq = clsDeviceData.aryBeepFreqVal[System.Array.IndexOf(clsUI.BeepFreqType, "Medium")];
            // "Never" is index 0 of the standby labels assigned above, so the value is
            // StandbyTimeValDef[0] = 0. The same lookup against clsZ3272's empty standby arrays
            // would throw.
            clsDeviceData.configStandbyTime = clsDeviceData.aryStandbyTimeVal[System.Array.IndexOf(clsDeviceData.aryStandbyTimeText, "Never")];
            // "500 msec" is index 0 of DelayTimeText, giving DelayTimeValDef[0] = 500.
            clsDeviceData.configDelayTime = clsDeviceData.aryDelayTimeVal[System.Array.IndexOf(clsUI.DelayTimeText, "500 msec")]; //500 msec
            clsDeviceData.configDataRedundantEAN13 = 0;//0 :1 Second EAN/UPC Redundant Data Off.
            clsDeviceData.configSpecialFunc = 12;//0b 1100, ICCID, Header and Terminal Char Modification
            clsDeviceData.configRsv3 = 2;//2
            clsDeviceData.configImgDiff = 5;//5
            clsDeviceData.configRsv6 = 2;//2
            // "[" is index 36 of SubstitutionText and maps to 47; OR-ing 0x0100 sets bit 8, so
            // configFNC1 and configGS both hold 303. The cast back to ushort is needed because a
            // ushort OR an int yields an int.
            clsDeviceData.configFNC1 = (ushort)(clsUI.SubstitutionValue[System.Array.IndexOf(clsUI.SubstitutionText, "[")] | 0x0100);
            clsDeviceData.configGS = (ushort)(clsUI.SubstitutionValue[System.Array.IndexOf(clsUI.SubstitutionText, "[")] | 0x0100);
            clsDeviceData.configFNC1_2 = clsUI.CombinationValue[System.Array.IndexOf(clsUI.CombinationText, "None")];//0
            clsDeviceData.configGS_2 = clsUI.CombinationValue[System.Array.IndexOf(clsUI.CombinationText, "None")];//0
            clsDeviceData.configRsv13 = 0;//0
            clsDeviceData.configRsv17 = 3;//3
            clsDeviceData.configFNC1_3 = clsUI.CombinationValue[System.Array.IndexOf(clsUI.CombinationText, "None")];//0
            clsDeviceData.configGS_3 = clsUI.CombinationValue[System.Array.IndexOf(clsUI.CombinationText, "None")];//0
            clsDeviceData.configDataRedundantC39 = 0;//0 :Code 39 Redundant Data Off.
            clsDeviceData.configDataRedundantCBAR = 0;//0 :Codabar Redundant Data Off.
            clsDeviceData.configDataRedundantPDF417_C93_CheckSumS25_M25_2222 = 0;//0
            clsDeviceData.configDataRedundantUPCA_I25_5Addendum_2Addendum_C128_22112 = 0;//0
            clsDeviceData.configDataRedundantEAN8_UPCE_22 = 0;//0
            #endregion
        }
    }
}
