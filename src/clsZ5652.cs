/*
 * Loads the Z-5652 profile into clsDeviceData, whose members are static, so building an instance
 * overwrites program-wide device state instead of holding state of its own. The constructor works
 * in stages: it picks the config size and model names, sets the flags that show or hide each mode
 * and option, and points the option lists at tables from clsUI. It then derives the initial config
 * values, some of them by finding a label's position in one clsUI array and reading the value at
 * that same position in a parallel array. Members this constructor does not assign keep whatever
 * an earlier profile stored in them.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace Scan_Utility
{
    /// <summary>
    /// Has no base class, so its constructor alone decides every value it sets.
    /// </summary>
    public class clsZ5652
    {
        #region Constructor
        public clsZ5652()
        {
            clsDeviceData.iConfigSize = ConfigSize.iDefault;

            // Model Name:
            clsDeviceData.strModelName = clsUI.ModelNameText[Array.IndexOf(clsUI.ModelNameText, "Z-5652")];
            // Each name is found with Array.IndexOf and read back from the same array. If the
            // label were absent, IndexOf would return -1 and the indexing would throw
            // IndexOutOfRangeException, so each label must match an entry exactly.
            clsDeviceData.strModelNameUpdate = clsUI.ModelNameUpdate[Array.IndexOf(clsUI.ModelNameUpdate, "Z-5652")];
            clsDeviceData.strModelNameDevice = clsUI.ModelNameDevice[Array.IndexOf(clsUI.ModelNameDevice, "Z-5652")];

            // Show respective modules/settings
            clsDeviceData.bMenuShowImg = false;
            clsDeviceData.bTabShowImage = false;

            // Only trigger, presentation and continuous modes are enabled here. The client mode
            // label is still set even though client mode is off.
            clsDeviceData.bMobilePhoneScanSupportEn = false;
            clsDeviceData.bTriggerModeEn = true;
            clsDeviceData.bPresentationModeEn = true;
            clsDeviceData.bContinueModeEn = true;
            clsDeviceData.bAutoScanModeEn = false;      // auto scan mode is not supported by Z-5652
            clsDeviceData.bHighResolutionModeEn = false;
            clsDeviceData.bMotionModeEn = false;
            clsDeviceData.bPhoneModeEn = false;
            clsDeviceData.bIdModeEn = false;
            clsDeviceData.bClientModeEn = false;
            clsDeviceData.strClientMode = "Client Mode";

            // Mode infos
            clsDeviceData.bContinueModeBehaviorEn = false;
            // Behavior, sensibility and gain controls are off for every mode of this model.
            clsDeviceData.bBehaviorSettingEn = false;
            clsDeviceData.bTriggerModeSensibilityMainEn = false;
            clsDeviceData.bTriggerModeGainEn = false;
            clsDeviceData.bPresentationModeSensibilityMainEn = false;
            clsDeviceData.bPresentationModeGainEn = false;
            clsDeviceData.bContinueModeSensibilityMainEn = false;
            clsDeviceData.bContinueModeGainEn = false;
            clsDeviceData.bBeepLength10msecEn = false;
            clsDeviceData.bBeepFreqMediumEn = true;
            clsDeviceData.bBeepPowerUpEn = false;
            clsDeviceData.bBeepVolumeEn = false;
            clsDeviceData.bHeaderEn = false;
            clsDeviceData.bZ8072PhoneModeEn = false;
            clsDeviceData.bZ8072PhoneKeyEn = false;
            // All three aiming choices and all three illumination choices for each enabled mode
            // are offered.
            clsDeviceData.bAimAlwaysOffEn = true;
            clsDeviceData.bAimAlwaysOnEn = true;
            clsDeviceData.bAimAutoEn = true;
            clsDeviceData.bTermiCharLfEn = false;
            clsDeviceData.bTriggerModeIllumAlwaysOffEn = true;
            clsDeviceData.bTriggerModeIllumAlwaysOnEn = true;
            clsDeviceData.bTriggerModeIllumAutoEn = true;
            clsDeviceData.bPresentationModeIllumAlwaysOffEn = true;
            clsDeviceData.bPresentationModeIllumAlwaysOnEn = true;
            clsDeviceData.bPresentationModeIllumAutoEn = true;
            clsDeviceData.bContinueModeIllumAlwaysOffEn = true;
            clsDeviceData.bContinueModeIllumAlwaysOnEn = true;
            clsDeviceData.bContinueModeIllumAutoEn = true;
            clsDeviceData.bUSBOutputSpeedEn = false;
            clsDeviceData.bPersianArabicEncodingEn = false;
            clsDeviceData.bAuxEn = false;
            clsDeviceData.aryStandbyTimeText = new String[0];   // 5652 doesn't support Standby time
            clsDeviceData.aryStandbyTimeVal = new byte[0];
            clsDeviceData.aryDelayTimeText = clsUI.DelayTimeText;    // 5652 supports delay time
            clsDeviceData.aryDelayTimeVal = clsUI.DelayTimeValDef;
            clsDeviceData.aryContinueModeBehaviorText = new String[0];
            clsDeviceData.aryBehaviorSettingText = new String[0];
            // With no sensibility or gain controls enabled, all three top levels are 0.
            clsDeviceData.iSensibilityMainTopLevel = 0;
            clsDeviceData.iSensibilitySecondTopLevel = 0;
            clsDeviceData.iGainTopLevel = 0;
            // The beep tables must be assigned before the beep defaults at the end, which index
            // into aryBeepTimeVal and aryBeepFreqVal.
            clsDeviceData.aryBeepTimeVal = clsUI.BeepTimeValDef;
            clsDeviceData.aryBeepFreqVal = clsUI.BeepFreqValDef;

            // Other Symbology Setting
            clsDeviceData.bCountryCodeNew = false;
            clsDeviceData.bJANCodeEnableEn = false;
            clsDeviceData.bDataRedundantUPCAEn = false;
            clsDeviceData.bDataRedundantEAN8En = false;
            clsDeviceData.bDataRedundantEAN13En = true;
            clsDeviceData.bDataRedundantC128En = false;
            clsDeviceData.bDataRedundantC39En = false;
            clsDeviceData.bDataRedundantC93En = false;
            clsDeviceData.bDataRedundantCBAREn = false;
            clsDeviceData.bDataRedundantI25En = false;
            clsDeviceData.bDataRedundantPDF417En = false;
            clsDeviceData.bUPCALeadingCharacterEn = false;
            // Unsupported option lists are empty arrays, not null, so code that iterates over them
            // sees zero entries.
            clsDeviceData.arySeparatorText = new String[0];
            clsDeviceData.aryDataRedundantUPCAText = new String[0];
            clsDeviceData.aryDataRedundantEAN8Text = new String[0];
            clsDeviceData.aryDataRedundantEAN13Text = clsUI.DataRedundantText;  // 5652 only supports data redundant for EAN13
            clsDeviceData.aryDataRedundantC128Text = new String[0];
            clsDeviceData.aryDataRedundantC39Text = new String[0];
            clsDeviceData.aryDataRedundantC93Text = new String[0];
            clsDeviceData.aryDataRedundantCBARText = new String[0];
            clsDeviceData.aryDataRedundantI25Text = new String[0];
            clsDeviceData.aryDataRedundantPDF417Text = new String[0];
            clsDeviceData.bMatrix2of5OptionalChecksumEn = false;
            clsDeviceData.bStaight2of5OptionalChecksumEn = false;
            clsDeviceData.bJanpaneseEncodingEnableEn = false;
            clsDeviceData.bTruncateReturnEn = false;
            clsDeviceData.bCapsCaseEn = false;
            clsDeviceData.bFuncKeyExtEn = false;
            clsDeviceData.bGS1128AIMIDEnableEn = false;
            clsDeviceData.bGS12DAIMIDEnableEn = false;
            clsDeviceData.bCombinationChar3 = false;

            // initial values for all controls
            clsDeviceData.configReadableCodes = 260969085;
            // Literal constants are assigned as they stand. Only the beep, delay, substitution and
            // combination values below are computed.
            clsDeviceData.configC32TransmitAchar = 0x00;
            clsDeviceData.configUsbUnicode = 0x01;
            clsDeviceData.configWorkMode = 0x01;
            clsDeviceData.configCID = 0x05;
            clsDeviceData.configAiming = 0x00;
            clsDeviceData.configBeepOn = 0x01;
            // This lookup uses two parallel arrays. The position of "50 msec" in
            // clsUI.BeepTimeType selects the value at the same position in aryBeepTimeVal; for
            // example, if the label were third, index 2 would be read. Both arrays must list their
            // entries in the same order.
            clsDeviceData.configBeepDuration = clsDeviceData.aryBeepTimeVal[Array.IndexOf(clsUI.BeepTimeType, "50 msec")];
            clsDeviceData.configBeepFreq = clsDeviceData.aryBeepFreqVal[Array.IndexOf(clsUI.BeepFreqType, "Medium")];
            // The delay label is looked up in clsUI.DelayTimeText, which is also this model's
            // delay text table. The value comes from clsUI.DelayTimeValDef, assigned earlier as
            // aryDelayTimeVal.
            clsDeviceData.configDelayTime = clsDeviceData.aryDelayTimeVal[Array.IndexOf(clsUI.DelayTimeText, "500 msec")];
            clsDeviceData.configDataRedundantEAN13 = 0x01;
            clsDeviceData.configSpecialFunc = 0x00;
            clsDeviceData.configRsv3 = 0x0A;
            clsDeviceData.configImgDiff = 0x0A;
            clsDeviceData.configRsv6 = 0x0A;
            // FNC1 and GS both default to the substitution value paired with "$" in
            // clsUI.SubstitutionText. No extra bit is ORed in, unlike the Plus profiles.
            clsDeviceData.configFNC1 = clsUI.SubstitutionValue[Array.IndexOf(clsUI.SubstitutionText, "$")];
            clsDeviceData.configGS = clsUI.SubstitutionValue[Array.IndexOf(clsUI.SubstitutionText, "$")];
            // The second and third combination slots for FNC1 and GS all take the value paired
            // with "None" in clsUI.CombinationText.
            clsDeviceData.configFNC1_2 = clsUI.CombinationValue[Array.IndexOf(clsUI.CombinationText, "None")];
            clsDeviceData.configGS_2 = clsUI.CombinationValue[Array.IndexOf(clsUI.CombinationText, "None")];
            clsDeviceData.configRsv13 = 0x00;
            clsDeviceData.configRsv17 = 0x03;
            clsDeviceData.configFNC1_3 = clsUI.CombinationValue[Array.IndexOf(clsUI.CombinationText, "None")];
            clsDeviceData.configGS_3 = clsUI.CombinationValue[Array.IndexOf(clsUI.CombinationText, "None")];
            // C39 and CBAR redundancy defaults are still given values while their flags are off.
            // The combined redundancy fields start at 0.
            clsDeviceData.configDataRedundantC39 = 0x04;
            clsDeviceData.configDataRedundantCBAR = 0x04;
            clsDeviceData.configDataRedundantPDF417_C93_CheckSumS25_M25_2222 = 0x00;
            clsDeviceData.configDataRedundantUPCA_I25_5Addendum_2Addendum_C128_22112 = 0x00;
            clsDeviceData.configDataRedundantEAN8_UPCE_22 = 0x00;

        }
        #endregion
    }
}
