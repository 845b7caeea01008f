/*
 * Applies one model's settings profile by writing into the static clsDeviceData fields when an
 * instance is constructed; the instance keeps nothing of its own. The constructor sets, in order,
 * the configuration size and model names, the capability flags, the option lists taken from clsUI,
 * and finally the default configuration values. Some defaults are found by label in a clsUI text
 * array and read from a value array assigned earlier in the same constructor, so those assignments
 * must stay ahead of the Configuration region. Fields this constructor does not assign, such as
 * the auto-scan ones, keep whatever an earlier profile left.
 */
using System;

namespace Scan_Utility
{
    public class clsZ3272
    {
        public clsZ3272()
        {
            //23-11-2017 - Z-3272 - 452 Bytes Config
            clsDeviceData.iConfigSize = ConfigSize.iDefault;
            //Device Name
            clsDeviceData.strModelName = clsUI.ModelNameText[System.Array.IndexOf(clsUI.ModelNameText, "Z-3272")];
            // Each name lookup returns the string it searches for, found at index 0 of its own
            // array. If a literal were misspelled, IndexOf would return -1 and the indexing would
            // throw IndexOutOfRangeException, so each literal must match its array exactly.
            clsDeviceData.strModelNameUpdate = clsUI.ModelNameUpdate[System.Array.IndexOf(clsUI.ModelNameUpdate, "Z-3272")];
            clsDeviceData.strModelNameDevice = clsUI.ModelNameDevice[System.Array.IndexOf(clsUI.ModelNameDevice, "Z-3272")];

            //Menu
            clsDeviceData.bMenuShowImg = false;
            clsDeviceData.bTabShowImage = false;

            clsDeviceData.bMobilePhoneScanSupportEn = false;

            //Operation Mode Category
            clsDeviceData.bTriggerModeEn = true;
            // Only trigger, presentation and continuous modes are offered, and the sensibility,
            // gain and illumination flags below are set only for those three modes.
            clsDeviceData.bPresentationModeEn = true;
            clsDeviceData.bContinueModeEn = true;
            clsDeviceData.bAutoScanModeEn = false;
            clsDeviceData.bHighResolutionModeEn = false;
            clsDeviceData.bMotionModeEn = false;
            clsDeviceData.bPhoneModeEn = false;
            clsDeviceData.bIdModeEn = false;
            clsDeviceData.bClientModeEn = false;
            clsDeviceData.strClientMode = "Client Mode";

            clsDeviceData.bContinueModeBehaviorEn = false;//23-11-2017 - Fix issue - Continue Mode Behavior, Behavior Setting not Display on Utility FW 2.00 of Z-3272 device
            clsDeviceData.bBehaviorSettingEn = false; //23-11-2017 - Fix issue - Continue Mode Behavior, Behavior Setting not Display on Utility FW 2.00 of Z-3272 device

            //Illumination/Sensibility Settings
            clsDeviceData.bTriggerModeSensibilityMainEn = false;
            // Every sensibility and gain flag is off, and the three top levels set further down
            // are all zero.
            clsDeviceData.bTriggerModeGainEn = false;
            clsDeviceData.bPresentationModeSensibilityMainEn = false;
            clsDeviceData.bPresentationModeGainEn = false;
            clsDeviceData.bContinueModeSensibilityMainEn = false;
            clsDeviceData.bContinueModeGainEn = false;

            //Beep Settings
            clsDeviceData.bBeepLength10msecEn = false;
            clsDeviceData.bBeepFreqMediumEn = true;
            clsDeviceData.bBeepPowerUpEn = false;
            clsDeviceData.bBeepVolumeEn = false;

            //AIM Settings
            clsDeviceData.bAimAlwaysOffEn = true;
            clsDeviceData.bAimAlwaysOnEn = true;
            clsDeviceData.bAimAutoEn = true;

            //General Settings
            clsDeviceData.bHeaderEn = false;
            clsDeviceData.bZ8072PhoneModeEn = false;
            clsDeviceData.bZ8072PhoneKeyEn = false;

            //Host Communication Settings
            clsDeviceData.bTermiCharLfEn = false;

            //Illumination/Sensibility Settings
            clsDeviceData.bTriggerModeIllumAlwaysOffEn = true;
            // All nine illumination flags are on: three choices for each of the three offered
            // modes.
            clsDeviceData.bTriggerModeIllumAlwaysOnEn = true;
            clsDeviceData.bTriggerModeIllumAutoEn = true;
            clsDeviceData.bPresentationModeIllumAlwaysOffEn = true;
            clsDeviceData.bPresentationModeIllumAlwaysOnEn = true;
            clsDeviceData.bPresentationModeIllumAutoEn = true;
            clsDeviceData.bContinueModeIllumAlwaysOffEn = true;
            clsDeviceData.bContinueModeIllumAlwaysOnEn = true;
            clsDeviceData.bContinueModeIllumAutoEn = true;

            //HID/COMM Settings
            clsDeviceData.bUSBOutputSpeedEn = false;
            clsDeviceData.bPersianArabicEncodingEn = false;           
            clsDeviceData.bAuxEn = false;

            // These are empty arrays rather than null, so code walking the standby lists sees zero
            // entries. No configStandbyTime is set in this profile, and a label lookup against
            // these arrays would give -1 and throw.
            clsDeviceData.aryStandbyTimeText = new string[] { };
            clsDeviceData.aryStandbyTimeVal = new byte[] { };

            // The default delay pair is assigned by reference. configDelayTime later reads
            // aryDelayTimeVal, so this assignment must run first.
            clsDeviceData.aryDelayTimeText = clsUI.DelayTimeText;
            clsDeviceData.aryDelayTimeVal = clsUI.DelayTimeValDef;

            clsDeviceData.aryContinueModeBehaviorText = new string[] { }; //Contimue mode: Z-8082 & Z-8182
            clsDeviceData.aryBehaviorSettingText = new string[] { };

            clsDeviceData.iSensibilityMainTopLevel = 0;
            clsDeviceData.iSensibilitySecondTopLevel = 0;
            clsDeviceData.iGainTopLevel = 0;

            // These two arrays decide what the beep defaults in the Configuration region resolve
            // to, because those defaults read from clsDeviceData rather than from clsUI directly.
            clsDeviceData.aryBeepTimeVal = clsUI.BeepTimeValDef;
            clsDeviceData.aryBeepFreqVal = clsUI.BeepFreqValDef;
            #region Memo
            //0 - 9600 bps
            //1 - 19200 bps
            //2 - 38400 bps
            //3 - 57600 bps
            //4 - 115200 bps
            #endregion
            #region Standard 1D Settings
            clsDeviceData.bCountryCodeNew = false;
            //Base Settings
            clsDeviceData.bJANCodeEnableEn = false;

            //Data Redundant
            clsDeviceData.bDataRedundantUPCAEn = false;
            clsDeviceData.bDataRedundantEAN8En = false;
            // EAN-13 is the only symbology offered data redundancy: its flag is the only one set
            // to true in this group, and its text list is the only redundancy list given entries
            // below.
            clsDeviceData.bDataRedundantEAN13En = true;
            clsDeviceData.bDataRedundantC128En = false;
            clsDeviceData.bDataRedundantC39En = false;
            clsDeviceData.bDataRedundantC93En = false;
            clsDeviceData.bDataRedundantCBAREn = false;
            clsDeviceData.bDataRedundantI25En = false;
            clsDeviceData.bDataRedundantPDF417En = false;

            //UPC-A Settings
            clsDeviceData.bUPCALeadingCharacterEn = false;
            #endregion

            #region Output Format Settings
            clsDeviceData.arySeparatorText = new string[] { };
            clsDeviceData.aryDataRedundantUPCAText = new string[] { };
            clsDeviceData.aryDataRedundantEAN8Text = new string[] { };
            clsDeviceData.aryDataRedundantEAN13Text = clsUI.DataRedundantText;
            clsDeviceData.aryDataRedundantC128Text = new string[] { };
            clsDeviceData.aryDataRedundantC39Text = new string[] { };
            clsDeviceData.aryDataRedundantC93Text = new string[] { };
            clsDeviceData.aryDataRedundantCBARText = new string[] { };
            clsDeviceData.aryDataRedundantI25Text = new string[] { };
            clsDeviceData.aryDataRedundantPDF417Text = new string[] { };
            #endregion

            #region 2D Symbologies Settings
            clsDeviceData.bMatrix2of5OptionalChecksumEn = false;
            clsDeviceData.bStaight2of5OptionalChecksumEn = false;
            #endregion

            clsDeviceData.bJanpaneseEncodingEnableEn = false;
            clsDeviceData.bTruncateReturnEn = false;
            clsDeviceData.bCapsCaseEn = false;
            clsDeviceData.bFuncKeyExtEn = false;
            clsDeviceData.bGS1128AIMIDEnableEn = false;
            clsDeviceData.bGS12DAIMIDEnableEn = false;
            clsDeviceData.bCombinationChar3 = false;


            #region Configuration
            clsDeviceData.configReadableCodes = 0x0F8E127D;
            clsDeviceData.configC32TransmitAchar = 0;
            clsDeviceData.configUsbUnicode = 1;
            // The stored work mode is the position of "USB", 0, cast to byte. A missing label's -1
            // would not throw here but would become 255 in an unchecked context.
            clsDeviceData.configWorkMode = (byte)System.Array.IndexOf(clsUI.aryStrConnectMode,"USB");
            clsDeviceData.configCID = 1;
            clsDeviceData.configAiming = 1;
            clsDeviceData.configBeepOn = 1;
            // "50 msec" is index 0 of BeepTimeType, so the duration is BeepTimeValDef[0] = 10000.
            // The index comes from the shared label array, while the value comes from the array
            // this model chose.
            clsDeviceData.configBeepDuration = clsDeviceData.aryBeepTimeVal[System.Array.IndexOf(clsUI.BeepTimeType, "50 msec")];
            // "Medium" is index 1, giving BeepFreqValDef[1] = 2800.
            clsDeviceData.configBeepFreq = clsDeviceData.aryBeepFreqVal[System.Array.IndexOf(clsUI.BeepFreqType, "Medium")];
            // "1 sec" is index 1 of DelayTimeText, so the delay is DelayTimeValDef[1] = 1000
            // milliseconds.
            clsDeviceData.configDelayTime = clsDeviceData.aryDelayTimeVal[System.Array.IndexOf(clsUI.DelayTimeText, "1 sec")];
            clsDeviceData.configDataRedundantEAN13 = 1;
            clsDeviceData.configSpecialFunc = 0;
            clsDeviceData.configRsv3 = 10;
            clsDeviceData.configImgDiff = 10;
            clsDeviceData.configRsv6 = 10;
            // "$" sits at index 42 of SubstitutionText, so configFNC1 and configGS both become
            // SubstitutionValue[42] = 545, with no extra bits set.
            clsDeviceData.configFNC1 = clsUI.SubstitutionValue[System.Array.IndexOf(clsUI.SubstitutionText, "$")];
            clsDeviceData.configGS = clsUI.SubstitutionValue[System.Array.IndexOf(clsUI.SubstitutionText, "$")];
            // "None" is index 0 of CombinationText, so all four second- and third-slot FNC1 and GS
            // fields become 0.
            clsDeviceData.configFNC1_2 = clsUI.CombinationValue[System.Array.IndexOf(clsUI.CombinationText, "None")];
            clsDeviceData.configGS_2 = clsUI.CombinationValue[System.Array.IndexOf(clsUI.CombinationText, "None")];
            clsDeviceData.configRsv13 = 0;
            clsDeviceData.configRsv17 = 3;
            clsDeviceData.configFNC1_3 = clsUI.CombinationValue[System.Array.IndexOf(clsUI.CombinationText, "None")];
            clsDeviceData.configGS_3 = clsUI.CombinationValue[System.Array.IndexOf(clsUI.CombinationText, "None")];
            clsDeviceData.configDataRedundantC39 = 4;
            clsDeviceData.configDataRedundantCBAR = 4;
            clsDeviceData.configDataRedundantPDF417_C93_CheckSumS25_M25_2222 = 0;
            clsDeviceData.configDataRedundantUPCA_I25_5Addendum_2Addendum_C128_22112 = 0;
            clsDeviceData.configDataRedundantEAN8_UPCE_22 = 0;
            #endregion
        }
    }
}
