/*
 * Declares the fixed value sets for scanner settings, plus one static class of shared fields that
 * holds a device's configuration and capability flags. The enums give names to raw byte or int
 * codes. clsDeviceData has no methods, so its fields are plain global state that any code in the
 * program can read or overwrite. Most b...En flags and the text/value arrays sit beside the
 * config... fields that hold the settings themselves. Because everything is static, each field
 * starts as false, zero or null until assigned, and only one copy exists per process.
 */
using System.Windows.Forms;


namespace Scan_Utility
{
    /// <summary>
    /// Symbology through Matrix_2_of_5 run from 176 to 191, then Straight_2_of_5 resumes at 208 and
    /// the run continues to 222. A member's code therefore cannot be computed from its position, so
    /// cast the member to byte instead.
    /// </summary>
    public enum ID_TEXT : byte
    {
        _0x0C = 12,
        _0x0E = 14,
        _0xA0 = 160,
        _0xA1 = 161,
        _0xA2 = 162,
        Symbology = 176,
        UPC_A = 177,
        UPC_E = 178,
        EAN_8 = 179,
        EAN_13 = 180,
        Code_128 = 181,
        Code_39 = 182,
        Code_93 = 183,
        Code_32 = 184,
        Code_11 = 185,
        Codabar = 186,
        Plessey = 187,
        MSI = 188,
        Interleaved_2_of_5 = 189,
        IATA_2_of_5 = 190,
        Matrix_2_of_5 = 191,
        Straight_2_of_5 = 208,
        Pharmacode = 209,
        RSS_14 = 210,
        RSS_Extended = 211,
        RSS_Limit = 212,
        Component_CC_A = 213,
        Component_CC_B = 214,
        Component_CC_C = 215,
        PDF417 = 216,
        Micro_PDF417 = 217,
        Data_Matrix = 218,
        QR_Code = 219,
        Micro_QR_Code = 220,
        Aztec = 221,
        MaxiCode = 222,
    }

    /// <summary>
    /// Backed by int with False 0 and True 1. Casting any other int yields an unnamed value,
    /// because C# enum casts are not range-checked.
    /// </summary>
    public enum JposEn : int
    {
        False = 0,
        True = 1,
    }

    /// <summary>
    /// The three members correspond to the Always Off, Always On and Auto flag triples declared
    /// later for aiming and for each mode's illumination. The order differs, though: Auto is 0 and
    /// Off is 2.
    /// </summary>
    public enum LEDList : byte
    {
        Auto = 0,
        Always_On = 1,
        Off = 2,
    }

    /// <summary>
    /// The stored value is the level number minus one, for example Level4 is 3. NONE at 10 sits
    /// just past Level10 at 9.
    /// </summary>
    public enum LevelList : byte
    {
        Level1 = 0,
        Level2 = 1,
        Level3 = 2,
        Level4 = 3,
        Level5 = 4,
        Level6 = 5,
        Level7 = 6,
        Level8 = 7,
        Level9 = 8,
        Level10 = 9,
        NONE = 10,
    }

    /// <summary>
    /// Codes 0 to 12 are contiguous, so a byte in that range maps to exactly one member and any
    /// larger byte casts to an unnamed value.
    /// </summary>
    public enum ModeList : byte
    {
        Trigger_Mode = 0,
        IR_Mode = 1,
        Continue_Scan_Mode = 2,
        Debug_Mode = 3,
        Burn_In_Mode = 4,
        Sw_Reboot_Test_Mode = 5,
        Hw_Boot_Test_Mode = 6,
        IR_Test_Mode = 7,
        Auto_Scan_Mode = 8,
        High_Resolution_Mode = 9,
        Motion_Mode = 10,
        Phone_Mode = 11,
        ID_Mode = 12,
    }

    /// <summary>
    /// Codes 0 to 3 name the output interface; any other byte casts to an unnamed value.
    /// </summary>
    public enum OutputList : byte
    {
        RS232 = 0,
        USB_HID = 1,
        USB_VCOM = 2,
        PS2 = 3,
    }

    /// <summary>
    /// Values are 0, 1, 10 and 20, not a run. Casting a zero-based list position such as 2 would
    /// therefore give an unnamed value, not ISO8859_6.
    /// </summary>
    public enum PersianArabicEncoding : int
    {
        UTF8 = 0,
        JanpaneseEncoding = 1,
        ISO8859_6 = 10,
        CP1256 = 20,
    }

    public enum PhoneKeyEn : int
    {
        Disable = 0,
        Enable = 1,
    }

    /// <summary>
    /// True is 128, which is bit 7 alone, unlike PhoneKeyEn where Enable is 1.
    /// </summary>
    public enum PhoneKeyUIEn : int
    {
        False = 0,
        True = 128,
    }

    /// <summary>
    /// Adds two states at 2 and 3 beyond Disable and Enable, so a test of value != 0 treats both of
    /// them like Enable.
    /// </summary>
    public enum PhoneModeEn : int
    {
        Disable = 0,
        Enable = 1,
        IlluminationLEDOffEnable = 2,
        IlluminationLEDLowEnable = 3,
    }

    /// <summary>
    /// True is 64, which is bit 6 alone, so ORing it with PhoneKeyUIEn.True (128) in one byte gives
    /// 192 without the two bits overlapping.
    /// </summary>
    public enum PhoneModeUIEn : int
    {
        False = 0,
        True = 64,
    }

    /// <summary>
    /// Values 0 to 4 follow increasing pixel count, for example Size_960x640 is 2.
    /// </summary>
    public enum Resolution : byte
    {
        Size_640x400 = 0,
        Size_752x480 = 1,
        Size_960x640 = 2,
        Size_1280x720 = 3,
        Size_1280x800 = 4,
    }

    /// <summary>
    /// NONE is 0, so a zero-initialized byte reads as no separator.
    /// </summary>
    public enum Separator : byte
    {
        NONE = 0,
        TABx2 = 1,
        SPACEx3 = 2,
        DASHCHAR = 3,
        FREECHAR = 4,
    }

    /// <summary>
    /// None is 0, so a zero-initialized byte reads as no terminator; LF sits last at 4 rather than
    /// beside CR.
    /// </summary>
    public enum TermList : byte
    {
        None = 0,
        CRLF = 1,
        CR = 2,
        TAB = 3,
        LF = 4,
    }

    /// <summary>
    /// NORMAL is 0, so an unassigned UI_MODEL value reads as NORMAL.
    /// </summary>
    public enum UI_MODEL : byte
    {
        NORMAL = 0,
        ADDZ5652PAIMEX = 1,
        ADDZ5652UEN = 2,
        ADDZ5652UTO = 3,
        ADDZ5652URVM = 4,
        ADDZ5652UAIMEX = 5,
    }

    public enum UI_TYPE : byte
    {
        UTILITY = 0,
        COMMAND = 1,
    }

    /// <summary>
    /// Twenty contiguous codes, 0 for USA to 19 for Finland, so a zero-based list in this member
    /// order maps each position straight to its code.
    /// </summary>
    public enum USBList : byte
    {
        USA = 0,
        Belgium = 1,
        Britain = 2,
        Denmark = 3,
        France = 4,
        Germany = 5,
        Italy = 6,
        Norway = 7,
        Portugal = 8,
        Spain = 9,
        Sweden = 10,
        Switzerland = 11,
        Japan = 12,
        Hungary = 13,
        Czech_Republic = 14,
        Slovakia = 15,
        Romania = 16,
        Croatia = 17,
        Poland = 18,
        Finland = 19,
    }

    /// <summary>
    /// After Original, each value is a single bit: 1, 2, 4 and 8. Several can be combined with OR
    /// (ShowImage | Z5652uIdMode gives 12) and tested with AND. The enum has no Flags attribute, so
    /// ToString on such a combination prints the number.
    /// </summary>
    public enum VERSION : byte
    {
        Original = 0,
        RS232Setting = 1,
        RS232BaudRateDefault9600 = 2,
        ShowImage = 4,
        Z5652uIdMode = 8,
    }

    /// <summary>
    /// Every member is a public static field, so all readers and writers share one copy. Fields
    /// start at false, 0 or null until something assigns them.
    /// </summary>
    public static class clsDeviceData
    {

        public static int iConfigSize;

        public static string strModelName;
        public static string strModelNameUpdate;
        public static string strModelNameDevice;

        public static bool bMenuShowImg;
        public static bool bTabShowImage;

        public static bool bMobilePhoneScanSupportEn;

        /// <summary>
        /// These are seven mode flags. The sensibility/gain pairs and illumination triples below
        /// repeat the same seven modes in the same order.
        /// </summary>
        public static bool bTriggerModeEn;
        public static bool bPresentationModeEn;
        public static bool bContinueModeEn;
        public static bool bAutoScanModeEn;
        public static bool bHighResolutionModeEn;
        public static bool bMotionModeEn;
        public static bool bPhoneModeEn;

        public static bool bIdModeEn;

        public static bool bClientModeEn;
        public static string strClientMode;

        public static bool bAutoScanModeStandbyTimeEn;
        public static bool bContinueModeBehaviorEn;
        public static bool bBehaviorSettingEn;

        /// <summary>
        /// Each mode gets one flag for the main sensibility control and one for gain.
        /// </summary>
        public static bool bTriggerModeSensibilityMainEn;
        public static bool bTriggerModeGainEn;

        public static bool bPresentationModeSensibilityMainEn;
        public static bool bPresentationModeGainEn;

        public static bool bContinueModeSensibilityMainEn;
        public static bool bContinueModeGainEn;

        public static bool bAutoScanModeSensibilityMainEn;
        public static bool bAutoScanModeGainEn;

        public static bool bHighResolutionModeSensibilityMainEn;
        public static bool bHighResolutionModeGainEn;

        public static bool bMotionModeSensibilityMainEn;
        public static bool bMotionModeGainEn;

        public static bool bPhoneModeSensibilityMainEn;
        public static bool bPhoneModeGainEn;

        public static bool bBeepLength10msecEn;
        public static bool bBeepFreqMediumEn;
        public static bool bBeepPowerUpEn;
        public static bool bBeepVolumeEn;

        public static bool bHeaderEn;

        public static bool bZ8072PhoneModeEn;
        public static bool bZ8072PhoneKeyEn;

        public static bool bAimAlwaysOffEn;
        public static bool bAimAlwaysOnEn;
        public static bool bAimAutoEn;

        public static bool bTermiCharLfEn;

        /// <summary>
        /// Text and value arrays come in pairs. Each value array's element type matches its config
        /// field (byte for configStandbyTime, short for configDelayTime), so a chosen entry can be
        /// stored without a cast.
        /// </summary>
        public static string[] aryStandbyTimeText;
        public static byte[] aryStandbyTimeVal;
        public static string[] aryDelayTimeText;
        public static short[] aryDelayTimeVal;

        public static string[] aryContinueModeBehaviorText;
        public static string[] aryBehaviorSettingText;

        public static byte iSensibilityMainTopLevel;
        public static byte iSensibilitySecondTopLevel;
        public static byte iGainTopLevel;

        /// <summary>
        /// Each mode has an Always Off, Always On and Auto flag, mirroring the three LEDList
        /// members and the bAim triple above.
        /// </summary>
        public static bool bTriggerModeIllumAlwaysOffEn;
        public static bool bTriggerModeIllumAlwaysOnEn;
        public static bool bTriggerModeIllumAutoEn;

        public static bool bPresentationModeIllumAlwaysOffEn;
        public static bool bPresentationModeIllumAlwaysOnEn;
        public static bool bPresentationModeIllumAutoEn;

        public static bool bContinueModeIllumAlwaysOffEn;
        public static bool bContinueModeIllumAlwaysOnEn;
        public static bool bContinueModeIllumAutoEn;

        public static bool bAutoScanModeIllumAlwaysOffEn;
        public static bool bAutoScanModeIllumAlwaysOnEn;
        public static bool bAutoScanModeIllumAutoEn;

        public static bool bHighResolutionModeIllumAlwaysOffEn;
        public static bool bHighResolutionModeIllumAlwaysOnEn;
        public static bool bHighResolutionModeIllumAutoEn;

        public static bool bMotionModeIllumAlwaysOffEn;
        public static bool bMotionModeIllumAlwaysOnEn;
        public static bool bMotionModeIllumAutoEn;

        public static bool bPhoneModeIllumAlwaysOffEn;
        public static bool bPhoneModeIllumAlwaysOnEn;
        public static bool bPhoneModeIllumAutoEn;

        public static bool bUSBOutputSpeedEn;
        public static bool bPersianArabicEncodingEn;

        /// <summary>
        /// aryBeepTimeVal is long, like configBeepDuration. aryBeepFreqVal is int while
        /// configBeepFreq is long, so an entry widens implicitly when stored.
        /// </summary>
        public static long[] aryBeepTimeVal;
        public static int[] aryBeepFreqVal;

        public static bool bCountryCodeNew;
        public static bool bJANCodeEnableEn;
        /// <summary>
        /// Nine symbology flags, each matched below by an aryDataRedundant...Text array for the
        /// same symbology.
        /// </summary>
        public static bool bDataRedundantUPCAEn;
        public static bool bDataRedundantEAN8En;
        public static bool bDataRedundantEAN13En;
        public static bool bDataRedundantC128En;
        public static bool bDataRedundantC39En;
        public static bool bDataRedundantC93En;
        public static bool bDataRedundantCBAREn;
        public static bool bDataRedundantI25En;
        public static bool bDataRedundantPDF417En;
        public static bool bUPCALeadingCharacterEn;
        public static string[] arySeparatorText;
        public static string[] aryDataRedundantUPCAText;
        public static string[] aryDataRedundantEAN8Text;
        public static string[] aryDataRedundantEAN13Text;
        public static string[] aryDataRedundantC128Text;
        public static string[] aryDataRedundantC39Text;
        public static string[] aryDataRedundantC93Text;
        public static string[] aryDataRedundantCBARText;
        public static string[] aryDataRedundantI25Text;
        public static string[] aryDataRedundantPDF417Text;
        public static bool bMatrix2of5OptionalChecksumEn;
        public static bool bStaight2of5OptionalChecksumEn;
        public static bool bJanpaneseEncodingEnableEn;
        public static bool bTruncateReturnEn;
        public static bool bCapsCaseEn;
        public static bool bFuncKeyExtEn;
        public static bool bGS1128AIMIDEnableEn;
        public static bool bGS12DAIMIDEnableEn;
        public static bool bCombinationChar3;

        public static bool bAuxEn;

        public static long configReadableCodes; //byte0 byte1 byte2 byte3_upper
        public static byte configC32TransmitAchar;
        public static byte configUsbUnicode;
        public static byte configWorkMode;
        public static byte configCID;
        public static byte configAiming;	//LED
        public static byte configBeepOn;	//Beep
        public static long configBeepDuration;	//Beep 10msec
        public static long configBeepFreq;	//Beep Freq
        public static byte configStandbyTime;
        public static short configDelayTime;
        public static byte configDataRedundantEAN13;			// RSV Because of Signed Value Changed!! DataRedundancy ON/OFF
        public static byte configSpecialFunc;

        public static byte configRsv3;
        public static byte configImgDiff;	//Default 80
        
        public static byte configRsv6;


        /// <summary>
        /// This is the first of three FNC1/GS pairs; the second follows directly and the third
        /// comes after configRsv17. Each is a ushort, so values from 0 to 65535 fit.
        /// </summary>
        public static ushort configFNC1;
        public static ushort configGS;
        public static ushort configFNC1_2;
        public static ushort configGS_2;

        public static byte configRsv13;
        public static byte configRsv17;
        public static ushort configFNC1_3;
        public static ushort configGS_3;

        public static byte configDataRedundantC39;
        public static byte configDataRedundantCBAR;
        /// <summary>
        /// The trailing note lists 0, 2, 3 and 4, which agree with Resolution; Resolution also
        /// defines 1 as Size_752x480.
        /// </summary>
        public static byte configImageSize;	//0: 640x400; 2: 960x640; 3:1280x720; 4:1280*800

        /// <summary>
        /// Each of these three bytes carries settings for several symbologies at once, as their
        /// names and notes list. Writing one symbology's setting must therefore preserve the others
        /// held in the same byte.
        /// </summary>
        public static byte configDataRedundantPDF417_C93_CheckSumS25_M25_2222;	//PDF417 C93 CheckSumS25 M25
        public static byte configDataRedundantUPCA_I25_5Addendum_2Addendum_C128_22112;		//UPCA I2of5 C128
        public static byte configDataRedundantEAN8_UPCE_22;		//pdf417 ean8 upce

    }


}
