/*
 * Loads the Z-8072 Plus profile into the static clsDeviceData. It has no base class, so its
 * constructor alone sets the values below, and members it skips keep whatever an earlier profile
 * left. The steps run in a fixed order: config size and model names, mode and option flags, option
 * tables taken from clsUI, and finally initial values. The beep and delay defaults are read from
 * tables assigned earlier in this same constructor, by finding a label's position in a parallel
 * text array.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace Scan_Utility
{
    public class clsZ8072P
    {
        #region Constructor
        public clsZ8072P()
        {
            clsDeviceData.iConfigSize = ConfigSize.iZ8072P;

            //Model Name:
            clsDeviceData.strModelName = clsUI.ModelNameText[Array.IndexOf(clsUI.ModelNameText, "Z-8072 Plus")];
            // The update-name lookup uses the key "Z8072+", not the display label used on the
            // lines around it. clsUI.ModelNameUpdate must contain that exact entry, or IndexOf
            // returns -1 and the read throws.
            clsDeviceData.strModelNameUpdate = clsUI.ModelNameUpdate[Array.IndexOf(clsUI.ModelNameUpdate, "Z8072+")];
            clsDeviceData.strModelNameDevice = clsUI.ModelNameDevice[Array.IndexOf(clsUI.ModelNameDevice, "Z-8072 Plus")];

            // Show respective modules/settings
            clsDeviceData.bMenuShowImg = false;
            clsDeviceData.bTabShowImage = true;

            clsDeviceData.bMobilePhoneScanSupportEn = false;
            // Trigger mode is off, so presentation and continuous are the modes offered.
            clsDeviceData.bTriggerModeEn = false;
            clsDeviceData.bPresentationModeEn = true;
            clsDeviceData.bContinueModeEn = true;
            clsDeviceData.bAutoScanModeEn = false;
            clsDeviceData.bHighResolutionModeEn = false;
            clsDeviceData.bMotionModeEn = false;
            clsDeviceData.bPhoneModeEn = false;   
            clsDeviceData.bIdModeEn = false;            
            clsDeviceData.bClientModeEn = false;
            clsDeviceData.strClientMode = "Client Mode";

            // Mode infos
            clsDeviceData.bContinueModeBehaviorEn = true;
            clsDeviceData.bBehaviorSettingEn = false;
            clsDeviceData.bPresentationModeSensibilityMainEn = true;
            clsDeviceData.bPresentationModeGainEn = false;
            clsDeviceData.bContinueModeSensibilityMainEn = true;
            clsDeviceData.bContinueModeGainEn = false;
            clsDeviceData.bAutoScanModeSensibilityMainEn = true;
            clsDeviceData.bAutoScanModeGainEn = false;
            clsDeviceData.bBeepLength10msecEn = false;
            clsDeviceData.bBeepFreqMediumEn = true;
            clsDeviceData.bBeepPowerUpEn = false;
            clsDeviceData.bBeepVolumeEn = false;
            clsDeviceData.bHeaderEn = false;
            // Phone mode and phone key options are switched on here. Every other profile in this
            // set turns them off, either directly or through its base.
            clsDeviceData.bZ8072PhoneModeEn = true;
            clsDeviceData.bZ8072PhoneKeyEn = true;
            clsDeviceData.bAimAlwaysOffEn = true;
            // Aiming offers off and auto, but not always on.
            clsDeviceData.bAimAlwaysOnEn = false;
            clsDeviceData.bAimAutoEn = true;
            clsDeviceData.bTermiCharLfEn = false;
            
            // No illumination choice is offered for presentation, continuous or auto-scan mode.
            clsDeviceData.bPresentationModeIllumAlwaysOffEn = false;
            clsDeviceData.bPresentationModeIllumAlwaysOnEn = false;
            clsDeviceData.bPresentationModeIllumAutoEn = false;
            clsDeviceData.bContinueModeIllumAlwaysOffEn = false;
            clsDeviceData.bContinueModeIllumAlwaysOnEn = false;
            clsDeviceData.bContinueModeIllumAutoEn = false;
            clsDeviceData.bAutoScanModeIllumAlwaysOffEn = false;
            clsDeviceData.bAutoScanModeIllumAlwaysOnEn = false;
            clsDeviceData.bAutoScanModeIllumAutoEn = false;
            clsDeviceData.bUSBOutputSpeedEn = false;
            clsDeviceData.bPersianArabicEncodingEn = false;
            clsDeviceData.bAuxEn = false;
            // Standby tables are empty arrays, and no standby default is derived at the end.
            clsDeviceData.aryStandbyTimeText = new String[0];
            clsDeviceData.aryStandbyTimeVal = new byte[0];
            clsDeviceData.aryDelayTimeText = clsUI.DelayTimeText;    
            clsDeviceData.aryDelayTimeVal = clsUI.DelayTimeValDef;
            clsDeviceData.aryContinueModeBehaviorText = clsUI.ContinueModeBehaviorText;
            clsDeviceData.aryBehaviorSettingText = new String[0];
            // Only the main sensibility top level is non-zero, matching the sensibility flags
            // enabled above while gain stays off.
            clsDeviceData.iSensibilityMainTopLevel = 5;
            clsDeviceData.iSensibilitySecondTopLevel = 0;
            clsDeviceData.iGainTopLevel = 0;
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

            // The Matrix and Straight 2 of 5 optional checksums and the function-key extension are
            // off, while the other text options stay on.
            clsDeviceData.bMatrix2of5OptionalChecksumEn = false;
            clsDeviceData.bStaight2of5OptionalChecksumEn = false;
            clsDeviceData.bJanpaneseEncodingEnableEn = true;
            clsDeviceData.bTruncateReturnEn = true;

            clsDeviceData.bCapsCaseEn = true;
            clsDeviceData.bFuncKeyExtEn = false;
            clsDeviceData.bGS1128AIMIDEnableEn = true;
            clsDeviceData.bGS12DAIMIDEnableEn = true;
            clsDeviceData.bCombinationChar3 = true;

            // initial values for all controls
            clsDeviceData.configReadableCodes = 260969085;
            clsDeviceData.configC32TransmitAchar = 0x00;
            clsDeviceData.configUsbUnicode = 0x01;
            clsDeviceData.configWorkMode = 0x01;
            // CID and aiming defaults differ from the Z-5652 profiles, which use 0x05 and 0x00.
            clsDeviceData.configCID = 0x02;
            clsDeviceData.configAiming = 0x02;
            clsDeviceData.configBeepOn = 0x01;
            clsDeviceData.configBeepDuration = clsDeviceData.aryBeepTimeVal[Array.IndexOf(clsUI.BeepTimeType, "50 msec")];
            clsDeviceData.configBeepFreq = clsDeviceData.aryBeepFreqVal[Array.IndexOf(clsUI.BeepFreqType, "Medium")];
            // The delay default is the value at the position of "1 sec" in clsUI.DelayTimeText,
            // rather than the "500 msec" used by the Z-5652 profiles.
            clsDeviceData.configDelayTime = clsDeviceData.aryDelayTimeVal[Array.IndexOf(clsUI.DelayTimeText, "1 sec")];
            clsDeviceData.configDataRedundantEAN13 = 0x01;
            clsDeviceData.configSpecialFunc = 0x0C;
            clsDeviceData.configRsv3 = 0x0A;
            clsDeviceData.configImgDiff = 0x03;
            clsDeviceData.configRsv6 = 0x0A;
            // Both FNC1 and GS take the "[" substitution value with bit 8 (0x0100) set, the same
            // encoding clsZ5652P uses. The ushort cast narrows the int result of |.
            clsDeviceData.configFNC1 = (ushort)(clsUI.SubstitutionValue[Array.IndexOf(clsUI.SubstitutionText, "[")] | 0x0100);
            clsDeviceData.configGS = (ushort)(clsUI.SubstitutionValue[Array.IndexOf(clsUI.SubstitutionText, "[")] | 0x0100); 
            clsDeviceData.configFNC1_2 = clsUI.CombinationValue[Array.IndexOf(clsUI.CombinationText, "None")];
            clsDeviceData.configGS_2 = clsUI.CombinationValue[Array.IndexOf(clsUI.CombinationText, "None")];
            clsDeviceData.configRsv13 = 0x00;
            clsDeviceData.configRsv17 = 0x03;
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
