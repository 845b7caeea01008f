/*
 * Builds the Z-5652 Ultra profile on top of clsZ5652P. The base constructor first fills all of
 * clsDeviceData, and this constructor then overwrites the config size, names, mode and
 * illumination flags, and some defaults. Values not touched here, such as the standby tables and
 * beep settings, stay as clsZ5652P left them. clsZ5552P in turn builds on this result.
 */
using System;

namespace Scan_Utility
{
    public class clsZ5652U : clsZ5652P
    {
        #region Constructor
        public clsZ5652U()
        {
            clsDeviceData.iConfigSize = ConfigSize.iZ5652U;

            // Set without any check, so the Ultra name replaces whatever the base stored, whatever
            // the value of clsUI.UIType.
            clsDeviceData.strModelName = clsUI.ModelNameText[Array.IndexOf(clsUI.ModelNameText, "Z-5652 Ultra")];
            clsDeviceData.strModelNameUpdate = clsUI.ModelNameUpdate[Array.IndexOf(clsUI.ModelNameUpdate, "Z-5652 Ultra")];
            clsDeviceData.strModelNameDevice = clsUI.ModelNameDevice[Array.IndexOf(clsUI.ModelNameDevice, "Z-5652 Ultra")];
            // Adds high-resolution, motion, phone and ID modes to the modes the base enabled.
            clsDeviceData.bHighResolutionModeEn = true;
            clsDeviceData.bMotionModeEn = true;
            clsDeviceData.bPhoneModeEn = true;
            clsDeviceData.bIdModeEn = true;
            clsDeviceData.bContinueModeBehaviorEn = false;
            clsDeviceData.bBehaviorSettingEn = false;
            clsDeviceData.bTriggerModeSensibilityMainEn = false;
            clsDeviceData.bTriggerModeGainEn = false;
            clsDeviceData.bContinueModeSensibilityMainEn = false;
            clsDeviceData.bContinueModeGainEn = true;
            clsDeviceData.bAutoScanModeSensibilityMainEn = true;
            clsDeviceData.bAutoScanModeGainEn = true;
            clsDeviceData.bHighResolutionModeSensibilityMainEn = true;
            clsDeviceData.bHighResolutionModeGainEn = true;
            clsDeviceData.bMotionModeSensibilityMainEn = true;
            clsDeviceData.bMotionModeGainEn = false;
            clsDeviceData.bPhoneModeSensibilityMainEn = false;
            clsDeviceData.bPhoneModeGainEn = false;


            clsDeviceData.bTermiCharLfEn = true;
            clsDeviceData.bTriggerModeIllumAlwaysOffEn = true;
            clsDeviceData.bTriggerModeIllumAlwaysOnEn = true;
            clsDeviceData.bTriggerModeIllumAutoEn = true;
            clsDeviceData.bContinueModeIllumAlwaysOffEn = true;
            clsDeviceData.bContinueModeIllumAlwaysOnEn = true;
            clsDeviceData.bContinueModeIllumAutoEn = true;
            clsDeviceData.bAutoScanModeIllumAlwaysOffEn = true;
            clsDeviceData.bAutoScanModeIllumAlwaysOnEn = true;
            clsDeviceData.bAutoScanModeIllumAutoEn = true;
            clsDeviceData.bHighResolutionModeIllumAlwaysOffEn = true;
            clsDeviceData.bHighResolutionModeIllumAlwaysOnEn = true;
            clsDeviceData.bHighResolutionModeIllumAutoEn = true;
            clsDeviceData.bMotionModeIllumAlwaysOffEn = true;
            clsDeviceData.bMotionModeIllumAlwaysOnEn = true;
            clsDeviceData.bMotionModeIllumAutoEn = true;
            clsDeviceData.bPhoneModeIllumAlwaysOffEn = true;
            clsDeviceData.bPhoneModeIllumAlwaysOnEn = true;
            clsDeviceData.bPhoneModeIllumAutoEn = true;
            // Delay values switch back to the default table, replacing the base's model-specific
            // one. The delay default further down must be recomputed, because the base derived it
            // from the old table.
            clsDeviceData.aryDelayTimeText = clsUI.DelayTimeText;    // 5652 supports delay time
            clsDeviceData.aryDelayTimeVal = clsUI.DelayTimeValDef;
            clsDeviceData.aryContinueModeBehaviorText = new String[0];
            clsDeviceData.aryBehaviorSettingText = new String[0];
            clsDeviceData.iSensibilityMainTopLevel = 5;
            clsDeviceData.iSensibilitySecondTopLevel = 0;
            clsDeviceData.iGainTopLevel = 5;


            clsDeviceData.bMatrix2of5OptionalChecksumEn = true;
            clsDeviceData.bStaight2of5OptionalChecksumEn = true;
            clsDeviceData.bFuncKeyExtEn = true;
            // aryStandbyTimeText and aryStandbyTimeVal are not reassigned here, so this lookup
            // reads the tables set by clsZ5652P. It relies on that constructor having already run,
            // and it replaces the base's "1 minutes" default.
            clsDeviceData.configStandbyTime = clsDeviceData.aryStandbyTimeVal[Array.IndexOf(clsDeviceData.aryStandbyTimeText, "5 minutes")];
            clsDeviceData.configDelayTime = clsDeviceData.aryDelayTimeVal[Array.IndexOf(clsUI.DelayTimeText, "500 msec")];
            clsDeviceData.configDataRedundantEAN13 = 0x00;
            clsDeviceData.configImgDiff = 0x02;
            clsDeviceData.configRsv6 = 0x02;
            // configImageSize is assigned only by this model among these profiles.
            clsDeviceData.configImageSize = 0x00;
            clsDeviceData.configDataRedundantC39 = 0x00;
            clsDeviceData.configDataRedundantCBAR = 0x02;
            clsDeviceData.configDataRedundantPDF417_C93_CheckSumS25_M25_2222 = 0x00;
            clsDeviceData.configDataRedundantUPCA_I25_5Addendum_2Addendum_C128_22112 = 0x02;
            clsDeviceData.configDataRedundantEAN8_UPCE_22 = 0x00;



        }
        #endregion
    }
}
