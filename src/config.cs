/*
 * Holds one scanner configuration as typed fields and converts it to and from a flat byte block
 * whose size comes from clsDeviceData.iConfigSize. Items2ALL packs the fields into config_All at
 * fixed offsets, low byte first. SaveConfigFile writes that block behind a 40-byte header holding
 * a magic number and a byte-sum checksum, and LoadConfigFile and SetArrayToConfig read the same
 * layout back from a file or a byte array. SetDefault fills the fields from constants and from
 * clsDeviceData and clsUI values, with some choices depending on the connect mode and version
 * flags passed to the constructor. Fields past offset 451 are handled only when the block or input
 * array is long enough, so a shorter configuration size uses a leading part of the full 576-byte
 * layout.
 */
using System;
using System.Linq;
using System.IO;
using System.Windows.Forms;

namespace Scan_Utility
{
    /// <summary>
    /// Every public property is a plain pass-through to its private field; none validates or
    /// converts, so range rules rest with whoever sets the values. The private fields are declared
    /// in the same order as their bytes in the serialized block, and LoadConfigFile relies on that
    /// order because it reads the fields one after another from the stream.
    /// </summary>
    public class config
    {
        /// <summary>
        /// Written as the first four bytes of every file that SaveConfigFile produces;
        /// LoadConfigFile steps over it as part of the 40-byte header.
        /// </summary>
        public const uint DEV_CONFIG_MAGIC_NUMBER = 0x19771002;
        public const int CODE_TYPES = 30;
        public const int EX_STRING_LEN = 5;
        public const int SET_LEN_CODE_TYPES = 12;

        /// <summary>
        /// Serialized image of all settings, sized once in the constructor from
        /// clsDeviceData.iConfigSize. Items2ALL rebuilds it from the fields and SaveConfigFile
        /// writes it out, so it matches the fields only right after an Items2ALL call. Its length
        /// also decides which optional tail fields the other methods handle.
        /// </summary>
        public byte[] config_All; //config length
        /// <summary>
        /// 16 bytes at offsets 0-15, copied byte for byte with no text encoding applied here.
        /// </summary>
        public byte[] config_ModelName;
        /// <summary>
        /// 16 bytes at offsets 16-31, directly after the model name.
        /// </summary>
        public byte[] config_FWVersion;
        /// <summary>
        /// Declared as long, but only the low 32 bits are serialized, at offsets 32-35, so any
        /// higher bits are lost on save.
        /// </summary>
        private long config_readableCodes;
        /// <summary>
        /// The fifteen single-byte symbology settings from here through config_AZTEC occupy
        /// consecutive offsets 36-50 in declaration order.
        /// </summary>
        private byte config_UPC_A;
        private byte config_UPC_E; 
        private byte config_EAN_8;
        private byte config_EAN_13;

        private byte config_UPC_EAN_ADDON;
        private byte config_CODE_39;
        private byte config_CODABAR;
        private byte config_I25;
        private byte config_MSI;
        private byte config_CODE_11;
        private byte config_RSS14;
        private byte config_RSSEXP;
        private byte config_DATA_MATRIX;
        private byte config_QR;
        private byte config_AZTEC;
        /// <summary>
        /// Prefix occupies offsets 51-200 and Suffix 201-350. Both are copied whole, and the
        /// hard-coded offsets of every later field assume exactly 150 bytes each.
        /// </summary>
        public byte[] config_Prefix; //150
        public byte[] config_Suffix;//150
        private byte config_AIM_ID;
        private byte config_OutputMode;

        private byte config_TermChar;
        private byte config_PowerLED;
        private byte config_C32TransmitAchar;
        /// <summary>
        /// Baud rate stored as a plain number; SetDefault uses 9600 or 115200. It is serialized as
        /// 4 bytes at 356-359, low byte first; for example 115200 = 0x0001C200 becomes 00 C2 01 00.
        /// </summary>
        private long config_RS232;
        public byte config_USB_KEYMAP;
        private byte config_USB_UNICODE;
        /// <summary>
        /// Single byte at offset 362 whose default SetDefault chooses per model and UI type, 0x84
        /// or 0x04.
        /// </summary>
        private byte config_USB_Unicode_Header_CAPS2_FuncKeyExt_FullSpeed_FuncKeyMap_CAPS;
        private byte config_WorkMode;

        private byte config_CID;
        private byte config_Aiming;
        private byte config_Illumination;
        private byte config_BeeperOn;
        /// <summary>
        /// BeepDuration and BeepFreq are longs serialized as 4 bytes each, at 368-371 and 372-375,
        /// with only the low 32 bits kept.
        /// </summary>
        private long config_BeepDuration;
        private long config_BeepFreq;
        private byte config_StandbyTime;

        private byte config_ExposureType;
        /// <summary>
        /// Signed 16-bit value at offsets 378-379. LoadConfigFile reads it with ReadInt16 and
        /// SetArrayToConfig with ToInt16, so a stored FF FF pair comes back as -1.
        /// </summary>
        private Int16 config_DelayTime;
        private byte config_VoiceOut;
        /// <summary>
        /// 48 bytes at offsets 381-428, copied whole between the array and the block.
        /// </summary>
        public byte[] config_Length;//48
        private byte config_DataRedundant_EAN13;
        private byte config_SpecialFunc;

        private byte config_Rsv2;
        private byte config_Rsv3;
        private byte config_Img_diff;
        private byte config_IR_Warning;
        private byte config_Rsv6;
        /// <summary>
        /// The FNC1 and GS values are 16-bit, stored low byte first: FNC1 at 436, GS at 438, the _2
        /// pair at 440 and 442, and the _3 pair at 452 and 454.
        /// </summary>
        private UInt16 config_FNC1;
        private UInt16 config_GS;

        private UInt16 config_FNC1_2;
        private UInt16 config_GS_2;
        private byte config_Rsv13;
        private byte config_Rsv14;
        private byte config_Rsv15;
        private byte config_Rsv16;
        private byte config_Rsv17;
        private byte config_Debug;

        private byte config_Rsv18;
        private byte config_Rsv19;
        private UInt16 config_FNC1_3;
        private UInt16 config_GS_3;
        private byte config_DataRedundant_C39;
        private byte config_DataRedundant_CBAR;
        private byte config_ImageSize;
        //偏移量459
        public byte[] config_DataTruncateReturn;// TruncateReturn include DBWindows, DBLength, DBStart, DBEnd, C39CheckSum (5*18)=90
     
        //定义空间为576
        private byte config_PhoneModeEnable;//偏移量549
        private byte config_PhoneKeyEnable;//偏移量550

        /// <summary>
        /// Multi-barcode block: three set bytes at 551-553, then six triples at 554-571, each
        /// triple written as BCTY, BCLN, BCFC in that order. The whole block is serialized only
        /// when the configuration holds at least 576 bytes.
        /// </summary>
        private byte config_MultBarcodeSetENB;
        private byte config_MultBarcodeSetSPT;
        private byte config_MultBarcodeSetENFORCE;

        private byte config_MultBarcodeBCTY1;
        private byte config_MultBarcodeBCLN1;
        private byte config_MultBarcodeBCFC1;

        private byte config_MultBarcodeBCTY2;
        private byte config_MultBarcodeBCLN2;
        private byte config_MultBarcodeBCFC2;

        private byte config_MultBarcodeBCTY3;
        private byte config_MultBarcodeBCLN3;
        private byte config_MultBarcodeBCFC3;

        private byte config_MultBarcodeBCTY4;
        private byte config_MultBarcodeBCLN4;
        private byte config_MultBarcodeBCFC4;

        private byte config_MultBarcodeBCTY5;
        private byte config_MultBarcodeBCLN5;
        private byte config_MultBarcodeBCFC5;

        private byte config_MultBarcodeBCTY6;
        private byte config_MultBarcodeBCLN6;
        private byte config_MultBarcodeBCFC6;

        /// <summary>
        /// These three bytes sit at 572-574, followed by config_rsv20 at 575, the last byte of the
        /// 576-byte layout.
        /// </summary>
        private byte config_DataRedundantPDF417_C93_CheckSumS25_M25_2222;
        private byte config_DataRedundantUPCA_I25_5Addendum_2Addendum_C128_22112;
        private byte config_DataRedundantEAN8_UPCE_22;
        private byte config_rsv20;

        //Connection [for download or upload or load]
        private int iConnectMode;

        //Original change [for save]
        private byte iVerCheck;

        /// <summary>
        /// Allocates config_All and the fixed-size arrays but sets no scalar field, so every
        /// setting stays zero until SetDefault, LoadConfigFile or SetArrayToConfig runs. config_All
        /// is sized once here; a later change to clsDeviceData.iConfigSize does not resize an
        /// existing object.
        /// </summary>
        public config(int connectMode, byte verCheck)
        {
            // connectMode is read only by SetDefault, to choose the output mode, and verCheck only
            // by SetDefault, to test the 9600-baud flag.
            iConnectMode = connectMode;
            iVerCheck = verCheck;

            config_All = new byte[clsDeviceData.iConfigSize];

            // These lengths must match the spans hard-coded in Items2ALL and SetArrayToConfig: 16
            // + 16 bytes before offset 32, 150 each for prefix and suffix, 48 for lengths and 90
            // for the truncate data at 459-548.
            config_ModelName = new byte[16];
            config_FWVersion = new byte[16];
            config_Prefix = new byte[150];
            config_Suffix = new byte[150];
            config_Length = new byte[48];

            config_DataTruncateReturn = new byte[90];
        }

        /// <summary>
        /// Accepts any long, but Items2ALL writes only the low four bytes, so values outside 32
        /// bits do not survive a save and reload.
        /// </summary>
        public long ReadableCodes
        {
            get { return this.config_readableCodes; }
            set { this.config_readableCodes = value; }
        }
        /// <summary>
        /// Offset 36, the first of the symbology bytes.
        /// </summary>
        public byte UPC_A
        {
            get { return this.config_UPC_A; }
            set { this.config_UPC_A = value; }
        }
        public byte UPC_E
        {
            get { return this.config_UPC_E; }
            set { this.config_UPC_E = value; }
        }
        public byte EAN_8
        {
            get { return this.config_EAN_8; }
            set { this.config_EAN_8 = value; }
        }
        public byte EAN_13
        {
            get { return this.config_EAN_13; }
            set { this.config_EAN_13 = value; }
        }
        public byte UPC_EAN_ADDON
        {
            get { return this.config_UPC_EAN_ADDON; }
            set { this.config_UPC_EAN_ADDON = value; }
        }
        public byte CODE_39
        {
            get { return this.config_CODE_39; }
            set { this.config_CODE_39 = value; }
        }
        public byte CODABAR
        {
            get { return this.config_CODABAR; }
            set { this.config_CODABAR = value; }
        }
        public byte I25
        {
            get { return this.config_I25; }
            set { this.config_I25 = value; }
        }
        public byte MSI
        {
            get { return this.config_MSI; }
            set { this.config_MSI = value; }
        }
        public byte CODE_11
        {
            get { return this.config_CODE_11; }
            set { this.config_CODE_11 = value; }
        }
        public byte RSS_14
        {
            get { return this.config_RSS14; }
            set { this.config_RSS14 = value; }
        }
        public byte RSS_EXP
        {
            get { return this.config_RSSEXP; }
            set { this.config_RSSEXP = value; }
        }
        public byte DATA_MATRIX
        {
            get { return this.config_DATA_MATRIX; }
            set { this.config_DATA_MATRIX = value; }
        }
        public byte QR
        {
            get { return this.config_QR; }
            set { this.config_QR = value; }
        }
        public byte AZTEC
        {
            get { return this.config_AZTEC; }
            set { this.config_AZTEC = value; }
        }
        /// <summary>
        /// Offset 351, directly after the 150-byte suffix.
        /// </summary>
        public byte AIM_ID 
        {
            get { return this.config_AIM_ID; }
            set { this.config_AIM_ID = value; }
        }
        /// <summary>
        /// Offset 352. SetDefault picks 0x00 or 0x01 from the connect mode, and its terminator
        /// choice reads this value.
        /// </summary>
        public byte OUTPUT_MODE 
        {
            get { return this.config_OutputMode; }
            set { this.config_OutputMode = value; }
        }
        public byte TERM_CHAR
        {
            get { return this.config_TermChar; }
            set { this.config_TermChar = value; }
        }
        public byte POWER_LED
        {
            get { return this.config_PowerLED; }
            set { this.config_PowerLED = value; }
        }
        public byte C32_TRANSMIT_A_CHAR
        {
            get { return this.config_C32TransmitAchar; }
            set { this.config_C32TransmitAchar = value; }
        }
        public long RS232
        {
            get { return this.config_RS232; }
            set { this.config_RS232 = value; }
        }
        /// <summary>
        /// The backing field config_USB_KEYMAP is also public, so callers can skip this property;
        /// both reach the same byte at offset 360.
        /// </summary>
        public byte USB_KEYMAP 
        {
            get { return this.config_USB_KEYMAP; }
            set { this.config_USB_KEYMAP = value; }
        }
        public byte USB_UNICODE
        {
            get { return this.config_USB_UNICODE; }
            set { this.config_USB_UNICODE = value; }
        }
        /// <summary>
        /// The property name and the field name are spelled differently; they refer to the same
        /// byte at offset 362.
        /// </summary>
        public byte USB_Unicode_Header_CAPS2_FunKeyExt_FullSpeed_FuncKeyMap_CAPS_1121111
        {
            get { return this.config_USB_Unicode_Header_CAPS2_FuncKeyExt_FullSpeed_FuncKeyMap_CAPS; }
            set { this.config_USB_Unicode_Header_CAPS2_FuncKeyExt_FullSpeed_FuncKeyMap_CAPS = value; }
        }
        /// <summary>
        /// Offset 363; SetDefault takes its default from clsDeviceData.configWorkMode.
        /// </summary>
        public byte WORK_MODE
        {
            get { return this.config_WorkMode; }
            set { this.config_WorkMode = value; }
        }
        public byte CID
        {
            get { return this.config_CID; }
            set { this.config_CID = value; }
        }
        public byte AIMING
        {
            get { return this.config_Aiming; }
            set { this.config_Aiming = value; }
        }
        public byte ILLUMINATION
        {
            get { return this.config_Illumination; }
            set { this.config_Illumination = value; }
        }
        public byte BEEPER_ON
        {
            get { return this.config_BeeperOn; }
            set { this.config_BeeperOn = value; }
        }
        public long BEEP_DURATION
        {
            get { return this.config_BeepDuration; }
            set { this.config_BeepDuration = value; }
        }
        public long BEEP_FREQ
        {
            get { return this.config_BeepFreq; }
            set { this.config_BeepFreq = value; }
        }
        public byte STANDBY_TIME
        {
            get { return this.config_StandbyTime; }
            set { this.config_StandbyTime = value; }
        }
        public byte EXPOSURE_TYPE
        {
            get { return this.config_ExposureType; }
            set { this.config_ExposureType = value; }

        }
        public Int16 DELAY_TIME
        {
            get { return this.config_DelayTime; }
            set { this.config_DelayTime = value; }
        }
        /// <summary>
        /// SetDefault leaves config_VoiceOut untouched, so this value survives a reset and changes
        /// only through this setter, LoadConfigFile or SetArrayToConfig.
        /// </summary>
        public byte VOICE_OUT
        {
            get { return this.config_VoiceOut; }
            set { this.config_VoiceOut = value; }
        }
        public byte DATAREDUNDANT_EAN13
        {
            get { return this.config_DataRedundant_EAN13; }
            set { this.config_DataRedundant_EAN13 = value; }
        }
        public byte SPECIAL_FUNC
        {
            get { return this.config_SpecialFunc; }
            set { this.config_SpecialFunc = value; }
        }
        /// <summary>
        /// SetDefault does not reset config_Rsv2, so whatever was last loaded or set here stays
        /// after a reset. It is stored at offset 431.
        /// </summary>
        public byte RSV2
        {
            get { return this.config_Rsv2; }
            set { this.config_Rsv2 = value; }
        }

        public byte RSV3
        {
            get { return this.config_Rsv3; }
            set { this.config_Rsv3 = value; }
        }

        /// <summary>
        /// Backed by config_Img_diff at offset 433.
        /// </summary>
        public byte IMG_DFF
        {
            get { return this.config_Img_diff; }
            set { this.config_Img_diff = value; }
        }
        /// <summary>
        /// Offset 434; like RSV2 and VOICE_OUT, SetDefault does not change it.
        /// </summary>
        public byte IR_WARNING
        {
            get { return this.config_IR_Warning; }
            set { this.config_IR_Warning = value; }
        }
        public byte RSV6
        {
            get { return this.config_Rsv6; }
            set { this.config_Rsv6 = value; }
        }
        /// <summary>
        /// Both bytes of the 16-bit value are serialized, so any UInt16 survives a save and reload;
        /// for example 0x1D0A is written as 0A then 1D.
        /// </summary>
        public UInt16 FNC1_CHAR
        {
            get { return this.config_FNC1; }
            set { this.config_FNC1 = value; }
        }
        public UInt16 GS_CHAR
        {
            get { return this.config_GS; }
            set { this.config_GS = value; }
        }

        public UInt16 FNC1_CHAR_2
        {
            get { return this.config_FNC1_2; }
            set { this.config_FNC1_2 = value; }
        }
        
        public UInt16 GS_CHAR_2
        {
            get { return this.config_GS_2; }
            set { this.config_GS_2 = value; }
        }
        public byte RSV13
        {
            get { return this.config_Rsv13; }
            set { this.config_Rsv13 = value; }
        }
        public byte RSV14
        {
            get { return this.config_Rsv14; }
            set { this.config_Rsv14 = value; }
        }
        public byte RSV15
        {
            get { return this.config_Rsv15; }
            set { this.config_Rsv15 = value; }
        }
        public byte RSV16
        {
            get { return this.config_Rsv16; }
            set { this.config_Rsv16 = value; }
        }
        public byte RSV17
        {
            get { return this.config_Rsv17; }
            set { this.config_Rsv17 = value; }
        }
        public byte DEBUG
        {
            get { return this.config_Debug; }
            set { this.config_Debug = value; }
        }
        public byte RSV18
        {
            get { return this.config_Rsv18; }
            set { this.config_Rsv18 = value; }
        }
        public byte RSV19
        {
            get { return this.config_Rsv19; }
            set { this.config_Rsv19 = value; }
        }
        /// <summary>
        /// Its two bytes at 452 and 453 are each written only when config_All reaches that offset.
        /// With a shorter block the value stays in memory but does not reach the file.
        /// </summary>
        public UInt16 FNC1_CHAR_3
        {
            get { return this.config_FNC1_3; }
            set { this.config_FNC1_3 = value; }
        }
        public UInt16 GS_CHAR_3
        {
            get { return this.config_GS_3; }
            set { this.config_GS_3 = value; }
        }
        public byte DATAREDUNDANT_C39
        {
            get { return this.config_DataRedundant_C39; }
            set { this.config_DataRedundant_C39 = value; }
        }
        public byte DATAREDUNDANT_CBAR
        {
            get { return this.config_DataRedundant_CBAR; }
            set { this.config_DataRedundant_CBAR = value; }
        }
        public byte IMAGE_SIZE
        {
            get { return this.config_ImageSize; }
            set { this.config_ImageSize = value; }
        }
        //Truncate Return: (1byte*DBWindows + 1byte*DBLen + 1byte*DBStart + 1byte*DBEnd + 1byte*C39CheckSum)*18= 5*18=0x5A
        public byte PHONE_MODE_ENABLE
        {
            // Offset 549, after the 90-byte truncate block at 459-548.
            get { return this.config_PhoneModeEnable; }
            set { this.config_PhoneModeEnable = value; }
        }
        public byte PHONE_KEY_ENABLE
        {
            get { return this.config_PhoneKeyEnable; }
            set { this.config_PhoneKeyEnable = value; }
        }
        /// <summary>
        /// The MUIT_ properties front the multi-barcode fields. Setting them has no effect on saved
        /// output unless config_All holds at least 576 bytes.
        /// </summary>
        public byte MUIT_BARCODE_SET_ENB
        {
            get { return this.config_MultBarcodeSetENB; }
            set { this.config_MultBarcodeSetENB = value; }
        }
        public byte MUIT_BARCODE_SET_SPT
        {
            get { return this.config_MultBarcodeSetSPT; }
            set { this.config_MultBarcodeSetSPT = value; }
        }
        public byte MUIT_BARCODE_SET_ENFORCE
        {
            get { return this.config_MultBarcodeSetENFORCE; }
            set { this.config_MultBarcodeSetENFORCE = value; }
        }
        /// <summary>
        /// Triple 1 of six: BCTY at 554, BCLN at 555, BCFC at 556. Triple n starts at 554 +
        /// 3*(n-1), so triple 6 starts at 569.
        /// </summary>
        public byte MUIT_BARCODE_BCTY1
        {
            get { return this.config_MultBarcodeBCTY1; }
            set { this.config_MultBarcodeBCTY1 = value; }
        }
        public byte MUIT_BARCODE_BCLN1
        {
            get { return this.config_MultBarcodeBCLN1; }
            set { this.config_MultBarcodeBCLN1 = value; }
        }
        public byte MUIT_BARCODE_BCFC1
        {
            get { return this.config_MultBarcodeBCFC1; }
            set { this.config_MultBarcodeBCFC1 = value; }
        }
        public byte MUIT_BARCODE_BCTY2
        {
            get { return this.config_MultBarcodeBCTY2; }
            set { this.config_MultBarcodeBCTY2 = value; }
        }
        public byte MUIT_BARCODE_BCLN2
        {
            get { return this.config_MultBarcodeBCLN2; }
            set { this.config_MultBarcodeBCLN2 = value; }
        }
        public byte MUIT_BARCODE_BCFC2
        {
            get { return this.config_MultBarcodeBCFC2; }
            set { this.config_MultBarcodeBCFC2 = value; }
        }
        public byte MUIT_BARCODE_BCTY3
        {
            get { return this.config_MultBarcodeBCTY3; }
            set { this.config_MultBarcodeBCTY3 = value; }
        }
        public byte MUIT_BARCODE_BCLN3
        {
            get { return this.config_MultBarcodeBCLN3; }
            set { this.config_MultBarcodeBCLN3 = value; }
        }
        public byte MUIT_BARCODE_BCFC3
        {
            get { return this.config_MultBarcodeBCFC3; }
            set { this.config_MultBarcodeBCFC3 = value; }
        }
        public byte MUIT_BARCODE_BCTY4
        {
            get { return this.config_MultBarcodeBCTY4; }
            set { this.config_MultBarcodeBCTY4 = value; }
        }
        public byte MUIT_BARCODE_BCLN4
        {
            get { return this.config_MultBarcodeBCLN4; }
            set { this.config_MultBarcodeBCLN4 = value; }
        }
        public byte MUIT_BARCODE_BCFC4
        {
            get { return this.config_MultBarcodeBCFC4; }
            set { this.config_MultBarcodeBCFC4 = value; }
        }
        public byte MUIT_BARCODE_BCTY5
        {
            get { return this.config_MultBarcodeBCTY5; }
            set { this.config_MultBarcodeBCTY5 = value; }
        }
        public byte MUIT_BARCODE_BCLN5
        {
            get { return this.config_MultBarcodeBCLN5; }
            set { this.config_MultBarcodeBCLN5 = value; }
        }
        public byte MUIT_BARCODE_BCFC5
        {
            get { return this.config_MultBarcodeBCFC5; }
            set { this.config_MultBarcodeBCFC5 = value; }
        }
        public byte MUIT_BARCODE_BCTY6
        {
            get { return this.config_MultBarcodeBCTY6; }
            set { this.config_MultBarcodeBCTY6 = value; }
        }
        public byte MUIT_BARCODE_BCLN6
        {
            get { return this.config_MultBarcodeBCLN6; }
            set { this.config_MultBarcodeBCLN6 = value; }
        }
        public byte MUIT_BARCODE_BCFC6
        {
            get { return this.config_MultBarcodeBCFC6; }
            set { this.config_MultBarcodeBCFC6 = value; }
        }
        public byte DATAREDUNDANTPDF417_C93_CHECKSUMS25_M25_2222
        {
            get { return this.config_DataRedundantPDF417_C93_CheckSumS25_M25_2222; }
            set { this.config_DataRedundantPDF417_C93_CheckSumS25_M25_2222 = value; }
        }
        public byte DATAREDUNDANTUPCA_I25_5ADDENDUM_2ADDENDUM_C128_22112
        {
            get { return this.config_DataRedundantUPCA_I25_5Addendum_2Addendum_C128_22112; }
            set { this.config_DataRedundantUPCA_I25_5Addendum_2Addendum_C128_22112 = value; }
        }
        public byte DATAREDUNDANTEAN8_UPCE_22
        {
            get { return this.config_DataRedundantEAN8_UPCE_22; }
            set { this.config_DataRedundantEAN8_UPCE_22 = value; }
        }
        /// <summary>
        /// Offset 575, the final byte. SetDefault sets it to 0x0A rather than zero.
        /// </summary>
        public byte RSV20
        {
            get { return this.config_rsv20; }
            set { this.config_rsv20 = value; }
        }

        /// <summary>
        /// Rebuilds config_All from the current fields. The whole block is cleared first, so any
        /// offset this method does not write, including tail fields skipped by the length checks,
        /// ends up zero instead of holding old data. Offsets up to 451 are written without checks,
        /// so config_All needs at least 452 bytes. Multi-byte numbers are split low byte first by
        /// masking and shifting.
        /// </summary>
        public void Items2ALL()
        {
            Array.Clear(this.config_All, 0, this.config_All.Length);

            Array.Copy(this.config_ModelName, 0, this.config_All, 0, this.config_ModelName.Length);
            Array.Copy(this.config_FWVersion, 0, this.config_All, 16, this.config_FWVersion.Length);
            // Low byte first: ReadableCodes 0x0012ABCD gives CD at 32, AB at 33, 12 at 34 and 00
            // at 35. A negative value from SetArrayToConfig's ToInt32 still yields its original
            // four bytes, because only the low 32 bits are masked out.
            this.config_All[32] = (byte)(0x000000FF & this.ReadableCodes);
            this.config_All[33] = (byte)((0x0000FF00 & this.ReadableCodes) >> 8);
            this.config_All[34] = (byte)((0x00FF0000 & this.ReadableCodes) >> 16);
            this.config_All[35] = (byte)((0xFF000000 & this.ReadableCodes) >> 24);

            this.config_All[36] = this.config_UPC_A;
            this.config_All[37] = this.config_UPC_E;
            this.config_All[38] = this.config_EAN_8;
            this.config_All[39] = this.config_EAN_13;
            this.config_All[40] = this.config_UPC_EAN_ADDON;
            this.config_All[41] = this.config_CODE_39;
            this.config_All[42] = this.config_CODABAR;
            this.config_All[43] = this.config_I25;
            this.config_All[44] = this.config_MSI;
            this.config_All[45] = this.config_CODE_11;
            this.config_All[46] = this.config_RSS14;
            this.config_All[47] = this.config_RSSEXP;
            this.config_All[48] = this.config_DATA_MATRIX;
            this.config_All[49] = this.config_QR;
            this.config_All[50] = this.config_AZTEC;

            Array.Copy(this.config_Prefix, 0, this.config_All, 51, this.config_Prefix.Length);
            Array.Copy(this.config_Suffix, 0, this.config_All, 201, this.config_Suffix.Length);

            this.config_All[351] = this.config_AIM_ID;
            this.config_All[352] = this.config_OutputMode;

            this.config_All[353] = this.config_TermChar;
            this.config_All[354] = this.config_PowerLED;
            this.config_All[355] = this.config_C32TransmitAchar;
            this.config_All[356] = (byte)(0x000000FF & this.config_RS232);
            this.config_All[357] = (byte)((0x0000FF00 & this.config_RS232) >> 8);
            this.config_All[358] = (byte)((0x00FF0000 & this.config_RS232) >> 16);
            this.config_All[359] = (byte)((0xFF000000 & this.config_RS232) >> 24);
            this.config_All[360] = this.config_USB_KEYMAP;
            this.config_All[361] = this.config_USB_UNICODE;

            this.config_All[362] = this.config_USB_Unicode_Header_CAPS2_FuncKeyExt_FullSpeed_FuncKeyMap_CAPS;
            this.config_All[363] = this.config_WorkMode;

            this.config_All[364] = this.config_CID;
            this.config_All[365] = this.config_Aiming;

            this.config_All[366] = this.config_Illumination;
            this.config_All[367] = this.config_BeeperOn;
            this.config_All[368] = (byte)(0x000000FF & this.config_BeepDuration);
            this.config_All[369] = (byte)((0x0000FF00 & this.config_BeepDuration) >> 8);
            this.config_All[370] = (byte)((0x00FF0000 & this.config_BeepDuration) >> 16);
            this.config_All[371] = (byte)((0xFF000000 & this.config_BeepDuration) >> 24);
            this.config_All[372] = (byte)(0x000000FF & this.config_BeepFreq);
            this.config_All[373] = (byte)((0x0000FF00 & this.config_BeepFreq) >> 8);
            this.config_All[374] = (byte)((0x00FF0000 & this.config_BeepFreq) >> 16);
            this.config_All[375] = (byte)((0xFF000000 & this.config_BeepFreq) >> 24);

            this.config_All[376] = this.config_StandbyTime;
            this.config_All[377] = this.config_ExposureType;
            // The Int16 is widened with sign extension before masking, but the 0xFF00 mask and
            // shift still give the high byte. For example 500 = 0x01F4 gives F4 then 01, and -1
            // gives FF FF.
            this.config_All[378] = (byte)(0x00FF & this.config_DelayTime);
            this.config_All[379] = (byte)((0xFF00 & this.config_DelayTime) >> 8);
            this.config_All[380] = this.config_VoiceOut;

            Array.Copy(this.config_Length, 0, this.config_All, 381, this.config_Length.Length);
            this.config_All[429] = this.config_DataRedundant_EAN13;
            this.config_All[430] = this.config_SpecialFunc;
            this.config_All[431] = this.config_Rsv2;
            this.config_All[432] = this.config_Rsv3;
            this.config_All[433] = this.config_Img_diff;
            this.config_All[434] = this.config_IR_Warning;
            this.config_All[435] = this.config_Rsv6;
            this.config_All[436] = (byte)(0x00FF & this.config_FNC1);
            this.config_All[437] = (byte)((0xFF00 & this.config_FNC1) >> 8);
            this.config_All[438] = (byte)(0x00FF & this.config_GS);
            this.config_All[439] = (byte)((0xFF00 & this.config_GS) >> 8);

            this.config_All[440] = (byte)(0x00FF & this.config_FNC1_2);
            this.config_All[441] = (byte)((0xFF00 & this.config_FNC1_2) >> 8);
            this.config_All[442] = (byte)(0x00FF & this.config_GS_2);
            this.config_All[443] = (byte)((0xFF00 & this.config_GS_2) >> 8);
            this.config_All[444] = this.config_Rsv13;
            this.config_All[445] = this.config_Rsv14;

            this.config_All[446] = this.config_Rsv15;
            this.config_All[447] = this.config_Rsv16;
            this.config_All[448] = this.config_Rsv17;
            this.config_All[449] = this.config_Debug;
            this.config_All[450] = this.config_Rsv18;

            this.config_All[451] = this.config_Rsv19;
            // From here each field is guarded by the block length. A config_All of 456 bytes gets
            // FNC1_3 and GS_3 at 452-455 but none of the later fields, which stay zero from the
            // clear above.
            if (452 < this.config_All.Length)
            this.config_All[452] = (byte)(0x00FF & this.config_FNC1_3);
            if (453 < this.config_All.Length)
            this.config_All[453] = (byte)((0xFF00 & this.config_FNC1_3) >> 8);
            if (454 < this.config_All.Length)
            this.config_All[454] = (byte)(0x00FF & this.config_GS_3);
            if (455 < this.config_All.Length)
            this.config_All[455] = (byte)((0xFF00 & this.config_GS_3) >> 8);
            if (456 < this.config_All.Length)
            this.config_All[456] = this.config_DataRedundant_C39;
            if (457 < this.config_All.Length)
            this.config_All[457] = this.config_DataRedundant_CBAR;
            if (458 < this.config_All.Length)
            this.config_All[458] = this.config_ImageSize;
            // 459 + 90 - 1 = 548, so the truncate block is copied only when config_All has at
            // least 549 bytes. It is copied whole or not at all, never in part.
            if (459 + config_DataTruncateReturn.Length - 1 < this.config_All.Length)
            {
                Array.Copy(this.config_DataTruncateReturn , 0, this.config_All , 459, this.config_DataTruncateReturn.Length);
            }

                //Truncate Return: (1byte*DBWindows + 1byte*DBLen + 1byte*DBStart + 1byte*DBEnd + 1byte*C39CheckSum)*18= 5*18=0x5A
            if (549 < this.config_All.Length)
                this.config_All[549] = this.config_PhoneModeEnable;
            if (550 < this.config_All.Length)
                this.config_All[550] = this.config_PhoneKeyEnable;

            // This single check gates all 25 bytes at 551-575. A block of 551 to 575 bytes gets
            // none of them, unlike the byte-by-byte checks above.
            if (575 < this.config_All.Length) 
            {
                this.config_All[551] = this.config_MultBarcodeSetENB;
                this.config_All[552] = this.config_MultBarcodeSetSPT;
                this.config_All[553] = this.config_MultBarcodeSetENFORCE;
                this.config_All[554] = this.config_MultBarcodeBCTY1;
                this.config_All[555] = this.config_MultBarcodeBCLN1;
                this.config_All[556] = this.config_MultBarcodeBCFC1;
                this.config_All[557] = this.config_MultBarcodeBCTY2;
                this.config_All[558] = this.config_MultBarcodeBCLN2;
                this.config_All[559] = this.config_MultBarcodeBCFC2;
                this.config_All[560] = this.config_MultBarcodeBCTY3;
                this.config_All[561] = this.config_MultBarcodeBCLN3;
                this.config_All[562] = this.config_MultBarcodeBCFC3;
                this.config_All[563] = this.config_MultBarcodeBCTY4;
                this.config_All[564] = this.config_MultBarcodeBCLN4;
                this.config_All[565] = this.config_MultBarcodeBCFC4;
                this.config_All[566] = this.config_MultBarcodeBCTY5;
                this.config_All[567] = this.config_MultBarcodeBCLN5;
                this.config_All[568] = this.config_MultBarcodeBCFC5;
                this.config_All[569] = this.config_MultBarcodeBCTY6;
                this.config_All[570] = this.config_MultBarcodeBCLN6;
                this.config_All[571] = this.config_MultBarcodeBCFC6;
                this.config_All[572] = this.config_DataRedundantPDF417_C93_CheckSumS25_M25_2222;//Schema3 [add]
                this.config_All[573] = this.config_DataRedundantUPCA_I25_5Addendum_2Addendum_C128_22112 ;//Schema3 [add]
                this.config_All[574] = this.config_DataRedundantEAN8_UPCE_22 ;//Schema3 [add]
                this.config_All[575] = this.config_rsv20;
            }
        }

        /// <summary>
        /// Resets the fields to defaults taken from constants and from clsDeviceData, read at call
        /// time, so the result depends on what that class holds when this runs. It does not touch
        /// config_ModelName, config_FWVersion, config_VoiceOut, config_Rsv2 or config_IR_Warning,
        /// which keep their earlier values. It does not update config_All either, so Items2ALL must
        /// run afterwards before the block is used.
        /// </summary>
        public void SetDefault()
        {
            this.config_readableCodes = clsDeviceData.configReadableCodes;
            this.config_UPC_A = 0x03;
            this.config_UPC_E = 0x03;
            this.config_EAN_8 = 0x01;
            this.config_EAN_13 = 0x01;

            this.config_UPC_EAN_ADDON = 0x00;
            this.config_CODE_39 = 0x00;
            this.config_CODABAR = 0x00;
            this.config_I25 = 0x00;
            this.config_MSI = 0x07;
            this.config_CODE_11 = 0x04;
            this.config_RSS14 = 0x00;
            this.config_RSSEXP = 0x00;
            this.config_DATA_MATRIX = 0x01;
            this.config_QR = 0x03;
            this.config_AZTEC = 0x01;

            Array.Clear(this.config_Prefix, 0, this.config_Prefix.Length); //can't get from .enc
            Array.Clear(this.config_Suffix, 0, this.config_Suffix.Length); //can't get from .enc

            this.config_AIM_ID = 0x00;
            // The output mode must be set before the terminator block below, which reads
            // config_OutputMode to choose between 0x02 and 0x01.
            if (this.iConnectMode == (int)CONNECT_MODE.HID)
            {
                this.config_OutputMode = 0x00;
            }
            else
            {
                this.config_OutputMode = 0x01;
            }

            // If clsUI.UIType is neither UTILITY nor COMMAND, no branch runs and config_TermChar
            // keeps its previous value. The USB flag byte further down behaves the same way.
            if (clsUI.UIType == (int)UI_TYPE.UTILITY)
            {
                // Compares by string equality with entries of clsUI.ModelNameText. Every other
                // model, and these two when the output mode is not SPP, get terminator 0x01.
                if (clsDeviceData.strModelName == clsUI.ModelNameText[Array.IndexOf(clsUI.ModelNameText, "Z-3272 Plus")] ||
                   clsDeviceData.strModelName == clsUI.ModelNameText[Array.IndexOf(clsUI.ModelNameText, "Z-8182")])
                {
                    // Compares the output mode set just above with the SPP constant, so this
                    // result depends on the connect mode given to the constructor.
                    if (config_OutputMode == (byte)clsUI.CONFIG_OUTPUT_MODE.CONFIG_OUTPUT_MODE_SPP)
                    {
                        this.config_TermChar = 0x02;
                    }
                    else
                    {
                        this.config_TermChar = 0x01;
                    }
                }
                else
                {
                    this.config_TermChar = 0x01;
                }
            }
            else if (clsUI.UIType == (int)UI_TYPE.COMMAND)
            {
                this.config_TermChar = 0x01;
            }

            this.config_PowerLED = 0x00;
            // This value and the other clsDeviceData copies below are whatever that class holds at
            // this moment, so the defaults follow state set elsewhere before this call.
            this.config_C32TransmitAchar = clsDeviceData.configC32TransmitAchar;
            // The RS232BaudRateDefault9600 version flag selects 9600 baud. Otherwise the default is
            // 115200.
            if ((this.iVerCheck & (byte)VERSION.RS232BaudRateDefault9600) == (byte)VERSION.RS232BaudRateDefault9600) //check Adi engine with Alpha
            {
                // Both 9600 and 115200 are stored as plain numbers; Items2ALL later splits them
                // into four bytes at 356-359.
                this.config_RS232 = 9600;
            }
            else
            {
                this.config_RS232 = 115200;
            }
            this.config_USB_KEYMAP = 0x00;
            this.config_USB_UNICODE = clsDeviceData.configUsbUnicode;
            // Uses the same UI-type split as the terminator choice: in UTILITY mode one listed
            // model gets 0x84 and every other model 0x04, COMMAND mode gets 0x04, and other UI
            // types leave the byte unchanged.
            if (clsUI.UIType == (int)UI_TYPE.UTILITY)
            {
                if (clsDeviceData.strModelName == clsUI.ModelNameText[Array.IndexOf(clsUI.ModelNameText, "Z-8182")])
                {
                    this.config_USB_Unicode_Header_CAPS2_FuncKeyExt_FullSpeed_FuncKeyMap_CAPS = 0x84;
                }
                else
                {
                    this.config_USB_Unicode_Header_CAPS2_FuncKeyExt_FullSpeed_FuncKeyMap_CAPS = 0x04;
                }
            }
            else if (clsUI.UIType == (int)UI_TYPE.COMMAND)
            {
                this.config_USB_Unicode_Header_CAPS2_FuncKeyExt_FullSpeed_FuncKeyMap_CAPS = 0x04;
            }

            this.config_WorkMode = clsDeviceData.configWorkMode;

            this.config_CID = clsDeviceData.configCID;
            this.config_Aiming = clsDeviceData.configAiming;
            this.config_Illumination = 0x00;
            this.config_BeeperOn = clsDeviceData.configBeepOn;
            this.config_BeepDuration = clsDeviceData.configBeepDuration;
            this.config_BeepFreq = clsDeviceData.configBeepFreq;
            this.config_StandbyTime = clsDeviceData.configStandbyTime;

            this.config_ExposureType = 0x00;
            this.config_DelayTime = clsDeviceData.configDelayTime;
            Array.Clear(config_Length, 0, this.config_Length.Length); //can't get from .enc

            this.config_DataRedundant_EAN13 = clsDeviceData.configDataRedundantEAN13;
            this.config_SpecialFunc = clsDeviceData.configSpecialFunc;
            this.config_Rsv3 = clsDeviceData.configRsv3;
            this.config_Img_diff = clsDeviceData.configImgDiff;
            this.config_Rsv6 = clsDeviceData.configRsv6;
            this.config_FNC1 = clsDeviceData.configFNC1;
            this.config_GS = clsDeviceData.configGS;

            this.config_FNC1_2 = clsDeviceData.configFNC1_2;
            this.config_GS_2 = clsDeviceData.configGS_2;
            this.config_Rsv13 = clsDeviceData.configRsv13;
            this.config_Rsv14 = 0x00;
            this.config_Rsv15 = 0x00;
            this.config_Rsv16 = 0x00;
            this.config_Rsv17 = clsDeviceData.configRsv17;
            this.config_Debug = 0x00;

            this.config_Rsv18 = 0x00;
            this.config_Rsv19 = 0x00;
            this.config_FNC1_3 = clsDeviceData.configFNC1_3;
            this.config_GS_3 = clsDeviceData.configGS_3;

            this.config_DataRedundant_C39 = clsDeviceData.configDataRedundantC39;
            this.config_DataRedundant_CBAR = clsDeviceData.configDataRedundantCBAR;

            this.config_ImageSize = clsDeviceData.configImageSize;

            Array.Clear(this.config_DataTruncateReturn, 0, this.config_DataTruncateReturn.Length); //can't get from .enc
  
            this.config_PhoneModeEnable = 0x00; //can't get from .enc
            this.config_PhoneKeyEnable = 0x00; //can't get from .enc

            // All multi-barcode settings default to zero. They reach the block only when
            // config_All holds 576 bytes.
            this.config_MultBarcodeSetENB = 0x00;
            this.config_MultBarcodeSetSPT = 0x00;
            this.config_MultBarcodeSetENFORCE = 0x00;

            this.config_MultBarcodeBCTY1 = 0x00;
            this.config_MultBarcodeBCLN1 = 0x00;
            this.config_MultBarcodeBCFC1 = 0x00;

            this.config_MultBarcodeBCTY2 = 0x00;
            this.config_MultBarcodeBCLN2 = 0x00;
            this.config_MultBarcodeBCFC2 = 0x00;

            this.config_MultBarcodeBCTY3 = 0x00;
            this.config_MultBarcodeBCLN3 = 0x00;
            this.config_MultBarcodeBCFC3 = 0x00;

            this.config_MultBarcodeBCTY4 = 0x00;
            this.config_MultBarcodeBCLN4 = 0x00;
            this.config_MultBarcodeBCFC4 = 0x00;

            this.config_MultBarcodeBCTY5 = 0x00;
            this.config_MultBarcodeBCLN5 = 0x00;
            this.config_MultBarcodeBCFC5 = 0x00;

            this.config_MultBarcodeBCTY6 = 0x00;
            this.config_MultBarcodeBCLN6 = 0x00;
            this.config_MultBarcodeBCFC6 = 0x00; //end config_576[551~571]
            this.config_DataRedundantPDF417_C93_CheckSumS25_M25_2222 = clsDeviceData.configDataRedundantPDF417_C93_CheckSumS25_M25_2222; 
            this.config_DataRedundantUPCA_I25_5Addendum_2Addendum_C128_22112 = clsDeviceData.configDataRedundantUPCA_I25_5Addendum_2Addendum_C128_22112;
            this.config_DataRedundantEAN8_UPCE_22 = clsDeviceData.configDataRedundantEAN8_UPCE_22;
            this.config_rsv20 = 0x0A; //load default 0x0A
        }

        /// <summary>
        /// Reads a file laid out as SaveConfigFile writes it and assigns each field in block order.
        /// A missing file is ignored without any message. BinaryReader reads multi-byte values low
        /// byte first, which matches Items2ALL. Only the fields change; config_All stays as it was
        /// until Items2ALL runs.
        /// </summary>
        public void LoadConfigFile(String filename)
        {
            if (System.IO.File.Exists(filename))
            {
                FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
                BinaryReader br = new BinaryReader(fs);
                //File header
                for (int i = 0; i < 40; i++)
                {
                    // Discards the 40-byte header SaveConfigFile writes: a 4-byte magic number, a
                    // 4-byte checksum and 32 zero bytes. The next read therefore starts at offset
                    // 0 of the block.
                    br.ReadByte();
                }
                //
                br.Read(this.config_ModelName, 0, this.config_ModelName.Length);
                // Array reads through br.Read return fewer bytes at end of file without throwing,
                // while ReadByte and the ReadUInt calls throw EndOfStreamException. An exception
                // raised before the try block below is not caught in this method.
                br.Read(this.config_FWVersion, 0, this.config_FWVersion.Length);
                // ReadUInt32 yields 0 to 4294967295, so a loaded value is never negative, unlike
                // SetArrayToConfig, which reads the same bytes as a signed Int32.
                this.config_readableCodes = br.ReadUInt32(); //initial value
                //
                this.config_UPC_A = br.ReadByte();
                this.config_UPC_E = br.ReadByte();
                this.config_EAN_8 = br.ReadByte();
                this.config_EAN_13 = br.ReadByte();
                //
                this.config_UPC_EAN_ADDON = br.ReadByte();
                this.config_CODE_39 = br.ReadByte();
                this.config_CODABAR = br.ReadByte();
                this.config_I25 = br.ReadByte();
                this.config_MSI = br.ReadByte();
                this.config_CODE_11 = br.ReadByte();
                this.config_RSS14 = br.ReadByte();
                this.config_RSSEXP = br.ReadByte();
                this.config_DATA_MATRIX = br.ReadByte();
                this.config_QR = br.ReadByte();
                this.config_AZTEC = br.ReadByte();
                //
                br.Read(this.config_Prefix, 0, this.config_Prefix.Length);
                br.Read(this.config_Suffix, 0, this.config_Suffix.Length);
                //
                this.config_AIM_ID = br.ReadByte();
                this.config_OutputMode = br.ReadByte();
                //
                this.config_TermChar = br.ReadByte();
                this.config_PowerLED = br.ReadByte();
                this.config_C32TransmitAchar = br.ReadByte();
                // Read as UInt32 into a long; these are the four bytes at block offsets 356-359.
                this.config_RS232 = br.ReadUInt32();
                this.config_USB_KEYMAP = br.ReadByte();
                this.config_USB_UNICODE = br.ReadByte();
                this.config_USB_Unicode_Header_CAPS2_FuncKeyExt_FullSpeed_FuncKeyMap_CAPS = br.ReadByte();
                this.config_WorkMode = br.ReadByte();
                //
                this.config_CID = br.ReadByte();
                this.config_Aiming = br.ReadByte();
                this.config_Illumination = br.ReadByte();
                this.config_BeeperOn = br.ReadByte();
                this.config_BeepDuration = br.ReadUInt32();
                this.config_BeepFreq = br.ReadUInt32();
                this.config_StandbyTime = br.ReadByte();
                //
                this.config_ExposureType = br.ReadByte();
                this.config_DelayTime = br.ReadInt16();
                this.config_VoiceOut = br.ReadByte();
                br.Read(this.config_Length, 0, this.config_Length.Length);
                this.config_DataRedundant_EAN13 = br.ReadByte();
                this.config_SpecialFunc = br.ReadByte();
                //
                this.config_Rsv2 = br.ReadByte();
                this.config_Rsv3 = br.ReadByte();
                this.config_Img_diff = br.ReadByte();
                this.config_IR_Warning = br.ReadByte();
                this.config_Rsv6 = br.ReadByte();
                this.config_FNC1 = br.ReadUInt16();
                this.config_GS = br.ReadUInt16();
                //
                this.config_FNC1_2 = br.ReadUInt16();
                this.config_GS_2 = br.ReadUInt16();
                this.config_Rsv13 = br.ReadByte();
                this.config_Rsv14 = br.ReadByte();
                this.config_Rsv15 = br.ReadByte();
                this.config_Rsv16 = br.ReadByte();
                this.config_Rsv17 = br.ReadByte();
                this.config_Debug = br.ReadByte();
                //
                this.config_Rsv18 = br.ReadByte();
                this.config_Rsv19 = br.ReadByte();
                // The guards compare against config_All.Length, not the file length, so a file
                // shorter than this object's block size runs out of data in here and lands in the
                // catch. The thresholds only rise, so once one fails every later one fails too,
                // and the reads never skip one field and then go on out of line.
                try
                { 
                    if (453 < this.config_All.Length)
                    this.config_FNC1_3 = br.ReadUInt16();
                    if (455 < this.config_All.Length)
                    this.config_GS_3 = br.ReadUInt16();
                    if (456 < this.config_All.Length)
                    this.config_DataRedundant_C39 = br.ReadByte();
                    if (457 < this.config_All.Length)
                    this.config_DataRedundant_CBAR = br.ReadByte();
                    if (458 < this.config_All.Length)        
                    this.config_ImageSize = br.ReadByte();
                    // Reads 90 bytes only when config_All reaches offset 548. At end of file
                    // br.Read fills only part of the array and leaves the rest unchanged; the next
                    // ReadByte then throws.
                    if (459 + config_DataTruncateReturn.Length - 1 < this.config_All.Length)
                    {
                        br.Read(this.config_DataTruncateReturn, 0, this.config_DataTruncateReturn.Length);
                    }

                    //Truncate Return: (1byte*DBWindows + 1byte*DBLen + 1byte*DBStart + 1byte*DBEnd + 1byte*C39CheckSum)*18= 5*18=0x5A
                    if (549 < this.config_All.Length)
                        this.config_PhoneModeEnable = br.ReadByte();
                    if (550 < this.config_All.Length)
                        this.config_PhoneKeyEnable = br.ReadByte();

                    // Like Items2ALL and SetArrayToConfig, the loader reads the 25 trailing bytes
                    // only when config_All holds at least 576 bytes.
                    if (575 < this.config_All.Length)
                    {
                        // The read order here must match offsets 551-575 in Items2ALL, because the
                        // reader advances one byte per call.
                        this.config_MultBarcodeSetENB = br.ReadByte();
                        this.config_MultBarcodeSetSPT = br.ReadByte();
                        this.config_MultBarcodeSetENFORCE = br.ReadByte();
                        this.config_MultBarcodeBCTY1 = br.ReadByte();
                        this.config_MultBarcodeBCLN1 = br.ReadByte();
                        this.config_MultBarcodeBCFC1 = br.ReadByte();
                        this.config_MultBarcodeBCTY2 = br.ReadByte();
                        this.config_MultBarcodeBCLN2 = br.ReadByte();
                        this.config_MultBarcodeBCFC2 = br.ReadByte();
                        this.config_MultBarcodeBCTY3 = br.ReadByte();
                        this.config_MultBarcodeBCLN3 = br.ReadByte();
                        this.config_MultBarcodeBCFC3 = br.ReadByte();
                        this.config_MultBarcodeBCTY4 = br.ReadByte();
                        this.config_MultBarcodeBCLN4 = br.ReadByte();
                        this.config_MultBarcodeBCFC4 = br.ReadByte();
                        this.config_MultBarcodeBCTY5 = br.ReadByte();
                        this.config_MultBarcodeBCLN5 = br.ReadByte();
                        this.config_MultBarcodeBCFC5 = br.ReadByte();
                        this.config_MultBarcodeBCTY6 = br.ReadByte();
                        this.config_MultBarcodeBCLN6 = br.ReadByte();
                        this.config_MultBarcodeBCFC6 = br.ReadByte();
                        this.config_DataRedundantPDF417_C93_CheckSumS25_M25_2222 = br.ReadByte();
                        this.config_DataRedundantUPCA_I25_5Addendum_2Addendum_C128_22112 = br.ReadByte();
                        this.config_DataRedundantEAN8_UPCE_22 = br.ReadByte();
                        this.config_rsv20 = br.ReadByte();
                    }
                }
                catch (Exception)
                {
                   // Fields read before the exception keep their new values and the rest keep
                   // their old ones, so after this warning the object can hold a mix of file
                   // values and earlier settings. Execution then continues to the close calls.
                   MessageBox.Show("Please check config file model !", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                // br.Close also closes the underlying stream, so the file is released here.
                br.Close();
                fs.Close();
            }
        }

        /// <summary>
        /// Writes a 40-byte header followed by config_All. An existing file is deleted first, since
        /// FileMode.CreateNew throws IOException when the file exists. Items2ALL runs inside this
        /// method, so the file reflects the current fields rather than an older block.
        /// </summary>
        public void SaveConfigFile(String filename)
        {
            if (System.IO.File.Exists(filename))
            {
                System.IO.File.Delete(filename);
            }
            using (FileStream fs = new FileStream(filename, FileMode.CreateNew))
            {
                // The header is the magic number as 4 bytes, a 4-byte checksum and 32 zero bytes,
                // 40 bytes in all, which is exactly what LoadConfigFile skips.
                BinaryWriter bw = new BinaryWriter(fs);
                //File header
                bw.Write(DEV_CONFIG_MAGIC_NUMBER);
                // Must run before the checksum loop so that the sum covers the freshly packed
                // block.
                Items2ALL();
                //
                uint check_sum = 0;
                // Plain byte sum kept in a uint. A block whose only nonzero bytes are 0x10 and
                // 0x20 gives 0x30. With 576 bytes the sum cannot exceed 576 * 255 = 146880, far
                // below uint overflow.
                for (int i = 0; i < config_All.Length; i++)
                {
                    check_sum += config_All[i];
                }
                bw.Write(check_sum);
                //for fix the config size is same
                for (int i = 0; i < 32; i++)
                {
                    bw.Write((byte)0x00);
                }
                //
                bw.Write(this.config_All);
                //if save to .FW, should write 0x00 as the format
                if (filename == ".\\temp.fw") 
                {
                    // Runs only when filename is exactly the string .\\temp.fw. Any other spelling
                    // of the same path, or any other .fw file, gets no padding. The 592 zero bytes
                    // follow the block.
                    for (int i = 0; i < 592; i++)
                    {
                        bw.Write((byte)0x00);
                    }
                }
                bw.Close();
                fs.Close();
            }
        }

        /// <summary>
        /// Reads each field from aryByte at the same offsets Items2ALL writes. Offsets through 451
        /// are read without length checks, so aryByte needs at least 452 bytes or an exception is
        /// thrown. BitConverter uses the machine's byte order, which matches the low-byte-first
        /// layout on little-endian hosts. config_All is not updated here.
        /// </summary>
        public void SetArrayToConfig(byte[] aryByte)
        {
            Array.Copy(aryByte, 0, this.config_ModelName, 0, this.config_ModelName.Length);
            Array.Copy(aryByte, 16, this.config_FWVersion, 0, this.config_FWVersion.Length);
            // ToInt32 reads the four bytes as signed, so FF FF FF FF becomes -1 in the long field.
            // Items2ALL masks the low 32 bits and writes FF FF FF FF back, so the bytes survive a
            // round trip.
            this.config_readableCodes = BitConverter.ToInt32(aryByte, 32);
            this.config_UPC_A = aryByte[36];
            this.config_UPC_E = aryByte[37];
            this.config_EAN_8 = aryByte[38];
            this.config_EAN_13 = aryByte[39];
            this.config_UPC_EAN_ADDON= aryByte[40];
            this.config_CODE_39 = aryByte[41];
            this.config_CODABAR = aryByte[42];
            this.config_I25 = aryByte[43];
            this.config_MSI = aryByte[44];
            this.config_CODE_11 = aryByte[45];
            this.config_RSS14 = aryByte[46];
            this.config_RSSEXP = aryByte[47];
            this.config_DATA_MATRIX = aryByte[48];
            this.config_QR = aryByte[49];
            this.config_AZTEC = aryByte[50];
            Array.Copy(aryByte, 51, this.config_Prefix, 0, this.config_Prefix.Length);
            Array.Copy(aryByte, 201, this.config_Suffix, 0, this.config_Suffix.Length);
            this.config_AIM_ID = aryByte[351];
            this.config_OutputMode = aryByte[352];
            this.config_TermChar = aryByte[353];
            this.config_PowerLED = aryByte[354];
            this.config_C32TransmitAchar = aryByte[355];
            this.config_RS232 = BitConverter.ToInt32(aryByte, 356);
            this.config_USB_KEYMAP = aryByte[360];
            this.config_USB_UNICODE = aryByte[361];
            this.config_USB_Unicode_Header_CAPS2_FuncKeyExt_FullSpeed_FuncKeyMap_CAPS = aryByte[362];
            this.config_WorkMode = aryByte[363];
            this.config_CID = aryByte[364];
            this.config_Aiming = aryByte[365];
            this.config_Illumination = aryByte[366];
            this.config_BeeperOn = aryByte[367];
            this.config_BeepDuration = BitConverter.ToInt32(aryByte, 368);
            this.config_BeepFreq = BitConverter.ToInt32(aryByte, 372);
            this.config_StandbyTime = aryByte[376];
            this.config_ExposureType = aryByte[377];
            this.config_DelayTime = BitConverter.ToInt16(aryByte, 378);
            this.config_VoiceOut = aryByte[380];
            Array.Copy(aryByte, 381, this.config_Length, 0, this.config_Length.Length);
            this.config_DataRedundant_EAN13 = aryByte[429];
            this.config_SpecialFunc = aryByte[430];
            this.config_Rsv2 = aryByte[431];
            this.config_Rsv3 = aryByte[432];
            this.config_Img_diff = aryByte[433];
            this.config_IR_Warning = aryByte[434];
            this.config_Rsv6 = aryByte[435];
            this.config_FNC1 = BitConverter.ToUInt16(aryByte, 436);
            this.config_GS = BitConverter.ToUInt16(aryByte, 438);
            this.config_FNC1_2 = BitConverter.ToUInt16(aryByte, 440);
            this.config_GS_2 = BitConverter.ToUInt16(aryByte, 442);
            this.config_Rsv13 = aryByte[444];
            this.config_Rsv14 = aryByte[445];
            this.config_Rsv15 = aryByte[446];
            this.config_Rsv16 = aryByte[447];
            this.config_Rsv17 = aryByte[448];
            this.config_Debug = aryByte[449];
            this.config_Rsv18 = aryByte[450];
            this.config_Rsv19 = aryByte[451];
            // From here the checks use aryByte.Length rather than config_All.Length, so the input
            // array decides which tail fields load. Fields it is too short for keep their previous
            // values.
            if (aryByte.Length > 452)
            this.config_FNC1_3 = BitConverter.ToUInt16(aryByte, 452);
            if (aryByte.Length > 454)
            this.config_GS_3 = BitConverter.ToUInt16(aryByte, 454);
            if (aryByte.Length > 456)
            this.config_DataRedundant_C39 = aryByte[456];
            if (aryByte.Length > 457)
            this.config_DataRedundant_CBAR = aryByte[457];
            if (aryByte.Length > 458)
            this.config_ImageSize = aryByte[458];
            if (aryByte.Length > 459 + config_DataTruncateReturn.Length - 1)
            {
                Array.Copy(aryByte, 459 , this.config_DataTruncateReturn, 0, this.config_DataTruncateReturn.Length);
            }
            //Truncate Return: (1byte*DBWindows + 1byte*DBLen + 1byte*DBStart + 1byte*DBEnd + 1byte*C39CheckSum)*18= 5*18=0x5A
            if (aryByte.Length > 549)
                this.config_PhoneModeEnable = aryByte[549];
            if (aryByte.Length > 550)
                this.config_PhoneKeyEnable = aryByte[550];
            // As in Items2ALL, the 25 bytes at 551-575 are taken together or not at all.
            if (aryByte.Length > 575)
            {
                this.config_MultBarcodeSetENB = aryByte[551];
                this.config_MultBarcodeSetSPT = aryByte[552];
                this.config_MultBarcodeSetENFORCE = aryByte[553];
                this.config_MultBarcodeBCTY1 = aryByte[554];
                this.config_MultBarcodeBCLN1 = aryByte[555];
                this.config_MultBarcodeBCFC1 = aryByte[556];
                this.config_MultBarcodeBCTY2 = aryByte[557];
                this.config_MultBarcodeBCLN2 = aryByte[558];
                this.config_MultBarcodeBCFC2 = aryByte[559];
                this.config_MultBarcodeBCTY3 = aryByte[560];
                this.config_MultBarcodeBCLN3 = aryByte[561];
                this.config_MultBarcodeBCFC3 = aryByte[562];
                this.config_MultBarcodeBCTY4 = aryByte[563];
                this.config_MultBarcodeBCLN4 = aryByte[564];
                this.config_MultBarcodeBCFC4 = aryByte[565];
                this.config_MultBarcodeBCTY5 = aryByte[566];
                this.config_MultBarcodeBCLN5 = aryByte[567];
                this.config_MultBarcodeBCFC5 = aryByte[568];
                this.config_MultBarcodeBCTY6 = aryByte[569];
                this.config_MultBarcodeBCLN6 = aryByte[570];
                this.config_MultBarcodeBCFC6 = aryByte[571];
                this.config_DataRedundantPDF417_C93_CheckSumS25_M25_2222 = aryByte[572];
                this.config_DataRedundantUPCA_I25_5Addendum_2Addendum_C128_22112 = aryByte[573];
                this.config_DataRedundantEAN8_UPCE_22 = aryByte[574];
                this.config_rsv20 = aryByte[575];
            }  
        }
    }
}
