/*
 * Talks to a serial-attached device over a binary framed protocol. Each public getter sends one
 * request through SSI_Write, which frames the bytes with a 16-bit checksum, writes them to the
 * shared SerialPort and parses the reply into the aryReceiveData field. The getter then reads that
 * field at once, returning 0xFF or null when no accepted reply was stored, so calls depend on
 * running one after another. Checksum, source, ID and command mismatches, and progress updates,
 * are sent as private window messages to this form's own handle. WndProc handles them by showing a
 * message box or stepping the progress bar given to the constructor. SetSleep uses the setCMD flag
 * to switch SSI_Write into a fixed five-byte reply mode for one request.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace Scan_Utility
{
    /// <summary>
    /// Derives from Form so it has a window handle: SSI_Write sends its progress and failure
    /// notices to this.Handle, and they are handled in WndProc on the thread that owns that handle.
    /// </summary>
    public class clsCommand : Form
    {
        /// <summary>
        /// Used only to deliver the private MSG_ values below to this form's handle; SendMessage
        /// does not return until WndProc has processed the message.
        /// </summary>
        [DllImport("User32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        #region define

        public string g_strDataBtnTextInit = "Press the button, and set data.";
        /// <summary>
        /// Counts replies that passed the checksum, source, ID and command checks in SSI_Write;
        /// nothing in this class resets it.
        /// </summary>
        public int g_iSendDataCnt;
        /// <summary>
        /// Progress accumulator: each accepted reply adds pgb.Maximum to it, and the step value
        /// sent to WndProc is capped at pgb.Maximum.
        /// </summary>
        public int g_iPgbAddValue;

        #region Command

        /// <summary>
        /// Source byte placed at frame offset 1: requests always carry HostPC, and a normal reply
        /// is accepted only when it carries Device. In fixed-reply mode the Device value is also
        /// the byte SSI_Write waits for at the start of the reply.
        /// </summary>
        public enum SOURCE_TEXT : byte
        {
            Device = 0x52,
            HostPC = 0x57,
        }

        /// <summary>
        /// Byte offsets inside a frame. The LENGTH byte counts the header and data but not the two
        /// checksum bytes, and DATA is where the payload starts, so payload size is always the
        /// length byte minus 4.
        /// </summary>
        public enum SSI : byte
        {
            LENGTH = 0x00,
            SOURCE = 0x01,
            ExID = 0x02,
            ExCMD = 0x03,
            DATA = 0x04,
        }

        #region ID

        /// <summary>
        /// Group identifiers sent at offset ExID; a reply must echo the same byte, or SSI_Write
        /// reports MSG_ID_FAIL.
        /// </summary>
        private const byte ID_0B = 0x0B;
        private const byte ID_0E = 0x0E;
        private const byte ID_A0 = 0xA0;
        private const byte ID_A1 = 0xA1;
        private const byte ID_A2 = 0xA2;
        private const byte ID_B0 = 0xB0;
        private const byte ID_UPCA = 0xB1;
        private const byte ID_UPCE = 0xB2;
        private const byte ID_EAN8 = 0xB3;
        private const byte ID_EAN13 = 0xB4;
        private const byte ID_Code128 = 0xB5;
        private const byte ID_Code39 = 0xB6;
        private const byte ID_Code93 = 0xB7;
        private const byte ID_Code32 = 0xB8;
        private const byte ID_Code11 = 0xB9;
        private const byte ID_Codabar = 0xBA;
        private const byte ID_Plessey = 0xBB;
        private const byte ID_MSI = 0xBC;
        private const byte ID_Interleaved2of5 = 0xBD;
        private const byte ID_IATA2of5 = 0xBE;
        private const byte ID_Matrix2of5 = 0xBF;
        private const byte ID_Straight2of5 = 0xD0;
        private const byte ID_Pharmacode = 0xD1;
        private const byte ID_GS1DataBar14 = 0xD2;
        private const byte ID_GS1DataBarExpanded = 0xD3;
        private const byte ID_GS1DataBarLimited = 0xD4;
        private const byte ID_CCA = 0xD5;
        private const byte ID_CCB = 0xD6;
        private const byte ID_CCC = 0xD7;
        private const byte ID_PDF417 = 0xD8;
        private const byte ID_MicroPDF417 = 0xD9;
        private const byte ID_DataMatrix = 0xDA;
        private const byte ID_QR = 0xDB;
        private const byte ID_MicroQR = 0xDC;
        private const byte ID_AztecQR = 0xDD;
        private const byte ID_MaxiCode = 0xDE;

        #endregion

        #region CMD

        /// <summary>
        /// Command bytes sent at offset ExCMD. The same values repeat across groups (0x01 appears
        /// several times), so a request is identified by the pair of ID and CMD, not by the CMD
        /// byte alone.
        /// </summary>
        private const byte CMD_SleepWakeUp = 0x01;
        private const byte CMD_0D = 0x0D;
        private const byte CMD_AckReturn = 0x00;
        private const byte CMD_ScanControl = 0x01;
        private const byte CMD_SaveSetting = 0x08;
        private const byte CMD_FactoryDefault = 0x01;
        private const byte CMD_ScanMode = 0x02;
        private const byte CMD_AimingLED = 0x03;
        private const byte CMD_IlluminationLED = 0x04;
        private const byte CMD_Beep = 0x05;
        private const byte CMD_DecodeTime = 0x06;
        private const byte CMD_StandbyTime = 0x07;
        private const byte CMD_SameCodeDelay = 0x08;
        private const byte CMD_IlluminationLEDIntensity = 0x09;
        private const byte CMD_Sensibility = 0x0A;
        private const byte CMD_DataRedundantCheck = 0x0B;
        private const byte CMD_Gain = 0x0C;
        private const byte CMD_DecodeInfo = 0x01;
        private const byte CMD_TransmitCodeID = 0x02;
        private const byte CMD_TerminalCharacter = 0x03;
        private const byte CMD_ReadableAll = 0x01;
        private const byte CMD_UPCEANSupplementalCode = 0x02;
        private const byte CMD_Readable = 0x01;
        private const byte CMD_UPCAStripNumSystem = 0x02;
        private const byte CMD_UPCAStripCheckDigit = 0x03;
        private const byte CMD_UPCAConversionEAN13 = 0x04;
        private const byte CMD_UPCEStripNumSystem = 0x02;
        private const byte CMD_UPCEStripCheckDigit = 0x03;
        private const byte CMD_UPCEConversionUPCA = 0x04;
        private const byte CMD_EAN8StripNumSystem = 0x02;
        private const byte CMD_EAN8ConversionEAN13 = 0x03;
        private const byte CMD_EAN13StripNumSystem = 0x02;
        private const byte CMD_EAN13ConversionISBN = 0x03;
        private const byte CMD_EAN13ConversionISSN = 0x04;
        private const byte CMD_Code39FullASCIIMode = 0x02;
        private const byte CMD_Code39OutputStartStopChar = 0x03;
        private const byte CMD_Code39OptionalChecksum = 0x04;
        private const byte CMD_CodabarOptionalChecksum = 0x02;
        private const byte CMD_CodabarOutputStartStopChar = 0x03;
        private const byte CMD_MSIOptionalChecksum = 0x02;
        private const byte CMD_MSIStripChecksumchar = 0x03;
        private const byte CMD_Interleaved2of5OptionalChecksum = 0x02;
        private const byte CMD_RSS14Stacked = 0x02;
        private const byte CMD_RSS14ExtendedStacked = 0x02;
        private const byte CMD_DataMatrixRectangular = 0x03;

        #endregion

        #region Data

        /// <summary>
        /// The getters below send these as the single payload byte of their ID_0E/CMD_0D queries;
        /// the payload byte picks which value the device reports.
        /// </summary>
        private const byte Data_CommunicationStatus = 0x01;
        private const byte Data_ReadVersion = 0x02;
        private const byte Data_ReadScanMode = 0x03;
        private const byte Data_ReadScanStatus = 0x04;
        private const byte Data_ReadDecodeResult = 0x05;
        private const byte Data_ReadModelName = 0x06;

        /// <summary>
        /// Data_Read is the payload the ID_A1 and ID_A2 getters send.
        /// </summary>
        private const byte Data_Read = 0x00;
        private const byte Data_Enable = 0x0E;
        private const byte Data_Disable = 0x0D;
        private const byte Data_AckOpen = 0x01;
        private const byte Data_AckClose = 0x00;
        private const byte Data_ScanStart = 0x01;
        private const byte Data_ScanStop = 0x00;
        private const byte Data_SaveSetting = 0x01;
        private const byte Data_FactoryDefault = 0x0F;
        private const byte Data_TriggerMode = 0x01;
        private const byte Data_AutoScanMode = 0x02;
        private const byte Data_ContinueMode = 0x03;
        private const byte Data_LEDOff = 0x00;
        private const byte Data_LEDAuto = 0x01;
        private const byte Data_LEDOn = 0x02;
        private const byte Data_ReadBeepOn = 0x01;
        private const byte Data_ReadBeepTime = 0x02;
        private const byte Data_ReadBeepFrequency = 0x03;
        private const byte Data_DecodeTimeNever = 0x01;
        private const byte Data_DecodeTime5s = 0x02;
        private const byte Data_DecodeTime10s = 0x03;
        private const byte Data_StandbyTimeNever = 0x01;
        private const byte Data_StandbyTime1s = 0x02;
        private const byte Data_StandbyTime2s = 0x03;
        private const byte Data_StandbyTime3s = 0x04;
        private const byte Data_StandbyTime5s = 0x05;
        private const byte Data_StandbyTime7s = 0x06;
        private const byte Data_StandbyTime10s = 0x07;
        private const byte Data_StandbyTime15s = 0x08;
        private const byte Data_SameCodeDelayNever = 0x00;
        private const byte Data_SameCodeDelayAlways = 0x01;
        private const byte Data_SameCodeDelay100ms = 0x02;
        private const byte Data_SameCodeDelay200ms = 0x03;
        private const byte Data_SameCodeDelay300ms = 0x04;
        private const byte Data_SameCodeDelay500ms = 0x05;
        private const byte Data_SameCodeDelay1s = 0x06;
        private const byte Data_SameCodeDelay2s = 0x07;
        private const byte Data_SameCodeDelay3s = 0x08;
        private const byte Data_SameCodeDelay4s = 0x09;
        private const byte Data_SameCodeDelay5s = 0x0A;
        private const byte Data_IlluminationLEDIntensityLow = 0x01;
        private const byte Data_IlluminationLEDIntensityMedium = 0x02;
        private const byte Data_IlluminationLEDIntensityHigh = 0x03;
        private const byte Data_SensibilityLow = 0x01;
        private const byte Data_SensibilityMedium = 0x02;
        private const byte Data_SensibilityHigh = 0x03;
        private const byte Data_DataRedundantCheckOff = 0x01;
        private const byte Data_DataRedundantCheckLevel1 = 0x02;
        private const byte Data_DataRedundantCheckLevel2 = 0x03;
        private const byte Data_TransmitCodeIDNone = 0x00;
        private const byte Data_TransmitCodeIDAIM = 0x01;
        private const byte Data_TransmitCodeIDFactoryStandard = 0x02;
        private const byte Data_TerminalCharacterNone = 0x01;
        private const byte Data_TerminalCharacterCRLF = 0x02;
        private const byte Data_TerminalCharacterCR = 0x03;
        private const byte Data_TerminalCharacterTab = 0x04;
        private const byte Data_ReadableAll = 0x0E;
        private const byte Data_Readable1DBarcode = 0x01;
        private const byte Data_Readable2DBarcode = 0x02;
        private const byte Data_DisableChecksum = 0x01;
        private const byte Data_ChecksumSendCheckChar = 0x02;
        private const byte Data_ChecksumStripCheckChar = 0x03;
        private const byte Data_MSIDisableChecksum = 0x01;
        private const byte Data_MSIMod10Checksum = 0x02;
        private const byte Data_MSIMod1010Checksum = 0x03;
        private const byte Data_MSIMod1110Checksum = 0x04;

        #endregion

        #endregion

        #region Message

        /// <summary>
        /// Private window messages start at WM_USER so they stay clear of system messages. For the
        /// four failure messages, WParam packs the request as ID&lt;&lt;16 | CMD&lt;&lt;8 | first
        /// data byte. For example, ID 0xA1, CMD 0x03 and data 0x00 give 0xA10300, which WndProc
        /// splits back into the three bytes.
        /// </summary>
        private const int WM_USER = 0x400;
        private const int MSG_PROGESS = WM_USER + 500;

        private const int MSG_CHECKSUM_FAIL = WM_USER + 501;
        private const int MSG_SOURCE_FAIL = WM_USER + 502;
        private const int MSG_ID_FAIL = WM_USER + 503;
        private const int MSG_CMD_FAIL = WM_USER + 504;

        #endregion

        #endregion

        /// <summary>
        /// Payload of the last accepted reply, without header or checksum; in fixed-reply mode it
        /// holds all five reply bytes. SSI_Write sets it to null before reading, so it stays null
        /// when there is no reply, a rejected frame or a failed check.
        /// </summary>
        byte[] aryReceiveData;
        /// <summary>
        /// SSI_Write reads whatever reply is pending right after writing, so requests on this port
        /// need to run one at a time.
        /// </summary>
        public SerialPort spt;
        ProgressBar pgb;

        /// <summary>
        /// The port must already be open, because SSI_Write writes to it directly and SerialPort
        /// throws when it is closed. pgb supplies the Maximum used for progress steps and is
        /// stepped in WndProc.
        /// </summary>
        public clsCommand(SerialPort spt, ProgressBar pgb)
        {
            this.spt = spt;
            this.pgb = pgb;
        }

        /// <summary>
        /// When true, the next SSI_Write expects the short fixed-form reply instead of a
        /// length-prefixed frame. SetSleep resets it after that write, whether or not the reply
        /// came.
        /// </summary>
        bool setCMD = false;
        /// <summary>
        /// Sends ID_0B/CMD_SleepWakeUp with a single zero data byte while setCMD is set, so the
        /// reply is read in fixed five-byte form. It returns true only when that reply matches the
        /// expected sequence byte for byte. With no reply, aryReceiveData stays null and the result
        /// is false.
        /// </summary>
        public bool SetSleep()
        {
            setCMD = true;
            bool success = false;

            SSI_Write(ID_0B, CMD_SleepWakeUp, new byte[0x01]);
            setCMD = false;

            byte[] sleep = new byte[] { (byte)SOURCE_TEXT.Device, ID_A0, 0xEC, 0xFE, 0x74 };

            success = aryReceiveData != null && aryReceiveData.SequenceEqual(sleep);

            return success;
        }

        /// <summary>
        /// Pattern shared by the single-byte getters: send one query, then return the first payload
        /// byte, or 0xFF when no accepted reply was stored.
        /// </summary>
        public byte iGetCommunicationStatus()
        {
            byte iStatus = 0xFF;

            SSI_Write(ID_0E, CMD_0D, new byte[0x01] { Data_CommunicationStatus });

            if (aryReceiveData != null)
            {
                iStatus = aryReceiveData[0];
            }

            return iStatus;
        }

        /// <summary>
        /// Returns the stored payload array itself, not a copy, at whatever length the device sent,
        /// or null. The next request assigns a new array to the field rather than changing this
        /// one, so the returned reference keeps its contents.
        /// </summary>
        public byte[] aryGetVersion()
        {
            byte[] aryVersion = null;

            SSI_Write(ID_0E, CMD_0D, new byte[0x01] { Data_ReadVersion });

            if (aryReceiveData != null)
            {
                aryVersion = aryReceiveData;
            }

            return aryVersion;
        }

        public byte iGetScanMode()
        {
            byte iStatus = 0xFF;

            SSI_Write(ID_0E, CMD_0D, new byte[0x01] { Data_ReadScanMode });

            if (aryReceiveData != null)
            {
                iStatus = aryReceiveData[0];
            }

            return iStatus;
        }

        public byte[] aryGetModelName()
        {
            byte[] aryModelName = null;

            SSI_Write(ID_0E, CMD_0D, new byte[0x01] { Data_ReadModelName });

            if (aryReceiveData != null)
            {
                aryModelName = aryReceiveData;
            }

            return aryModelName;
        }

        /// <summary>
        /// Unlike the ID_0E queries above, this reads from group ID_A1 with CMD_AimingLED and
        /// payload Data_Read.
        /// </summary>
        public byte iGetAiming()
        {
            byte iStatus = 0xFF;

            SSI_Write(ID_A1, CMD_AimingLED, new byte[0x01] { Data_Read });

            if (aryReceiveData != null)
            {
                iStatus = aryReceiveData[0];
            }

            return iStatus;
        }

        public byte iGetIllumination()
        {
            byte iStatus = 0xFF;

            SSI_Write(ID_A1, CMD_IlluminationLED, new byte[0x01] { Data_Read });

            if (aryReceiveData != null)
            {
                iStatus = aryReceiveData[0];
            }

            return iStatus;
        }

        /// <summary>
        /// The three beep queries all use ID_A1/CMD_Beep and differ only in the payload byte, which
        /// selects the value the device reports.
        /// </summary>
        public byte iGetBeepOn()
        {
            byte iStatus = 0xFF;

            SSI_Write(ID_A1, CMD_Beep, new byte[0x01] { Data_ReadBeepOn });

            if (aryReceiveData != null)
            {
                iStatus = aryReceiveData[0];
            }

            return iStatus;
        }

        /// <summary>
        /// The payload array is returned as received, so assembling a multi-byte value is left to
        /// the caller.
        /// </summary>
        public byte[] aryGetBeepTime()
        {
            byte[] aryBeepTime = null;

            SSI_Write(ID_A1, CMD_Beep, new byte[0x01] { Data_ReadBeepTime });

            if (aryReceiveData != null)
            {
                aryBeepTime = aryReceiveData;
            }

            return aryBeepTime;
        }

        public byte[] aryGetBeepFreq()
        {
            byte[] aryBeepFreq = null;

            SSI_Write(ID_A1, CMD_Beep, new byte[0x01] { Data_ReadBeepFrequency });

            if (aryReceiveData != null)
            {
                aryBeepFreq = aryReceiveData;
            }

            return aryBeepFreq;
        }

        public byte iGetStandbyTime()
        {
            byte iStatus = 0xFF;

            SSI_Write(ID_A1, CMD_StandbyTime, new byte[0x01] { Data_Read });

            if (aryReceiveData != null)
            {
                iStatus = aryReceiveData[0];
            }

            return iStatus;
        }

        public byte[] aryGetSameCodeDelay()
        {
            byte[] aryBeepTime = null;

            SSI_Write(ID_A1, CMD_SameCodeDelay, new byte[0x01] { Data_Read });

            if (aryReceiveData != null)
            {
                aryBeepTime = aryReceiveData;
            }

            return aryBeepTime;
        }

        public byte iGetSensibility()
        {
            byte iStatus = 0xFF;

            SSI_Write(ID_A1, CMD_Sensibility, new byte[0x01] { Data_Read });

            if (aryReceiveData != null)
            {
                iStatus = aryReceiveData[0];
            }

            return iStatus;
        }

        public byte iGetGain()
        {
            byte iStatus = 0xFF;

            SSI_Write(ID_A1, CMD_Gain, new byte[0x01] { Data_Read });

            if (aryReceiveData != null)
            {
                iStatus = aryReceiveData[0];
            }

            return iStatus;
        }

        /// <summary>
        /// The only getter in this class that uses group ID_A2.
        /// </summary>
        public byte iGetTerminalCharacter()
        {
            byte iStatus = 0xFF;

            SSI_Write(ID_A2, CMD_TerminalCharacter, new byte[0x01] { Data_Read });

            if (aryReceiveData != null)
            {
                iStatus = aryReceiveData[0];
            }

            return iStatus;
        }

        /// <summary>
        /// Builds one request frame, writes it, waits, and parses a single reply into
        /// aryReceiveData. The frame is length, source, ID, command and data, followed by a 16-bit
        /// checksum. For SetSleep the header is 05 57 0B 01 and the data is 00; the bytes sum to
        /// 0x68 and the checksum is 0x10000 - 0x68 = 0xFF98, so the bytes sent are 05 57 0B 01 00
        /// FF 98.
        /// </summary>
        private void SSI_Write(byte ID, byte CMD, byte[] Data)
        {
            // The length counts the four header bytes plus data but not the checksum, hence the +2
            // below. The byte cast wraps past 255, so data must stay at or below 251 bytes.
            byte PacketLength = (byte)(Data.Length + 4);

            byte[] cmd = new byte[PacketLength + 2];
            cmd[0] = PacketLength;
            cmd[1] = (byte)SOURCE_TEXT.HostPC;
            cmd[2] = ID;
            cmd[3] = CMD;

            int Checksum = 0;
            for (int i = 0; i < Data.Length; i++)
            {
                cmd[4 + i] = Data[i];
                Checksum += Data[i];
            }

            // Two's-complement checksum: 65536 minus the sum of every byte before it, so the frame
            // bytes plus the checksum add up to 0 modulo 65536. The high byte is stored first.
            Checksum = (65536 - cmd[(byte)SSI.LENGTH] - cmd[(byte)SSI.SOURCE] - cmd[(byte)SSI.ExID] - cmd[(byte)SSI.ExCMD] - Checksum);
            cmd[PacketLength] = (byte)(Checksum >> 8);
            cmd[PacketLength + 1] = (byte)(Checksum & 0xFF);

            // Drops any bytes still queued for sending, so only this frame goes out.
            spt.DiscardOutBuffer();
            spt.Write(cmd, 0, cmd.Length);

            // Fixed wait for the device to answer. If nothing has arrived after 100 ms, the loop
            // is skipped and the call ends with aryReceiveData null.
            Thread.Sleep(100);

            aryReceiveData = null;
            while (spt.BytesToRead > 0)
            {
                // The first byte has two meanings: the frame length in normal mode, and the start
                // marker in fixed-reply mode.
                byte Length = (byte)spt.ReadByte();
                if (setCMD == true)
                {
                    // In fixed-reply mode, any byte other than the Device source byte is dropped
                    // and the next one is read, until a match is found or the buffer is empty.
                    if (Length == (byte)SOURCE_TEXT.Device)
                    {
                        // The fixed reply is always five bytes. ReadByte waits for each one up to
                        // the port's ReadTimeout and throws when it expires.
                        byte[] aryReply = new byte[0x05];
                        aryReply[0] = Length;
                        aryReply[1] = (byte)spt.ReadByte();  //Source
                        aryReply[2] = (byte)spt.ReadByte();  //ID
                        aryReply[3] = (byte)spt.ReadByte();  //Original CMD
                        aryReply[4] = (byte)spt.ReadByte();  //Return value

                        aryReceiveData = aryReply;
                        // Leftover input is discarded so it cannot be taken as the start of the
                        // next reply.
                        spt.DiscardInBuffer();

                        // Cleared here as well, so the following SSI_Write runs in normal mode
                        // even before the caller resets the flag.
                        setCMD = false;
                        return;
                    }
                }
                else
                {
                    // In normal mode the first byte is taken as the frame length. If it equals the
                    // Device source byte, or is shorter than the four header bytes, nothing is read
                    // or stored and the method returns with aryReceiveData null.
                    if (Length != (byte)SOURCE_TEXT.Device && Length >= (byte)SSI.DATA)
                    {
                        // The buffer holds the length byte, the rest of the header and data, and
                        // both checksum bytes. A length of 5 gives 7 bytes, with the checksum at
                        // indexes 5 and 6.
                        byte[] aryReply = new byte[Length + 0x02];
                        aryReply[0] = Length;

                        //Read new packet. Read returns only what has arrived so far, so the rest
                        //of the frame is waited for, up to another 500 ms.
                        int iRead = 1 + spt.Read(aryReply, 1, aryReply.Length - 1);
                        // The loop stops early once the buffer is full; any bytes still missing
                        // after the waits stay zero in aryReply.
                        for (int iWait = 0; iRead < aryReply.Length && iWait < 50; iWait++)
                        {
                            Thread.Sleep(10);
                            iRead += spt.BytesToRead > 0 ? spt.Read(aryReply, iRead, aryReply.Length - iRead) : 0;
                        }
                        spt.DiscardInBuffer();

                        Checksum = 0;
                        // Sums only the payload bytes: Length - 4 of them, starting at offset 4.
                        for (int i = 0; i < aryReply[0x00] - 0x04; i++)
                        {
                            Checksum += aryReply[0x04 + i];
                        }

                        Checksum = (65536 - aryReply[(byte)SSI.LENGTH] - aryReply[(byte)SSI.SOURCE] - aryReply[(byte)SSI.ExID] - aryReply[(byte)SSI.ExCMD] - Checksum);

                        // The reply checksum is recomputed the same way as the request's and
                        // compared with the two bytes right after the payload, high byte first.
                        if (Checksum == (aryReply[aryReply[0x00]] << 8) + aryReply[aryReply[0x00] + 0x01])
                        {
                            //正常處理
                            if (aryReply[(byte)SSI.SOURCE] == (byte)SOURCE_TEXT.Device)
                            {
                                // The reply must echo the request's ID and command. Checks run in
                                // the order checksum, source, ID, command; only the first failure
                                // is reported, and aryReceiveData stays null.
                                if (aryReply[(byte)SSI.ExID] == ID)
                                {
                                    if (aryReply[(byte)SSI.ExCMD] == CMD)
                                    {
                                        // Keeps only the payload; for a length of 5 that is the
                                        // single byte at index 4.
                                        aryReceiveData = new byte[aryReply[0x00] - 0x04];
                                        Array.Copy(aryReply, 0x04, aryReceiveData, 0, aryReceiveData.Length);

                                        // Progress is reported only for replies that passed every
                                        // check.
                                        g_iSendDataCnt++;
                                        g_iPgbAddValue += pgb.Maximum;
                                        if (g_iPgbAddValue >= pgb.Maximum)
                                        {
                                            // SendMessage blocks until WndProc has stepped the
                                            // bar, including its 500 ms pause.
                                            SendMessage(this.Handle, MSG_PROGESS, pgb.Maximum, 0);
                                        }
                                        else
                                        {
                                            SendMessage(this.Handle, MSG_PROGESS, g_iPgbAddValue, 0);
                                        }
                                    }
                                    else
                                    {   //CMD check fail.
                                        // Packs the request for the message box. It reads Data[0],
                                        // so it relies on requests carrying at least one data
                                        // byte; every caller here passes exactly one.
                                        int CMD_Error = (ID << 16) + (CMD << 8) + Data[0];
                                        SendMessage(this.Handle, MSG_CMD_FAIL, CMD_Error, 0);
                                    }
                                }
                                else
                                {   //ID check fail.
                                    int ID_Error = (ID << 16) + (CMD << 8) + Data[0];
                                    SendMessage(this.Handle, MSG_ID_FAIL, ID_Error, 0);
                                }
                            }
                            else
                            {   //Source check fail.
                                int Source_Error = (ID << 16) + (CMD << 8) + Data[0];
                                SendMessage(this.Handle, MSG_SOURCE_FAIL, Source_Error, 0);
                            }
                        }
                        else
                        {   //checksum error.
                            int Checksum_Error = (ID << 16) + (CMD << 8) + Data[0];
                            SendMessage(this.Handle, MSG_CHECKSUM_FAIL, Checksum_Error, 0);
                        }
                    }
                    // Normal mode handles one frame per call: it returns after the first byte
                    // whether or not a frame was accepted.
                    return;
                }
            }
        }

        /// <summary>
        /// Handles the private messages sent by SSI_Write on the thread that owns this form's
        /// handle, then passes every message, these included, on to the base Form.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case MSG_PROGESS:
                    // WParam becomes the step size; PerformStep adds it to Value, which
                    // ProgressBar keeps no higher than Maximum.
                    pgb.Step = (int)m.WParam;
                    pgb.PerformStep();
                    // Pauses for half a second. Because SendMessage waits for this handler, the
                    // serial request that sent the message waits as well.
                    Thread.Sleep(500);
                    break;

                case MSG_CHECKSUM_FAIL:
                    // Each failure box unpacks WParam into ID, CMD and data using shifts and 0xFF
                    // masks, then formats each as hex. For example, 0xA10300 shows ID:0xA1,
                    // CMD:0x03, Data:0x00.
                    MessageBox.Show("Send Comamnd ==> ID:" + strShowHexFormat(Convert.ToString(((int)m.WParam >> 16) & 0xFF, 16).ToUpper()) + ", CMD:" + strShowHexFormat(Convert.ToString(((int)m.WParam >> 8) & 0xFF, 16).ToUpper()) + ", Data:" + strShowHexFormat(Convert.ToString(((int)m.WParam) & 0xFF, 16).ToUpper()) + " return checksum fail !");
                    break;

                case MSG_SOURCE_FAIL:
                    MessageBox.Show("Send Comamnd ==> ID:" + strShowHexFormat(Convert.ToString(((int)m.WParam >> 16) & 0xFF, 16).ToUpper()) + ", CMD:" + strShowHexFormat(Convert.ToString(((int)m.WParam >> 8) & 0xFF, 16).ToUpper()) + ", Data:" + strShowHexFormat(Convert.ToString(((int)m.WParam) & 0xFF, 16).ToUpper()) + " return source fail !");
                    break;

                case MSG_ID_FAIL:
                    MessageBox.Show("Send Comamnd ==> ID:" + strShowHexFormat(Convert.ToString(((int)m.WParam >> 16) & 0xFF, 16).ToUpper()) + ", CMD:" + strShowHexFormat(Convert.ToString(((int)m.WParam >> 8) & 0xFF, 16).ToUpper()) + ", Data:" + strShowHexFormat(Convert.ToString(((int)m.WParam) & 0xFF, 16).ToUpper()) + " return ID fail !");
                    break;

                case MSG_CMD_FAIL:
                    MessageBox.Show("Send Comamnd ==> ID:" + strShowHexFormat(Convert.ToString(((int)m.WParam >> 16) & 0xFF, 16).ToUpper()) + ", CMD:" + strShowHexFormat(Convert.ToString(((int)m.WParam >> 8) & 0xFF, 16).ToUpper()) + ", Data:" + strShowHexFormat(Convert.ToString(((int)m.WParam) & 0xFF, 16).ToUpper()) + " return CMD fail !");
                    break;
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// Prefixes hex text with 0x and pads a single digit with a zero: "3" becomes "0x03", while
        /// "A1" becomes "0xA1". Input from the 0xFF-masked values above is at most two digits.
        /// </summary>
        public string strShowHexFormat(string data)
        {
            if (data.Length < 0x02)
            {
                return "0x0" + data;
            }
            else
            {
                return "0x" + data;
            }
        }
    }
}
