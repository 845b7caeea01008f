/*
 * Sets up the device profile for a chosen scanner model by writing that model's block size, names,
 * feature flags, option tables and default settings into clsDeviceData from constructors.
 * vCreateModel picks which class to construct from a display name. The models shown form a chain,
 * clsZ8072P → clsZ8072U → clsZ8082 → clsZ8182, and C# runs base constructors first, so building
 * clsZ8182 runs all four in that order. Each later constructor overwrites only what it assigns
 * again, and anything it leaves alone keeps its parent's value.
 */
using System;

namespace Scan_Utility
{
    public class clsZ8072U : clsZ8072P
    {
        public clsZ8072U()
        {
            // This replaces the 551 set by the parent, and that
            // larger size covers indexes 551 through 575 of ConfigIndex.
            clsDeviceData.iConfigSize = ConfigSize.iZ8072U;
            // Each name is found by searching the array for the literal and indexing with the
            // result. If the literal is absent, Array.IndexOf returns -1 and the indexer throws
            // IndexOutOfRangeException, so the constructor fails.
            clsDeviceData.strModelName = clsUI.ModelNameText[Array.IndexOf(clsUI.ModelNameText, "Z-8072 Ultra")];
            clsDeviceData.strModelNameUpdate = clsUI.ModelNameUpdate[Array.IndexOf(clsUI.ModelNameUpdate, "Z-8072 Ultra")];
            clsDeviceData.strModelNameDevice = clsUI.ModelNameDevice[Array.IndexOf(clsUI.ModelNameDevice, "Z-8072 Ultra")];

            //Bit Map Setting
            clsDeviceData.bAutoScanModeEn = true;
            // Every flag set true in this block is turned back off by clsZ8082.
            // bAutoScanModeStandbyTimeEn goes the other way: it is set false here and clsZ8082
            // turns it on.
            clsDeviceData.bAutoScanModeStandbyTimeEn = false;
            clsDeviceData.bAimAlwaysOffEn = true;
            clsDeviceData.bAimAlwaysOnEn = true;
            clsDeviceData.bAimAutoEn = true;
            clsDeviceData.bTermiCharLfEn = true;
            clsDeviceData.bPersianArabicEncodingEn = true;
            clsDeviceData.bMatrix2of5OptionalChecksumEn = true;
            clsDeviceData.bStaight2of5OptionalChecksumEn = true;
            clsDeviceData.bFuncKeyExtEn = true;
        }
    }

    public class clsZ8082 : clsZ8072U
    {
        #region "Constructor"
        /// <summary>
        /// This runs after the clsZ8072P and clsZ8072U constructors, so it starts from the Ultra
        /// profile and changes it into this model's.
        /// </summary>
        public clsZ8082()
        {
            clsDeviceData.iConfigSize = ConfigSize.iZ8082;
            clsDeviceData.strModelName = clsUI.ModelNameText[Array.IndexOf(clsUI.ModelNameText, "Z-8082")];
            // ModelNameUpdate and ModelNameDevice are searched for "Z8082", while ModelNameText is
            // searched for "Z-8082". Each array must contain its own spelling, or the lookup
            // throws.
            clsDeviceData.strModelNameUpdate = clsUI.ModelNameUpdate[Array.IndexOf(clsUI.ModelNameUpdate, "Z8082")];
            clsDeviceData.strModelNameDevice = clsUI.ModelNameDevice[Array.IndexOf(clsUI.ModelNameDevice, "Z8082")];

            //Bit Map Setting
            clsDeviceData.bMobilePhoneScanSupportEn = true;
            // Of the scan modes, auto scan, presentation and continue are switched off here, and
            // clsZ8182 switches all three back on.
            clsDeviceData.bAutoScanModeEn = false;
            clsDeviceData.bPresentationModeEn = false;
            clsDeviceData.bContinueModeEn = false;
            clsDeviceData.bBehaviorSettingEn = true;
            clsDeviceData.bAutoScanModeStandbyTimeEn = true;
            clsDeviceData.bBeepFreqMediumEn = false;
            clsDeviceData.bHeaderEn = true;
            clsDeviceData.bZ8072PhoneModeEn = false;
            clsDeviceData.bZ8072PhoneKeyEn = false;
            clsDeviceData.bAimAlwaysOffEn = false;
            clsDeviceData.bAimAlwaysOnEn = false;
            clsDeviceData.bAimAutoEn = false;
            clsDeviceData.bTermiCharLfEn = false;
            clsDeviceData.bPersianArabicEncodingEn = false;
            clsDeviceData.bAuxEn = true;
            
            //Array Index
            //Standby Time
            clsDeviceData.aryStandbyTimeText = clsUI.StandbyTimeTextSec;
            clsDeviceData.aryStandbyTimeVal = clsUI.StandbyTimeValSec;

            //Same Delay
            clsDeviceData.aryDelayTimeText = clsUI.DelayTimeTextZ8082;
            clsDeviceData.aryDelayTimeVal = clsUI.DelayTimeValZ8082;

            // An empty array rather than null, so a loop over it runs zero times.
            clsDeviceData.aryContinueModeBehaviorText = new string[0];
            clsDeviceData.aryBehaviorSettingText = clsUI.BehaviorSettingTextZ8082;

            //Sensibility
            clsDeviceData.iSensibilityMainTopLevel = 10;

            //Gain
            clsDeviceData.iGainTopLevel = 5;

            // The beep tables are replaced before the defaults below read them, since
            // configBeepDuration and configBeepFreq index into these arrays.
            clsDeviceData.aryBeepTimeVal = clsUI.BeepTimeValZ8082;
            clsDeviceData.aryBeepFreqVal = clsUI.BeepFreqValZ8082;

            clsDeviceData.bDataRedundantUPCAEn = true;
            clsDeviceData.bDataRedundantEAN8En = true;
            clsDeviceData.bDataRedundantEAN13En = true;
            clsDeviceData.bDataRedundantC128En = true;
            clsDeviceData.bDataRedundantC39En = true;
            clsDeviceData.bDataRedundantC93En = true;
            clsDeviceData.bDataRedundantCBAREn = true;
            clsDeviceData.bDataRedundantI25En = true;
            clsDeviceData.bDataRedundantPDF417En = true;
            clsDeviceData.bUPCALeadingCharacterEn = false;
            clsDeviceData.aryDataRedundantUPCAText = clsUI.DataRedundantText;
            clsDeviceData.aryDataRedundantEAN8Text = clsUI.DataRedundantText;
            clsDeviceData.aryDataRedundantEAN13Text = clsUI.DataRedundantText;
            clsDeviceData.aryDataRedundantC128Text = clsUI.DataRedundantText;
            clsDeviceData.aryDataRedundantC39Text = clsUI.DataRedundantText;
            clsDeviceData.aryDataRedundantC93Text = clsUI.DataRedundantText;
            clsDeviceData.aryDataRedundantCBARText = clsUI.DataRedundantText;
            clsDeviceData.aryDataRedundantI25Text = clsUI.DataRedundantText;
            clsDeviceData.aryDataRedundantPDF417Text = clsUI.DataRedundantText;
            clsDeviceData.bMatrix2of5OptionalChecksumEn = false;
            clsDeviceData.bStaight2of5OptionalChecksumEn = false;
            clsDeviceData.bFuncKeyExtEn = false;

            //Default Value
            clsDeviceData.configWorkMode = (byte)DATA_SCAN_MODE_TEXT.Auto_Scan_Mode;
            // The position of "50 msec" in clsUI.BeepTimeType is used as an index into
            // aryBeepTimeVal, so the two arrays must list the same choices in the same order. The
            // next line relies on the same pairing between BeepFreqType and aryBeepFreqVal.
            clsDeviceData.configBeepDuration = clsDeviceData.aryBeepTimeVal[Array.IndexOf(clsUI.BeepTimeType, "50 msec")];
            clsDeviceData.configBeepFreq = clsDeviceData.aryBeepFreqVal[Array.IndexOf(clsUI.BeepFreqType, "Low")];
            // The standby default is looked up in aryStandbyTimeText, which this constructor has
            // just set to StandbyTimeTextSec. Moving this line above that assignment would search
            // the inherited table instead.
            clsDeviceData.configStandbyTime = clsDeviceData.aryStandbyTimeVal[Array.IndexOf(clsDeviceData.aryStandbyTimeText, "15 sec")];
            // Both the index and the value come from the Z8082 delay tables, and the cast stores
            // the default as a single byte.
            clsDeviceData.configDelayTime = (byte)clsDeviceData.aryDelayTimeVal[Array.IndexOf(clsUI.DelayTimeTextZ8082, "500 msec")];
            clsDeviceData.configImgDiff = 4;
            // BehaviorSetting.IllumiLEDStandbyOff is 0x02.
            clsDeviceData.configRsv6 = (byte)BehaviorSetting.IllumiLEDStandbyOff;
            clsDeviceData.configRsv17 = 0x00;
            // These names match the ConfigIndex entries at 572 to 574, which fit only in a
            // 576-byte block such as the iZ8082 size set above.
            clsDeviceData.configDataRedundantPDF417_C93_CheckSumS25_M25_2222 = 0x00;
            clsDeviceData.configDataRedundantUPCA_I25_5Addendum_2Addendum_C128_22112 = 0x00;
            clsDeviceData.configDataRedundantEAN8_UPCE_22 = 0x00;

        }
        #endregion
        
    }
    public class clsZ8182 : clsZ8082
    {
        #region "Constructor"
        public clsZ8182()
        {
            // This runs last in the chain, after clsZ8072P, clsZ8072U and clsZ8082. Settings it
            // leaves alone stay as clsZ8082 set them, such as the Z8082 delay tables,
            // configDelayTime, and configImgDiff at 4.
            clsDeviceData.iConfigSize = ConfigSize.iZ8182;
            clsDeviceData.strModelName = clsUI.ModelNameText[Array.IndexOf(clsUI.ModelNameText, "Z-8182")];
            clsDeviceData.strModelNameUpdate = clsUI.ModelNameUpdate[Array.IndexOf(clsUI.ModelNameUpdate, "Z-8182")];
            clsDeviceData.strModelNameDevice = clsUI.ModelNameDevice[Array.IndexOf(clsUI.ModelNameDevice, "Z-8182")];
            
            //Bit Map Setting
            clsDeviceData.bMobilePhoneScanSupportEn = false;
            // Turns back on the presentation, continue and auto scan modes that clsZ8082 disabled,
            // and adds motion mode.
            clsDeviceData.bPresentationModeEn = true;
            clsDeviceData.bContinueModeEn = true;
            clsDeviceData.bAutoScanModeEn = true;
            clsDeviceData.bMotionModeEn = true;
            clsDeviceData.bContinueModeSensibilityMainEn = false;
            clsDeviceData.bAutoScanModeSensibilityMainEn = false;
            clsDeviceData.bAutoScanModeStandbyTimeEn = true;
            clsDeviceData.bBeepLength10msecEn = true;
            clsDeviceData.bBeepFreqMediumEn = true;
            clsDeviceData.bBeepPowerUpEn = true;
            clsDeviceData.bBeepVolumeEn = true;
            clsDeviceData.bZ8072PhoneModeEn = true;
            clsDeviceData.bUSBOutputSpeedEn = true;
            clsDeviceData.bPersianArabicEncodingEn = true;
            clsDeviceData.bContinueModeBehaviorEn = false;
            clsDeviceData.bPresentationModeSensibilityMainEn = true;
            clsDeviceData.bPresentationModeGainEn = true;
            // bAuxEn goes back to false after clsZ8082 set it true.
            clsDeviceData.bAuxEn = false;

            //Array Index
            //Standby Time
            clsDeviceData.aryStandbyTimeText = clsUI.StandbyTimeTextDef;
            // The default standby tables replace clsZ8082's seconds tables before the "5 minutes"
            // lookup below reads them.
            clsDeviceData.aryStandbyTimeVal = clsUI.StandbyTimeValDef;

            clsDeviceData.aryBehaviorSettingText = clsUI.BehaviorSettingTextZ8182;

            clsDeviceData.aryBeepTimeVal = clsUI.BeepTimeValZ8182;
            clsDeviceData.aryBeepFreqVal = clsUI.BeepFreqValZ8182;

            clsDeviceData.bUPCALeadingCharacterEn = true;
            // bFuncKeyExtEn is true again after clsZ8082 cleared it. The aim and LF flags are not
            // touched, so they stay false as clsZ8082 left them.
            clsDeviceData.bFuncKeyExtEn = true;

            //Default Value
            clsDeviceData.configUsbUnicode = 9;
            clsDeviceData.configWorkMode = 1;
            clsDeviceData.configBeepOn = 11;
            // This uses the frequency table assigned above. The duration default is not
            // reassigned, so configBeepDuration still holds the value clsZ8082 read from
            // BeepTimeValZ8082.
            clsDeviceData.configBeepFreq = clsDeviceData.aryBeepFreqVal[Array.IndexOf(clsUI.BeepFreqType, "Medium")];
            // StandbyTimeTextDef must contain "5 minutes", or Array.IndexOf returns -1 and the
            // indexer throws.
            clsDeviceData.configStandbyTime = clsDeviceData.aryStandbyTimeVal[Array.IndexOf(clsDeviceData.aryStandbyTimeText, "5 minutes")];
            clsDeviceData.configRsv17 = 0x01;
        }
        #endregion
    }
    class clsModelFactory
    {
        /// <summary>
        /// Builds the profile for strModel by constructing the matching model class. The new object
        /// is not stored here; the call is made for what its constructor chain writes. UTILITY mode
        /// matches ten names and COMMAND mode two, and any other UIType or an unmatched name
        /// constructs nothing, leaving clsDeviceData as it was.
        /// </summary>
        public static void vCreateModel(string strModel)
        {
            //Instance based on the device
            if (clsUI.UIType == (byte)UI_TYPE.UTILITY)
            {
                // Each test fetches its comparison name from clsUI.ModelNameText, and the tests
                // run in order. A literal missing from that array therefore throws
                // IndexOutOfRangeException even when strModel would match a later branch.
                if (strModel == clsUI.ModelNameText[Array.IndexOf(clsUI.ModelNameText, "Z-3272")])
                {
                    new clsZ3272();
                }
                else if (strModel == clsUI.ModelNameText[Array.IndexOf(clsUI.ModelNameText, "Z-3272 Plus")])
                {
                    new clsZ3272P();
                }
                else if (strModel == clsUI.ModelNameText[Array.IndexOf(clsUI.ModelNameText, "Z-5652")])
                {
                    new clsZ5652();
                }
                else if (strModel == clsUI.ModelNameText[Array.IndexOf(clsUI.ModelNameText, "Z-5652 Plus")])
                {
                    new clsZ5652P();
                }
                else if (strModel == clsUI.ModelNameText[Array.IndexOf(clsUI.ModelNameText, "Z-5652 Ultra")])
                {
                    new clsZ5652U();
                }
                else if (strModel == clsUI.ModelNameText[Array.IndexOf(clsUI.ModelNameText, "Z-5552 Plus")])
                {
                    new clsZ5552P();
                }
                else if (strModel == clsUI.ModelNameText[Array.IndexOf(clsUI.ModelNameText, "Z-8072 Plus")])
                {
                    new clsZ8072P();
                }
                else if (strModel == clsUI.ModelNameText[Array.IndexOf(clsUI.ModelNameText, "Z-8072 Ultra")])
                {
                    new clsZ8072U();
                }
                else if (strModel == clsUI.ModelNameText[Array.IndexOf(clsUI.ModelNameText, "Z-8082")])
                {
                    new clsZ8082();
                }
                else if (strModel == clsUI.ModelNameText[Array.IndexOf(clsUI.ModelNameText, "Z-8182")])
                {
                    new clsZ8182();
                }
            }
            else if (clsUI.UIType == (byte)UI_TYPE.COMMAND)
            {
                // Only the Z-5652 Ultra and Z-5552 Plus profiles can be built in command mode;
                // other names fall through.
                if (strModel == clsUI.ModelNameText[Array.IndexOf(clsUI.ModelNameText, "Z-5652 Ultra")])
                {
                    new clsZ5652U();
                }
                else if (strModel == clsUI.ModelNameText[Array.IndexOf(clsUI.ModelNameText, "Z-5552 Plus")])
                {
                    new clsZ5552P();
                }
            }
        }
    }
}
