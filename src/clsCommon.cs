/*
 * Holds the shared constants and byte codes that describe a scanner and how to talk to it: port
 * kinds, a buffer size, each model's configuration block length, the byte offset of each setting
 * inside that block, command group codes, the byte values each command takes, and a bit mask of
 * barcode types. None of it runs; it is all data. ConfigIndex values are offsets into a block
 * whose length ConfigSize gives per model, so the two must agree: an offset at or above a model's
 * size lies outside that model's block.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace Scan_Utility
{
    /// <summary>
    /// NONE is 0 and the other members take 1, 2 and 3 in declaration order, so inserting a member
    /// before HID shifts the values of every member after it.
    /// </summary>
    public enum CONNECT_MODE // Port
    {
        NONE = 0,
        RS232,
        VCOM,
        HID,
    };

    #region Buffer
    /// <summary>
    /// Inside the Scan_Utility namespace the name Buffer resolves to this class, not System.Buffer,
    /// because types of the enclosing namespace take precedence over those brought in by using
    /// directives. Its 1024 is larger than every size in ConfigSize, the largest of which is 576.
    /// </summary>
    public static class Buffer
    {
        public const int Size = 1024;
    }
    #endregion

    #region Config data size
    /// <summary>
    /// Each value is a model's number of configuration bytes, and it decides which ConfigIndex
    /// offsets exist for that model. iDefault's 452 ends just before index_FNC1_3 (452), and
    /// iZ8072P's 551 ends just before index_MultBarcodeSetENB (551). The value 576 is index_rsv20
    /// (575) plus one, so only the 576 sizes reach every offset.
    /// </summary>
    public static class ConfigSize
    {
        public const int iDefault = 452;
        public const int iZ3272P = 576;
        public const int iZ5652P = 576;
        public const int iZ5652U = 576;
        public const int iZ5552P = 576;
        public const int iZ8072P = 551;
        public const int iZ8072U = 576;
        public const int iZ8082 = 576;
        public const int iZ8182 = 576;
    }
    #endregion

    /// <summary>
    /// Each value is a byte offset into the configuration block, and the gap to the next member is
    /// how many bytes that setting occupies. For example, the model name spans 0 to 15 before
    /// index_FWVersion at 16, and the beep duration spans four bytes, 368 to 371, before
    /// index_BeepFreq at 372.
    /// </summary>
    public enum ConfigIndex //index for new functions
    {
        index_ModelName = 0,
        index_FWVersion = 16,
        index_readableCodes = 32,
        index_UPC_A = 36,
        index_UPC_E = 37,
        index_EAN_8 = 38,
        index_EAN_13 = 39,
        index_UPC_EAN_ADDON = 40,
        index_CODE39 = 41,
        index_CODABAR = 42,
        index_I25 = 43,
        index_MSI = 44,
        index_CODE11 = 45,
        index_RSS14 = 46,
        index_RSSEXP = 47,
        index_DATA_MATRIX = 48,
        index_QR = 49,
        index_AZTEC = 50,

        /// <summary>
        /// The prefix and the suffix each get 150 bytes: 201 − 51 for the prefix and 351 − 201 for
        /// the suffix.
        /// </summary>
        index_Prefix = 51,
        index_Suffix = 201,
        index_AIM_ID = 351,
        index_outputMode = 352,

        index_TermChar = 353,
        index_PowerLED = 354,
        index_C32TransmitAchar = 355,
        index_RS232 = 356,

        index_USB_KEYMAP = 360,
        index_USB_UNICODE = 361,
        index_USB_Header_CAPS2_FuncKeyExt_FullSpeed_FuncKeyMap_CAPS = 362,   // USB bit mapping

        index_WorkMode = 363,
        index_CID = 364,
        index_Aiming = 365,
        index_Illumination = 366,

        index_BeeperOn = 367,
        index_BeepDuration = 368,
        index_BeepFreq = 372,

        index_StandbyTime = 376,
        index_ExposureType = 377,
        index_SameDelayTime = 378,
        index_VoiceOut = 380,

        /// <summary>
        /// index_Length starts a 48-byte area, 381 to 428, that ends where index_DataRedundantCheck
        /// begins.
        /// </summary>
        index_Length = 381,

        index_DataRedundantCheck = 429,
        index_SpecialFunc = 430,
        index_Rsv2 = 431,
        index_Rsv3 = 432,
        index_Img_diff = 433,
        index_IR_Warning = 434,
        index_Rsv6 = 435,

        /// <summary>
        /// The FNC1 and GS entries each take two bytes, as the steps of 2 between 436, 438, 440 and
        /// 442 show. The third pair at 452 and 454 lies past iDefault's 452 bytes, so it exists
        /// only in larger blocks.
        /// </summary>
        index_FNC1 = 436,
        index_GS = 438,
        index_FNC1_2 = 440,
        index_GS_2 = 442,

        index_Rsv13 = 444,
        index_Rsv14 = 445,
        index_Rsv15 = 446,
        index_Rsv16 = 447,
        index_Rsv17 = 448,
        index_Debug = 449,
        index_Rsv18 = 450,
        index_Rsv19 = 451,

        index_FNC1_3 = 452,
        index_GS_3 = 454,

        index_DataRedundant_C39 = 456,
        index_DataRedundant_CBAR = 457,

        index_ImageSize = 458,
        /// <summary>
        /// index_DataTruncateReturn at 459 is followed by index_PhoneModeEnable at 549, which
        /// leaves it 90 bytes, 459 to 548.
        /// </summary>
        index_DataTruncateReturn = 459,

        index_PhoneModeEnable = 549,
        index_PhoneKeyEnable = 550,

        /// <summary>
        /// From 551 on, the entries fit only the 576-byte sizes, since iZ8072P's 551 stops just
        /// before them.
        /// </summary>
        index_MultBarcodeSetENB = 551,
        index_MultBarcodeSetSPT = 552,
        index_MultBarcodeSetENFORCE = 553,

        /// <summary>
        /// Six groups of three consecutive bytes (TY, LN, FC) follow, so group n starts at 554 + 3
        /// × (n − 1). Group 4 starts at 563 and group 6 ends at 571.
        /// </summary>
        index_MultBarcodeBCTY1 = 554,
        index_MultBarcodeBCLN1 = 555,
        index_MultBarcodeBCFC1 = 556,

        index_MultBarcodeBCTY2 = 557,
        index_MultBarcodeBCLN2 = 558,
        index_MultBarcodeBCFC2 = 559,

        index_MultBarcodeBCTY3 = 560,
        index_MultBarcodeBCLN3 = 561,
        index_MultBarcodeBCFC3 = 562,

        index_MultBarcodeBCTY4 = 563,
        index_MultBarcodeBCLN4 = 564,
        index_MultBarcodeBCFC4 = 565,

        index_MultBarcodeBCTY5 = 566,
        index_MultBarcodeBCLN5 = 567,
        index_MultBarcodeBCFC5 = 568,

        index_MultBarcodeBCTY6 = 569,
        index_MultBarcodeBCLN6 = 570,
        index_MultBarcodeBCFC6 = 571,

        index_DataRedundantPDF417_C93_CheckSumS25_M25_2222 = 572,
        index_DataRedundantUPCA_I25_5Addendum_2Addendum_C128_22112 = 573,
        index_DataRedundantEAN8_UPCE_22 = 574,
        index_rsv20 = 575,
    }

    #region CID
    /// <summary>
    /// Values run 1 through 7 with no 0 member, so default(CID), which is 0, matches no name.
    /// </summary>
    public enum CID : byte
    {
        CID_GUN_TYPE = 0x01,
        CID_PRESENTATION = 0x02,
        CID_PRIRIRO = 0x03,
        CID_ON_COUNTER = 0x04,
        CID_MODULE = 0x05,
        CID_ALIPAY = 0x06,
        CID_WECHAT = 0x07
    }
    #endregion

    #region Transmit Code ID Character
    public enum DATA_TRANSMIT_CODE_ID_TEXT : byte
    {
        None = 0x00,
        AIM_ID = 0x01,
        Factory_Standard_ID = 0x02
    }
    #endregion
    #region Header
    public enum Header
    {
        None = 0x00,
        RightCtrl = 0x01
    }
    #endregion
    #region AIM List
    public enum AIMList : byte
    {
        None = 0x00,
        AIMID = 0x01,
        CalverioID = 0x02
    }
    #endregion
    #region AUX
    public enum AuxEn
    {
        False = 0x00,
        True = 0x02
    }
    #endregion
    #region Behavior Setting
    /// <summary>
    /// NONE (0x03) follows the three real choices, just as DataRedundantCheck ends with NONE at
    /// 0x04.
    /// </summary>
    public enum BehaviorSetting : byte
    {
        Default = 0x00,
        Smart = 0x01,
        IllumiLEDStandbyOff = 0x02,
        NONE = 0x03
    }
    #endregion

    #region Timeout Setting
    /// <summary>
    /// This enum and BeepTimeZ3272P give the same four names different numbers, for example 60000
    /// here and 100000 there for the 100 ms name. A stored number therefore only makes sense with
    /// the enum it came from.
    /// </summary>
    public enum BeepTimeDef
    {
        BeepTime50ms = 10000,
        BeepTime100ms = 60000,
        BeepTime150ms = 80000,
        BeepTime200ms = 100000
    }
    #endregion
    #region New Timeout Setting
    /// <summary>
    /// Each value here is 1000 times the milliseconds in its name, so 150 ms gives 150000;
    /// BeepTimeDef has no such fixed ratio (10000 for 50 ms, 60000 for 100 ms).
    /// </summary>
    public enum BeepTimeZ3272P
    {
        BeepTime50ms = 50000,
        BeepTime100ms = 100000,
        BeepTime150ms = 150000,
        BeepTime200ms = 200000
    }
    #endregion

    #region Scan mode
    /// <summary>
    /// The values are not consecutive (0x00, 0x02, then 0x08 to 0x0B), so they cannot serve as
    /// positions in a list of modes.
    /// </summary>
    public enum DATA_SCAN_MODE_TEXT : byte
    {
        Trigger_Mode = 0x00,
        Continue_Mode = 0x02,
        Auto_Scan_Mode = 0x08,
        High_Resolution_Mode = 0x09,
        Motion_Mode = 0x0A,
        Phone_Mode = 0x0B
    }
    #endregion

    #region Factory Settings
    /// <summary>
    /// Disable and Enable use 0x0D and 0x0E, and DATA_FACTORY_TEXT below uses 0x0F.
    /// DATA_SYMBOLOGY_READABLE_TEXT uses the same 0x0D and 0x0E for Enable_Default and Enable_All,
    /// so a bare byte cannot tell which of these enums it came from.
    /// </summary>
    public enum DATA_ENABLE_DISABLE_TEXT : byte
    {
        Disable = 0x0D,
        Enable = 0x0E
    }
    public enum DATA_FACTORY_TEXT : byte
    {
        Factory_Default = 0x0F
    }
    #endregion
    #region A0 command
    public enum CMD_A0_TEXT : byte
    {
        Ack = 0x00,
        Scan_Control = 0x01,
        Save = 0x08,
    }
    #endregion
    #region A1 command
    /// <summary>
    /// The A0, A1 and A2 groups number their own subcommands, so one byte names different settings
    /// in each group: 0x03 is Aiming here and Terminal_Char in CMD_A2_TEXT.
    /// </summary>
    public enum CMD_A1_TEXT : byte
    {
        Factory_Default = 0x01,
        Scan_Mode = 0x02,
        Aiming = 0x03,
        Illumination = 0x04,
        Beep_On = 0x05,
        Standby_Time = 0x07,
        Same_Code_Delay = 0x08,
        Sensibility = 0x0A,
        Gain = 0x0C,
        Beep_Time = 0x0D,
        Beep_Frequency = 0x0E,
        RS232_Baud_Rate = 0x0F,
        RS232_Data_Bit = 0x10,
        RS232_Parity_Check = 0x11,
        RS232_Stop_Bit = 0x12
    }
    #endregion
    #region A2 command
    /// <summary>
    /// Subcommands 0x0A to 0x17 form parallel FN1 and GS sets, each with a substitution switch,
    /// three characters, a numeric option and a None/Ctrl/Alt choice. The AIM ID codes 0x0F and
    /// 0x15 sit between these sets.
    /// </summary>
    public enum CMD_A2_TEXT : byte
    {
        Decode_Information = 0x01,
        Transmit_Code_ID = 0x02,
        Terminal_Char = 0x03,
        USB_Speed = 0x04,
        Country_Code = 0x05,
        Persian_Arabic_Language_Encoding_Support = 0x06,
        Caps_Lock = 0x07,
        Function_Key_Mapping = 0x08,
        Function_Key_Extend = 0x09,
        FN1_Substitution = 0x0A,
        FN1_Char1 = 0x0B,
        FN1_Char2 = 0x0C,
        FN1_Char3 = 0x0D,
        FN1_Numeric = 0x0E,
        GS1_128_AIM_ID = 0x0F,
        GS_Substitution = 0x10,
        GS_Char1 = 0x11,
        GS_Char2 = 0x12,
        GS_Char3 = 0x13,
        GS_Numeric = 0x14,
        GS1_2D_AIM_ID = 0x15,
        FN1_NoneCtrlAlt = 0x16,
        GS_NoneCtrlAlt = 0x17
    }
    #endregion
    #region A2 JAN command
    /// <summary>
    /// This reuses subcommand 0x06, the value CMD_A2_TEXT gives
    /// Persian_Arabic_Language_Encoding_Support, so both encodings share one A2 code.
    /// </summary>
    public enum CMD_A2_JAN_TEXT : byte
    {
        Janpanese_Language_Encoding_Support = 0x06
    }
    #endregion
    #region CODE 128
    /// <summary>
    /// The symbology enums from here on number their options from 0x01 within each symbology.
    /// Data_Redundant is therefore 0x02 for CODE 128 but 0x05 for CODE 39 and 0x04 for CODABAR.
    /// </summary>
    public enum CMD_CODE128_TEXT : byte
    {
        Readable = 0x01,
        Data_Redundant = 0x02,
    }
    #endregion
    #region CODE 39
    public enum CMD_CODE39_TEXT : byte
    {
        Readable = 0x01,
        Full_ASCII_Mode = 0x02,
        Start_Stop_Char = 0x03,
        Checksum = 0x04,
        Data_Redundant = 0x05,
    }
    #endregion
    #region CODE 32
    public enum CMD_CODE32_TEXT : byte
    {
        Readable = 0x01,
        Transmit_A_Char = 0x02,
    }
    #endregion
    #region CODE 93
    public enum CMD_CODE93_TEXT : byte
    {
        Readable = 0x01,
        Data_Redundant = 0x02,
    }
    #endregion
    #region CODE 11
    public enum CMD_CODE11_TEXT : byte
    {
        Readable = 0x01,
        Checksum_Char = 0x02,
        Checksum_Checking = 0x03,
    }
    #endregion
    #region CODABAR
    public enum CMD_CODABAR_TEXT : byte
    {
        Readable = 0x01,
        Checksum = 0x02,
        Start_Stop_Char = 0x03,
        Data_Redundant = 0x04,
    }
    #endregion
    #region Readable & supplemental UPC/EAN
    public enum CMD_READABLE_UPC_EAN_TEXT : byte
    {
        Readable_Settings = 0x01,
        UPC_EAN_Supplemental_Code = 0x02,
    }
    #endregion
    #region EAN 13
    public enum CMD_EAN13_TEXT : byte
    {
        Readable = 0x01,
        Check_Digit = 0x02,
        Conversion_To_ISBN = 0x03,
        Conversion_To_ISSN = 0x04,
        Data_Redundant = 0x05,
    }
    #endregion
    #region EAN 8
    public enum CMD_EAN8_TEXT : byte
    {
        Readable = 0x01,
        Check_Digit = 0x02,
        Conversion_To_EAN13 = 0x03,
        Data_Redundant = 0x04,
    }
    #endregion
    #region I 2 of 5
    public enum CMD_I25_TEXT : byte
    {
        Readable = 0x01,
        Checksum = 0x02,
        Quiet_Zone = 0x03,
        Data_Redundant = 0x04,
    }
    #endregion
    #region IATA 2 of 5
    public enum CMD_IATA25_TEXT : byte
    {
        Readable = 0x01,
    }
    #endregion
    #region M 2 of 5
    public enum CMD_M25_TEXT : byte
    {
        Readable = 0x01,
        Checksum = 0x02,
    }
    #endregion
    #region S 2 of 5
    public enum CMD_S25_TEXT : byte
    {
        Readable = 0x01,
        Checksum = 0x02,
    }
    #endregion
    #region MSI Plessey
    public enum CMD_MSI_PLESSEY_TEXT : byte
    {
        MSI_Readable = 0x01,
        MSI_Plessey_Checksum = 0x02,
        MSI_Plessey_Checksum_Char = 0x03,
    }
    #endregion
    #region PLESSEY
    public enum CMD_PLESSEY_TEXT : byte
    {
        Readable = 0x01,
    }
    #endregion
    #region PHARMACODE
    public enum CMD_PHA_TEXT : byte
    {
        Readable = 0x01,
    }
    #endregion
    #region RSS14
    public enum CMD_RSS14_TEXT : byte
    {
        Readable = 0x01,
        Stacked = 0x02,
    }
    #endregion
    #region RSS Expanded
    public enum CMD_RSSEXP_TEXT : byte
    {
        Readable = 0x01,
        Stacked = 0x02,
    }
    #endregion
    #region RSS Limited
    public enum CMD_RSSLIM_TEXT : byte
    {
        Readable = 0x01,
    }
    #endregion
    #region CODE A
    public enum CMD_CCA_TEXT : byte
    {
        Readable = 0x01,
    }
    #endregion
    #region CODE B
    public enum CMD_CCB_TEXT : byte
    {
        Readable = 0x01,
    }
    #endregion
    #region CODE C
    public enum CMD_CCC_TEXT : byte
    {
        Readable = 0x01,
    }
    #endregion
    #region PDF 417
    public enum CMD_PDF417_TEXT : byte
    {
        Readable = 0x01,
        Data_Redundant = 0x02,
    }
    #endregion
    #region Micro PDF 417
    public enum CMD_MICRO_PDF417_TEXT : byte
    {
        Readable = 0x01,
    }
    #endregion
    #region DATA MATRIX
    public enum CMD_DATA_MATRIX_TEXT : byte
    {
        Readable = 0x01,
        Mirror = 0x02,
        Rectangular = 0x03,
    }
    #endregion
    #region QR Micro QR
    public enum CMD_QR_MICRO_QR_TEXT : byte
    {
        QR_Readable = 0x01,
        QR_Micro_QR_Mirror = 0x02,
        QR_Micro_QR_UTF8 = 0x03,
    }
    #endregion
    #region Micro QR
    public enum CMD_MICRO_QR_TEXT : byte
    {
        Readable = 0x01,
    }
    #endregion
    #region AXTEC
    public enum CMD_AXTEC_TEXT : byte
    {
        Readable = 0x01,
        Mirror = 0x02,
    }
    #endregion
    #region MAXICODE
    public enum CMD_MAXICODE_TEXT : byte
    {
        Readable = 0x01,
    }
    #endregion

    #region UPC/EAN command
    public enum CMD_UPCA_TEXT : byte
    {
        Readable = 0x01,
        Number_System_Digit = 0x02,
        Check_Digit = 0x03,
        Conversion_To_EAN13 = 0x04,
        Data_Redundant = 0x05
    }
    public enum CMD_UPCE_TEXT : byte
    {
        Readable = 0x01,
        Number_System_Digit = 0x02,
        Check_Digit = 0x03,
        Conversion_To_UPCA = 0x04,
        Data_Redundant = 0x05
    }
    #endregion
    #region Data command
    /// <summary>
    /// Get is 0xFF, a byte no other DATA_ enum in this file uses.
    /// </summary>
    public enum DATA_GET_TEXT : byte
    {
        Get = 0xFF
    }
    public enum DATA_SCAN_CTRL_TEXT : byte
    {
        Stop = 0x00,
        Start = 0x01
    }
    public enum DATA_SAVE_TEXT : byte
    {
        Save = 0x01
    }
    public enum DATA_ACK_TEXT : byte
    {
        OFF = 0x00,
        ON = 0x01,
    }
    /// <summary>
    /// Each value is the number of minutes in its name (0x0F is 15, 0x1E is 30), and 0x00 means
    /// never.
    /// </summary>
    public enum DATA_STANDBY_TIME_TEXT : byte
    {
        _Never = 0x00,
        _1_min = 0x01,
        _3_min = 0x03,
        _5_min = 0x05,
        _10_min = 0x0A,
        _15_min = 0x0F,
        _20_min = 0x14,
        _25_min = 0x19,
        _30_min = 0x1E
    }
    /// <summary>
    /// Each value counts 50 msec steps: 0x0A is 10 × 50 = 500 msec and 0x28 is 40 × 50 = 2000 msec.
    /// </summary>
    public enum DATA_SAME_CODE_DELAY_TEXT : byte
    {
        Delay_0_msec = 0x00,
        Delay_200_msec = 0x04,
        Delay_500_msec = 0x0A,
        Delay_1_sec = 0x14,
        Delay_1d5_sec = 0x1E,
        Delay_2_sec = 0x28,
    }

    /// <summary>
    /// Level n is stored as n − 1, so Level_1 is 0x00 and Level_5 is 0x04.
    /// </summary>
    public enum DATA_LEVEL_TEXT : byte
    {
        Level_1 = 0x00,
        Level_2 = 0x01,
        Level_3 = 0x02,
        Level_4 = 0x03,
        Level_5 = 0x04,
    }
    /// <summary>
    /// Without explicit values these take 0 to 3 in declaration order, so reordering the members
    /// changes the byte each one stands for.
    /// </summary>
    public enum DATA_BEEP_TIME_TEXT : byte
    {
        _50_msec,
        _100_msec,
        _150_msec,
        _200_msec
    }
    /// <summary>
    /// Low, Medium and High take 0, 1 and 2 by their order.
    /// </summary>
    public enum DATA_BEEP_FREQ_TEXT : byte
    {
        Low,
        Medium,
        High
    }
    /// <summary>
    /// This enum is int, unlike its byte neighbors, because rates such as 115200 do not fit in a
    /// byte. Each value equals its rate.
    /// </summary>
    public enum DATA_RS232_BAUD_RATE_TEXT :int
    {
        Baud_Rate_9600 = 9600,
        Baud_Rate_19200 = 19200,
        Baud_Rate_38400 = 38400,
        Baud_Rate_57600 = 57600,
        Baud_Rate_115200 = 115200,
    }
    public enum DATA_RS232_DATA_BIT_TEXT : byte
    {
        CS8 = 0x00,
        CS7 = 0x01
    }
    public enum DATA_RS232_PARITY_CHECK_TEXT : byte
    {
        None = 0x00,
        Even = 0x01,
        Odd = 0x02
    }
    public enum DATA_RS232_STOP_BIT_TEXT : byte
    {
        _1_bit = 0x00,
        _2_bit = 0x01
    }
    #endregion

    #region Sets Length
    /// <summary>
    /// Any_Lengths is 0x00 here but 0x34 in CMD_SET_LENGTHS_TEXT, so the two members are not
    /// interchangeable.
    /// </summary>
    public enum DATA_SETS_LENGTH_TEXT : byte
    {
        Any_Lengths = 0x00
    }
    #region Sets Length command
    public enum CMD_SET_LENGTHS_TEXT : byte
    {
        Get_Set_Lengths = 0x30,
        One_Discreate_Lengths = 0x31,
        Two_Discreate_Lengths = 0x32,
        Range_Within_Lengths = 0x33,
        Any_Lengths = 0x34
    }
    #endregion
    #endregion
    #region Truncate Return
    /// <summary>
    /// From 0x22 on, each even value returns a part of the data and the next odd value truncates
    /// that same part, for leftmost, rightmost and middle in turn.
    /// </summary>
    public enum CMD_TRUNCATE_RETURN_TEXT : byte
    {
        Get_Truncate_Return = 0x20,
        Disable_Truncate_Return = 0x21,
        Return_Leftmost = 0x22,
        Truncate_Leftmost = 0x23,
        Return_Rightmost = 0x24,
        Truncate_Rightmost = 0x25,
        Return_Middle = 0x26,
        Truncate_Middle = 0x27,
    }
    public enum DATA_TRUNCATE_RETURN_TEXT : byte
    {
        Disable = 0x00,
    }
    #endregion
    #region Prefix command
    /// <summary>
    /// The Get_ codes are 0x10 and 0x11, and the matching Set_ codes add 2.
    /// </summary>
    public enum CMD_PERFIX_SUFFIX_TEXT : byte
    {
        Get_Perfix = 0x10,
        Get_Suffix = 0x11,
        Set_Perfix = 0x12,
        Set_Suffix = 0x13
    }
    #endregion
    #region C command
    public enum CMD_0C_TEXT : byte   //-- C command
    {
        Update = 0x01,
    }
    #endregion
    #region C command
    public enum DATA_0C_TEXT : byte   //-- C command
    {
        Disable_Factory_Default = 0x00,
        Enable_Factory_Default = 0x01,
    }
    #endregion
    #region D command
    public enum CMD_0E_TEXT : byte
    {
        _0x0D = 0x0D
    }
    public enum DATA_0D_TEXT : byte
    {
        Communication_Status = 0x01,
        Get_Version = 0x02,
        Get_Scan_Mode = 0x03,
        Get_Scan_Status = 0x04,
        Get_Decode_Result = 0x05,
        Get_Model_Name = 0x06,
    }
    #endregion
    #region Terminal character
    public enum DATA_TERMINAL_CHAR_TEXT : byte
    {
        None = 0x00,
        CRLF = 0x01,
        CR = 0x02,
        TAB = 0x03,
        LF = 0x04
    }
    #endregion

    #region Symbology Readable
    public enum DATA_SYMBOLOGY_READABLE_TEXT : byte
    {
        Barcode_1D = 0x01,
        Barcode_2D = 0x02,
        Enable_Default = 0x0D,
        Enable_All = 0x0E
    }
    #endregion
    #region Data Redundant Checking
    /// <summary>
    /// Off to Level3 match DATA_DATA_REDUNDANT_TEXT byte for byte; only this enum adds NONE at
    /// 0x04.
    /// </summary>
    public enum DataRedundantCheck
    {
        Off = 0x00,
        Level1 = 0x01,
        Level2 = 0x02,
        Level3 = 0x03,
        NONE = 0x04
    }
    public enum DATA_DATA_REDUNDANT_TEXT : byte
    {
        OFF = 0x00,
        Level_1 = 0x01,
        Level_2 = 0x02,
        Level_3 = 0x03
    }
    #endregion

    #region USB command
    /// <summary>
    /// Codes run from 0x00 to 0x18 without gaps, then jump to 0x63 for Alt_Mode.
    /// </summary>
    public enum DATA_COUNTRY_CODE_TEXT : byte
    {
        USA = 0x00,
        Belgium = 0x01,
        Britain = 0x02,
        Denmark = 0x03,
        France = 0x04,
        Germany = 0x05,
        Italy = 0x06,
        Norway = 0x07,
        Portugal = 0x08,
        Spain = 0x09,
        Sweden = 0x0a,
        Switzerland = 0x0b,
        Japan = 0x0c,
        Hungary = 0x0d,
        Czech_Republic = 0x0e,
        Slovakia = 0x0f,
        Romania = 0x10,
        Croatia = 0x11,
        Poland = 0x12,
        Finland = 0x13,
        United_Kingdom = 0x14,
        Russia = 0x15,
        Turkey_Q = 0x16,
        Brazil = 0x17,
        Turkey_F = 0x18,
        Alt_Mode = 0x63
    }
    public enum DATA_PERSIAN_ARABIC_LANGUAGE_ENCODING_SUPPORT_TEXT : byte
    {
        UTF8 = 0x00,
        ISO8859_6 = 0x0A,
        CP1256 = 0x14
    }
    public enum DATA_JANPANESE_LANGUAGE_ENCODING_SUPPORT_TEXT : byte
    {
        UTF8 = 0x00,
        Janpanese_Language_Encoding_Support = 0x01,
    }
    public enum DATA_CAPS_LOCK_TEXT : byte
    {
        OFF = 0x00,
        ON = 0x01,
        Upper_Case = 0x02,
        Lower_Case = 0x03,
        Override = 0x04
    }
    #endregion
    #region USB Speed
    public enum DATA_USB_SPEED_TEXT : byte
    {
        USB_2d0 = 0x00,
        USB_1d1 = 0x01
    }
    #endregion
    #region Set Work Mode
    public enum DATA_LED_TEXT : byte
    {
        Auto = 0x00,
        Always_ON = 0x01,
        Always_OFF = 0x02
    }
    #endregion
    #region I 2 of 5
    public enum DATA_I25_QUIET_ZONE_TEXT : byte
    {
        Default = 0x01,
        Smaller = 0x02
    }
    #endregion
    #region MSI
    /// <summary>
    /// Mod_Disable starts at 0x01, not 0x00, as do the disable members of DATA_CHECKSUM_TEXT and
    /// DATA_C11_CHECKSUM_TEXT below.
    /// </summary>
    public enum DATA_MSI_CHECKSUM_TEXT : byte
    {
        Mod_Disable = 0x01,
        Mod_10 = 0x02,
        Mod_10_10 = 0x03,
        Mod_11_10 = 0x04,
    }
    #endregion
    #region Check Sum
    public enum DATA_CHECKSUM_TEXT : byte
    {
        Checksum_Disable = 0x01,
        Checksum_Send = 0x02,
        Checksum_Strip = 0x03,
    }
    #endregion
    #region CODE 11 Checksum
    public enum DATA_C11_CHECKSUM_TEXT : byte
    {
        _Disable = 0x01,
        _1_Digit = 0x02,
        _2_Digit = 0x03,
    }
    #endregion
    #region Fn1 Conbine Key
    public enum DATA_NONE_CTRL_ALT_TEXT : byte
    {
        None = 0x00,
        Ctrl = 0x01,
        Alt = 0x04,
    }
    /// <summary>
    /// These are the DATA_NONE_CTRL_ALT_TEXT bytes shifted left by 8 bits: Ctrl 0x01 &lt;&lt; 8 is
    /// 256 and Alt 0x04 &lt;&lt; 8 is 1024, which places them above the low byte.
    /// </summary>
    public enum ConbineKey
    {
        None = 0,
        Ctrl = 256,
        Alt = 1024,
    };
    #endregion
    #region QR UTF-8 Conbine
    public enum DATA_QR_UTF8_TEXT : byte
    {
        Word = 0x01,
        Universal = 0x02
    }
    #endregion
    #region Fn1
    /// <summary>
    /// The enable values 0x04 here, 0x10 in Fn1NumericEn, 0x08 in GsEn and 0x20 in GsNumericEn,
    /// along with AuxEn's 0x02, are all distinct single bits. ORing them never overlaps: all four
    /// FN1/GS values together give 0x3C.
    /// </summary>
    public enum Fn1En
    {
        False = 0x00,
        True = 0x04
    }
    public enum Fn1NumericEn
    {
        False = 0x00,
        True = 0x10
    }
    #endregion
    #region GS
    public enum GsEn
    {
        False = 0x00,
        True = 0x08
    }
    public enum GsNumericEn
    {
        False = 0x00,
        True = 0x20
    }
    #endregion

    #region Multibarcode Set
    /// <summary>
    /// Each member is one bit, from UPC_A at bit 0 to MAXICODE at bit 29, so one uint can hold any
    /// mix of the 30 types and bits 30 and 31 stay unused. UPC_A | EAN_13 is 0x9, and (mask &amp;
    /// (uint)CodeList.QR) != 0 tells whether QR is in a mask.
    /// </summary>
    public enum CodeList : uint
    {
        UPC_A = 0x1, /*0000 0001 0x1*/
        UPC_E = 0x2, /*0000 0010 0x2*/
        EAN_8 = 0x4, /*0000 0100 0x4*/
        EAN_13 = 0x8, /*0000 1000 0x8*/
        CODE_128 = 0x10, /*0001 0000 0x10*/
        CODE_39 = 0x20, /*0010 0000 0x20*/
        CODE_93 = 0x40, /*0100 0000 0x40*/
        CODE_32 = 0x80, /*1000 0000 0x80*/
        CODE_11 = 0x100, /*1 0000 0000 0x100*/
        CODABAR = 0x200,/*10 0000 0000 0x200*/
        PLESSEY = 0x400, /*100 0000 0000 0x400*/
        MSI = 0x800, /*1000 0000 0000 0x800*/
        I25 = 0x1000, /*0001 0000 0000 0000 0x1000*/
        IATA25 = 0x2000,
        M25 = 0x4000, /*0100 0000 0000 0000 0x4000*/
        S25 = 0x8000,
        PHARMACODE = 0x10000, /*0001 0000 0000 0000 0000 0x10000*/
        RSS14 = 0x20000, /*0010 0000 0000 0000 0000 0x20000*/
        RSSEXP = 0x40000, /*0100 0000 0000 0000 0000 0x40000*/
        RSSLIM = 0x80000, /*1000 0000 0000 0000 0000 0x80000*/
        CCA = 0x100000, /*1 0000 0000 0000 0000 0000 0x100000*/
        CCB = 0x200000, /*10 0000 0000 0000 0000 0000 0x200000*/
        CCC = 0x400000, /*100 0000 0000 0000 0000 0000 0x400000*/
        PDF417 = 0x800000, /*1000 0000 0000 0000 0000 0000 0x800000*/
        MICRO_PDF417 = 0x1000000, /*0001 0000 0000 0000 0000 0000 0000 0x1000000*/
        DATA_MATRIX = 0x2000000,
        QR = 0x4000000,
        MICRO_QR = 0x8000000, /*1000 0000 0000 0000 0000 0000 0000 0x8000000*/
        AZTEC = 0x10000000,
        MAXICODE = 0x20000000,
    };
    #endregion
    
}
