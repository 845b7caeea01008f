/*
 * Loads the Z-5652 Plus profile into the static clsDeviceData and serves as the base of clsZ5652U,
 * which in turn is the base of clsZ5552P. Because base constructors run first, everything set here
 * is the starting state for those models, which then overwrite only part of it. Anything they do
 * not overwrite carries through unchanged. The constructor follows the same order as the other
 * profiles: config size and names, then visibility and mode flags, then option tables from clsUI,
 * then initial values. Several of those values are looked up by label in a table assigned earlier
 * in this same constructor.
 */
using System;
using System.Windows.Forms;

namespace Scan_Utility
{
    public class clsZ5652P
    {
        #region Constructor
        public clsZ5652P()
        {
            clsDeviceData.iConfigSize = ConfigSize.iZ5652P;

            // Model Name:
            if (clsUI.UIType == 0)
            {
                // strModelName is replaced only when clsUI.UIType is 0; for any other value it
                // keeps what was there before. The update and device names below are always set,
                // and clsZ5652U sets strModelName without this check.
                clsDeviceData.strModelName = clsUI.ModelNameText[Array.IndexOf(clsUI.ModelNameText, "Z-5652 Plus")];
            }
            clsDeviceData.strModelNameUpdate = clsUI.ModelNameUpdate[Array.IndexOf(clsUI.ModelNameUpdate, "Z-5652 Plus")];
            clsDeviceData.strModelNameDevice = clsUI.ModelNameDevice[Array.IndexOf(clsUI.ModelNameDevice, "Z-5652 Plus")];

            // Show respective modules/settings
            clsDeviceData.bMenuShowImg = false;
            // The image tab is shown for this model, unlike clsZ5652.
            clsDeviceData.bTabShowImage = true;

            clsDeviceData.bMobilePhoneScanSupportEn = false;
            clsDeviceData.bTriggerModeEn = true;
            // Presentation mode is off and auto-scan mode is on, the reverse of clsZ5652.
            clsDeviceData.bPresentationModeEn = false;
            clsDeviceData.bContinueModeEn = true;
            clsDeviceData.bAutoScanModeEn = true;
            clsDeviceData.bHighResolutionModeEn = false;
            clsDeviceData.bMotionModeEn = false;
            clsDeviceData.bPhoneModeEn = false;
            clsDeviceData.bIdModeEn = false;
            clsDeviceData.bClientModeEn = false;
            clsDeviceData.strClientMode = "Client Mode";

            // Mode infos
            clsDeviceData.bAutoScanModeStandbyTimeEn = true;
            clsDeviceData.bContinueModeBehaviorEn = false;
            clsDeviceData.bBehaviorSettingEn = true;
            clsDeviceData.bTriggerModeSensibilityMainEn = true;
            clsDeviceData.bTriggerModeGainEn = false;
            clsDeviceData.bContinueModeSensibilityMainEn = true;
            clsDeviceData.bContinueModeGainEn = false;
            clsDeviceData.bAutoScanModeSensibilityMainEn = true;
            clsDeviceData.bAutoScanModeGainEn = false;
            clsDeviceData.bBeepLength10msecEn = false;
            clsDeviceData.bBeepFreqMediumEn = true;

            clsDeviceData.bBeepPowerUpEn = false;
            clsDeviceData.bBeepVolumeEn = false;
            clsDeviceData.bHeaderEn = false;
            clsDeviceData.bZ8072PhoneModeEn = false;
            clsDeviceData.bZ8072PhoneKeyEn = false;
            clsDeviceData.bAimAlwaysOffEn = true;
            clsDeviceData.bAimAlwaysOnEn = true;
            clsDeviceData.bAimAutoEn = true;
            clsDeviceData.bTermiCharLfEn = false;
            clsDeviceData.bTriggerModeIllumAlwaysOffEn = true;
            clsDeviceData.bTriggerModeIllumAlwaysOnEn = true;
            clsDeviceData.bTriggerModeIllumAutoEn = true;

            // Illumination choices are offered only in trigger mode. Continuous and auto-scan
            // modes expose none.
            clsDeviceData.bContinueModeIllumAlwaysOffEn = false;
            clsDeviceData.bContinueModeIllumAlwaysOnEn = false;
            clsDeviceData.bContinueModeIllumAutoEn = false;

            clsDeviceData.bAutoScanModeIllumAlwaysOffEn = false;
            clsDeviceData.bAutoScanModeIllumAlwaysOnEn = false;
            clsDeviceData.bAutoScanModeIllumAutoEn = false;

            clsDeviceData.bUSBOutputSpeedEn = false;
            clsDeviceData.bPersianArabicEncodingEn = true;
            clsDeviceData.bAuxEn = false;
            clsDeviceData.aryStandbyTimeText = clsUI.StandbyTimeTextDef;
            clsDeviceData.aryStandbyTimeVal = clsUI.StandbyTimeValDef;
            clsDeviceData.aryDelayTimeText = clsUI.DelayTimeText;
            // Delay labels are the shared clsUI.DelayTimeText, but the values come from a
            // model-specific table. That table must have the same length and order as the labels.
            clsDeviceData.aryDelayTimeVal = clsUI.DelayTimeValZ5652P;
            clsDeviceData.aryContinueModeBehaviorText = new String[0];
            clsDeviceData.aryBehaviorSettingText = clsUI.BehaviorSettingTextZ5652P;
            // These top levels are non-zero where sensibility controls are enabled above.
            // clsZ5652U later replaces them with 5, 0 and 5.
            clsDeviceData.iSensibilityMainTopLevel = 10;
            clsDeviceData.iSensibilitySecondTopLevel = 5;
            clsDeviceData.iGainTopLevel = 5;
            clsDeviceData.aryBeepTimeVal = clsUI.BeepTimeValDef;
            clsDeviceData.aryBeepFreqVal = clsUI.BeepFreqValDef;

            // Other Symbology Setting
            clsDeviceData.bCountryCodeNew = true;
            clsDeviceData.bJANCodeEnableEn = true;
            clsDeviceData.bDataRedundantUPCAEn = true;
            clsDeviceData.bDataRedundantEAN8En = true;
            clsDeviceData.bDataRedundantEAN13En = true;
            clsDeviceData.bDataRedundantC128En = true;
            clsDeviceData.bDataRedundantC39En = true;
            clsDeviceData.bDataRedundantC93En = true;
            clsDeviceData.bDataRedundantCBAREn = true;
            clsDeviceData.bDataRedundantI25En = true;
            clsDeviceData.bDataRedundantPDF417En = true;
            clsDeviceData.bUPCALeadingCharacterEn = true;
            clsDeviceData.arySeparatorText = clsUI.SeparatorText;
            clsDeviceData.aryDataRedundantUPCAText = clsUI.DataRedundantText;
            clsDeviceData.aryDataRedundantEAN8Text = clsUI.DataRedundantText;
            clsDeviceData.aryDataRedundantEAN13Text = clsUI.DataRedundantText;
            clsDeviceData.aryDataRedundantC128Text = clsUI.DataRedundantText;
            clsDeviceData.aryDataRedundantC39Text = clsUI.DataRedundantText;
            clsDeviceData.aryDataRedundantC93Text = clsUI.DataRedundantText;
            clsDeviceData.aryDataRedundantCBARText = clsUI.DataRedundantText;
            clsDeviceData.aryDataRedundantI25Text = clsUI.DataRedundantText;
            clsDeviceData.aryDataRedundantPDF417Text = clsUI.DataRedundantText;
            clsDeviceData.bMatrix2of5OptionalChecksumEn = true;
            clsDeviceData.bStaight2of5OptionalChecksumEn = true;
            clsDeviceData.bJanpaneseEncodingEnableEn = true;
            clsDeviceData.bTruncateReturnEn = true;
            clsDeviceData.bCapsCaseEn = true;
            clsDeviceData.bFuncKeyExtEn = true;
            clsDeviceData.bGS1128AIMIDEnableEn = true;
            clsDeviceData.bGS12DAIMIDEnableEn = true;
            clsDeviceData.bCombinationChar3 = true;

            // initial values for all controls
            clsDeviceData.configReadableCodes = 260969085;
            clsDeviceData.configC32TransmitAchar = 0x00;
            clsDeviceData.configUsbUnicode = 0x01;
            clsDeviceData.configWorkMode = 0x08;
            clsDeviceData.configCID = 0x05;
            clsDeviceData.configAiming = 0x00;
            clsDeviceData.configBeepOn = 0x01;
            clsDeviceData.configBeepDuration = clsDeviceData.aryBeepTimeVal[Array.IndexOf(clsUI.BeepTimeType, "50 msec")];
            clsDeviceData.configBeepFreq = clsDeviceData.aryBeepFreqVal[Array.IndexOf(clsUI.BeepFreqType, "Medium")];
            // The standby label is searched in aryStandbyTimeText, so this line depends on that
            // assignment coming first. A missing "1 minutes" label would make IndexOf return -1
            // and the read throw.
            clsDeviceData.configStandbyTime = clsDeviceData.aryStandbyTimeVal[Array.IndexOf(clsDeviceData.aryStandbyTimeText, "1 minutes")];
            // The position of "500 msec" in the shared labels picks the entry at the same position
            // in DelayTimeValZ5652P.
            clsDeviceData.configDelayTime = clsDeviceData.aryDelayTimeVal[Array.IndexOf(clsUI.DelayTimeText, "500 msec")];
            clsDeviceData.configDataRedundantEAN13 = 0x01;
            clsDeviceData.configSpecialFunc = 0x0C;
            clsDeviceData.configRsv3 = 0x02;
            clsDeviceData.configImgDiff = 0x04;
            clsDeviceData.configRsv6 = 0x01;
            // OR with 0x0100 sets bit 8 on top of the value paired with "[", leaving the lower
            // bits as they were. The result of | is an int, so the cast back to ushort is needed
            // for the assignment. clsZ5652 stores its "$" value without this bit.
            clsDeviceData.configFNC1 = (ushort)(clsUI.SubstitutionValue[Array.IndexOf(clsUI.SubstitutionText, "[")] | 0x0100);
            clsDeviceData.configGS = (ushort)(clsUI.SubstitutionValue[Array.IndexOf(clsUI.SubstitutionText, "[")] | 0x0100);
            clsDeviceData.configFNC1_2 = clsUI.CombinationValue[Array.IndexOf(clsUI.CombinationText, "None")];
            clsDeviceData.configGS_2 = clsUI.CombinationValue[Array.IndexOf(clsUI.CombinationText, "None")];
            clsDeviceData.configRsv13 = 0x00;
            // configRsv17 is 0 here, while clsZ5652 and clsZ8072P use 0x03.
            clsDeviceData.configRsv17 = 0x00;
            clsDeviceData.configFNC1_3 = clsUI.CombinationValue[Array.IndexOf(clsUI.CombinationText, "None")];
            clsDeviceData.configGS_3 = clsUI.CombinationValue[Array.IndexOf(clsUI.CombinationText, "None")];
            clsDeviceData.configDataRedundantC39 = 0x01;
            clsDeviceData.configDataRedundantCBAR = 0x01;
            clsDeviceData.configDataRedundantPDF417_C93_CheckSumS25_M25_2222 = 0x00;
            clsDeviceData.configDataRedundantUPCA_I25_5Addendum_2Addendum_C128_22112 = 0x00;
            clsDeviceData.configDataRedundantEAN8_UPCE_22 = 0x00;
        }
        #endregion
    }
}
