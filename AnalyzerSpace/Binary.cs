/*
 * Finds one binary frame at a given offset in a byte buffer, checks that it fits and that its
 * checksum matches, and hands its payload to one of seven NAV parsers on a background task.
 * Initial stores the buffer. Each Parser call tries only the exact start index it is given: header
 * check, then fit check, then checksum through ReceiveDataStruct, and it reports the inclusive
 * last index of the frame. The start index, frame length and end index live in fields shared by
 * these steps, so the steps must run in that order on one thread. ReceiveDataStruct turns a frame
 * into uppercase hex strings for class, ID, payload and checksum, and JudgeCommandName maps class
 * and ID to a command name.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace AnalyzerSpace
{
    public class Binary
    {
        /// <summary>
        /// The whole input, copied by Initial; every index in this class points into it.
        /// </summary>
        List<byte> m_Receive_Byte_Data = new List<byte>();
        /// <summary>
        /// Set by FindTheBinaryHeader to the index of the 0xB5 byte of the frame being checked.
        /// </summary>
        int m_nDataStartIndex;
        /// <summary>
        /// Index of the last byte of the most recent frame that passed its checksum; a later frame
        /// that fails does not reset it.
        /// </summary>
        int m_nDataEndIndex;
        /// <summary>
        /// Total frame length in bytes: the payload length plus 8 for the header, class, ID, length
        /// field and two checksum bytes.
        /// </summary>
        int m_nData_Length;
        public int nTemp;
        string m_strDataType = "";
        /// <summary>
        /// One parser object per supported command; Set_Binary_Data queues work on them and Clear
        /// resets them.
        /// </summary>
        public NAV_PVT nav_pvt = new NAV_PVT();
        public NAV_PVTHR nav_pvthr = new NAV_PVTHR();
        public NAV_SATB nav_satb = new NAV_SATB();
        public NAV_SATR nav_satr = new NAV_SATR();
        public NAV_SOL nav_sol = new NAV_SOL();
        public NAV_STATUS nav_status = new NAV_STATUS();
        public NAV_VELNED nav_velned = new NAV_VELNED();

        /// <summary>
        /// Decoded view of one complete frame. The constructor runs the parse, the checksum test
        /// and the ASCII copy, so a new value is ready to read.
        /// </summary>
        public struct ReceiveDataStruct
        {
            byte[] _BData;
            string _HexString;
            string _AsciiString;

            string _strHeader;
            string _strClass;
            string _strID;
            string _strPayloadLength;
            string _strPayload;

            string strCheckSum_CKA;
            string strCheckSum_CKB;
            bool _bCheckSumOK;

            public byte[] BData
            {
                get
                {
                    return this._BData;
                }
                set
                {
                    this._BData = value;
                }
            }
            public string HexString
            {
                get
                {
                    return this._HexString;
                }
                set
                {
                    this._HexString = value;
                }
            }
            public string AsciiString
            {
                get
                {
                    return this._AsciiString;
                }
                set
                {
                    this._AsciiString = value;
                }
            }
            public string strHeader
            {
                get
                {
                    return this._strHeader;
                }
                set
                {
                    this._strHeader = value;
                }
            }
            public string strClass
            {
                get
                {
                    return this._strClass;
                }
                set
                {
                    this._strClass = value;
                }
            }
            public string strID
            {
                get
                {
                    return this._strID;
                }
                set
                {
                    this._strID = value;
                }
            }
            public string strPayloadLength
            {
                get
                {
                    return this._strPayloadLength;
                }
                set
                {
                    this._strPayloadLength = value;
                }
            }
            public string strPayload
            {
                get
                {
                    return this._strPayload;
                }
                set
                {
                    this._strPayload = value;
                }
            }
            public bool bCheckSumOK
            {
                get
                {
                    return this._bCheckSumOK;
                }
                set
                {
                    this._bCheckSumOK = value;
                }
            }
            /// <summary>
            /// BData must hold the whole frame, from the header through both checksum bytes.
            /// IsChecksumCorrect needs at least four bytes, or its Substring length goes negative
            /// and throws. The order matters: ParseData sets HexString and the received checksum
            /// strings that IsChecksumCorrect compares.
            /// </summary>
            public ReceiveDataStruct(byte[] BData)
            {
                this.BData = BData;
                HexString = "";
                AsciiString = "";
                strHeader = "";
                strClass = "";
                strID = "";
                strPayloadLength = "";
                strPayload = "";
                strCheckSum_CKA = "";
                strCheckSum_CKB = "";
                bCheckSumOK = false;
                ParseData();
                IsChecksumCorrect();
                ByteToAscii();
            }
            /// <summary>
            /// Keeps the bytes but empties every derived string and marks the checksum failed;
            /// nothing recomputes them afterwards.
            /// </summary>
            public void Clear()
            {
                BData = BData;
                HexString = "";
                AsciiString = "";
                strHeader = "";
                strClass = "";
                strID = "";
                strPayloadLength = "";
                strPayload = "";
                strCheckSum_CKA = "";
                strCheckSum_CKB = "";
                bCheckSumOK = false;
            }
            private void ParseData()
            {
                // BitConverter gives uppercase pairs joined by dashes, so a frame B5 62 01 07
                // becomes "B5620107", two characters per byte.
                HexString = BitConverter.ToString(BData).Replace("-", "");
                // Little reads from the end index down, so the bytes B5 62 give "62B5".
                strHeader = GetByteToHexString(BData, 0, 1, Endian.Little);  // Header: B5 62

                strClass = GetByteToHexString(BData, 2, 2, Endian.Little);   // Class

                strID = GetByteToHexString(BData, 3, 3, Endian.Little);      // ID

                // Reads byte 5 then byte 4, high byte first: length bytes 5C 00 give "005C", which
                // is 92.
                strPayloadLength = GetByteToHexString(BData, 4, 5, Endian.Little);   // 0005代表後面有5個byte
                if (strPayloadLength != "")
                {
                    int lenght = Convert.ToInt32(strPayloadLength.Trim(), 16);
                    // Skips 12 characters (six header bytes) and the last 4 (two checksum bytes).
                    // A 100-byte frame has 200 hex characters and leaves 184, that is 92 payload
                    // bytes.
                    strPayload = HexString.Substring(12, HexString.Length - 12 - 4);
                    // The checksum bytes are the last two of the frame, read one each as
                    // two-character strings to match the computed ones.
                    strCheckSum_CKA = GetByteToHexString(BData, BData.Length - 2, BData.Length - 2, Endian.Big);
                    strCheckSum_CKB = GetByteToHexString(BData, BData.Length - 1, BData.Length - 1, Endian.Big);
                }
            }
            /// <summary>
            /// Returns the bytes from nStartIndex to nEndIndex inclusive as uppercase hex, reversed
            /// for Little. Indexes past the array are skipped, so a short frame yields a shorter or
            /// empty string instead of throwing.
            /// </summary>
            private string GetByteToHexString(byte[] BData, int nStartIndex, int nEndIndex, Endian endian)
            {
                string strReturn = "";
                if (endian == Endian.Little)
                {
                    for (int i = nEndIndex; i >= nStartIndex; i--)
                    {
                        if (i < BData.Length)
                        {
                            strReturn += BData[i].ToString("x2").ToUpper();
                        }
                    }
                }
                else if (endian == Endian.Big)
                {
                    for (int i = nStartIndex; i <= nEndIndex; i++)
                    {
                        if (i < BData.Length)
                        {
                            strReturn += BData[i].ToString("x2").ToUpper();
                        }
                    }
                }
                return strReturn;
            }
            private void IsChecksumCorrect()
            {
                // The checksum covers class, ID, length and payload: it skips the 4 characters of
                // B5 62 and drops the 4 of the checksum itself.
                string sCRC_Calculate = HexString.Substring(4, HexString.Length - 4 - 4);
                int CKA = 0;
                int CKB = 0;

                // Each pass reads two characters as one byte; the i++ inside the body moves to the
                // pair's second character.
                for (int i = 0; i < sCRC_Calculate.Length; i++)
                {
                    string strData = sCRC_Calculate[i].ToString();
                    i++;
                    strData += sCRC_Calculate[i].ToString();

                    int nCRC = Convert.ToInt32(strData.Trim(), 16);
                    // 8-bit Fletcher-style sum: for class 01 and ID 07, CKA goes 1 then 8 and CKB
                    // goes 1 then 9.
                    CKA += nCRC;
                    CKB += CKA;
                }
                string strCKA_ = CKA.ToString("x2").ToUpper();
                string strCKB_ = CKB.ToString("x2").ToUpper();

                // Only the last two hex digits are kept, which is the sum modulo 256: a CKA of
                // 0x1A3 gives "A3".
                strCKA_ = strCKA_.Substring(strCKA_.Length - 2, 2);
                strCKB_ = strCKB_.Substring(strCKB_.Length - 2, 2);

                if (strCheckSum_CKA == strCKA_ && strCheckSum_CKB == strCKB_)
                {
                    bCheckSumOK = true;
                }
                else
                {
                    bCheckSumOK = false;
                }
            }
            public void ByteToAscii()
            {
                // Under Encoding.ASCII, bytes above 0x7F come out as '?'.
                AsciiString = Encoding.ASCII.GetString(BData);
            }
            public enum Endian
            {
                Little, Big
            }
        }

        /// <summary>
        /// Resets the seven command parsers; the buffer and search indexes stay as they are.
        /// </summary>
        public void Clear()
        {
            nav_pvt.Clear();
            nav_pvthr.Clear();
            nav_satb.Clear();
            nav_satr.Clear();
            nav_sol.Clear();
            nav_status.Clear();
            nav_velned.Clear(); 
        }
        /// <summary>
        /// Must run before Parser, which searches this list.
        /// </summary>
        public void Initial(byte[] byteFileData)
        {
            m_Receive_Byte_Data = byteFileData.ToList();
        }
        /// <summary>
        /// dtFileCreateTime and byteFileData are not read here. The search runs on the list from
        /// Initial and only at nStartIndex, so the caller steps the index forward itself. After a
        /// failed match, nEndIndex repeats the last successful end index, or 0 if there has been
        /// none.
        /// </summary>
        public void Parser(DateTime dtFileCreateTime, byte[] byteFileData, int nStartIndex,out int nEndIndex)
        {
            SearchBinary(nStartIndex);
            nEndIndex = m_nDataEndIndex;
        }
        bool FindTheBinaryHeader(int nIndex)
        {
            // Needs six bytes from nIndex so that the length bytes at nIndex+4 and nIndex+5 exist;
            // the frame must start with 0xB5 0x62.
            if (m_Receive_Byte_Data.Count > nIndex + 5 && m_Receive_Byte_Data[nIndex] == 0xB5 && m_Receive_Byte_Data[nIndex+1] == 0x62)
            {
                m_strDataType = "BINARY";
                // Little-endian length, high byte first in the string: bytes 5C 00 give "005C",
                // which is 92, so the frame is 100 bytes.
                string strLength = m_Receive_Byte_Data[nIndex + 5].ToString("X2") + m_Receive_Byte_Data[nIndex + 4].ToString("X2");
                m_nData_Length = Convert.ToInt32(strLength, 16) + 8;

                m_nDataStartIndex = nIndex;

                return true;
            }
            return false;
        }
        bool FindTheBinaryFooter()
        {
            // The frame fits when the buffer holds at least start plus length bytes: with start 10
            // and length 100 it needs 110.
            if (m_Receive_Byte_Data.Count < m_nDataStartIndex + m_nData_Length)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns false when there is no header at nIndex, the frame runs past the buffer, or the
        /// checksum fails; only a full pass reaches the NAV parsers.
        /// </summary>
        bool SearchBinary(int nIndex)
        {
            if (!GetBinarySentence(nIndex))
            {
                return false;
            }
            if (!ValidBinarySentence(out var Now_ReceivedData))
            {
                return false;
            }
            ParserBinary(Now_ReceivedData);
            return true;
        }
        bool GetBinarySentence(int nStartIndex)
        {
            bool bFindTheBinaryHeaderState = false;
            bool bFindTheBinaryFooterState = false;

            // The assignment sits inside the condition, so the fit check runs only when a header
            // was found, since it uses the length that header set.
            if (bFindTheBinaryHeaderState = FindTheBinaryHeader(nStartIndex))
            {
                bFindTheBinaryFooterState = FindTheBinaryFooter();
            }

            if ((bFindTheBinaryHeaderState && bFindTheBinaryFooterState))
            {
                return true;
            }
            return false;
        }
        bool ValidBinarySentence(out ReceiveDataStruct Now_ReceivedData)
        {
            List<byte> byteReceived = new List<byte>();

            try
            {
                // The fit check has already ensured that this range exists.
                byteReceived = m_Receive_Byte_Data.GetRange(m_nDataStartIndex, m_nData_Length); 
            }
            catch (Exception)
            {
                Console.WriteLine("ValidBinarySentence Exception");
            }

            Now_ReceivedData = new ReceiveDataStruct(byteReceived.ToArray());

            if (Now_ReceivedData.bCheckSumOK)
            {
                // Inclusive last byte: start 10 and length 100 give 109.
                m_nDataEndIndex = m_nDataStartIndex + m_nData_Length - 1;
                return true;
            }
            return false;
        }
        void ParserBinary(ReceiveDataStruct Now_ReceivedData)
        {
            List<byte> byteReceived = new List<byte>();

            try
            {
                byteReceived = m_Receive_Byte_Data.GetRange(m_nDataStartIndex, m_nData_Length);
            }
            catch (Exception)
            {
                Console.WriteLine("ValidBinarySentence Exception");
            }

            Set_Binary_Data(Now_ReceivedData);
        }
        /// <summary>
        /// Returns false only for a failed checksum. An unknown class or ID, and NAV-BAS, which has
        /// no case here, still return true with nothing queued.
        /// </summary>
        public bool Set_Binary_Data(ReceiveDataStruct Now_ReceivedData)
        {
            if (Now_ReceivedData.bCheckSumOK == false)
            {
                return false;
            }

            string strBinaryCommandName = JudgeCommandName(Now_ReceivedData);

            switch (strBinaryCommandName)
            {
                case "NAV-SOL":
                    // Each parse runs on the thread pool and its task is collected in
                    // Analyzer.Tasks_Parser, so several tasks may run on the same parser object at
                    // once. The lambda captures this call's own copy of the frame.
                    Analyzer.Tasks_Parser.Add(Task.Run(() => nav_sol.Parser(Now_ReceivedData.strPayload)));
                    break;
                case "NAV-STATUS":
                    Analyzer.Tasks_Parser.Add(Task.Run(() => nav_status.Parser(Now_ReceivedData.strPayload)));
                    break;
                case "NAV-VELNED":
                    Analyzer.Tasks_Parser.Add(Task.Run(() => nav_velned.Parser(Now_ReceivedData.strPayload)));
                    break;
                case "NAV-PVT":
                    Analyzer.Tasks_Parser.Add(Task.Run(() => nav_pvt.Parser(Now_ReceivedData.strPayload)));
                    break;
                case "NAV-PVTHR":
                    Analyzer.Tasks_Parser.Add(Task.Run(() => nav_pvthr.Parser(Now_ReceivedData.strPayload)));
                    break;
                case "NAV-SATR":
                    Analyzer.Tasks_Parser.Add(Task.Run(() => nav_satr.Parser(Now_ReceivedData.strPayload)));
                    break;
                case "NAV-SATB":
                    Analyzer.Tasks_Parser.Add(Task.Run(() => nav_satb.Parser(Now_ReceivedData.strPayload)));
                    break;

            }

            return true;
        }

        /// <summary>
        /// Class and ID are two-digit uppercase hex strings, so "12" means 0x12, not twelve. Any
        /// other class or ID gives "".
        /// </summary>
        public string JudgeCommandName(ReceiveDataStruct Now_ReceivedData)
        {
            string strClass = Now_ReceivedData.strClass;
            string strID = Now_ReceivedData.strID;
            if (strClass == "01")
            {
                if (strID == "03")
                {
                    return "NAV-STATUS";  // NAV-STATUS (0x01 0x03)
                }
                else if (strID == "06")
                {
                    return "NAV-SOL";  // NAV-SOL (0x01 0x06)
                }
                else if (strID == "07")
                {
                    return "NAV-PVT";  // NAV-PVT (0x01 0x07)
                }
                else if (strID == "08")
                {
                    return "NAV-PVTHR";  // NAV-PVTHR (0x01 0x08)
                }
                else if (strID == "12")
                {
                    return "NAV-VELNED";  // NAV-VELNED (0x01 0x12)
                }
                else if (strID == "35")
                {
                    return "NAV-SATR";  // NAV-SATR(0x01 0x35)
                }
                else if (strID == "36")
                {
                    return "NAV-SATB";  // NAV-SATB(0x01 0x36)
                }
                else if (strID == "61")
                {
                    return "NAV-BAS";  // NAV-BAS(0x01 0x61)
                }
            }
            return "";
        }

    }
}
