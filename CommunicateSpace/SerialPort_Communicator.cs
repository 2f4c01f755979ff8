/*
 * Exchanges binary frames over a serial port at 115200 baud, 8 data bits, no parity and one stop
 * bit. Each frame is B5 62, a class byte, an ID byte, a two-byte little-endian payload length, the
 * payload, and two checksum bytes. SendDataStruct turns hex-text fields into such a frame and
 * computes its checksum. ReceiveDataStruct splits received bytes back into hex-text fields and
 * checks the checksum. The communicator creates, opens and closes one port; incoming chunks go to
 * NewSerialDataRecieved subscribers, while RequestAndRead writes m_SendData and DoReceive gathers
 * a reply into m_ReceivedData. The flags m_bSending, m_bReceiving and m_bStopRightNow coordinate
 * these methods with CloseComPort.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Text;

namespace CommunicateSpace
{
    /// <summary>
    /// Every port-touching method reads m_ComPort, so CreateComlPort must run before OpenComPort,
    /// RequestAndRead or DoReceive.
    /// </summary>
    public class SerialPort_Communicator
    {
        #region Private Variable

        #endregion Private Variable

        #region Serial port access

        /// <summary>
        /// Replaced by each CreateComlPort call; PollComPort compares against it to find out when
        /// its port is no longer the current one.
        /// </summary>
        private SerialPort m_ComPort;        

        #region Send Data Structure

        /// <summary>
        /// Builds one outgoing frame in BData from fields held as hex text, two characters per
        /// byte; the text becomes bytes only when MergePayloadintoAll runs.
        /// </summary>
        public struct SendDataStruct
        {
            #region Public Field

            /// <summary>
            /// Fixed overhead in bytes: two header bytes, class, ID, two length bytes and two
            /// checksum bytes; BData has this size plus the payload length.
            /// </summary>
            public readonly static int SendDataSize = 8;
            public bool bInputFormatOK { get; set; }        //input hex or chs format is correct or not
            public byte[] BData { get; set; }               //task byte to be send
            public string HexString { get; set; }           //task hex to be send
            public string strHeader { get; set; }           //0xB5,0x62
            public string strClass { get; set; }            //frame header 1  
            public string strID { get; set; }               //frame header 2
            /// <summary>
            /// Four hex characters with the low byte first, as sent on the wire, so "0400" means a
            /// 4-byte payload.
            /// </summary>
            public string strPayloadLength { get; set; }    //payload length
            public int nPayloadLength { get; set; }         //payload length to integer
            /// <summary>
            /// Should hold nPayloadLength bytes as hex text; MergeData copies it into BData from
            /// index 6.
            /// </summary>
            public string strPayload { get; set; }          //payload values 
            #endregion Public Field


            #region Private Field

            /// <summary>
            /// Stored as two uppercase hex characters written by GenerateCheckSum.
            /// </summary>
            private string strCheckSum_CKA; //checksum of all parameters from byte #2 to #5 + payload 

            private string strCheckSum_CKB; //checksum of all parameters from byte #2 to #5 + payload  + CKA

            #endregion Private Field

            #region Constructor
            /// <summary>
            /// The default "0000" skips parsing and gives an 8-byte BData; otherwise the two
            /// character pairs are swapped before parsing, so "0400" becomes "0004", 4 bytes, and
            /// BData gets 12 bytes. strClass and strID must be hex byte text or Convert.ToByte in
            /// MergeData throws out of the constructor. The frame is merged at once with an empty
            /// payload, so payload bytes stay zero until strPayload is set and MergePayloadintoAll
            /// runs again.
            /// </summary>
            public SendDataStruct(string strClass, string strID, string strPayloadLength = "0000")
            {
                bInputFormatOK = false;

                if (strPayloadLength == "0000")
                {
                    BData = new byte[SendDataSize]; ;

                    this.nPayloadLength = 0;
                }
                else
                {
                    int nPayLoadLength = Convert.ToInt32(strPayloadLength.Substring(2, 2) + strPayloadLength.Substring(0, 2), 16);

                    this.nPayloadLength = nPayLoadLength;

                    BData = new byte[SendDataSize + nPayLoadLength]; ;
                }
                                
                HexString = "";
                                
                strHeader = "B562";

                this.strClass = strClass;

                this.strID = strID;

                this.strPayloadLength = strPayloadLength;

                strPayload = "";               
                
                strCheckSum_CKA = "";
                
                strCheckSum_CKB = "";

                MergePayloadintoAll();
            }
            /// <summary>
            /// Takes a whole frame as hex text, spaces allowed, and uses its bytes as given: no
            /// checksum is computed or checked, and bInputFormatOK reports whether every pair
            /// parsed. Class and ID come from characters 4 to 7 only when the text parsed and is
            /// longer than eight characters.
            /// </summary>
            public SendDataStruct(string strHexString)
            {
                strHexString = strHexString.Trim();

                strHexString = strHexString.Replace(" ", "");

                bInputFormatOK = false;

                BData = new byte[SendDataSize];

                HexString = "";
                                
                strHeader = "B562";

                strClass = "";

                strID = "";

                strPayloadLength = "0000";

                strPayload = "";

                nPayloadLength = 8;
                
                strCheckSum_CKA = "";

                strCheckSum_CKB = "";

                bool bFormatOK;

                BData = HexToByte(strHexString, out bFormatOK);

                bInputFormatOK = bFormatOK;

                if (bFormatOK && strHexString.Length > 8)
                {
                    strClass = strHexString.Substring(4, 2);

                    strID = strHexString.Substring(6, 2);
                }
            }
            #endregion Constructor
            #region Public Function
            /// <summary>
            /// Order matters: the first pass writes header, class, ID, length and payload into
            /// BData, GenerateCheckSum reads those bytes, and only the second pass writes CKA and
            /// CKB. BData does not follow later field changes until this is called again.
            /// </summary>
            public void MergePayloadintoAll()
            {
                MergeData(false);

                GenerateCheckSum();

                MergeData(true);
            }
            #endregion Public Function

            #region Private Function
            /// <summary>
            /// Rewrites BData in place from the text fields; a payload whose hex fails to parse is
            /// not copied, so those bytes keep their earlier values.
            /// </summary>
            private void MergeData(bool AfterGenCheckSum)
            {
                this.BData[0] = Convert.ToByte(strHeader.Substring(0, 2), 16);
                this.BData[1] = Convert.ToByte(strHeader.Substring(2, 2), 16);

                this.BData[2] = Convert.ToByte(strClass, 16);

                this.BData[3] = Convert.ToByte(strID, 16);

                // Bytes 4 and 5 take the length text in its written order, low byte first.
                this.BData[4] = Convert.ToByte(strPayloadLength.Substring(0, 2), 16);
                this.BData[5] = Convert.ToByte(strPayloadLength.Substring(2, 2), 16);

                if (nPayloadLength != 0)
                {
                    bool bFormatOK = false;

                    byte[] PaloadByte = HexToByte(strPayload, out bFormatOK);

                    if (bFormatOK)
                    {
                        PaloadByte.CopyTo(BData, 6);
                    }
                }
                if (AfterGenCheckSum)
                {
                    // The checksum fills the last two positions, indexes 6 and 7 when there is no
                    // payload.
                    BData[SendDataSize + nPayloadLength - 2] = Convert.ToByte(strCheckSum_CKA, 16);
                    BData[SendDataSize + nPayloadLength - 1] = Convert.ToByte(strCheckSum_CKB, 16);
                }
            }           

            /// <summary>
            /// Parses two characters per byte after removing spaces and returns Length/2 bytes. A
            /// pair that fails to parse leaves its byte 0 and clears bFormatOK, but the loop goes
            /// on; with an odd length the last lone character fails the same way.
            /// </summary>
            private byte[] HexToByte(string hexString, out bool bFormatOK)
            {
                bFormatOK = true;

                hexString = hexString.Trim();

                hexString = hexString.Replace(" ", "");

                byte[] returnBytes = new byte[hexString.Length / 2];

                for (int i = 0; i < hexString.Length; i += 2)
                {
                    try
                    {
                        returnBytes[i / 2] = Convert.ToByte(hexString.Substring(i, 2), 16);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("HexToByte Fail");
                        bFormatOK = false;
                    }
                }                
                return returnBytes;
            }
            /// <summary>
            /// Sums BData from index 2 to the third-last byte, that is class, ID, length and
            /// payload: sum_a adds each byte and sum_b adds each new sum_a. For bytes 06 01 00 00,
            /// sum_a ends at 7 and sum_b takes 6, 13, 20, 27, so CKA is "07" and CKB "1B".
            /// </summary>
            private void GenerateCheckSum()
            {
                // This local holds the whole checksummed span as hex, not only the payload field.
                string strPayload = GetByteToHexString(this.BData, 2, (this.BData.Length - 3));

                int sum_a = 0, sum_b = 0, wTmp;
                string strCK_CKA, strCK_CKB;

                // Steps two characters per byte: the body reads one character and advances nn, and
                // the loop's nn++ moves past the second.
                for (int nn = 0; nn < strPayload.Length; nn++)
                {
                    string tmp = strPayload[nn].ToString();
                    nn += 1;
                    wTmp = Convert.ToInt32((tmp + strPayload[nn].ToString()).Trim(), 16);
                    sum_a += wTmp;
                    sum_b += sum_a;
                }
                // "x2" pads to at least two digits but can give more, e.g. 300 gives "12C";
                // keeping the last two, "2C", is the value mod 256.
                strCK_CKA = sum_a.ToString("x2").ToUpper();
                strCK_CKB = sum_b.ToString("x2").ToUpper();

                strCK_CKA = strCK_CKA.Substring(strCK_CKA.Length - 2, 2);

                strCK_CKB = strCK_CKB.Substring(strCK_CKB.Length - 2, 2);

                this.strCheckSum_CKA = strCK_CKA;

                this.strCheckSum_CKB = strCK_CKB;
            }
            /// <summary>
            /// The range is inclusive, and indexes at or past the end are skipped rather than
            /// throwing.
            /// </summary>
            private string GetByteToHexString(byte[] BData, int nStartIndex, int nEndIndex)
            {
                string strTmp = "";

                for (int i = nStartIndex; i <= nEndIndex; i++)
                {
                    if (i < (BData.Length))
                    {
                        strTmp += BData[i].ToString("x2").ToUpper();
                    }
                }
                return strTmp;
            }            
        #endregion Private Function
        }
        #endregion Send Data Structure

        #region Receive Data Structure
        /// <summary>
        /// Parses a received buffer in its constructor, in order: ParseData first, because
        /// IsChecksumCorrect compares against the checksum text it stores, then ByteToAscii.
        /// </summary>
        public struct ReceiveDataStruct
        {
            /// <summary>
            /// Selects byte order for GetByteToHexString: Little reads the range backwards, so
            /// multi-byte numbers print most significant byte first.
            /// </summary>
            public enum Endian
            {
                Little = 0,
                Big = 1
            }

            #region Public Field
            public byte[] BData { get; set; }                   //receive byte 

            public string HexString { get; set; }               //receive whole packet with hex format
            public string AsciiString { get; set; }             //receive whole packet with Ascii format
            public string strHeader { get; set; }               //received header
            public string strClass { get; set; }                //received class
            public string strID { get; set; }                   //received ID
            public string strPayloadLength { get; set; }        //received payloadlength

            public string strPayload { get; set; }        //received payload

            /// <summary>
            /// DoReceive stops waiting as soon as this is true.
            /// </summary>
            public bool bCheckSumOK { get; set; }                 //checksum correct or not
            #endregion Public Field

            #region Private Field
            private string strCheckSum_CKA; //checksum of all parameters from byte #2 to #5 + payload 

            private string strCheckSum_CKB; //checksum of all parameters from byte #2 to #5 + payload  + CKA

            #endregion Private Field

            #region Constructor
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
            #endregion Constructor

            #region Public Function

            #region Public Clear
            /// <summary>
            /// Resets every parsed field and bCheckSumOK but keeps BData, so the struct reads as
            /// holding no valid frame.
            /// </summary>
            public void Clear()
            {
                BData = this.BData;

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
            #endregion Public Clear
            #endregion Public Function

            #region Private Function
            /// <summary>
            /// Header and length are read little-endian, so B5 62 gives strHeader "62B5" and length
            /// bytes 04 00 give "0004", parsed as 4; the payload is the next that many bytes in
            /// order. The checksum fields come from the buffer's last two bytes, wherever the
            /// length says the frame ends. With four or fewer bytes the length text is empty and
            /// payload and checksum stay empty.
            /// </summary>
            private void ParseData()
            {
                HexString = BitConverter.ToString(BData).Replace("-", "");

                strHeader = GetByteToHexString(BData, 0, 1, Endian.Little);

                strClass = GetByteToHexString(BData, 2, 2, Endian.Little);

                strID = GetByteToHexString(BData, 3, 3, Endian.Little);

                strPayloadLength = GetByteToHexString(BData, 4, 5, Endian.Little);

                if (strPayloadLength != "")
                {
                    int payloadlength = Convert.ToInt32(strPayloadLength.Trim(), 16);

                    strPayload = GetByteToHexString(BData, 6, 6 + payloadlength - 1, Endian.Big);

                    strCheckSum_CKA = GetByteToHexString(BData, BData.Length -2, BData.Length - 2, Endian.Big);
                    strCheckSum_CKB = GetByteToHexString(BData, BData.Length - 1, BData.Length - 1, Endian.Big);                    
                }
            }           
            /// <summary>
            /// The range is inclusive and indexes past the end are skipped, so a length field
            /// larger than the buffer gives a shorter payload string instead of an exception.
            /// </summary>
            private string GetByteToHexString(byte[] BData, int nStartIndex, int nEndIndex, Endian endian)
            {
                string strTmp = "";

                if (endian == Endian.Little)
                {
                    for (int i = nEndIndex; i >= nStartIndex; i--)
                    {
                        if (i < (BData.Length))
                        {
                            strTmp += BData[i].ToString("x2").ToUpper();
                        }
                    }
                }
                else if (endian == Endian.Big)
                {
                    for (int i = nStartIndex; i <= nEndIndex; i++)
                    {
                        if (i < (BData.Length))
                        {
                            strTmp += BData[i].ToString("x2").ToUpper();
                        }
                    }
                }
                return strTmp;
            }
            /// <summary>
            /// Repeats the send-side sum over bytes 2 to the third-last of the whole buffer and
            /// compares it with the last two bytes. It passes only when the buffer ends exactly
            /// where a frame ends, so bytes after a frame make it fail. An empty buffer gives "00"
            /// against empty stored text and fails.
            /// </summary>
            private void IsChecksumCorrect()
            {
                string strPayLoad = GetByteToHexString(BData, 2, (this.BData.Length - 3), Endian.Big);

                int sum_a = 0, sum_b = 0, wTmp;

                string strCK_CKA, strCK_CKB;

                for (int nn = 0; nn < strPayLoad.Length; nn++)
                {
                    string tmp = strPayLoad[nn].ToString();
                    nn += 1;
                    wTmp = Convert.ToInt32((tmp + strPayLoad[nn].ToString()).Trim(), 16);
                    sum_a += wTmp;
                    sum_b += sum_a;
                }
                strCK_CKA = sum_a.ToString("x2").ToUpper();
                strCK_CKB = sum_b.ToString("x2").ToUpper();

                strCK_CKA = strCK_CKA.Substring(strCK_CKA.Length - 2, 2);

                strCK_CKB = strCK_CKB.Substring(strCK_CKB.Length - 2, 2);

                if (strCheckSum_CKA == strCK_CKA && strCheckSum_CKB == strCK_CKB)
                {
                    this.bCheckSumOK = true;
                }
                else
                {                    
                    this.bCheckSumOK = false;
                }
            }
            /// <summary>
            /// Decodes the whole buffer with the ASCII encoding, which turns bytes above 0x7F into
            /// '?'.
            /// </summary>
            public void ByteToAscii()
            {               
                AsciiString = System.Text.Encoding.ASCII.GetString(BData);
            }
            #endregion Private Function
        }
        #endregion Receive Data Structure

        #region Serial port variable
        /// <summary>
        /// True only while RequestAndRead writes; CloseComPort waits for it to clear before
        /// closing.
        /// </summary>
        public bool m_bSending;

        /// <summary>
        /// DoReceive loops only while this is true and clears it on every exit except a stop
        /// request.
        /// </summary>
        public bool m_bReceiving;

        /// <summary>
        /// Set by CloseComPort during its attempts so a running DoReceive leaves its loop;
        /// CloseComPort clears it again before returning normally.
        /// </summary>
        public bool m_bStopRightNow;

        /// <summary>
        /// RequestAndRead writes this frame's BData as it stands, so the frame must be built and
        /// merged first.
        /// </summary>
        public SendDataStruct m_SendData;

        /// <summary>
        /// DoReceive replaces this after each read with a struct parsed from all bytes read so far.
        /// </summary>
        public ReceiveDataStruct m_ReceivedData;

        #endregion Serial port variable

        #region ComPort Access

        /// <summary>
        /// Lists port names only, without testing them, and returns true whenever it returns.
        /// </summary>
        public bool AvailableComPort(out List<string> list_strAllPorts)
        {
            list_strAllPorts = new List<string>();

            string[] ArrayComPortsNames = SerialPort.GetPortNames();

            list_strAllPorts = ArrayComPortsNames.OfType<string>().ToList();

            return true;
        }
        /// <summary>
        /// Tries to open each port with the same settings CreateComlPort uses and marks it false if
        /// Open throws, for example while another program holds it. Index i of list_bAvailable
        /// belongs to index i of list_strAllPorts.
        /// </summary>
        public bool AvailableComPort_New(out List<string> list_strAllPorts, out List<bool> list_bAvailable)
        {
            list_strAllPorts = new List<string>();
            list_bAvailable = new List<bool>();

            string[] ArrayComPortsNames = SerialPort.GetPortNames();

            list_strAllPorts = ArrayComPortsNames.OfType<string>().ToList();

            foreach (string S in ArrayComPortsNames)
            {
                SerialPort testPort = new SerialPort(S, 115200, Parity.None, 8, StopBits.One);
                Boolean portOpens = true;
                try { testPort.Open(); }
                catch (Exception ex) { portOpens = false; }
                finally { testPort.Dispose(); }
                list_bAvailable.Add(portOpens);
            }
            return true;
        }

        /// <summary>
        /// Only constructs the port object; nothing is opened until OpenComPort.
        /// </summary>
        public bool CreateComlPort(string strComPort)
        {
            m_ComPort = new SerialPort(strComPort, 115200, Parity.None, 8, StopBits.One);//預設值

            return true;
        }

        /// <summary>
        /// Acts only when a port exists and is not open yet; otherwise it returns false with an
        /// empty message. CloseComPort detaches the handler attached here.
        /// </summary>
        public bool OpenComPort(out string ErrMsg)
        {
            ErrMsg = "";

            try
            {
                if (m_ComPort != null && !m_ComPort.IsOpen)
                {
                    m_ComPort.DataReceived += ComPort_DataReceived;

                    // Set before Open, because SerialPort rejects changing ReadBufferSize on an
                    // open port.
                    m_ComPort.ReadBufferSize = 4096;

                    m_ComPort.Close();

                    m_ComPort.Open();

                    // Discarding both buffers right after opening drops anything queued before
                    // this session.
                    m_ComPort.DiscardInBuffer();

                    m_ComPort.DiscardOutBuffer();

                    // Mono never raises DataReceived, so there a reader runs it while the port is open.
                    if (Type.GetType("Mono.Runtime") != null)
                        new System.Threading.Thread(PollComPort) { IsBackground = true }.Start(m_ComPort);

                    ErrMsg = "Open() succeed";

                    Console.WriteLine(ErrMsg);

                    return true;
                }
            }
            catch (Exception ex)
            {
                ErrMsg = "Open() fail:" + ex.Message;

                Console.WriteLine(ErrMsg);

                return false;
            }
            return false;
        }

        /// <summary>
        /// Makes up to ten attempts 100 ms apart, about one second in all, and closes only while no
        /// RequestAndRead write is in progress. If the port is null or already closed, it waits out
        /// every attempt and returns false.
        /// </summary>
        public bool CloseComPort(out string ErrMsg)
        {
            ErrMsg = "";

            try
            {
                for (int i = 0; i < 10; i++)
                {
                    // Raised on each attempt, so DoReceive sees it while the close is waiting.
                    m_bStopRightNow = true;

                    if (m_ComPort != null && m_ComPort.IsOpen && !m_bSending)
                    {
                        m_ComPort.DataReceived -= ComPort_DataReceived;

                        m_ComPort.Close();

                        ErrMsg = "Close() succeed";

                        Console.WriteLine(ErrMsg);

                        m_bStopRightNow = false;

                        return true;
                    }
                    System.Threading.Thread.Sleep(100);
                }

                m_bStopRightNow = false;
            }
            catch (Exception ex)
            {
                ErrMsg = "Close() error: " + ex.Message;

                Console.WriteLine(ErrMsg);

                return false;
            }

            return false;
        }
        #endregion ComPort Access
        /// <summary>
        /// Thread body under Mono: checks every 5 ms and calls the same handler the event would,
        /// passing null arguments, which the handler does not read.
        /// </summary>
        private void PollComPort(object port)
        {
            try
            {
                // ComPort_DataReceived reads m_ComPort, so polling ends once another port replaced it.
                while (port == m_ComPort && ((SerialPort)port).IsOpen)
                {
                    if (((SerialPort)port).BytesToRead > 0)
                        ComPort_DataReceived(port, null);
                    else
                        System.Threading.Thread.Sleep(5);
                }
            }
            catch (Exception)
            {
                // The port was closed while it was read.
            }
        }

        /// <summary>
        /// Reads everything buffered at this moment in one call and hands that chunk to
        /// NewSerialDataRecieved subscribers, so a chunk may hold part of a frame or several
        /// frames. It runs on the port's event thread or the Mono polling thread, not the thread
        /// that opened the port.
        /// </summary>
        private void ComPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            if (!m_ComPort.IsOpen)
                return;

            int intRecLength = m_ComPort.BytesToRead; //收到幾個 bytes

            byte[] SerialInByte = new byte[intRecLength];

            if (intRecLength <= 0) //防呆 沒收到任何資料
                return;
            try
            {
                int length = m_ComPort.Read(SerialInByte, 0, intRecLength);

                if (length == 0) return;
            }
            catch (Exception ex)
            {
                Console.WriteLine("ComPort_DataReceived Exception");
            }
            if (NewSerialDataRecieved != null)
            {
                NewSerialDataRecieved(this, new SerialDataEventArgs(SerialInByte));
            }
        }

        /// <summary>
        /// Raised once per chunk; with no subscribers the chunk is read and discarded.
        /// </summary>
        public event EventHandler<SerialDataEventArgs> NewSerialDataRecieved;

        /// <summary>
        /// Exposes the same bytes twice: data is the array that was read, and byte_Data is a
        /// separate List made from it by ToList.
        /// </summary>
        public class SerialDataEventArgs : EventArgs
        {
            public List<byte> byte_Data;
            public byte[] data;

            public SerialDataEventArgs(byte[] dataInByteArray)
            {
                data = dataInByteArray;

                byte_Data = dataInByteArray.ToList();
            }
        }

        #region Request and Receive

        private int nReceiveCount = 0;
        /// <summary>
        /// Sets m_bSending around the write so CloseComPort does not close mid-write, then sends
        /// m_SendData.BData in one Write. Failures are logged and added to ErrMsg, and finally
        /// clears m_bSending whatever happens.
        /// </summary>
        public bool RequestAndRead(int nInterval, out string ErrMsg)
        {
            ErrMsg = "";

            m_bSending = true;

            bool bOK = false;

            try
            {
                // Clearing the input first means any reply read afterwards belongs to this request
                // and not to an earlier one. The output is kept: the previous command may not be
                // sent out yet.
                m_ComPort.DiscardInBuffer();

                m_ComPort.Write(this.m_SendData.BData, 0, this.m_SendData.BData.Length);

                Console.WriteLine("Send: " + this.m_SendData.strClass + "," + this.m_SendData.strID);
            }
            catch (Exception ex)
            {
                ErrMsg += "SendData() error: " + ex.Message;
                Console.WriteLine("SendData() error: " + ex.Message);
                bOK = false;
            }
            finally
            {
                m_bSending = false;
            }
            return bOK;
        }
        /// <summary>
        /// Each round sleeps nInterval ms, reads whatever is buffered, and reparses everything read
        /// so far into at most 2048 bytes. It returns true once the checksum passes. After 10
        /// rounds without that it clears m_ReceivedData and returns false, about one second with
        /// nInterval 100. It also returns false when m_bReceiving or m_bStopRightNow ends the loop.
        /// </summary>
        private bool DoReceive(int nInterval, out string ErrMsg)
        {
            ErrMsg = "";

            byte[] readBuffer = new byte[2048];

            int time = 0;

            int received = 0;

            // Clearing first keeps a passing checksum from a previous call from ending this loop
            // at once.
            m_ReceivedData.Clear();
           
            while (m_bReceiving && !m_bStopRightNow)
            {
                bool dataReady = m_ComPort.DsrHolding;

                System.Threading.Thread.Sleep(nInterval);

                dataReady = m_ComPort.DsrHolding;

                if (m_ComPort.BytesToRead > 0)
                {
                    try
                    {
                        // A read takes only what is buffered so far, so a frame split across reads
                        // is appended to the bytes already read and fails the checksum until the
                        // bytes read hold a whole frame.
                        int length = m_ComPort.Read(readBuffer, received, readBuffer.Length - received);

                        // The buffer keeps its full size, and only the bytes read so far are
                        // parsed.
                        received += length;

                        m_ReceivedData = new ReceiveDataStruct(readBuffer.Take(received).ToArray());                        
                    }
                    catch (TimeoutException ex)
                    {
                        // A read timeout drops the partial data and clears m_bReceiving, so the
                        // loop ends after this round.
                        m_ReceivedData.Clear();

                        m_bReceiving = false;

                        Console.WriteLine(string.Format("讀取逾時:{0}", ex.ToString()));
                    }
                    catch (Exception ex)
                    {
                        // Any other read error also closes the port, which sets and then clears
                        // m_bStopRightNow.
                        CloseComPort(out ErrMsg);                        

                        m_bReceiving = false;

                        m_ReceivedData.Clear();

                        Console.WriteLine(string.Format("出問題啦:{0}", ex.ToString()));
                    }
                }

                if (m_ReceivedData.bCheckSumOK)
                {
                    m_bReceiving = false;

                    Console.WriteLine("Receive: " + this.m_ReceivedData.strClass + " " + this.m_ReceivedData.strID);

                    return true;
                }

                // Counts rounds, not milliseconds, so the wait scales with nInterval.
                time++;

                if (time >= 10)
                {
                    m_ReceivedData.Clear();

                    m_bReceiving = false;

                    Console.WriteLine("Receive timeout");

                    return false;
                }
            }
            return false;            
        }

        #endregion Request and Receive       

        #endregion Serial port access
    }
}
