/*
 * Holds the fixed lookup tables that the profile classes and settings code draw from: display
 * labels and, in separate arrays, the numbers stored in the device configuration. Most tables come
 * in pairs whose entries match by position, so a caller finds a label's index with Array.IndexOf
 * in the text array and reads the same index from a value array, as the profile constructors do.
 * Several settings have one label array and a value array per model family; a profile picks one
 * and assigns it by reference into clsDeviceData. Because of this, the order of entries in a table
 * is what the stored values mean.
 */
using System;
using System.Windows.Forms;

namespace Scan_Utility
{
    public static class clsUI
    {
        public static byte UIModel = 0;
        public static byte UIType = 0;

        public enum CONFIG_OUTPUT_MODE : byte
        {
            CONFIG_OUTPUT_MODE_SPP = 1,
        }

        /// <summary>
        /// The index in this array is the connect-mode code: the profiles store IndexOf of "USB",
        /// which is 0, in configWorkMode, and "RS232" would give 1. Reordering the entries changes
        /// the stored code.
        /// </summary>
        public static string[] aryStrConnectMode = new string[] { "USB", "RS232" };
        /// <summary>
        /// The three model-name arrays have ten entries each and match by index, so one position
        /// names one model as shown, as used for updates and as reported by the device. Spellings
        /// differ at some positions, such as a '+' or a dropped hyphen, so a name must be looked up
        /// only in the array it came from.
        /// </summary>
        public static string[] ModelNameText = new string[] { "Z-3272", "Z-3272 Plus", "Z-5652", "Z-5652 Plus", "Z-5652 Ultra", "Z-5552 Plus", "Z-8072 Plus", "Z-8072 Ultra", "Z-8082", "Z-8182" };
        public static string[] ModelNameUpdate = new string[] { "Z-3272", "Z-3272+", "Z-5652", "Z-5652 Plus", "Z-5652 Ultra", "Z-5552 Plus", "Z8072+", "Z-8072 Ultra", "Z8082", "Z-8182" };
        public static string[] ModelNameDevice = new string[] { "Z-3272", "Z-3272+", "Z-5652", "Z-5652 Plus", "Z-5652 Ultra", "Z-5552 Plus", "Z-8072 Plus", "Z-8072 Ultra", "Z8082", "Z-8182" };
        public static string[] BarcodeTypeText = new string[] { "All Symbologies",
                                                                 "UPC-A",
                                                                 "UPC-E",
                                                                 "EAN-8",
                                                                 "EAN-13",
                                                                 "Code 128",
                                                                 "Code 39",
                                                                 "Code 93",
                                                                 "Code 32",
                                                                 "Code 11",
                                                                 "Codabar",
                                                                 "Plessey",
                                                                 "MSI",
                                                                 "Interleaved 2 of 5",
                                                                 "IATA 2 of 5",
                                                                 "Matrix 2 of 5",
                                                                 "Straight 2 of 5",
                                                                 "Pharmacode",
                                                                 "RSS 14",
                                                                 "RSS Expanded",
                                                                 "RSS Limited",
                                                                 "Component CC-A",
                                                                 "Component CC-B",
                                                                 "Component CC-C",
                                                                 "PDF 417",
                                                                 "Micro PDF 417",
                                                                 "Data Matrix",
                                                                 "QR code",
                                                                 "Micro QR code",
                                                                 "Aztec",
                                                                 "MaxiCode"
    };
        /// <summary>
        /// Pairs by index with StandbyTimeValDef, whose values are the minutes in each label:
        /// "Never" at index 0 maps to 0 and "10 minutes" at index 4 maps to 10. Both arrays have
        /// nine entries and must change together.
        /// </summary>
        public static string[] StandbyTimeTextDef = new string[] { "Never", "1 minutes", "3 minutes", "5 minutes", "10 minutes", "15 minutes", "20 minutes", "25 minutes", "30 minutes" };
        /// <summary>
        /// A seconds-based pair of five entries each: "60 sec" at index 2 maps to 60. Unlike the
        /// minute table, it has no "Never" entry and no zero.
        /// </summary>
        public static string[] StandbyTimeTextSec = new string[] { "15 sec", "30 sec", "60 sec", "90 sec", "120 sec" };
        public static byte[] StandbyTimeValDef = new byte[] { 0, 1, 3, 5, 10, 15, 20, 25, 30 };
        public static byte[] StandbyTimeValSec = new byte[] { 15, 30, 60, 90, 120 };

        /// <summary>
        /// The four labels serve both DelayTimeValDef and DelayTimeValZ5652P. The Z8082 pair has
        /// five entries with an extra first step, so its labels and values must not be mixed with
        /// the four-entry arrays.
        /// </summary>
        public static string[] DelayTimeText = new string[] { "500 msec", "1 sec", "1.5 sec", "2 sec" };
        public static string[] DelayTimeTextZ8082 = new string[] { "300 msec", "500 msec", "1 sec", "1.5 sec", "2 sec" };
        /// <summary>
        /// The values are milliseconds by label index: the first profile resolves "1 sec" to index
        /// 1 and reads 1000 here.
        /// </summary>
        public static short[] DelayTimeValDef = new short[] { 500, 1000, 1500, 2000 };
        public static short[] DelayTimeValZ5652P = new short[] { 700, 1000, 1500, 2000 };
        public static short[] DelayTimeValZ8082 = new short[] { 300, 500, 1000, 1500, 2000 };

        /// <summary>
        /// The behavior label arrays differ in wording and in count (three, three and two entries),
        /// so a behavior index only has meaning against the array the profile chose.
        /// </summary>
        public static string[] BehaviorSettingTextZ5652P = new string[] { "Default", "Smart", "Illumination LED Standby Off" };
        public static string[] BehaviorSettingTextZ8082 = new string[] { "Illumination LED Standby On", "Illumination LED Standby Off", "LED Off" };
        public static string[] BehaviorSettingTextZ8182 = new string[] { "Illumination LED Standby On", "Illumination LED Standby Off" };

        public static string[] ContinueModeBehaviorText = new string[] { "Auto", "Regular" };
        /// <summary>
        /// The longer baud list keeps the first five rates in the same positions and adds one, so
        /// indices 0 to 4 mean the same rate in both lists.
        /// </summary>
        public static string[] BaudRateText = new string[] { "9600", "19200", "38400", "57600", "115200" };
        public static string[] BaudRateTextZ8182 = new string[] { "9600", "19200", "38400", "57600", "115200", "230400" };

        /// <summary>
        /// These five labels are shared by every beep-length value array. Those arrays hold four
        /// entries, except BeepTimeValZ8182, which has a fifth for "10 msec" at index 4. Profiles
        /// take the index from this array and read the model's value array, so index 4 would go
        /// past the end of a four-entry array.
        /// </summary>
        public static string[] BeepTimeType = new string[] { "50 msec", "100 msec", "150 msec", "200 msec", "10 msec" };
        /// <summary>
        /// The same label maps to different numbers per model: "50 msec" is index 0, read as 10000
        /// here but as 50000 from BeepTimeValZ3272P.
        /// </summary>
        public static Int64[] BeepTimeValDef = new Int64[] { 10000, 60000, 80000, 100000 };
        public static Int64[] BeepTimeValZ3272P = new Int64[] { 50000, 100000, 150000, 200000 };
        public static Int64[] BeepTimeValZ8082 = new Int64[] { 50000, 150000, 200000, 250000 };
        public static Int64[] BeepTimeValZ8182 = new Int64[] { 50000, 150000, 200000, 250000, 10000 };

        /// <summary>
        /// "Medium" is index 1, giving 2800 from BeepFreqValDef and 1900 from BeepFreqValZ8182.
        /// </summary>
        public static string[] BeepFreqType = new string[] { "Low", "Medium", "High" };
        public static int[] BeepFreqValDef = new int[] { 1800, 2800, 3800 };
        public static int[] BeepFreqValZ8082 = new int[] { 900, 0, 1050 };
        public static int[] BeepFreqValZ8182 = new int[] { 920, 1900, 2700 };

        /// <summary>
        /// The column names are all distinct, with a "2" suffix on the second pair. The header
        /// texts repeat "Type" and "Enable", so both halves of the grid read the same.
        /// </summary>
        public static string[] ReadableSymbologyColTableName = new string[] { "Type", "Enable", "Type2", "Enable2" };
        public static String[] ReadableSymbologyColTableHeaderText = new String[] { "Type", "Enable", "Type", "Enable" };

        public static string[] SeparatorText = new string[] { "None", "[TAB] x 2", "[SPACE] x 3", "Dash Char [-]", "Free Char" };
        public static string[] DataRedundantText = new string[] { "Off", "Level 1", "Level 2", "Level 3" };

        public static String[] PrefixSuffixColTableHeaderText = new String[] { "Type", "Prefix", "Suffix"};
        public static string[] TruncateRetrunColTableHeaderText = new string[] { "Type", "Formula", "Number1", "Number2" };
        public static string[] FormulaText = new string[] { "Disable (Default)", "Return leftmost", "Truncate leftmost", "Return rightmost", "Truncate rightmost", "Return middle", "Truncate middle"};

        /// <summary>
        /// There are 112 key labels, matched by index with SubstitutionValue. The rows are broken
        /// differently in the two arrays, so count positions rather than lining up rows: "$" is
        /// index 42 here, and index 42 of SubstitutionValue is 545. Entries built from Keys take
        /// the enum member's name as their text.
        /// </summary>
        public static string[] SubstitutionText = new string[] { "A", "B", "C" ,"D" ,"E" ,"F" ,"G" ,"H" ,"I", "J",
                                                                 "K", "L", "M" ,"N" ,"O" ,"P" ,"Q" ,"R" ,"S", "T",
                                                                 "U", "V", "W" ,"X" ,"Y" ,"Z" ,        "1"  ,"2","3",
                                                                 "4", "5", "6" ,"7" ,"8" ,"9" ,        "0"  ,"[","\\",
                                                                 "]", "!" ,"@" ,"#" ,"$" ,"%" ,"^" ,"&" ,"*"    ,"(",   ")",  "_" ,   "-",  "+",
                                                                 "=", "<" ,">" ,":" ,"?" ,"," ,";" ,"Enter","a"  ,"b",   "c",  "d" ,   "e",  "f",
                                                                 "g", "h" ,"i" ,"j" ,"k" ,"l" ,"m" ,"n"    ,"o"  ,"p",   "q",  "r" ,   "s",  "t",
                                                                 "u", "v" ,"w" ,"x" ,"y" ,"z" ,Keys.Tab.ToString(),Keys.Escape.ToString(),"Space", 
                                                                 Keys.Back.ToString(),  Keys.Insert.ToString(), Keys.Delete.ToString(),Keys.Home.ToString(), Keys.End.ToString(), 
                                                                 "PageDown", Keys.Prior.ToString(), Keys.Up.ToString(), Keys.Down.ToString(), Keys.Left.ToString(), Keys.Right.ToString(),
                                                                 "F1", "F2", "F3" ,"F4" ,"F5" ,"F6" ,"F7" ,"F8" ,"F9","F10","F11","F12"
                                                                 };

        /// <summary>
        /// These are the codes for each SubstitutionText entry, also 112, in the same order.
        /// Letters A to Z take 516 to 541 and the digits 1 to 0 take 30 to 39; both runs match
        /// CombinationValue, so a letter or digit has one code in either table. A new key needs its
        /// label and its code inserted at the same index in both arrays.
        /// </summary>
        public static UInt16[] SubstitutionValue = new UInt16[] { 516, 517, 518, 519, 520, 521, 522, 523, 524, 525,
                                                            526, 527, 528, 529, 530, 531, 532, 533, 534, 535,
                                                            536, 537, 538, 539, 540, 541, 30, 31, 32, 33,
                                                            34, 35, 36, 37, 38, 39, 47, 49, 48, 542,
                                                            543, 544, 545, 546, 547, 548, 549, 550, 551,
                                                            557, 45, 558, 46, 566, 567, 563, 568, 54, 51,
                                                            40, 4, 5, 6, 7, 8, 9, 10, 11, 12,
                                                            13, 14, 15, 16, 17, 18, 19, 20, 21, 22,
                                                            23, 24, 25, 26, 27, 28, 29, 43, 41, 44,
                                                            42, 73, 76, 74, 77, 78, 75, 82, 81, 80,
                                                            79, 58, 59, 60, 61, 62, 63, 64, 65, 66, 67, 68, 69
                                                        };


        public static string[] CombinationText = new string[] { "None", "1", "2", "3", "4", "5", "6", "7", "8",
                                                                "9", "0", "A", "B", "C", "D", "E", "F", "G",
                                                                "H", "I", "J", "K", "L", "M", "N", "O", "P",
                                                                "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z"
                                                             };

        /// <summary>
        /// "None" at index 0 maps to 0, the value both profiles store in the second and third FNC1
        /// and GS fields. As a worked case, "A" at index 11 reads 516, the same code it has in
        /// SubstitutionValue.
        /// </summary>
        public static UInt16[] CombinationValue = new UInt16[] { 0, 30, 31, 32, 33, 34, 35, 36, 37, 38, 39,
                                                                  516, 517, 518, 519, 520, 521, 522, 523, 524, 525,
                                                                  526, 527, 528, 529, 530, 531, 532, 533, 534, 535,
                                                                  536, 537, 538, 539, 540, 541
                                                               };
    }

    /// <summary>
    /// Each name is spelled as its entry in clsUI.ModelNameText.
    /// </summary>
    public static class ModelName
    {
        public const string Z_3272 = "Z-3272";
        public const string Z_5652Plus = "Z-5652 Plus";
        public const string Z_5652Ultra = "Z-5652 Ultra";
        public const string Z_5552Plus = "Z-5552 Plus";
        public const string Z_8072Plus = "Z-8072 Plus";
        public const string Z_8082 = "Z-8082";
    }

    public enum NumOfDecoder
    {
        NONE = 0,
        ONLY_ONE = 1,
    }
}
