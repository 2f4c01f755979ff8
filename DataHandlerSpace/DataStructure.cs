/*
 * Holds the shared program state for a serial-port command tool and converts binary protocol
 * payloads, carried as hex text, to and from named text fields. DataStructure is a lazily created
 * singleton. Its public fields hold outgoing data, the current command, command-line input, port
 * and module details, positions parsed from NMEA text, and one Command_Payload object.
 * Command_Payload owns one object per message type. Each of these reads a payload with
 * ParserPayload through the private Parser, and many also build one with MergerPayload through the
 * private Merger. Many also check an acknowledgement with ParserResult. Multi-byte fields are
 * little-endian on the wire; ParserByte and MergerByte reverse them, so a value that is read and
 * then written keeps the same layout.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Collections;


namespace DataHandlerSpace
{
    /// <summary>
    /// Every public field below lives on the single Instance. A change made by one caller is
    /// therefore seen by every other caller that reads the same field or nested object, because all
    /// of them share that one DataStructure.
    /// </summary>
    public class DataStructure
    {
        /// <summary>
        /// Singleton Pattern 声明区
        /// </summary>
        private DataStructure() { }
        /// <summary>
        /// Lazy gives a single shared instance, created on first access. Its default mode is
        /// thread-safe, so concurrent first calls still get the same object.
        /// </summary>
        private static readonly Lazy<DataStructure> LazyInstance = new Lazy<DataStructure> (() => new DataStructure());
        /// <summary>
        /// The first read of Instance builds the DataStructure. That runs every field initializer
        /// below, so the nested command, listen, module and payload objects all exist from the
        /// first access onward.
        /// </summary>
        public static DataStructure Instance
        {
            get {
                return LazyInstance.Value;
            }
        }

        /// <summary>
        /// 协议内使用的数据结构
        /// </summary>

        // 后续SendHandlerClass目录下的SendHandler类适用此数据类。
        public string m_strFreeData;        // 通过串口发送的数据，以字符串形式存储
        public byte[] m_byteFreeBinaryData; // 通过串口发送的数据，以byte[]形式存储

        // ReceiveHandlerClass目录下的ReceiveHandler类适用此数据类。
        public DataStructure.CommandDataStructure commandDataStructure = new DataStructure.CommandDataStructure(); // 将运行时的各种命令数据存放到此结构体中，以供程序内部及外部进行使用
        public DataStructure.CommandLine commandLine = new DataStructure.CommandLine(); // 通过命令行使用此结构体给应用程序进行传输数据(命令的Class和ID)

        // SerialDataHandlerClass目录下的SerialDataHandler类适用此数据类
        public string m_strErrorMessage;        // 实例化SerialDataHandler类时检测到的错误信息
        /// <summary>
        /// Raw port bytes go in through listenData.Add_NMEA_Data. Afterwards the GGA_ properties
        /// hold the fix from the newest chunk that carried a usable $GPGGA sentence.
        /// </summary>
        public DataStructure.ListenData listenData = new DataStructure.ListenData(); // 从端口查到的数据
        /// <summary>
        /// Holds port and module details as plain properties. The two lists inside it are not
        /// created by its constructor, so they stay null until something assigns them.
        /// </summary>
        public DataStructure.ModuleInfo moduleInfo = new DataStructure.ModuleInfo(); // 实例化SerialDataHandler类能够读取到的相关信息

        // command payload
        // ParserJudgeClass目录下的ParserJudge类适用此数据类
        public DataStructure.Command_Payload Payload_Command = new DataStructure.Command_Payload();
        /// <summary>
        /// A plain holder for the current command's class, ID, payload and text.
        /// </summary>
        public class CommandDataStructure
        {
            /// <summary>
            /// Starts as true, so before any command has been handled the state already reads as
            /// finished. Nothing in this class sets it back to false.
            /// </summary>
            public bool bParserFinished { get; set; } = true; // 是否执行完命令
            public string CommandInput { get; set; } // 发送的命令input
            public string CommandOutput { get; set; } // 获取的命令output
            public string CommandClass { get; set; } // 命令的Class
            public string CommandID { get; set; } // 命令的ID
            public string CommandPayload { get; set; } // 命令的Payload
        }

        /// <summary>
        /// Two plain strings with no checks on their content. Both stay null until a caller assigns
        /// them.
        /// </summary>
        public class CommandLine
        {
            public string strInputClass { get; set; } // 从命令行传入要执行命令的Class
            public string strInputID { get; set; } // 从命令行传入要执行命令的ID
        }

        // 端口侦听到的数据(需要调用方法Add_NMEA_Data(byte[] data)传入侦听到的byte,NMEA_Data会自动执行分割并存储值)
        public class ListenData
        {
            /// <summary>
            /// Holds decimal degrees from the newest accepted $GPGGA sentence. It keeps its old
            /// value while chunks without such a sentence arrive, and it is reset to 0 when an
            /// accepted sentence has an empty or unreadable latitude field.
            /// </summary>
            public double GGA_dLatitude { get; set; }
            /// <summary>
            /// Uses the same conversion as latitude and also accepts three-digit degrees. Example:
            /// "01131.000" splits into "011" and "31.000", which gives 11 + 31 / 60 = 11.516667
            /// after rounding.
            /// </summary>
            public double GGA_dLongitude { get; set; }
            /// <summary>
            /// Taken from comma field 9 of the sentence with double.TryParse. A blank or malformed
            /// field sets it to 0 rather than keeping the previous height.
            /// </summary>
            public double GGA_dHeight { get; set; }
            /// <summary>
            /// Taken from comma field 6 with int.TryParse. A non-numeric field gives 0, so an
            /// unreadable quality and a stored quality of 0 look the same to callers.
            /// </summary>
            public int GGA_nQuality { get; set; }

            /// <summary>
            /// Grows by one entry for each Add_NMEA_Data call. Nothing in this class removes
            /// entries, so it holds every chunk received since the object was created.
            /// </summary>
            private List<string> _NMEA_Data = new List<string>();
            /// <summary>
            /// Returns the same list object that Add_NMEA_Data appends to, not a copy. Callers can
            /// read the stored chunks, or change them directly.
            /// </summary>
            public List<string> NMEA_Data
            {
                get
                {
                    return _NMEA_Data;
                }
            }
            /// <summary>
            /// Every chunk is appended to NMEA_Data and kept in arrival order; later parsing reads
            /// only the newest one.
            /// </summary>
            public void Add_NMEA_Data(byte[] data)
            {
                // Each byte becomes one ASCII character. A chunk may end in the middle of a
                // sentence, and lines are not joined across chunks, so a sentence split between
                // two calls is parsed as two separate fragments.
                string strNMEA1 = Encoding.ASCII.GetString(data.ToArray());
                // The append must come first, because ParserNMEA reads only the element at the end
                // of the list.
                _NMEA_Data.Add(strNMEA1);
                // Parsing runs right away on every append. The GGA_ properties are therefore
                // already updated when Add_NMEA_Data returns.
                ParserNMEA();
            }

            /// <summary>
            /// Only the chunk added last is scanned, one line at a time. Only lines whose first
            /// field is exactly "$GPGGA" are handled; other talker prefixes are skipped.
            /// </summary>
            private void ParserNMEA()
            {
                // The list cannot be empty here, because ParserNMEA is only called from
                // Add_NMEA_Data right after an append.
                string strLastData = _NMEA_Data[_NMEA_Data.Count - 1];
                // Splits only on '\n'. A '\r' before the newline stays on each line, but it only
                // touches the last comma field, which is not one of the fields read below.
                string[] sArray=strLastData.Split('\n');

                foreach (string strBuffer in sArray)
                {
                    // Split returns at least one element, so index 0 exists even for an empty line
                    // or a line without commas.
                    string strHeader = strBuffer.Split(',')[0];
                    // The comparison is exact and case-sensitive, so a line with leading spaces
                    // does not match. Every matching line in the chunk is parsed in order, so when
                    // a chunk holds several GGA sentences the last accepted one decides the stored
                    // values.
                    if (strHeader == "$GPGGA")
                    {
                        ParserGGA(strBuffer);
                    }
                }
            }

            /// <summary>
            /// A sentence needs at least 10 comma fields, or nothing is updated. Fields 3 and 5,
            /// the hemisphere letters, are read but not applied, so latitude and longitude are
            /// never negative here. Empty numeric fields become 0.
            /// </summary>
            private void ParserGGA(string strGGA)
            {
                // The sentence is split on commas only. An empty field between two commas stays as
                // an empty string, so each field keeps its position.
                string[] stringSplit;
                stringSplit = strGGA.Split(',');
                if (stringSplit.Length < 10)
                {
                    return;
                }

                // Field positions follow the GGA layout: 2 latitude, 3 its hemisphere letter, 4
                // longitude, 5 its hemisphere letter, 6 fix quality and 9 altitude.
                string strLatitude = stringSplit[2];
                string latitudeFormat = stringSplit[3];

                string strLongitude = stringSplit[4];
                string longitudeFormat = stringSplit[5];

                string strQuality = stringSplit[6];
                string strHeight = stringSplit[9];

                double dLatitude = 0;
                double dLongitude = 0;
                double dHeight = 0;
                int nQuality = 0;

                // Both conversions set their result to 0 on input they cannot read. A sentence
                // with empty position fields therefore stores 0 instead of keeping the previous
                // fix.
                DDMM_MMMMtoDegree(strLatitude, out dLatitude);
                DDMM_MMMMtoDegree(strLongitude, out dLongitude);
                double.TryParse(strHeight, out dHeight);
                int.TryParse(strQuality, out nQuality);

                // The four properties are assigned together only after the field-count check has
                // passed, so after each accepted sentence they all come from that same sentence.
                GGA_dLatitude = dLatitude;
                GGA_dLongitude = dLongitude;
                GGA_dHeight = dHeight;
                GGA_nQuality = nQuality;
            }

            /// <summary>
            /// Converts NMEA ddmm.mmmm or dddmm.mmmm to decimal degrees. The last two digits before
            /// the point are minutes. Example: "4807.038" gives 48 + 7.038 / 60 = 48.1173. An
            /// integer part shorter than 2 digits, or text without a point, yields 0. The result is
            /// rounded to 6 decimals.
            /// </summary>
            private void DDMM_MMMMtoDegree(string strNmeaGPS, out double dDegree)
            {
                // The output starts at 0, so every early return below leaves a defined result.
                dDegree = 0;
                string[] strBuffers = strNmeaGPS.Split('.');

                // Everything before the last two digits of the integer part counts as whole
                // degrees. For "4807" that is the first two characters, "48", and for "01131" it
                // is "011".
                int nLengthofHiCoordinate = strBuffers[0].Length - 2;
                if (nLengthofHiCoordinate < 0)
                {
                    return;
                }
                // When the integer part has exactly two digits, strHi is empty and TryParse leaves
                // nHi at 0. Example: "07.5" gives 0 + 7.5 / 60 = 0.125.
                string strHi = strBuffers[0].Substring(0, nLengthofHiCoordinate);
                int nHi = 0;
                int.TryParse(strHi, out nHi);

                if (strBuffers.Length < 2)
                {
                    return;
                }
                int nStartIndexofLowCoordinate = strBuffers[0].Length - 2;
                // Rebuilds the minutes as the last two integer digits, a point, and the text after
                // the first point. Any further point-separated parts are dropped.
                string strLow = strBuffers[0].Substring(nStartIndexofLowCoordinate, 2) + "." + strBuffers[1];
                double dLow = 0;
                double.TryParse(strLow, out dLow);

                // Minutes of 60 or more are not rejected. Example: "4875.0" gives 48 + 75 / 60 =
                // 49.25.
                dDegree = nHi + dLow / 60;
                // Math.Round with six digits uses its default midpoint rule, which rounds an exact
                // half to the even neighbour.
                dDegree = Math.Round(dDegree, 6);
            }

            public ListenData()
            {

            }
        }

        // 枚举出来的com口中存在的com口情况(内部使用，仅用来学习SerialDataHandlerClass目录下SerialDataHandler类的运行原理)
        public class ComPortStatus
        {
            /// <summary>
            /// A plain holder with no behaviour. strPortName starts as null and bOccupied starts as
            /// false.
            /// </summary>
            public string strPortName;
            public bool bOccupied;
        }

        // 实例化SerialDataHandlerClass目录下SerialDataHandler类检测到的相关信息
        public class ModuleInfo
        {
            // 检测是否有相关的端口，com口名，模块名，模块中文名，模块ID
            public string strComPortName { get; set; }
            /// <summary>
            /// Defaults to false and is only a stored flag here. No code in this class sets it or
            /// checks any port.
            /// </summary>
            public bool bConnected { get; set; }
            public string MoudleID { get; set; }
            public string MoudleName { get; set; }
            public string MoudleText { get; set; }
            public ModuleInfo()
            {

            }
            /// <summary>
            /// Declared without an initializer, so the list is null until something assigns it.
            /// Reading Count or indexing before that throws NullReferenceException.
            /// </summary>
            public List<string> list_strAllPorts;
            /// <summary>
            /// Also null until assigned, like list_strAllPorts. Nothing in this class ties the two
            /// lists together or keeps their lengths equal.
            /// </summary>
            public List<bool> list_bAvailable;
        }
        /// <summary>
        /// 仅用于下面的Command Payload API的临时数据格式
        /// </summary>
        public class ValueUnit
        {
            /// <summary>
            /// Value is always text. Depending on the format that produced it, it holds decimal
            /// digits, upper-case hex digits or ASCII characters.
            /// </summary>
            public string Value;
            /// <summary>
            /// Unit is only a label copied from the caller's argument. No code in this file
            /// converts a value from one unit to another.
            /// </summary>
            public string Unit;
            /// <summary>
            /// Leaves both fields null. ParserBit returns such an object unchanged when its input
            /// is an empty string.
            /// </summary>
            public ValueUnit()
            {
            }
            /// <summary>
            /// Used where a field needs a non-null starting value, such as the "0" defaults that
            /// let MGA_INI_POSHR_LLH_Payload build a payload before any parse.
            /// </summary>
            public ValueUnit(string strValue, string strUnit)
            {
                this.Value = strValue;
                this.Unit = strUnit;
            }
        }

        /// <summary>
        /// 主要用于产生对应的command payload
        /// </summary>
        public class Command_Payload
        {
            /// <summary>
            /// Each payload object is created once with Command_Payload and reused. Its fields keep
            /// the last parsed or assigned values until the next ParserPayload call or assignment
            /// replaces them.
            /// </summary>
            public DataStructure.Command_Payload.ACK_ACK_Payload Payload_ACK_ACK = new DataStructure.Command_Payload.ACK_ACK_Payload();
            public DataStructure.Command_Payload.ACK_NAK_Payload Payload_ACK_NAK = new DataStructure.Command_Payload.ACK_NAK_Payload();
            public DataStructure.Command_Payload.CFG_DGNSS_Payload Payload_CFG_DGNSS = new DataStructure.Command_Payload.CFG_DGNSS_Payload();
            public DataStructure.Command_Payload.CFG_GNSS_Payload Payload_CFG_GNSS = new DataStructure.Command_Payload.CFG_GNSS_Payload();
            public DataStructure.Command_Payload.CFG_PWR_Payload Payload_CFG_PWR = new DataStructure.Command_Payload.CFG_PWR_Payload();
            public DataStructure.Command_Payload.CFG_DFT_Payload Payload_CFG_DFT = new DataStructure.Command_Payload.CFG_DFT_Payload();
            public DataStructure.Command_Payload.CFG_NAV5_Payload Payload_CFG_NAV5 = new DataStructure.Command_Payload.CFG_NAV5_Payload();
            public DataStructure.Command_Payload.CFG_NAVX5_Payload Payload_CFG_NAVX5 = new DataStructure.Command_Payload.CFG_NAVX5_Payload();
            public DataStructure.Command_Payload.CFG_RTKADV_Payload Payload_CFG_RTKADV = new DataStructure.Command_Payload.CFG_RTKADV_Payload();
            public DataStructure.Command_Payload.CFG_EVK_RTK_Payload Payload_CFG_EVK_RTK = new DataStructure.Command_Payload.CFG_EVK_RTK_Payload();
            public DataStructure.Command_Payload.CFG_RTKIO_Payload Payload_CFG_RTKIO = new DataStructure.Command_Payload.CFG_RTKIO_Payload();
            public DataStructure.Command_Payload.CFG_RTKPOST_Payload Payload_CFG_RTKPOST = new DataStructure.Command_Payload.CFG_RTKPOST_Payload();
            public DataStructure.Command_Payload.CFG_ROL_Payload Payload_CFG_ROL = new DataStructure.Command_Payload.CFG_ROL_Payload();
            public DataStructure.Command_Payload.CFG_CFGSVR_Payload Payload_CFG_CFGSVR = new DataStructure.Command_Payload.CFG_CFGSVR_Payload();
            public DataStructure.Command_Payload.MGA_ACK_Payload Payload_MGA_ACK = new DataStructure.Command_Payload.MGA_ACK_Payload();
            public DataStructure.Command_Payload.MGA_INI_POS_XYZ_Payload Payload_MGA_INI_POS_XYZ = new DataStructure.Command_Payload.MGA_INI_POS_XYZ_Payload();
            public DataStructure.Command_Payload.MGA_INI_POS_LLH_Payload Payload_MGA_INI_POS_LLH = new DataStructure.Command_Payload.MGA_INI_POS_LLH_Payload();
            public DataStructure.Command_Payload.MGA_INI_POSHR_LLH_Payload Payload_MGA_INI_POSHR_LLH = new DataStructure.Command_Payload.MGA_INI_POSHR_LLH_Payload();
            public DataStructure.Command_Payload.MGA_INI_TIME_UTC_Payload Payload_MGA_INI_TIME_UTC = new DataStructure.Command_Payload.MGA_INI_TIME_UTC_Payload();
            public DataStructure.Command_Payload.MON_GNSS_Payload Payload_MON_GNSS = new DataStructure.Command_Payload.MON_GNSS_Payload();
            public DataStructure.Command_Payload.MON_IO_Payload Payload_MON_IO = new DataStructure.Command_Payload.MON_IO_Payload();
            public DataStructure.Command_Payload.MON_VER_Payload Payload_MON_VER = new DataStructure.Command_Payload.MON_VER_Payload();
            public DataStructure.Command_Payload.MON_SYSVER_Payload Payload_MON_SYSVER = new DataStructure.Command_Payload.MON_SYSVER_Payload();
            public DataStructure.Command_Payload.NAV_POSLLH_Payload Payload_NAV_POSLLH = new DataStructure.Command_Payload.NAV_POSLLH_Payload();
            public DataStructure.Command_Payload.NAV_SOL_Payload Payload_NAV_SOL = new DataStructure.Command_Payload.NAV_SOL_Payload();
            public DataStructure.Command_Payload.NAV_STATUS_Payload Payload_NAV_STATUS = new DataStructure.Command_Payload.NAV_STATUS_Payload();
            public DataStructure.Command_Payload.NAV_VELNED_Payload Payload_NAV_VELNED = new DataStructure.Command_Payload.NAV_VELNED_Payload();
            public DataStructure.Command_Payload.NAV_PVT_Payload Payload_NAV_PVT = new DataStructure.Command_Payload.NAV_PVT_Payload();
            public DataStructure.Command_Payload.NAV_PVTHR_Payload Payload_NAV_PVTHR = new DataStructure.Command_Payload.NAV_PVTHR_Payload();
            public DataStructure.Command_Payload.NAV_SATR_Payload Payload_NAV_SATR = new DataStructure.Command_Payload.NAV_SATR_Payload();
            public DataStructure.Command_Payload.NAV_SATB_Payload Payload_NAV_SATB = new DataStructure.Command_Payload.NAV_SATB_Payload();
            public DataStructure.Command_Payload.NAV_TCK_Payload Payload_NAV_TCK = new DataStructure.Command_Payload.NAV_TCK_Payload();
            public DataStructure.Command_Payload.NAV_BAS_Payload Payload_NAV_BAS = new DataStructure.Command_Payload.NAV_BAS_Payload();
            public DataStructure.Command_Payload.NAV_BASHR_Payload Payload_NAV_BASHR = new DataStructure.Command_Payload.NAV_BASHR_Payload();
            public DataStructure.Command_Payload.SEC_UNIQID_Payload Payload_SEC_UNIQID = new DataStructure.Command_Payload.SEC_UNIQID_Payload();
            public DataStructure.Command_Payload.FIL_XMT_Payload Payload_FIL_XMT = new DataStructure.Command_Payload.FIL_XMT_Payload();
            public DataStructure.Command_Payload.FIL_LIST_Payload Payload_FIL_LIST = new DataStructure.Command_Payload.FIL_LIST_Payload();
            public DataStructure.Command_Payload.FIL_DIRC_Payload Payload_FIL_DIRC = new DataStructure.Command_Payload.FIL_DIRC_Payload();
            public DataStructure.Command_Payload.FIL_DELT_Payload Payload_FIL_DELT = new DataStructure.Command_Payload.FIL_DELT_Payload();
            public DataStructure.Command_Payload.NET_IO_Payload Payload_NET_IO = new DataStructure.Command_Payload.NET_IO_Payload();
            public DataStructure.Command_Payload.NET_4GINF_Payload Payload_NET_4GINF = new DataStructure.Command_Payload.NET_4GINF_Payload();
            public DataStructure.Command_Payload.NET_4GREG_Payload Payload_NET_4GREG = new DataStructure.Command_Payload.NET_4GREG_Payload();
            public DataStructure.Command_Payload.NET_PWR_Payload Payload_NET_PWR = new DataStructure.Command_Payload.NET_PWR_Payload();
            public DataStructure.Command_Payload.UIO_GETSET_Payload Payload_UIO_GETSET = new DataStructure.Command_Payload.UIO_GETSET_Payload();
            public DataStructure.Command_Payload.LORA_GETSET_Payload Payload_LORA_GETSET = new DataStructure.Command_Payload.LORA_GETSET_Payload();
            public DataStructure.Command_Payload.MODEL_GET_Payload Payload_MODEL_GET = new DataStructure.Command_Payload.MODEL_GET_Payload();

            /// <summary>
            /// A stateless helper. Each Parser and each Merger creates its own instance, and it
            /// holds no fields.
            /// </summary>
            private class BaseCalculate
            {
                /// <summary>
                /// Spaces are removed first, so "12 34" and "1234" give the same bytes. An odd
                /// number of digits makes the last Substring throw, and non-hex characters make
                /// Convert.ToByte throw.
                /// </summary>
                public byte[] HexToByte(string hexString)
                {
                    // Trim removes outer whitespace, including tabs and newlines. Replace then
                    // removes only inner spaces, so an inner tab or newline still reaches
                    // Convert.ToByte.
                    hexString = hexString.Trim();
                    hexString = hexString.Replace(" ", "");
                    byte[] byteArray = new byte[hexString.Length / 2];
                    // Example: "0A1b" gives { 0x0A, 0x1B }. Convert.ToByte with base 16 accepts
                    // both upper- and lower-case letters.
                    for (int i = 0; i < hexString.Length; i += 2)
                        byteArray[i / 2] = Convert.ToByte(hexString.Substring(i, 2), 16);
                    return byteArray;
                }
            }

            /// <summary>
            /// The payload classes below read their fields through these three methods. Each method
            /// returns a new ValueUnit whose Value is text, never a number.
            /// </summary>
            private class Parser
            {
                /// <summary>
                /// Each Parser has its own converter. Every payload class creates its own Parser,
                /// so parsers hold no state shared between payload types.
                /// </summary>
                private BaseCalculate baseCalculate = new BaseCalculate();

                /// <summary>
                /// Copies up to 8 bits into an 8-bit BitArray and converts it to an int, so results
                /// range from 0 to 255. The source may hold at most 32 bits, which means hex
                /// strings from ParserBit longer than 4 bytes throw here.
                /// </summary>
                private int getIntFromBitArray(BitArray bitArray, int BitOffset, int nNumber)
                {
                    if (bitArray.Length > 32) {
                        throw new ArgumentException("Argument length shall be at most 32 bits.");
                    }

                    // A one-element int array receives the 8 bits through BitArray.CopyTo. CopyTo
                    // places index 0 in the lowest bit of the int, so the copied bits read as an
                    // unsigned number.
                    int[] array = new int[1];
                    // The target is only 8 bits wide. ParserBit rejects nNumber above 8 before
                    // this is reached, so the copy below cannot overrun sArray.
                    BitArray sArray = new BitArray(8);
                    int index = 0;

                    // Example: with source bits from 0x05, BitOffset 0 and nNumber 3 copy 1, 0, 1
                    // into sArray[0..2], which gives 5. If BitOffset + nNumber passes the end of
                    // the source, the bitArray indexer throws ArgumentOutOfRangeException.
                    for (int i = BitOffset; i < BitOffset + nNumber; i++) {
                        sArray[index] = bitArray[i];
                        index++;
                    }
                    sArray.CopyTo(array, 0);
                    return array[0];
                }

                /// <summary>
                /// Reads nNumber bits (at most 8) starting at BitOffset from a hex string in
                /// display order, with its most significant byte first. The bytes are reversed so
                /// that bit 0 is the lowest bit of the last byte. Example: "0005" with BitOffset 0
                /// gives "1", BitOffset 1 gives "0", and BitOffset 2 gives "1". An empty string
                /// returns a ValueUnit whose Value is null.
                /// </summary>
                public DataStructure.ValueUnit ParserBit(string strByte, int BitOffset, int nNumber)
                {
                    ValueUnit valueUnit = new ValueUnit();
                    // Only the exact empty string is caught here. ParserByte returns "" for an
                    // out-of-range field, so bit fields taken from a short payload end up with a
                    // null Value through this branch instead of failing.
                    if (strByte == "")
                    {
                        return valueUnit;
                    }
                    // The failure is reported as text in Value, not by an exception. Callers that
                    // parse Value as a number will see a non-numeric string.
                    if (nNumber > 8)
                    {
                        valueUnit.Value = "ParserBit Fail: nNumber is invalid";
                        return valueUnit;
                    }
                    byte[] bPayload = baseCalculate.HexToByte(strByte);
                    // Reversing puts the last hex byte first, and BitArray numbers its bits from
                    // the lowest bit of byte 0. Example: "0102" becomes { 0x02, 0x01 }, so bits 0
                    // to 7 come from 0x02 and bits 8 to 15 come from 0x01.
                    byte[] bReverse = new Byte[bPayload.Length];
                    for (int i = 0; i < bPayload.Length; ++i)
                    {
                        bReverse[i] = bPayload[bPayload.Length - 1 - i];
                    }
                    BitArray bitss = new BitArray(bReverse);
                    valueUnit.Value = getIntFromBitArray(bitss, BitOffset, nNumber).ToString();
                    // Unit is set to empty text here. The empty-input branch above returns with
                    // Unit still null.
                    valueUnit.Unit = "";
                    return valueUnit;
                }

                /// <summary>
                /// Cuts nNumber bytes out of a hex payload at ByteOffset. The offset is counted in
                /// bytes, so the string index is twice the offset. Multi-byte fields are
                /// little-endian and are reversed before conversion, except for the "IX" and "U32"
                /// formats. Example: "3412" at offset 0 with nNumber 2 becomes "1234", so "U" gives
                /// 4660 and "X" gives "1234". A range past the end of the payload returns empty
                /// Value and Unit.
                /// </summary>
                public DataStructure.ValueUnit ParserByte(string strPayload, int ByteOffset, int nNumber, string strFormat, string strUnit = "", double dScaling = 1.0)
                {
                    ValueUnit valueUnit = new ValueUnit();
                    string strSection = "";
                    try {
                        // Substring throws when the range passes the end of the payload, and a
                        // null payload also throws; both are caught here. Later fields in the same
                        // ParserPayload still run, so a truncated payload fills its leading fields
                        // and leaves the rest as empty strings.
                        strSection = strPayload.Substring(ByteOffset * 2, nNumber * 2);
                    } catch (Exception ex) {
                        Console.WriteLine("ParserByte Fail");
                        valueUnit.Value = "";
                        valueUnit.Unit = "";
                        return valueUnit;
                    }
                    // "IX" returns the bytes in the order they arrived, without the byte swap.
                    if (strFormat == "IX")
                    {
                        valueUnit.Value = strSection;
                        return valueUnit;
                    }

                    // From here on, strSection holds the field with its bytes swapped into display
                    // order, most significant byte first. "X" returns that text as it is, and the
                    // numeric formats parse it as one big-endian hex number.
                    byte[] bPayload = baseCalculate.HexToByte(strSection);
                    Array.Reverse(bPayload);
                    // BitConverter.ToString gives upper-case pairs joined by '-'. Removing the
                    // dashes leaves plain upper-case hex, so "X" output always uses capital
                    // letters.
                    strSection = BitConverter.ToString(bPayload).Replace("-", string.Empty);

                    // The scaled result keeps its fraction. Example: a raw value of 150 with a
                    // scaling of 0.01 gives "1.5".
                    if (strFormat == "U")
                    {
                        // Convert.ToUInt32 accepts up to 8 hex digits, which covers fields of 1 to
                        // 4 bytes. A longer field throws OverflowException, and that exception is
                        // not caught in this method.
                        uint value = Convert.ToUInt32(strSection, 16);
                        valueUnit.Value = (value * dScaling).ToString();
                        valueUnit.Unit = strUnit;
                        return valueUnit;
                    }
                    // "U32" reads the raw bytes as ASCII text in wire order and drops every 00
                    // byte wherever it appears. Example: "41420043" gives "ABC".
                    if (strFormat == "U32") {
                        string sTest=string.Empty;
                        string ss = strPayload.Substring(ByteOffset * 2, nNumber * 2);
                        for (int m = 0; m < ss.Length; m += 2)
                        {
                            string tempString = string.Empty;
                            tempString = ss.Substring(m, 2);
                            // Dropping "00" pairs also removes the zero padding of fixed-width
                            // text fields. A 32-byte field holding "abc" followed by zeros returns
                            // just "abc".
                            if (tempString != "00")
                            {
                                // Each byte maps to the char with the same code. Bytes 0x80 to
                                // 0xFF therefore become single Latin-1 characters and are not
                                // decoded as multi-byte text.
                                Char c = Convert.ToChar(Convert.ToUInt32(tempString, 16));
       
                                sTest += c.ToString();
                            }
                        }
                        valueUnit.Value = sTest;
                        return valueUnit;
                    }
                    if (strFormat == "U64")
                    {
                        // Takes up to 16 hex digits, so fields of 1 to 8 bytes fit. dScaling plays
                        // no part in this branch, and the value is printed as a whole number.
                        ulong value = Convert.ToUInt64(strSection, 16);
                        valueUnit.Value = value.ToString();
                        valueUnit.Unit = strUnit;
                        return valueUnit;
                    }
                    // Signed value of nNumber bytes, sign-extended from its top bit, so "F6" gives
                    // -10. The scaled result keeps its fraction.
                    if (strFormat == "I")
                    {
                        // Example with nNumber 2 and "FF38": shifting left by 16 and then
                        // arithmetic right by 16 copies bit 15 upward, which gives -200. For
                        // nNumber 4 the shift is 0, because Convert.ToInt32 already reads 8 digits
                        // as two's complement.
                        int value = Convert.ToInt32(strSection, 16) << (32 - nNumber * 8) >> (32 - nNumber * 8);
                        valueUnit.Value = (value * dScaling).ToString();
                        valueUnit.Unit = strUnit;
                        return valueUnit;
                    }

                    // Signed 32-bit value kept as a double after scaling. Example: 0x0000000A with
                    // a scaling of 0.0000001 gives 1E-06 in degrees.
                    if (strFormat == "D")
                    {
                        // Convert.ToInt32 on 8 hex digits gives the two's-complement value, so
                        // "FFFFFFF6" is -10 before scaling. Unlike "I", there is no shift here, so
                        // a field shorter than 4 bytes is not sign-extended.
                        double value = Convert.ToInt32(strSection, 16);
                        double value_d = value * dScaling;
                        valueUnit.Value = value_d.ToString();
                        valueUnit.Unit = strUnit;
                        return valueUnit;
                    }
                    // The 8 bytes are taken as the IEEE-754 bit pattern of a double. dScaling and
                    // strUnit do not change the number in this branch.
                    if (strFormat == "D8")
                    {
                        double value_l = BitConverter.Int64BitsToDouble(Convert.ToInt64(strSection, 16));
                        string strValue = Convert.ToString(BitConverter.DoubleToInt64Bits(value_l), 16).ToUpper();
                        valueUnit.Value = value_l.ToString();
                        valueUnit.Unit = strUnit;
                        return valueUnit;
                    }

                    // The text is most significant byte first, which is the order ParserBit
                    // expects. MergerByte reverses it again when the value is written back, so a
                    // read-then-write round trip keeps the wire bytes unchanged.
                    if (strFormat == "X")
                    {
                        valueUnit.Value = strSection;
                        return valueUnit;
                    }

                    // Any format string not handled above yields an empty Value.
                    valueUnit.Value = "";
                    return valueUnit;
                }

                /// <summary>
                /// Splits on commas only; the cToken argument is not used. An index past the last
                /// field gives an empty string.
                /// </summary>
                public DataStructure.ValueUnit ParserSplit(string strValue, char cToken, int nIndex)
                {
                    ValueUnit valueUnit = new ValueUnit();
                    // Split keeps empty fields, so for "a,,c" index 1 gives "" and index 2 gives
                    // "c". A negative nIndex passes the length check and makes the indexer throw.
                    string[] sArray = strValue.Split(',');
                    if (nIndex < sArray.Length)
                    {
                        valueUnit.Value = sArray[nIndex];
                    }
                    else
                    {
                        valueUnit.Value = "";
                    }
                    return valueUnit;
                }
            }

            /// <summary>
            /// The writing counterpart of Parser. Each method writes a text value into a byte array
            /// owned by the caller, at a byte offset. ByteToHexString then turns the finished array
            /// into the hex text that a payload object stores in strPayload.
            /// </summary>
            private class Merger
            {
                private BaseCalculate baseCalculate = new BaseCalculate();

                /// <summary>
                /// Writes a hex string into BData in reverse byte order: the first two hex digits
                /// land at the highest index of the field. Example: "1234" with ByteOffset 4 and
                /// nNumber 2 gives BData[5] = 0x12 and BData[4] = 0x34, which is the little-endian
                /// layout that ParserByte reads back.
                /// </summary>
                public void MergerByte(byte[] BData, string HexString, int ByteOffset, int nNumber)
                {
                    // A one-character string, or one shorter than nNumber, is left-padded with
                    // zeros to nNumber * 2 digits, so "5" with nNumber 1 becomes "05". Longer
                    // strings are used as they are, and only their first nNumber byte pairs are
                    // read.
                    if (HexString.Length < nNumber || HexString.Length == 1)
                    {
                        HexString = HexString.PadLeft(nNumber * 2, '0');  
                    }

                    int t = 0;
                    // i runs from the end of the field down to ByteOffset + 1 and writes BData[i -
                    // 1], so exactly nNumber bytes change. The string must hold at least nNumber *
                    // 2 hex digits after the padding rule above, and a field that reaches past the
                    // end of BData throws IndexOutOfRangeException.
                    for (int i = ByteOffset + nNumber; i > ByteOffset; i--)
                    {
                        byte a = Convert.ToByte(HexString.Substring(t * 2, 2), 16);
                        BData[i - 1] = a;
                        BData[i - 1] = Convert.ToByte(HexString.Substring(t * 2, 2), 16);
                        t++;
                    }
                }

                /// <summary>
                /// Sets bits inside a hex string that holds one or more whole bytes. The byte order
                /// of strByte is kept. Bit offsets 0 to 7 address the first hex byte (bit 0 is its
                /// least significant bit), offsets 8 to 15 the second, and so on. For a 4-byte
                /// value that was read back with the "X" format, its least significant byte is the
                /// last one in the string, at offsets 24 to 31.
                /// </summary>
                public void MergerBit(ref string strByte, string strBitValue, int BitOffset, int nNumber)
                {
                    // HexToByte means strByte must hold an even number of hex digits. An empty
                    // string gives a zero-length BitArray, and the method then returns at the
                    // length check without changing strByte.
                    byte[] bPayload = baseCalculate.HexToByte(strByte);
                    BitArray myBA = new BitArray(bPayload);
                    if (myBA.Length <= BitOffset)
                    {
                        return;
                    }
                    // The value is written from its lowest bit upward, starting at BitOffset. "0"
                    // and "1" touch one bit, "2" and "3" touch two, and "4" to "7" touch three.
                    // Any other string, including one above "7", changes nothing, and bits above
                    // the ones listed keep their old state.
                    if (strBitValue == null)
                    {
                        return;
                    }
                    else if (strBitValue == "0")
                    {
                        myBA[BitOffset] = false;
                    }
                    else if (strBitValue == "1")
                    {
                        myBA[BitOffset] = true;
                    }
                    else if (strBitValue == "2")
                    {
                        // Values are written low bit first. "2" is binary 10, so the bit at
                        // BitOffset is cleared and the bit at BitOffset + 1 is set.
                        myBA[BitOffset] = false;
                        myBA[BitOffset + 1] = true;
                    }
                    else if (strBitValue == "3")
                    {
                        myBA[BitOffset] = true;
                        myBA[BitOffset + 1] = true;
                    }
                    else if (strBitValue == "4")
                    {
                        // Three-bit values need index BitOffset + 2 to exist in the array; if it
                        // does not, the BitArray indexer throws. "4" is binary 100, so only the
                        // highest of the three bits is set.
                        myBA[BitOffset] = false;
                        myBA[BitOffset + 1] = false;
                        myBA[BitOffset + 2] = true;
                    }
                    else if (strBitValue == "5")
                    {
                        myBA[BitOffset] = true;
                        myBA[BitOffset + 1] = false;
                        myBA[BitOffset + 2] = true;
                    }
                    else if (strBitValue == "6")
                    {
                        myBA[BitOffset] = false;
                        myBA[BitOffset + 1] = true;
                        myBA[BitOffset + 2] = true;
                    }
                    else if (strBitValue == "7")
                    {
                        myBA[BitOffset] = true;
                        myBA[BitOffset + 1] = true;
                        myBA[BitOffset + 2] = true;
                    }
                    // ToByteArray packs the highest BitArray index into the first byte, which
                    // reverses the byte order. The loop below reverses it again, so the result has
                    // the same byte order as the input.
                    Int32 length = bPayload.Length;
                    byte[] bTemp = new byte[length];
                    // Example: "00" with "1" at BitOffset 3 sets index 3. ToByteArray places that
                    // bit as 0x08, and the reversal below leaves the single byte in place, so
                    // strByte becomes "08".
                    bTemp = ToByteArray(myBA);

                    byte[] bReverse = new byte[length];
                    for (int i = 0; i < length; i++)
                    {
                        bReverse[i] = bTemp[length - 1 - i];
                    }
                    // ByteToHexString emits upper-case digits. The edited string may therefore
                    // differ in letter case from the input, even in bytes where no bit changed.
                    strByte = ByteToHexString(bReverse);
                }

                /// <summary>
                /// Packs bits from the highest index down, most significant bit first, into
                /// bytes[0]. A count that is not a multiple of 8 gets one more byte. Example: bits
                /// 15..8 become bytes[0] and bits 7..0 become bytes[1].
                /// </summary>
                public byte[] ToByteArray(BitArray bits)
                {
                    int numBytes = bits.Count / 8;

                    // With 12 bits, bits 11 to 4 fill bytes[0] and bits 3 to 0 fill the top half
                    // of bytes[1]. The unused low bits of the last byte stay zero.
                    if (bits.Count % 8 != 0)
                    {
                        numBytes++;
                    }

                    byte[] bytes = new byte[numBytes];

                    int byteIndex = 0, bitIndex = 0;

                    for (int i = bits.Count - 1; i >= 0; i--)
                    {
                        if (bits[i])
                        {
                            // bitIndex counts from the top bit of the current byte. The first bit
                            // visited, the highest index, lands in bit 7 of bytes[0].
                            bytes[byteIndex] |= (byte)(1 << (7 - bitIndex));
                        }

                        bitIndex++;

                        if (bitIndex == 8)
                        {
                            bitIndex = 0;
                            byteIndex++;
                        }
                    }
                    return bytes;
                }

                /// <summary>
                /// Writes each character as one byte starting at ByteOffset. nNumber does not limit
                /// the write; only the end of BData does. Positions the string does not reach keep
                /// their old bytes, which are zero in a freshly allocated array. Characters above
                /// 0xFF make Convert.ToByte throw.
                /// </summary>
                public void MergerAscii(byte[] BData, string AsciiString, int ByteOffset, int nNumber)
                {
                    for (int i = 0; i < AsciiString.Length; i++)
                    {
                        char temp = Convert.ToChar(AsciiString.Substring(i, 1));
                        uint UTemp = Convert.ToUInt32(temp);

                        // The character code goes through hex text and back to a byte. For codes
                        // up to 0xFF this gives the same number as a direct cast.
                        byte btemp = Convert.ToByte(UTemp.ToString("X"), 16);
                        // Characters that fall past the end of BData are dropped without an error.
                        // Example: ByteOffset 100 in a 108-byte array keeps the first 8 characters
                        // and drops the rest.
                        if (i + ByteOffset < BData.Length)
                        {
                            BData[i + ByteOffset] = btemp;
                        }
                    }
                }

                /// <summary>
                /// Parses decimal text and writes it as nNumber little-endian bytes. Text that
                /// fails to parse becomes 0. Example: "300" with nNumber 2 gives "012C", which is
                /// stored as 2C 01.
                /// </summary>
                public void MergerInt(byte[] BData, string strValue, int ByteOffset, int nNumber)
                {
                    int value = 0;
                    int.TryParse(strValue,out value);
                    // The format pads the number to nNumber * 2 digits, and a negative int prints
                    // as 8 digits of two's complement. The Substring keeps the last nNumber * 2
                    // digits, so -10 with nNumber 1 gives "F6", and 300 with nNumber 1 gives "2C",
                    // its low byte.
                    string Format = "X" + (nNumber * 2).ToString();
                    string HexString = value.ToString(Format);
                    HexString = HexString.Substring(HexString.Length - nNumber * 2);
                    MergerByte(BData, HexString, ByteOffset, nNumber);
                }

                /// <summary>
                /// Divides by dScaling, truncates the result to a long, and keeps the low 32 bits.
                /// The last 8 hex digits carry a negative value's two's-complement form. Example:
                /// "0.000001" with a scaling of 1e-7 gives 10, which is stored as 0A 00 00 00.
                /// </summary>
                public void MergerDouble(byte[] BData, string strValue, double dScaling, int ByteOffset, int nNumber)
                {
                    double value = 0;
                    double.TryParse(strValue, out value);
                    // The cast to long truncates toward zero. A quotient of 12.9 is stored as 12
                    // and one of -12.9 as -12, so small fractions of one scaling step are lost.
                    long result = (long)((value) / dScaling);
                    string Format = "X" + (nNumber * 2).ToString();
                    string HexString = result.ToString(Format);
                    // With nNumber 4 the format already gives at least 8 digits. A negative long
                    // prints 16 digits, and keeping the last 8 keeps its low 32 bits in
                    // two's-complement form.
                    HexString = HexString.Substring(HexString.Length-8, 8);
                    MergerByte(BData, HexString, ByteOffset, nNumber);
                }
                /// <summary>
                /// Stores the raw IEEE-754 bits of the parsed double; dScaling plays no part. Text
                /// that fails to parse becomes 0.0.
                /// </summary>
                public void MergerDouble8(byte[] BData, string strValue, double dScaling, int ByteOffset, int nNumber)
                {
                    double value = 0;
                    double.TryParse(strValue, out value);
                    // Convert.ToString with base 16 drops leading zeros. A negative value prints
                    // all 16 digits because its sign bit is set, and 0.0 prints "0", which
                    // MergerByte pads to 16 zeros.
                    string HexString = Convert.ToString(BitConverter.DoubleToInt64Bits(value), 16).ToUpper();
                    MergerByte(BData, HexString, ByteOffset, nNumber);
                }

                /// <summary>
                /// Two upper-case hex digits per byte, in array order, with no separators.
                /// </summary>
                public string ByteToHexString(byte[] BData)
                {
                    string HexString="";
                    for (int i = 0; i < BData.Length; i++)
                    {
                        HexString+=BData[i].ToString("x2").ToUpper();
                    }
                    return HexString;
                }
            }
            //#####################################################################

            /// <summary>
            /// 命令直接使用此处的ParserPayload和MergerPayload方法，或者拆分结果ParserResult
            ///  解析器Parser，使用方法： .ParserXX(Byte Data, int From, int Length) 
            ///  合并器Merger，使用方法： .Merger(string Data, int From, int Length) 
            ///  BitValue，程序内部字符串，指单字节中的数值，不用处理ENDIAN，直接进行补位
            ///  BitPosition，逻辑顺序，二进制显示的二进制串
            /// </summary> 

            //#####################################################################
            /// <summary>
            /// ACK Group
            /// </summary>
            //#####################################################################
            public class ACK_ACK_Payload
            {
                public string strPayload;
                public DataStructure.ValueUnit clsID;
                public DataStructure.ValueUnit msgID;
                /// <summary>
                /// Bytes 0 and 1 are read with "U", so they come back as decimal text without
                /// leading zeros: a byte 0x06 becomes "6", and 0xC4 becomes "196".
                /// </summary>
                public void ParserPayload(string strPayload)
                {
                    this.strPayload = strPayload;
                    clsID = parser.ParserByte(strPayload, 0, 1, "U");
                    msgID = parser.ParserByte(strPayload, 1, 1, "U");
                }
                /// <summary>
                /// Replaces both fields with fresh ValueUnit objects, so their Value reads null,
                /// not empty, after Clear. strPayload becomes empty text.
                /// </summary>
                public void Clear()
                {
                    this.strPayload = "";
                    clsID = new DataStructure.ValueUnit();
                    msgID = new DataStructure.ValueUnit();
                }


                /// <summary>
                /// Field initializers run when the object is constructed, wherever the field is
                /// declared. The parser is therefore ready before ParserPayload can be called.
                /// </summary>
                Parser parser = new Parser();
            }


            public class ACK_NAK_Payload
            {
                public string strPayload;
                public DataStructure.ValueUnit clsID;
                public DataStructure.ValueUnit msgID;
                /// <summary>
                /// Same two-byte layout and handling as ACK_ACK_Payload. Byte 0 and byte 1 come
                /// back as decimal text.
                /// </summary>
                public void ParserPayload(string strPayload)
                {
                    this.strPayload = strPayload;
                    clsID = parser.ParserByte(strPayload, 0, 1, "U");
                    msgID = parser.ParserByte(strPayload, 1, 1, "U");
                }
                public void Clear()
                {
                    this.strPayload = "";
                    clsID = new DataStructure.ValueUnit();
                    msgID = new DataStructure.ValueUnit();
                }


                Parser parser = new Parser();
            }


            //#####################################################################
            /// <summary>
            /// CFG Group
            /// </summary>
            //#####################################################################
            //Expected run–time‐Ack 05010601C5
            //CFG Command : DGNSS(06-C5)
            public class CFG_DGNSS_Payload
            {
                public string strPayload;
                public DataStructure.ValueUnit dgnessMode = new DataStructure.ValueUnit(); // DGNSS Mode，4n, n = 1(DGNSS，RTK_FLOAT), n = 2(RTK_FIXED)

                Parser parser = new Parser();
                Merger merger = new Merger();
                public void ParserPayload(string strPayload)
                {
                    this.strPayload = strPayload;
                    // dgnessMode becomes decimal text here, but MergerPayload passes it to
                    // MergerByte, which reads hex digits. Single-digit values read the same either
                    // way.
                    dgnessMode = parser.ParserByte(strPayload, 0, 1, "U");
                }
                public void MergerPayload()
                {
                    // The payload is 4 bytes: the mode in byte 0 and three zero bytes after it.
                    byte[] bytePayload = new byte[4];
                    merger.MergerByte(bytePayload, dgnessMode.Value, 0, 1);
                    strPayload = merger.ByteToHexString(bytePayload);
                }
            }
            //Expected run–time‐Ack 05010608C2
            //CFG Command : GNSS(06-3E) 设置
            public class CFG_GNSS_Payload
            {
                public string strPayload;
                /// <summary>
                /// Read from byte 0 as decimal text and written back through MergerByte as hex
                /// digits, with a one-digit value padded to one byte.
                /// </summary>
                public DataStructure.ValueUnit msgVer = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit numConfigBlocks = new DataStructure.ValueUnit(); // Total number of config blocks

                public class ConfigBlock // 记录相关卫星参数的结构体
                {
                    public DataStructure.ValueUnit gnssid = new DataStructure.ValueUnit(); // gnssid : 0 - 6
                    public DataStructure.ValueUnit flags = new DataStructure.ValueUnit(); // 总flag
                    public DataStructure.ValueUnit sigCfgMask = new DataStructure.ValueUnit(); // flags用于卫星enable/disable控制;高两位Bit用于0/1控制
                    public DataStructure.ValueUnit enable = new DataStructure.ValueUnit(); // flags用于卫星enable/disable控制;高两位Bit用于0/1控制
                }
                /// <summary>
                /// Rebuilt from scratch by each ParserPayload and read in order by MergerPayload.
                /// Entries that callers add or change here are written out as well.
                /// </summary>
                public List<DataStructure.Command_Payload.CFG_GNSS_Payload.ConfigBlock> list_ConfigBlocks = new List<DataStructure.Command_Payload.CFG_GNSS_Payload.ConfigBlock>(); // 初始化list

                Parser parser = new Parser();
                Merger merger = new Merger();
                /// <summary>
                /// Layout: msgVer in byte 0 and the block count in byte 3, then one 8-byte block
                /// per constellation from byte 4. The gnssid is in block byte 0 and a 4-byte flags
                /// word in block bytes 4 to 7.
                /// </summary>
                public void ParserPayload(string strPayload)
                {
                    this.strPayload = strPayload;
                    // Clearing first keeps blocks from an earlier payload out of the list when a
                    // payload with fewer blocks arrives.
                    list_ConfigBlocks.Clear();
                    msgVer = parser.ParserByte(strPayload, 0, 1, "U");
                    numConfigBlocks = parser.ParserByte(strPayload, 3, 1, "U");

                    // numConfigBlocks holds a decimal string from "U" and is parsed here as base
                    // 16. The two readings agree for counts 0 to 9.
                    int nNum_numConfigBlocks = Convert.ToInt32(numConfigBlocks.Value, 16);
                    int BytePerConfigBlock = 8;
                    int StartIndex = 4;
                    for (int i = 0; i < nNum_numConfigBlocks; i++)
                    {
                        // Example: block i = 2 starts at byte 4 + 8 * 2 = 20, so its gnssid is
                        // byte 20 and its flags occupy bytes 24 to 27.
                        int ConfigBlockStart = BytePerConfigBlock * i + StartIndex;
                        ConfigBlock configBlock = new ConfigBlock();
                        configBlock.gnssid = parser.ParserByte(strPayload, ConfigBlockStart, 1, "U");
                        // flags is read with "X", so when the field is present it is 8 upper-case
                        // hex digits. A truncated block gives "" instead, and the Substring calls
                        // below then throw ArgumentOutOfRangeException.
                        configBlock.flags = parser.ParserByte(strPayload, ConfigBlockStart + 4, 4, "X");

                        DataStructure.ValueUnit valueUnitEnableBit= new DataStructure.ValueUnit();
                        DataStructure.ValueUnit valueUnitFlagBit = new DataStructure.ValueUnit();

                        string strGnssID = configBlock.gnssid.Value;
                        string strFlag = configBlock.flags.Value;

                        // flags comes from "X" as 8 hex digits with the most significant digit
                        // first. The last four digits are the low 16 bits, used as the enable bit;
                        // the first four are the high 16 bits, used as the signal mask.
                        string strEnable = strFlag.Substring(4, 4);
                        string strCtrl = strFlag.Substring(0, 4);

                        // Only the exact words "0001" and "0000" are recognized. Any other low
                        // half leaves enable.Value null.
                        if (strEnable == "0001")
                        {
                            valueUnitEnableBit.Value = "1";
                        }
                        else if (strEnable == "0000")
                        {
                            valueUnitEnableBit.Value = "0";
                        }

                        // Each gnssid expects its own mask word: 0 expects "0001", 1 "0002", 2
                        // "0004", 3 "0008", 4 "0010", 5 "0020" and 6 "0080". A mask that does not
                        // match its gnssid, or a gnssid above 6, leaves sigCfgMask.Value null.
                        if (strGnssID == "0")
                        {
                            if (strCtrl == "0001")
                            {
                                valueUnitFlagBit.Value = "1";
                            }
                            else if (strCtrl == "0000")
                            {
                                valueUnitFlagBit.Value = "0";
                            }
                        }
                        if (strGnssID == "1")
                        {
                            if (strCtrl == "0002")
                            {
                                valueUnitFlagBit.Value = "1";
                            }
                            else if (strCtrl == "0000")
                            {
                                valueUnitFlagBit.Value = "0";
                            }
                        }
                        if (strGnssID == "2")
                        {
                            if (strCtrl == "0004")
                            {
                                valueUnitFlagBit.Value = "1";
                            }
                            else if (strCtrl == "0000")
                            {
                                valueUnitFlagBit.Value = "0";
                            }
                        }
                        if (strGnssID == "3")
                        {
                            if (strCtrl == "0008")
                            {
                                valueUnitFlagBit.Value = "1";
                            }
                            else if (strCtrl == "0000")
                            {
                                valueUnitFlagBit.Value = "0";
                            }
                        }
                        if (strGnssID == "4")
                        {
                            if (strCtrl == "0010")
                            {
                                valueUnitFlagBit.Value = "1";
                            }
                            else if (strCtrl == "0000")
                            {
                                valueUnitFlagBit.Value = "0";
                            }
                        }
                        if (strGnssID == "5")
                        {
                            if (strCtrl == "0020")
                            {
                                valueUnitFlagBit.Value = "1";
                            }
                            else if (strCtrl == "0000")
                            {
                                valueUnitFlagBit.Value = "0";
                            }
                        }
                        if (strGnssID == "6")
                        {
                            if (strCtrl == "0080")
                            {
                                valueUnitFlagBit.Value = "1";
                            }
                            else if (strCtrl == "0000")
                            {
                                valueUnitFlagBit.Value = "0";
                            }
                        }


                        // Each block keeps only these two reduced values, "1", "0" or null. The
                        // other bits of the flags word are kept only in the flags text.
                        configBlock.enable = valueUnitEnableBit;
                        configBlock.sigCfgMask = valueUnitFlagBit;

                        list_ConfigBlocks.Add(configBlock); // 解析payload得到的flags分别解析，添加到指定list
                    }
                }
                /// <summary>
                /// Each block is written as 16 hex digits: mask (4), enable (4), gnssid (8).
                /// MergerByte reverses them into the block. Example: gnssid 1 enabled gives "0002"
                /// + "0001" + "00000001", which becomes block bytes 01 00 00 00 01 00 02 00. That
                /// places gnssid 1 in byte 0 and flags 0x00020001 at byte 4.
                /// </summary>
                public void MergerPayload()
                {
                    // The buffer holds room for exactly 6 blocks. A list with more entries writes
                    // past the array and throws.
                    byte[] bytePayload = new byte[4 + 48]; // 4字节头部(msgVer, reserved, numConfigBlocks)，48字节为6个ConfigBlock，每个8字节
                    // msgVer and numConfigBlocks are decimal text from "U" but are written as hex
                    // digits. numConfigBlocks is written as stored and is not recomputed from the
                    // list length.
                    merger.MergerByte(bytePayload, msgVer.Value, 0, 1);
                    merger.MergerByte(bytePayload, numConfigBlocks.Value, 3, 1);

                    // Blocks are written in list order at 4 + i * 8. List position, not gnssid,
                    // decides where a block lands in the payload.
                    int nCount = list_ConfigBlocks.Count;

                    for (int i = 0; i < nCount; i++)
                    {
                        string strflag = "";
                        string strBit = "";
                        string strHexString = "";
                        // gnssid.Value is compared as text, so "0" matches but "00" does not, and
                        // such a block falls to the zero-block branch.
                        if (list_ConfigBlocks[i].gnssid.Value == "0")
                        {
                            strflag = "00000000";
                            // Only enable decides the mask word written here. The sigCfgMask value
                            // from parsing is not consulted when the block is built.
                            if (list_ConfigBlocks[i].enable.Value == "1")
                            {
                                strBit = "0001";
                                strHexString = "0001";
                            }
                            else
                            {
                                strBit = "0000";
                                strHexString = "0000";
                            }
                        }
                        else if (list_ConfigBlocks[i].gnssid.Value == "1")
                        {
                            strflag = "00000001";
                            if (list_ConfigBlocks[i].enable.Value == "1")
                            {
                                strBit = "0001";
                                strHexString = "0002";
                            }
                            else
                            {
                                strBit = "0000";
                                strHexString = "0000";
                            }
                        }
                        else if (list_ConfigBlocks[i].gnssid.Value == "2")
                        {
                            strflag = "00000002";
                            if (list_ConfigBlocks[i].enable.Value == "1")
                            {
                                strBit = "0001";
                                strHexString = "0004";
                            }
                            else
                            {
                                strBit = "0000";
                                strHexString = "0000";
                            }
                        }
                        else if (list_ConfigBlocks[i].gnssid.Value == "3")
                        {
                            strflag = "00000003";
                            if (list_ConfigBlocks[i].enable.Value == "1")
                            {
                                strBit = "0001";
                                strHexString = "0008";
                            }
                            else
                            {
                                strBit = "0000";
                                strHexString = "0000";
                            }
                        }
                        else if (list_ConfigBlocks[i].gnssid.Value == "4")
                        {
                            strflag = "00000004";
                            if (list_ConfigBlocks[i].enable.Value == "1")
                            {
                                strBit = "0001";
                                strHexString = "0010";
                            }
                            else
                            {
                                strBit = "0000";
                                strHexString = "0000";
                            }
                        }
                        else if (list_ConfigBlocks[i].gnssid.Value == "5")
                        {
                            strflag = "00000005";
                            if (list_ConfigBlocks[i].enable.Value == "1")
                            {
                                strBit = "0001";
                                strHexString = "0020";
                            }
                            else
                            {
                                strBit = "0000";
                                strHexString = "0000";
                            }
                        }
                        else if (list_ConfigBlocks[i].gnssid.Value == "6")
                        {
                            strflag = "00000006";
                            if (list_ConfigBlocks[i].enable.Value == "1")
                            {
                                strBit = "0001";
                                strHexString = "0080";
                            }
                            else
                            {
                                strBit = "0000";
                                strHexString = "0000";
                            }
                        }
                        else
                        {
                            // An unknown gnssid writes a zero block. The 8-digit strBit keeps the
                            // string at 16 digits.
                            strflag = "00000000";
                            strBit = "00000000";
                        }

                        merger.MergerByte(bytePayload, strHexString + strBit + strflag, 4 + i * 8, 8);
                    }
                    strPayload = merger.ByteToHexString(bytePayload);
                }
            }
            
            //Expected Run–Time–Ack 05010604C35
            //CFG Command :pwr(06-C4)
            public class CFG_PWR_Payload
            {
                /// <summary>
                /// new bool() is false, so ExecuteSucceed starts as false until ParserResult sees a
                /// matching acknowledgement.
                /// </summary>
                public bool ExecuteSucceed = new bool();
                public string strPayload;
                public DataStructure.ValueUnit version = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit state = new DataStructure.ValueUnit();

                Parser parser = new Parser();
                Merger merger = new Merger();
                /// <summary>
                /// These two fields are inputs for MergerPayload1 only. ParserPayload does not set
                /// them from a received payload.
                /// </summary>
                public int nVersion;
                public bool bRunning;
                /// <summary>
                /// Fixed 4-byte marker texts that MergerPayload1 writes into bytes 4 to 7. Their
                /// content is not interpreted anywhere in this class.
                /// </summary>
                private string strGNSS_Running = "52554E20";
                private string strGNSS_Stopped = "53544F50";

                /// <summary>
                /// The first two payload bytes carry the acknowledged class and ID. They are parsed
                /// here, but the result depends only on strClass/strID: 05-01 sets success and
                /// 05-00 clears it. Any other pair leaves ExecuteSucceed unchanged.
                /// </summary>
                public void ParserResult(string strClass, string strID, string strPayload)
                {
                    DataStructure.ValueUnit valueUnit_Class = parser.ParserByte(strPayload, 0, 1, "U");
                    DataStructure.ValueUnit valueUnit_ID = parser.ParserByte(strPayload, 1, 1, "U");

                    int nClass = 0;
                    int.TryParse(valueUnit_Class.Value, out nClass);
                    string strCommondClass = nClass.ToString("X2");
                    int nID = 0;
                    int.TryParse(valueUnit_ID.Value, out nID);
                    string strCommondID = nID.ToString("X2");

                    if (strClass == "05" && strID == "01")
                    {
                        ExecuteSucceed = true;
                    }
                    else if (strClass == "05" && strID == "00")
                    {
                        ExecuteSucceed = false;
                    }
                }

                public void ParserPayload(string strPayload)
                {
                    this.strPayload = strPayload;
                    // state stays as 8 hex digits in display order from "X". MergerPayload can
                    // therefore pass it to MergerByte unchanged, and the original wire bytes come
                    // back.
                    version = parser.ParserByte(strPayload, 0, 1, "U");
                    state = parser.ParserByte(strPayload, 4, 4, "X");
                }
                public void MergerPayload()
                {
                    byte[] bPayload = new byte[8];
                    // PadLeft(2) turns a one-digit version such as "1" into "01", so MergerByte
                    // writes a single byte.
                    merger.MergerByte(bPayload, version.Value.PadLeft(2, '0'), 0, 1);
                    // state.Value must hold 8 hex digits here. After ParserPayload it does; a
                    // value set by hand must follow the same form.
                    merger.MergerByte(bPayload, state.Value, 4, 4);
                    strPayload = merger.ByteToHexString(bPayload);
                }

                /// <summary>
                /// Builds the same 8-byte layout from nVersion and bRunning. The state marker fills
                /// bytes 4 to 7 and is stored reversed by MergerByte.
                /// </summary>
                public void MergerPayload1()
                {
                    byte[] bPayload = new byte[8];
                    // The "00" format gives decimal digits, and MergerByte then reads them as hex,
                    // so 5 becomes byte 0x05 and 12 becomes byte 0x12.
                    merger.MergerByte(bPayload, nVersion.ToString("00"), 0, 1);
                    if (bRunning) {
                        merger.MergerByte(bPayload, strGNSS_Running, 4, 4);
                    } else {
                        merger.MergerByte(bPayload, strGNSS_Stopped, 4, 4);
                    }
                    strPayload = merger.ByteToHexString(bPayload);
                }
            }
            // Expected run-time-Ack 0501 0600 C4
            // 恢复默认MSG，对22pro有效
            public class CFG_DFT_Payload
            {
                public bool ExecuteSucceed = new bool();
                public string strPayload;
                public DataStructure.ValueUnit version = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit type = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit magic = new DataStructure.ValueUnit();

                Parser parser = new Parser();
                Merger merger = new Merger();

                // 把返回的 Class 和 ID 统一处理成 06 C4 的原始值进行对比
                public void ParserResult(string strClass, string strID, string strPayload)
                {
                    // The first two payload bytes name the acknowledged command. "U" gives decimal
                    // text, and the X2 formatting below turns it back into two hex digits: byte
                    // 0xC4 becomes "196" and then "C4". A missing byte gives "", TryParse turns
                    // that into 0, the check fails, and ExecuteSucceed keeps its value.
                    DataStructure.ValueUnit valueUnit_Class = parser.ParserByte(strPayload, 0, 1, "U");
                    DataStructure.ValueUnit valueUnit_ID = parser.ParserByte(strPayload, 1, 1, "U");

                    int nClass = 0;
                    int.TryParse(valueUnit_Class.Value, out nClass); 
                    string strCommondClass = nClass.ToString("X2");       // X2为十六进制方式
                    int nID = 0;
                    int.TryParse(valueUnit_ID.Value, out nID);
                    string strCommondID = nID.ToString("X2");
                    // 如果返回的 06-C4 一样，那么执行相关操作
                    if (strCommondClass == "06" && strCommondID == "C4")
                    {
                        // strClass and strID are compared as exact two-character text. "5" or "1"
                        // without the leading zero does not match.
                        if (strClass == "05" && strID == "01")
                        {
                            ExecuteSucceed = true;
                        }
                        else if (strClass == "05" && strID == "00")
                        {
                            ExecuteSucceed = false;
                        }
                    }
                }

                public void ParserPayload(string strPayload)
                {
                    this.strPayload = strPayload;
                    version = parser.ParserByte(strPayload, 0, 1, "U");
                    type = parser.ParserByte(strPayload, 1, 1, "U");
                    // magic is 2 bytes read little-endian into decimal text. MergerPayload writes
                    // it back through MergerInt with the same width.
                    magic = parser.ParserByte(strPayload, 2, 2, "U");
                }
                public void MergerPayload()
                {
                    byte[] bPayload = new byte[4];
                    // type and magic are decimal text and go through MergerInt, while version goes
                    // through MergerByte as hex digits. For single-digit versions both readings
                    // give the same byte.
                    merger.MergerByte(bPayload, version.Value, 0, 1);
                    merger.MergerInt(bPayload, type.Value, 1, 1);
                    merger.MergerInt(bPayload, magic.Value, 2, 2);
                    strPayload = merger.ByteToHexString(bPayload);
                }
            }

            // Expected Run–Time–Ack 05010601C5
            public class CFG_NAV5_Payload
            {
                public string strPayload;
                public DataStructure.ValueUnit fixMode = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit baselen = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit basesig = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit minElev = new DataStructure.ValueUnit();

                Parser parser = new Parser();
                Merger merger = new Merger();
                public void ParserPayload(string strPayload)
                {
                    this.strPayload = strPayload;
                    // Bytes 0 to 2 are not read here, and MergerPayload leaves them zero in the
                    // payload it builds.
                    fixMode = parser.ParserByte(strPayload, 3, 1, "U");
                    baselen = parser.ParserByte(strPayload, 4, 4, "U");
                    basesig = parser.ParserByte(strPayload, 8, 4, "U");
                    minElev = parser.ParserByte(strPayload, 12, 1, "I");
                }
                public void MergerPayload()
                {
                    // A 36-byte buffer of which only bytes 3 to 15 are written, and only some of
                    // those. All other bytes stay zero.
                    byte[] bytePayload = new byte[36];
                    merger.MergerByte(bytePayload, fixMode.Value, 3, 1);
                    merger.MergerInt(bytePayload, baselen.Value, 4, 4);
                    merger.MergerInt(bytePayload, basesig.Value, 8, 4);
                    // MergerInt keeps the low byte of the two's-complement form, so a negative
                    // minElev such as -5 is written as 0xFB, which the "I" read turns back into
                    // -5.
                    merger.MergerInt(bytePayload, minElev.Value, 12, 1);
                    strPayload = merger.ByteToHexString(bytePayload);
                }
            }

            // Expected Run–Time–Ack 05010601C5
            public class CFG_NAVX5_Payload
            {
                public string strPayload;
                public DataStructure.ValueUnit version = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit minCNO = new DataStructure.ValueUnit();

                Parser parser = new Parser();
                Merger merger = new Merger();
                public void ParserPayload(string strPayload)
                {
                    this.strPayload = strPayload;
                    // version is read as 2 bytes but written back as 1 byte at offset 0. A
                    // one-digit value is padded by MergerByte, and byte 1 stays zero.
                    version = parser.ParserByte(strPayload, 0, 2, "U");
                    minCNO = parser.ParserByte(strPayload, 12, 1, "U");
                }
                public void MergerPayload()
                {
                    // A 44-byte buffer with only bytes 0 and 12 set. minCNO is decimal text and
                    // goes through MergerInt.
                    byte[] bytePayload = new byte[44];
                    merger.MergerByte(bytePayload, version.Value, 0, 1);
                    merger.MergerInt(bytePayload, minCNO.Value, 12, 1);
                    strPayload = merger.ByteToHexString(bytePayload);
                }
            }
            // Expect runtime ACK  05010601C1
            public class CFG_RTKADV_Payload
            {
                public bool bDataRefresh = new bool(); // 标记是否能够刷新
                public bool ExecuteSucceed = new bool();
                public string strPayload;
                public DataStructure.ValueUnit version = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit update = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit armode = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit maskrb = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit snrrover = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit snrbase = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit mvbscs = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit sendgga = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit inrfmt = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit inbfmt = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit navsys = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit GPS = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit SBAS = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit Glonass = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit Galileo = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit QZSS = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit Beidou = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit dgnessMode = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit minCNO = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit fixMode = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit minElev = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit baselen = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit basesig = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit autocmd = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit NAV_SOL = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit NAV_STATUS = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit NAV_VELNED = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit NAV_PVT = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit NAV_PVTHR = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit NAV_SATR = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit NAV_SATB = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit NMEA_GGA = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit NMEA_RMC = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit NMEA_GSA = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit NMEA_GSV = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit NMEA_PMB = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit autocycle = new DataStructure.ValueUnit();

                Parser parser = new Parser();
                Merger merger = new Merger();
                public void ParserResult(string strClass, string strID, string strPayload)
                {
                    DataStructure.ValueUnit valueUnit_Class = parser.ParserByte(strPayload, 0, 1, "U");
                    DataStructure.ValueUnit valueUnit_ID = parser.ParserByte(strPayload, 1, 1, "U");

                    int nClass = 0;
                    int.TryParse(valueUnit_Class.Value, out nClass);
                    string strCommondClass = nClass.ToString("X2");
                    int nID = 0;
                    int.TryParse(valueUnit_ID.Value, out nID);
                    string strCommondID = nID.ToString("X2");

                    // Acknowledgements that name a command other than 06 C1 leave ExecuteSucceed
                    // unchanged, so a stale result can survive until the matching ack arrives.
                    if (strCommondClass == "06" && strCommondID == "C1")
                    {
                        if (strClass == "05" && strID == "01")
                        {
                            ExecuteSucceed = true;
                        }
                        else if (strClass == "05" && strID == "00")
                        {
                            ExecuteSucceed = false;
                        }
                    }
                }

                public void ParserPayload(string strPayload)
                {
                    this.strPayload = strPayload;
                    version = parser.ParserByte(strPayload, 0, 1, "U");
                    update = parser.ParserByte(strPayload, 1, 1, "U");
                    // armode and maskrb are kept as hex text, so their bits can be read with
                    // ParserBit and rewritten later with MergerBit.
                    armode = parser.ParserByte(strPayload, 2, 1, "X");
                    maskrb = parser.ParserByte(strPayload, 3, 1, "X");

                    // maskrb is one byte, so these offsets are value bits 0 to 3.
                    snrrover = parser.ParserBit(maskrb.Value, 0, 1);
                    snrbase = parser.ParserBit(maskrb.Value, 1, 1);
                    mvbscs = parser.ParserBit(maskrb.Value, 2, 1);
                    sendgga = parser.ParserBit(maskrb.Value, 3, 1);

                    inrfmt = parser.ParserByte(strPayload, 4, 1, "U");
                    inbfmt = parser.ParserByte(strPayload, 5, 1, "U");
                    navsys = parser.ParserByte(strPayload, 6, 2, "X");
                    // navsys is 2 bytes with the most significant byte first, so offsets 0 to 5
                    // are its low bits.
                    GPS = parser.ParserBit(navsys.Value, 0, 1);
                    SBAS = parser.ParserBit(navsys.Value, 1, 1);
                    Glonass = parser.ParserBit(navsys.Value, 2, 1);
                    Galileo = parser.ParserBit(navsys.Value, 3, 1);
                    QZSS = parser.ParserBit(navsys.Value, 4, 1);
                    Beidou = parser.ParserBit(navsys.Value, 5, 1);

                    dgnessMode = parser.ParserByte(strPayload, 8, 1, "U");
                    minCNO = parser.ParserByte(strPayload, 9, 1, "U");
                    fixMode = parser.ParserByte(strPayload, 10, 1, "U");
                    minElev = parser.ParserByte(strPayload, 11, 1, "I");
                    baselen = parser.ParserByte(strPayload, 12, 4, "U");
                    basesig = parser.ParserByte(strPayload, 16, 4, "U");
                    // autocmd holds 4 bytes of hex in display order. ParserBit numbers its bits
                    // from the least significant byte, so bit 0 is the lowest bit of the last two
                    // hex digits.
                    autocmd = parser.ParserByte(strPayload, 20, 4, "X");

                    // These are bits 0 to 11 of the 32-bit word, counted from its least
                    // significant bit. Example: autocmd "00000041" sets NAV_SOL (bit 0) and
                    // NMEA_GGA (bit 6), and every other flag here reads "0".
                    NAV_SOL = parser.ParserBit(autocmd.Value, 0, 1);
                    NAV_STATUS = parser.ParserBit(autocmd.Value, 1, 1);
                    NAV_VELNED = parser.ParserBit(autocmd.Value, 2, 1);
                    NAV_PVT = parser.ParserBit(autocmd.Value, 3, 1);
                    NAV_SATR = parser.ParserBit(autocmd.Value, 4, 1);
                    NAV_SATB = parser.ParserBit(autocmd.Value, 5, 1);
                    NMEA_GGA = parser.ParserBit(autocmd.Value, 6, 1);
                    NMEA_RMC = parser.ParserBit(autocmd.Value, 7, 1);
                    NMEA_GSA = parser.ParserBit(autocmd.Value, 8, 1);
                    NMEA_GSV = parser.ParserBit(autocmd.Value, 9, 1);
                    NMEA_PMB = parser.ParserBit(autocmd.Value, 10, 1);
                    NAV_PVTHR = parser.ParserBit(autocmd.Value, 11, 1);

                    // autocycle is carried as raw hex and written back unchanged by MergerPayload.
                    autocycle = parser.ParserByte(strPayload, 24, 4, "X");

                    // Set after every parse. Nothing in this file clears it, so the reader resets
                    // it.
                    bDataRefresh = true;
                }

                /// <summary>
                /// version is forced to 1 and armode to 00 before writing, whatever values were
                /// parsed.
                /// </summary>
                public void MergerPayload()
                {
                    byte[] bPayload = new byte[28];
                    version.Value = "1";
                    armode.Value = "00";

                    merger.MergerByte(bPayload, version.Value, 0, 1);
                    // update is decimal text from "U" and goes back through MergerInt, so values
                    // from 0 to 255 round-trip unchanged.
                    merger.MergerInt(bPayload, update.Value, 1, 1);
                    merger.MergerByte(bPayload, armode.Value, 2, 1);

                    // maskrb must still hold the byte string from ParserPayload. MergerBit edits
                    // it in place, and it is then written to byte 3.
                    merger.MergerBit(ref maskrb.Value, snrrover.Value, 0, 1);
                    merger.MergerBit(ref maskrb.Value, snrbase.Value, 1, 1);
                    merger.MergerBit(ref maskrb.Value, mvbscs.Value, 2, 1);
                    merger.MergerBit(ref maskrb.Value, sendgga.Value, 3, 1);

                    merger.MergerByte(bPayload, maskrb.Value, 3, 1);
                    // These fields are decimal text and are re-encoded by MergerInt. A 4-byte
                    // value above int.MaxValue does not parse as int and is written as 0.
                    merger.MergerInt(bPayload, inrfmt.Value, 4, 1);
                    merger.MergerInt(bPayload, inbfmt.Value, 5, 1);
                    // navsys is written back from its hex text. The GPS to Beidou fields are not
                    // merged into it here, so only navsys.Value decides these bits in the output.
                    merger.MergerByte(bPayload, navsys.Value, 6, 2);
                    merger.MergerInt(bPayload, dgnessMode.Value, 8, 1);
                    merger.MergerInt(bPayload, minCNO.Value, 9, 1);
                    merger.MergerInt(bPayload, fixMode.Value, 10, 1);
                    merger.MergerInt(bPayload, minElev.Value, 11, 1);
                    merger.MergerInt(bPayload, baselen.Value, 12, 4);
                    merger.MergerInt(bPayload, basesig.Value, 16, 4);

                    // For AutoCMD
                    // 备注： 更新后有数据刷新
                    merger.MergerBit(ref autocmd.Value, NAV_SOL.Value, 24, 1);
                    merger.MergerBit(ref autocmd.Value, NAV_STATUS.Value, 25, 1);
                    merger.MergerBit(ref autocmd.Value, NAV_VELNED.Value, 26, 1);
                    merger.MergerBit(ref autocmd.Value, NAV_PVT.Value, 27, 1);
                    merger.MergerBit(ref autocmd.Value, NAV_SATR.Value, 28, 1);
                    merger.MergerBit(ref autocmd.Value, NAV_SATB.Value, 29, 1);
                    merger.MergerBit(ref autocmd.Value, NMEA_GGA.Value, 30, 1);
                    merger.MergerBit(ref autocmd.Value, NMEA_RMC.Value, 31, 1);
                    merger.MergerBit(ref autocmd.Value, NMEA_GSA.Value, 16, 1);
                    merger.MergerBit(ref autocmd.Value, NMEA_GSV.Value, 17, 1);
                    merger.MergerBit(ref autocmd.Value, NMEA_PMB.Value, 18, 1);
                    merger.MergerBit(ref autocmd.Value, NAV_PVTHR.Value, 19, 1);

                    merger.MergerByte(bPayload, autocmd.Value, 20, 4);
                    merger.MergerByte(bPayload, autocycle.Value, 24, 4);

                    strPayload = merger.ByteToHexString(bPayload);
                }
            }
            //Expected run–time‐Ack 0501 0607 C7
            // Payload：
            // 0000 0100 0000 0000 1213 3a16 1820 3232
            // 1220 3232 0000 0100 0000 0100 0000 0000 0000 0001
            //EVK RTK  Input & Output Setup(Obsoleted)
            public class CFG_EVK_RTK_Payload
            {
                public string strPayload;
                /// <summary>
                /// These fields have no initializers and stay null until ParserPayload assigns
                /// them.
                /// </summary>
                public DataStructure.ValueUnit intype;    //Input type
                public DataStructure.ValueUnit inrtype;   //rover type
                public DataStructure.ValueUnit inbtype;   //base type
                public DataStructure.ValueUnit logpath;       //Log path
                public DataStructure.ValueUnit port;          //Port number
                public DataStructure.ValueUnit user;      
                public DataStructure.ValueUnit pswd;      
                public DataStructure.ValueUnit mptr;      
                public DataStructure.ValueUnit ip1;       //ip address 1
                public DataStructure.ValueUnit ip2;       //ip address 2
                public DataStructure.ValueUnit ip3;       //ip address 3
                public DataStructure.ValueUnit ip4;       //ip address 4


                Parser parser = new Parser();
                Merger merger = new Merger();
                public void ParserPayload(string strPayload)
                {
                    this.strPayload = strPayload;
                    intype = parser.ParserByte(strPayload, 0, 1, "X");
                    // Splits the single input byte into two 4-bit values; the low nibble is
                    // inrtype.
                    inrtype = parser.ParserBit(intype.Value, 0, 4);
                    inbtype = parser.ParserBit(intype.Value, 4, 4);

                    logpath = parser.ParserByte(strPayload, 1, 1, "U");
                    // port is 2 bytes, little-endian. Example: wire bytes 50 C3 give 0xC350, which
                    // is "50000".
                    port = parser.ParserByte(strPayload, 2, 2, "U");
                    // The four address bytes are stored in reverse: ip1 is the highest byte, at
                    // offset 7.
                    ip1 = parser.ParserByte(strPayload, 7, 1, "U");
                    ip2 = parser.ParserByte(strPayload, 6, 1, "U");
                    ip3 = parser.ParserByte(strPayload, 5, 1, "U");
                    ip4 = parser.ParserByte(strPayload, 4, 1, "U");
                    // Three 32-byte ASCII fields at 8, 40 and 72. Zero padding is dropped, so
                    // short strings come back without trailing zeros.
                    user = parser.ParserByte(strPayload, 8, 32, "U32");
                    pswd = parser.ParserByte(strPayload, 40, 32, "U32");
                    mptr = parser.ParserByte(strPayload, 72, 32, "U32");
                }
                /// <summary>
                /// Produces 4 zero bytes; no field values are written.
                /// </summary>
                public void MergerPayload()
                {
                    byte[] bPayload = new byte[4];

                    strPayload = merger.ByteToHexString(bPayload);
                }
            }
            public class CFG_RTKIO_Payload
            {
                public bool bDataRefresh = new bool(); // 标记是否能够刷新
                public bool ExecuteSucceed = new bool();
                public string strPayload;
                /// <summary>
                /// iotype and the other fields without initializers stay null until ParserPayload
                /// runs.
                /// </summary>
                public DataStructure.ValueUnit iotype;
                public DataStructure.ValueUnit inbtype;
                public DataStructure.ValueUnit otbtype;
                public DataStructure.ValueUnit logpath;
                public DataStructure.ValueUnit sollog;
                public DataStructure.ValueUnit raw1log;
                public DataStructure.ValueUnit raw2log;
                public DataStructure.ValueUnit logfunc;
                public DataStructure.ValueUnit posopt;
                public DataStructure.ValueUnit port;
                public DataStructure.ValueUnit user;
                public DataStructure.ValueUnit pswd;
                public DataStructure.ValueUnit mptr;
                public DataStructure.ValueUnit address = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit ip1 = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit ip2 = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit ip3 = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit ip4 = new DataStructure.ValueUnit();

                Parser parser = new Parser();
                Merger merger = new Merger();
                public void ParserResult(string strClass, string strID, string strPayload)
                {
                    DataStructure.ValueUnit valueUnit_Class = parser.ParserByte(strPayload, 0, 1, "U");
                    DataStructure.ValueUnit valueUnit_ID = parser.ParserByte(strPayload, 1, 1, "U");

                    int nClass = 0;
                    int.TryParse(valueUnit_Class.Value, out nClass);
                    string strCommondClass = nClass.ToString("X2");
                    int nID = 0;
                    int.TryParse(valueUnit_ID.Value, out nID);
                    string strCommondID = nID.ToString("X2");

                    // The result changes only for acks that name 06 C2. Any other acknowledged
                    // command leaves ExecuteSucceed as it was.
                    if (strCommondClass == "06" && strCommondID == "C2")
                    {
                        if (strClass == "05" && strID == "01")
                        {
                            ExecuteSucceed = true;
                        }
                        else if (strClass == "05" && strID == "00")
                        {
                            ExecuteSucceed = false;
                        }
                    }
                }

                public void ParserPayload(string strPayload)
                {
                    this.strPayload = strPayload;
                    iotype = parser.ParserByte(strPayload, 0, 1, "X");
                    // iotype packs two 3-bit fields, and logpath packs four 2-bit fields, from bit
                    // 0 upward.
                    inbtype = parser.ParserBit(iotype.Value, 0, 3);
                    // Only bits 0 to 5 of iotype are read. Bits 6 and 7 are not kept in any field,
                    // and MergerPayload rebuilds the byte with them cleared.
                    otbtype = parser.ParserBit(iotype.Value, 3, 3);
                    logpath = parser.ParserByte(strPayload, 1, 1, "X");
                    sollog = parser.ParserBit(logpath.Value, 0, 2);
                    raw1log = parser.ParserBit(logpath.Value, 2, 2);
                    raw2log = parser.ParserBit(logpath.Value, 4, 2);
                    logfunc = parser.ParserBit(logpath.Value, 6, 2);

                    posopt = parser.ParserByte(strPayload, 2, 1, "X");
                    // port is taken from bytes 6 and 7. Bytes 3 to 5 are not read, and
                    // MergerPayload leaves them zero.
                    port = parser.ParserByte(strPayload, 6, 2, "U");
                    ip1 = parser.ParserByte(strPayload, 11, 1, "U");
                    ip2 = parser.ParserByte(strPayload, 10, 1, "U");
                    ip3 = parser.ParserByte(strPayload, 9, 1, "U");
                    ip4 = parser.ParserByte(strPayload, 8, 1, "U");
                    // Built as "a.b.c.d" from the reversed bytes. MergerPayload splits it back, so
                    // the string needs four dot-separated parts.
                    address.Value = ip1.Value + "." + ip2.Value + "." + ip3.Value + "." + ip4.Value;
                    user = parser.ParserByte(strPayload, 12, 32, "U32");
                    pswd = parser.ParserByte(strPayload, 44, 32, "U32");
                    mptr = parser.ParserByte(strPayload, 76, 32, "U32");

                    bDataRefresh = true;
                }
                /// <summary>
                /// MergerPayload assigns into iotype, logpath and the other fields, so those
                /// objects must already exist. ParserPayload creates them, or a caller must assign
                /// them before merging.
                /// </summary>
                public void MergerPayload()
                {
                    byte[] bPayload = new byte[108];
                    // The byte is rebuilt from zero, so bits not set by the MergerBit calls below
                    // are cleared.
                    iotype.Value = "00";
                    // inbtype and otbtype must be "0" to "7"; any other value leaves its bits
                    // zero. Example: inbtype "2" and otbtype "5" give 0x02 + 0x28 = 0x2A, so
                    // iotype becomes "2A".
                    merger.MergerBit(ref iotype.Value, inbtype.Value, 0, 3);
                    merger.MergerBit(ref iotype.Value, otbtype.Value, 3, 3);
                    merger.MergerByte(bPayload, iotype.Value, 0, 1);

                    logpath.Value = "00";
                    // Each 2-bit field expects "0" to "3". The calls run from bit 0 upward, so
                    // each field is written after the one below it.
                    merger.MergerBit(ref logpath.Value, sollog.Value, 0, 2);
                    merger.MergerBit(ref logpath.Value, raw1log.Value, 2, 2);
                    merger.MergerBit(ref logpath.Value, raw2log.Value, 4, 2);
                    merger.MergerBit(ref logpath.Value, logfunc.Value, 6, 2);
                    merger.MergerByte(bPayload, logpath.Value, 1, 1);

                    merger.MergerByte(bPayload, posopt.Value, 2, 1);
                    // port is decimal text and MergerInt writes it little-endian in 2 bytes.
                    // Example: "2101" is 0x0835, stored as 35 08.
                    merger.MergerInt(bPayload, port.Value, 6, 2);
                    
                    // Fewer than four parts make ipBuffers[3] throw. Each part is written as one
                    // byte, so values above 255 lose their high digits through MergerByte's
                    // slicing.
                    string[] ipBuffers = address.Value.Split('.');
                    ip1.Value = ipBuffers[0];
                    ip2.Value = ipBuffers[1];
                    ip3.Value = ipBuffers[2];
                    ip4.Value = ipBuffers[3];
                    // Written at bytes 11 down to 8, the reverse of the text order, which mirrors
                    // the order ParserPayload used to read them.
                    merger.MergerInt(bPayload, ip1.Value, 11, 1);
                    merger.MergerInt(bPayload, ip2.Value, 10, 1);
                    merger.MergerInt(bPayload, ip3.Value, 9, 1);
                    merger.MergerInt(bPayload, ip4.Value, 8, 1);

                    // Text fields sit at 12, 44 and 76, 32 bytes apart. A string longer than 32
                    // characters runs into the next field.
                    merger.MergerAscii(bPayload, user.Value, 12, 32); 
                    merger.MergerAscii(bPayload, pswd.Value, 44, 32);
                    merger.MergerAscii(bPayload, mptr.Value, 76, 32);

                    strPayload = merger.ByteToHexString(bPayload);
                }
            }
            //expected runtime ACK 05010607 C5
            public class CFG_RTKPOST_Payload
            {
                public bool bDataRefresh = new bool(); // 标记是否能够刷新
                public bool ExecuteSucceed = new bool();
                public string strPayload;
                public DataStructure.ValueUnit index = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit port;
                public DataStructure.ValueUnit user;
                public DataStructure.ValueUnit pswd;
                public DataStructure.ValueUnit mptr;
                public DataStructure.ValueUnit address = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit ip1 = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit ip2 = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit ip3 = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit ip4 = new DataStructure.ValueUnit();

                Parser parser = new Parser();
                Merger merger = new Merger();
                /// <summary>
                /// Also returns the current ExecuteSucceed, which is the previous value when the
                /// ack is for a different command.
                /// </summary>
                public bool ParserResult(string strClass, string strID, string strPayload)
                {
                    DataStructure.ValueUnit valueUnit_Class = parser.ParserByte(strPayload, 0, 1, "U");
                    DataStructure.ValueUnit valueUnit_ID = parser.ParserByte(strPayload, 1, 1, "U");

                    int nClass = 0;
                    int.TryParse(valueUnit_Class.Value, out nClass);
                    string strCommondClass = nClass.ToString("X2");
                    int nID = 0;
                    int.TryParse(valueUnit_ID.Value, out nID);
                    string strCommondID = nID.ToString("X2");

                    if (strCommondClass == "06" && strCommondID == "C5")
                    {
                        if (strClass == "05" && strID == "01")
                        {
                            ExecuteSucceed = true;
                        }
                        else if (strClass == "05" && strID == "00")
                        {
                            ExecuteSucceed = false;
                        }

                    }
                    return ExecuteSucceed;
                }

                public void ParserPayload(string strPayload)
                {
                    this.strPayload = strPayload;
                    // Byte 0 is not read; index comes from byte 1. MergerPayload writes only index
                    // there and leaves byte 0 zero.
                    index = parser.ParserByte(strPayload, 1, 1, "U");
                    port = parser.ParserByte(strPayload, 2, 2, "U");
                    ip1 = parser.ParserByte(strPayload, 7, 1, "U");
                    ip2 = parser.ParserByte(strPayload, 6, 1, "U");
                    ip3 = parser.ParserByte(strPayload, 5, 1, "U");
                    ip4 = parser.ParserByte(strPayload, 4, 1, "U");
                    // Same dotted form as in CFG_RTKIO_Payload, but built from bytes 7 down to 4.
                    // MergerPayload splits it back into four parts.
                    address.Value = ip1.Value + "." + ip2.Value + "." + ip3.Value + "." + ip4.Value;
                    user = parser.ParserByte(strPayload, 8, 32, "U32");
                    pswd = parser.ParserByte(strPayload, 40, 32, "U32");
                    mptr = parser.ParserByte(strPayload, 72, 32, "U32");

                    bDataRefresh = true;
                }
                public void MergerPayload()
                {
                    // 104 bytes: index at 1, port at 2, address at 4 to 7 (ip4 lowest), and three
                    // 32-byte text fields from 8.
                    byte[] bPayload = new byte[104];
                    merger.MergerInt(bPayload, index.Value, 1, 1);
                    merger.MergerInt(bPayload, port.Value, 2, 2);

                    // address.Value must split into at least four parts on '.', or indexing
                    // ipBuffers[3] throws IndexOutOfRangeException.
                    string[] ipBuffers = address.Value.Split('.');
                    ip1.Value = ipBuffers[0];
                    ip2.Value = ipBuffers[1];
                    ip3.Value = ipBuffers[2];
                    ip4.Value = ipBuffers[3];
                    merger.MergerInt(bPayload, ip4.Value, 4, 1);
                    merger.MergerInt(bPayload, ip3.Value, 5, 1);
                    merger.MergerInt(bPayload, ip2.Value, 6, 1);
                    merger.MergerInt(bPayload, ip1.Value, 7, 1);

                    // Characters beyond 32 spill into the next field. The last field can reach
                    // byte 103, the end of the array, and anything past that is dropped.
                    merger.MergerAscii(bPayload, user.Value, 8, 32);
                    merger.MergerAscii(bPayload, pswd.Value, 40, 32);
                    merger.MergerAscii(bPayload, mptr.Value, 72, 32);

                    strPayload = merger.ByteToHexString(bPayload);
                }
            }
            // Expected Run–Time–Ack 0501 0603 C3
            public class CFG_ROL_Payload
            {
                public bool bDataRefresh = new bool(); // 标记是否能够刷新
                public bool ExecuteSucceed = new bool();
                public string strPayload;
                public DataStructure.ValueUnit version = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit role = new DataStructure.ValueUnit();

                Parser parser = new Parser();
                Merger merger = new Merger();
                public void ParserResult(string strClass, string strID, string strPayload)
                {
                    DataStructure.ValueUnit valueUnit_Class = parser.ParserByte(strPayload, 0, 1, "U");
                    DataStructure.ValueUnit valueUnit_ID = parser.ParserByte(strPayload, 1, 1, "U");

                    int nClass = 0;
                    int.TryParse(valueUnit_Class.Value, out nClass);
                    string strCommondClass = nClass.ToString("X2");
                    int nID = 0;
                    int.TryParse(valueUnit_ID.Value, out nID);
                    string strCommondID = nID.ToString("X2");

                    if (strCommondClass == "06" && strCommondID == "C3")
                    {
                        if (strClass == "05" && strID == "01")
                        {
                            ExecuteSucceed = true;
                        }
                        else if (strClass == "05" && strID == "00")
                        {
                            ExecuteSucceed = false;
                        }

                    }
                }

                public void ParserPayload(string strPayload)
                {
                    this.strPayload = strPayload;
                    version = parser.ParserByte(strPayload, 0, 1, "U");
                    // role is read from byte 3; bytes 1 and 2 are not read, and MergerPayload
                    // leaves them zero.
                    role = parser.ParserByte(strPayload, 3, 1, "U");

                    bDataRefresh = true;
                }
                public void MergerPayload()
                {
                    byte[] bPayload = new byte[4];
                    // Both values come back as decimal text from "U" and go out through MergerByte
                    // as hex digits. Single-digit values give the same byte either way.
                    merger.MergerByte(bPayload, version.Value, 0, 1);
                    merger.MergerByte(bPayload, role.Value, 3, 1);
                    strPayload = merger.ByteToHexString(bPayload);
                }
            }
            // Expected Run–Time–Ack 0501 06D1 D7
            // CFG Command: (06-D1）
            public class CFG_CFGSVR_Payload
            {
                public bool bDataRefresh = new bool(); // 标记是否能够刷新
                public bool ExecuteSucceed = new bool();
                public string strPayload;
                public DataStructure.ValueUnit magic = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit addr = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit ip1 = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit ip2 = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit ip3 = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit ip4 = new DataStructure.ValueUnit();

                Parser parser = new Parser();
                Merger merger = new Merger();
                public void ParserResult(string strClass, string strID, string strPayload)
                {
                    DataStructure.ValueUnit valueUnit_Class = parser.ParserByte(strPayload, 0, 1, "U");
                    DataStructure.ValueUnit valueUnit_ID = parser.ParserByte(strPayload, 1, 1, "U");

                    int nClass = 0;
                    int.TryParse(valueUnit_Class.Value, out nClass);
                    string strCommondClass = nClass.ToString("X2");
                    int nID = 0;
                    int.TryParse(valueUnit_ID.Value, out nID);
                    string strCommondID = nID.ToString("X2");

                    if (strCommondClass == "06" && strCommondID == "D1")
                    {
                        if (strClass == "05" && strID == "01")
                        {
                            ExecuteSucceed = true;
                        }
                        else if (strClass == "05" && strID == "00")
                        {
                            ExecuteSucceed = false;
                        }

                    }
                }

                public void ParserPayload(string strPayload)
                {
                    this.strPayload = strPayload;
                    // Bytes 0 and 1 are not read here. magic comes from bytes 2 and 3 as
                    // little-endian decimal text.
                    magic = parser.ParserByte(strPayload, 2, 2, "U");
                    ip1 = parser.ParserByte(strPayload, 7, 1, "U");
                    ip2 = parser.ParserByte(strPayload, 6, 1, "U");
                    ip3 = parser.ParserByte(strPayload, 5, 1, "U");
                    ip4 = parser.ParserByte(strPayload, 4, 1, "U");
                    // Address order matches the other RTK payloads: ip1 is taken from byte 7.
                    addr.Value = ip1.Value + "." + ip2.Value + "." + ip3.Value + "." + ip4.Value;
                    bDataRefresh = true;
                }
                public void MergerPayload()
                {
                    // Only magic (bytes 2 to 3) and the address (bytes 4 to 7) are written. Bytes
                    // 0 and 1 stay zero.
                    byte[] bPayload = new byte[8];
                    // magic is decimal text, and MergerInt writes it little-endian in two bytes.
                    // Example: "4660" is 0x1234, stored as 34 12.
                    merger.MergerInt(bPayload, magic.Value, 2, 2);

                    // addr.Value must split into four parts on '.', the form ParserPayload builds,
                    // or indexing ipBuffers[3] throws.
                    string[] ipBuffers = addr.Value.Split('.');
                    ip1.Value = ipBuffers[0];
                    ip2.Value = ipBuffers[1];
                    ip3.Value = ipBuffers[2];
                    ip4.Value = ipBuffers[3];
                    merger.MergerInt(bPayload, ip1.Value, 7, 1);
                    merger.MergerInt(bPayload, ip2.Value, 6, 1);
                    merger.MergerInt(bPayload, ip3.Value, 5, 1);
                    merger.MergerInt(bPayload, ip4.Value, 4, 1);

                    strPayload = merger.ByteToHexString(bPayload);
                }
            }
            //#####################################################################
            /// <summary>
            /// MGA Group
            /// </summary>
            //#####################################################################
            public class MGA_ACK_Payload
            {
                public string strPayload;
                public DataStructure.ValueUnit type;
                public DataStructure.ValueUnit version;
                public DataStructure.ValueUnit infoCode;
                public DataStructure.ValueUnit msgId;
                public DataStructure.ValueUnit msgPayloadStart;

                Parser parser = new Parser();
                Merger merger = new Merger();
                public void ParserPayload(string strPayload)
                {
                    this.strPayload = strPayload;
                    // The first three bytes are single-byte numbers returned as decimal text.
                    type = parser.ParserByte(strPayload, 0, 1, "U");
                    version = parser.ParserByte(strPayload, 1, 1, "U");
                    infoCode = parser.ParserByte(strPayload, 2, 1, "U");
                    // msgId and msgPayloadStart keep wire byte order ("IX").
                    msgId = parser.ParserByte(strPayload, 3, 1, "IX");
                    // Example: wire bytes 01 02 03 04 give "01020304", not the "04030201" that "X"
                    // would return.
                    msgPayloadStart = parser.ParserByte(strPayload, 4, 4, "IX");
                }
                public void MergerPayload()
                {
                }
            }
            public class MGA_INI_POS_XYZ_Payload
            {
                public string strPayload;
                public DataStructure.ValueUnit type;
                public DataStructure.ValueUnit version;
                public DataStructure.ValueUnit ecefX;
                public DataStructure.ValueUnit ecefY;
                public DataStructure.ValueUnit ecefZ;

                Parser parser = new Parser();
                Merger merger = new Merger();
                /// <summary>
                /// ParserPayload only stores the text. type through ecefZ must be set by the caller
                /// before MergerPayload, or reading their Value throws NullReferenceException.
                /// </summary>
                public void ParserPayload(string strPayload)
                {
                    this.strPayload = strPayload;
                }
                /// <summary>
                /// Each value must already be hex text. PadLeft widens it to the field size, and
                /// MergerByte then stores it little-endian.
                /// </summary>
                public void MergerPayload()
                {
                    byte[] bPayload = new byte[20];
                    merger.MergerByte(bPayload, type.Value.PadLeft(2, '0'), 0, 1);
                    merger.MergerByte(bPayload, version.Value.PadLeft(2, '0'), 1, 1);
                    // Example: ecefX "1F4" is padded to "000001F4" and stored as F4 01 00 00 at
                    // bytes 4 to 7. Negative values must already be two's-complement hex.
                    merger.MergerByte(bPayload, ecefX.Value.PadLeft(8, '0'), 4, 4);
                    merger.MergerByte(bPayload, ecefY.Value.PadLeft(8, '0'), 8, 4);
                    merger.MergerByte(bPayload, ecefZ.Value.PadLeft(8, '0'), 12, 4);

                    strPayload = merger.ByteToHexString(bPayload);
                }
            }
            public class MGA_INI_POS_LLH_Payload
            {
                public bool bDataRefresh = new bool(); // 标记是否能够刷新
                public bool ExecuteSucceed = new bool();
                public string strPayload;
                public DataStructure.ValueUnit type;
                public DataStructure.ValueUnit version;
                public DataStructure.ValueUnit lat;
                public DataStructure.ValueUnit lon;
                public DataStructure.ValueUnit alt;

                Parser parser = new Parser();
                Merger merger = new Merger();
                public bool ParserResult(string strClass, string strID, string strPayload)
                {
                    DataStructure.ValueUnit valueUnit_Class = parser.ParserByte(strPayload, 0, 1, "U");
                    DataStructure.ValueUnit valueUnit_ID = parser.ParserByte(strPayload, 1, 1, "U");

                    int nClass = 0;
                    int.TryParse(valueUnit_Class.Value, out nClass);
                    string strCommondClass = nClass.ToString("X2");
                    int nID = 0;
                    int.TryParse(valueUnit_ID.Value, out nID);
                    string strCommondID = nID.ToString("X2");

                    // MGA_INI_POSHR_LLH_Payload and FIL_DELT_Payload check for the same 30 04
                    // pair. Each one updates only its own ExecuteSucceed when its own ParserResult
                    // is called.
                    if (strCommondClass == "30" && strCommondID == "04")
                    {
                        if (strClass == "05" && strID == "01")
                        {
                            ExecuteSucceed = true;
                        }
                        else if (strClass == "05" && strID == "00")
                        {
                            ExecuteSucceed = false;
                        }

                    }
                    return ExecuteSucceed;
                }
                public void ParserPayload(string strPayload)
                {
                    this.strPayload = strPayload;
                    type = parser.ParserByte(strPayload, 0, 1, "U");
                    version = parser.ParserByte(strPayload, 1, 1, "U");
                    // Latitude and longitude are signed 32-bit values in units of 1e-7 degrees.
                    // Example: raw 0x0A000000 little-endian, that is 10, gives 1E-06 deg.
                    lat = parser.ParserByte(strPayload, 4, 4, "D", "deg", 1.0000 / 10000000);
                    lon = parser.ParserByte(strPayload, 8, 4, "D", "deg", 1.0000 / 10000000);
                    // alt is a signed 4-byte value in centimetres. No scaling is applied to it.
                    alt = parser.ParserByte(strPayload, 12, 4, "I", "cm");
                    bDataRefresh = true;
                }
                public void MergerPayload()
                {
                    byte[] bPayload = new byte[20];
                    merger.MergerByte(bPayload, type.Value.PadLeft(2, '0'), 0, 1);
                    merger.MergerByte(bPayload, version.Value.PadLeft(2, '0'), 1, 1);
                    // The inverse of the "D" reads above: degrees divided by 1e-7, stored as 32
                    // bits.
                    merger.MergerDouble(bPayload, lat.Value, 1.0000 / 10000000, 4, 4);
                    merger.MergerDouble(bPayload, lon.Value, 1.0000 / 10000000, 8, 4);
                    // alt is decimal text and goes through MergerInt. Example: "-100" becomes
                    // FFFFFF9C and is stored as 9C FF FF FF.
                    merger.MergerInt(bPayload, alt.Value, 12, 4);
                    strPayload = merger.ByteToHexString(bPayload);
                }
            }
            public class MGA_INI_POSHR_LLH_Payload
            {
                public bool bDataRefresh = new bool(); // 标记是否能够刷新
                public bool ExecuteSucceed = new bool();
                public string strPayload;
                /// <summary>
                /// The fields start as "0", so MergerPayload can run before any parse. In that case
                /// lat and lon give eight zero bytes each, and type, version and alt give zero
                /// bytes.
                /// </summary>
                public DataStructure.ValueUnit type = new DataStructure.ValueUnit("0","");
                public DataStructure.ValueUnit version = new DataStructure.ValueUnit("0", ""); 
                public DataStructure.ValueUnit lat = new DataStructure.ValueUnit("0", ""); 
                public DataStructure.ValueUnit lon = new DataStructure.ValueUnit("0", ""); 
                public DataStructure.ValueUnit alt = new DataStructure.ValueUnit("0", ""); 

                Parser parser = new Parser();
                Merger merger = new Merger();
                public bool ParserResult(string strClass, string strID, string strPayload)
                {
                    DataStructure.ValueUnit valueUnit_Class = parser.ParserByte(strPayload, 0, 1, "U");
                    DataStructure.ValueUnit valueUnit_ID = parser.ParserByte(strPayload, 1, 1, "U");

                    int nClass = 0;
                    int.TryParse(valueUnit_Class.Value, out nClass);
                    string strCommondClass = nClass.ToString("X2");
                    int nID = 0;
                    int.TryParse(valueUnit_ID.Value, out nID);
                    string strCommondID = nID.ToString("X2");

                    if (strCommondClass == "30" && strCommondID == "04")
                    {
                        if (strClass == "05" && strID == "01")
                        {
                            ExecuteSucceed = true;
                        }
                        else if (strClass == "05" && strID == "00")
                        {
                            ExecuteSucceed = false;
                        }

                    }
                    return ExecuteSucceed;
                }

                public void ParserPayload(string strPayload)
                {
                    this.strPayload = strPayload;
                    type = parser.ParserByte(strPayload, 0, 1, "U");
                    version = parser.ParserByte(strPayload, 1, 1, "U");
                    // "D8" reads the bits as a double, so the 100000000 factor is not applied to
                    // the number.
                    lat = parser.ParserByte(strPayload, 8, 8, "D8", "deg", 100000000);
                    lon = parser.ParserByte(strPayload, 16, 8, "D8", "deg", 100000000);
                    // alt is a signed 4-byte value in millimetres, read from bytes 24 to 27. Bytes
                    // 2 to 7 are not read.
                    alt = parser.ParserByte(strPayload, 24, 4, "I", "mm");
                    bDataRefresh = true;
                }
                public void MergerPayload()
                {
                    // A 32-byte buffer. Bytes 2 to 7 and 28 to 31 are not written and stay zero.
                    byte[] bPayload = new byte[32];
                    // type goes through MergerInt (decimal text) while version goes through
                    // MergerByte (hex text); both fit one byte.
                    merger.MergerInt(bPayload, type.Value, 0, 1);
                    merger.MergerByte(bPayload, version.Value.PadLeft(2, '0'), 1, 1);
                    // MergerDouble8 stores raw double bits, so the 1e-8 argument has no effect.
                    merger.MergerDouble8(bPayload, lat.Value, 1.0000 / 100000000, 8, 8);
                    merger.MergerDouble8(bPayload, lon.Value, 1.0000 / 100000000, 16, 8);
                    merger.MergerInt(bPayload, alt.Value, 24, 4);
                    strPayload = merger.ByteToHexString(bPayload);
                }
            }
            public class MGA_INI_TIME_UTC_Payload
            {
                public string strPayload;
                public DataStructure.ValueUnit type = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit version = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit year = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit month = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit day = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit hour = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit minute = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit second = new DataStructure.ValueUnit();

                Parser parser = new Parser();
                Merger merger = new Merger();
                public void ParserPayload(string strPayload)
                {
                    // Bytes 2 and 3 and everything from byte 11 on are not read here.
                    // MergerPayload leaves them zero.
                    this.strPayload = strPayload;
                    type = parser.ParserByte(strPayload, 0, 1, "U");
                    version = parser.ParserByte(strPayload, 1, 1, "U");
                    // year is 2 bytes little-endian, returned as decimal text. The other date and
                    // time parts are one byte each.
                    year = parser.ParserByte(strPayload, 4, 2, "U");
                    month = parser.ParserByte(strPayload, 6, 1, "U");
                    day = parser.ParserByte(strPayload, 7, 1, "U");
                    hour = parser.ParserByte(strPayload, 8, 1, "U");
                    minute = parser.ParserByte(strPayload, 9, 1, "U");
                    second = parser.ParserByte(strPayload, 10, 1, "U");
                }
                /// <summary>
                /// All fields go through MergerByte, so they must already be hex text. year
                /// occupies bytes 4 to 5, little-endian.
                /// </summary>
                public void MergerPayload()
                {
                    byte[] bPayload = new byte[24];
                    merger.MergerByte(bPayload, type.Value, 0, 1);
                    merger.MergerByte(bPayload, version.Value, 1, 1);
                    merger.MergerByte(bPayload, year.Value, 4, 2);
                    merger.MergerByte(bPayload, month.Value, 6, 1);
                    merger.MergerByte(bPayload, day.Value, 7, 1);
                    merger.MergerByte(bPayload, hour.Value, 8, 1);
                    merger.MergerByte(bPayload, minute.Value, 9, 1);
                    merger.MergerByte(bPayload, second.Value, 10, 1);
                    strPayload = merger.ByteToHexString(bPayload);
                }
            }

            //#####################################################################
            /// <summary>
            /// MON Group
            /// </summary>
            //#####################################################################
            public class MON_GNSS_Payload
            {
                public string strPayload;
                public DataStructure.ValueUnit version;
                public DataStructure.ValueUnit supported;
                public DataStructure.ValueUnit defaultGnss;
                public DataStructure.ValueUnit enabled;

                public DataStructure.ValueUnit GPSSup;
                public DataStructure.ValueUnit GlonassSup;
                public DataStructure.ValueUnit BeidouSup;
                public DataStructure.ValueUnit GalileoSup;
                public DataStructure.ValueUnit SBASSup;
                public DataStructure.ValueUnit QZSSSup;

                public DataStructure.ValueUnit GPSDef;
                public DataStructure.ValueUnit GlonassDef;
                public DataStructure.ValueUnit BeidouDef;
                public DataStructure.ValueUnit GalileoDef;
                public DataStructure.ValueUnit SBASDef;
                public DataStructure.ValueUnit QZSSDef;

                public DataStructure.ValueUnit GPSEna;
                public DataStructure.ValueUnit GlonassEna;
                public DataStructure.ValueUnit BeidouEna;
                public DataStructure.ValueUnit GalileoEna;
                public DataStructure.ValueUnit SBASEna;
                public DataStructure.ValueUnit QZSSEna;

                Parser parser = new Parser();
                Merger merger = new Merger();
                public void ParserPayload(string strPayload)
                {
                    this.strPayload = strPayload;
                    version = parser.ParserByte(strPayload, 0, 1, "U");
                    // supported, defaultGnss and enabled are one byte each and share one bit
                    // order: GPS bit 0, Glonass 1, Beidou 2, Galileo 3, SBAS 4, QZSS 5. This
                    // differs from navsys in CFG_RTKADV_Payload, where bit 1 is SBAS.
                    supported = parser.ParserByte(strPayload, 1, 1, "X");
                    GPSSup = parser.ParserBit(supported.Value, 0, 1);
                    GlonassSup = parser.ParserBit(supported.Value, 1, 1);
                    BeidouSup = parser.ParserBit(supported.Value, 2, 1);
                    GalileoSup = parser.ParserBit(supported.Value, 3, 1);
                    SBASSup = parser.ParserBit(supported.Value, 4, 1);
                    QZSSSup = parser.ParserBit(supported.Value, 5, 1);

                    defaultGnss = parser.ParserByte(strPayload, 2, 1, "X");
                    GPSDef = parser.ParserBit(defaultGnss.Value, 0, 1);
                    GlonassDef = parser.ParserBit(defaultGnss.Value, 1, 1);
                    BeidouDef = parser.ParserBit(defaultGnss.Value, 2, 1);
                    GalileoDef = parser.ParserBit(defaultGnss.Value, 3, 1);
                    SBASDef = parser.ParserBit(defaultGnss.Value, 4, 1);
                    QZSSDef = parser.ParserBit(defaultGnss.Value, 5, 1);

                    enabled = parser.ParserByte(strPayload, 3, 1, "X");
                    GPSEna = parser.ParserBit(enabled.Value, 0, 1);
                    GlonassEna = parser.ParserBit(enabled.Value, 1, 1);
                    BeidouEna = parser.ParserBit(enabled.Value, 2, 1);
                    GalileoEna = parser.ParserBit(enabled.Value, 3, 1);
                    SBASEna = parser.ParserBit(enabled.Value, 4, 1);
                    QZSSEna = parser.ParserBit(enabled.Value, 5, 1);
                }
                public void MergerPayload()
                {
                }
            }
            public class MON_IO_Payload
            {
                Parser parser = new Parser();
                public List<DataStructure.Command_Payload.MON_IO_Payload.MonIoData> list_MonIoData = new List<DataStructure.Command_Payload.MON_IO_Payload.MonIoData>();
                public string strPayload;
                public class MonIoData
                {
                    public DataStructure.ValueUnit rxBps;
                    public DataStructure.ValueUnit txBps;
                    public DataStructure.ValueUnit rxBytes;
                    public DataStructure.ValueUnit txBytes;
                    public DataStructure.ValueUnit rxBusy;
                    public DataStructure.ValueUnit txBusy;
                    public DataStructure.ValueUnit status;
                    public DataStructure.ValueUnit net_status;
                    public DataStructure.ValueUnit strname;
                }
                public void ParserPayload(string strPayload)
                {
                    list_MonIoData.Clear();
                    this.strPayload = strPayload;
                    // Each port record is 48 bytes, which is 96 hex characters. A trailing partial
                    // record is not parsed.
                    int nSizeOfEachElement = 48;  //  bytes
                    int nSizeOfEachElementAsASCII = nSizeOfEachElement * 2;
                    // Example: a 100-byte payload, 200 hex characters, gives 2 records. Its last 4
                    // bytes are ignored.
                    int nCount = (strPayload.Length / nSizeOfEachElementAsASCII);
                    for (int i = 0; i < nCount; i++)
                    {
                        // StartIndex is counted in bytes, like every offset passed to ParserByte.
                        // Record i starts at byte 48 * i.
                        int StartIndex = nSizeOfEachElement * i;
                        MonIoData monIoData = new MonIoData();

                        monIoData.rxBytes = parser.ParserByte(strPayload, StartIndex + 0, 4, "U", "bytes"); // Should use format U
                        monIoData.txBytes = parser.ParserByte(strPayload, StartIndex + 4, 4, "U", "bytes"); // Should use format U
                        monIoData.rxBps = parser.ParserByte(strPayload, StartIndex + 8, 2, "U", "bytes"); // rxBytesPerSecond Should use format U
                        monIoData.txBps = parser.ParserByte(strPayload, StartIndex + 10, 2, "U", "bytes"); // txBytesPerSecond Should use format U
                        // Bytes 12 to 19 of each record are not read. rxBusy and txBusy are single
                        // bytes in decimal.
                        monIoData.rxBusy = parser.ParserByte(strPayload, StartIndex + 20, 1, "U");
                        monIoData.txBusy = parser.ParserByte(strPayload, StartIndex + 21, 1, "U");
                        monIoData.status = parser.ParserByte(strPayload, StartIndex + 22, 1, "X");
                        // Only the low 3 bits of status are kept as net_status.
                        monIoData.net_status = parser.ParserBit(monIoData.status.Value, 0, 3);
                        // The port name is the last 24 bytes of the record, read as ASCII with 00
                        // bytes dropped.
                        monIoData.strname = parser.ParserByte(strPayload, StartIndex + 24, 24, "U32");

                        list_MonIoData.Add(monIoData);
                    }
                }
            }
            public class MON_VER_Payload
            {
                public bool bDataRefresh = new bool(); // 标记是否能够刷新
                public string strPayload;
                Parser parser = new Parser();
                public DataStructure.ValueUnit swVersion;
                public DataStructure.ValueUnit hwVersion;
                public DataStructure.ValueUnit extension;
                public List<string> list_extension = new List<string>(); // 当前modelnumber下版本信息

                public void ParserPayload(string strPayload)
                {
                    list_extension.Clear();
                    this.strPayload = strPayload;

                    // swVersion takes bytes 0 to 63 and hwVersion bytes 64 to 79; extension
                    // strings of 32 bytes each follow from byte 80.
                    swVersion = parser.ParserByte(strPayload, 0, 64, "U32");
                    hwVersion = parser.ParserByte(strPayload, 64, 16, "U32");

                    int nSizeOfEachElement = 32;  //  bytes
                    int nSizeOfEachElementAsASCII = nSizeOfEachElement * 2;
                    // A payload shorter than 80 bytes makes the numerator negative. Integer
                    // division then gives 0 or a negative count, so the loop does not run and the
                    // list stays empty.
                    int nCount = ((strPayload.Length - 80 * 2) / nSizeOfEachElementAsASCII);
                    for (int i = 0; i < nCount; i++) {
                        int StartIndex = nSizeOfEachElement * i;
                        // Example: the third extension (i = 2) starts at byte 80 + 64 = 144.
                        extension = parser.ParserByte(strPayload, 80 + StartIndex, 32, "U32");
                        // The list keeps only the text of each block. extension itself ends up
                        // holding the last block read.
                        list_extension.Add(extension.Value);
                    }

                    bDataRefresh = true;
                }
            }
            public class MON_SYSVER_Payload
            {
                public bool bDataRefresh = new bool(); // 标记是否能够刷新
                public string strPayload;
                Parser parser = new Parser();

                public DataStructure.ValueUnit swVersion;
                public DataStructure.ValueUnit hwVersion;
                public DataStructure.ValueUnit extension;
                public List<string> list_extension = new List<string>(); // 当前modelnumber下版本信息

                public void ParserPayload(string strPayload)
                {
                    list_extension.Clear();
                    this.strPayload = strPayload;

                    int nSizeOfEachElement = 32;  //  bytes
                    int nSizeOfEachElementAsASCII = nSizeOfEachElement * 2;
                    // Unlike MON-VER, the whole payload is a run of 32-byte text blocks starting
                    // at byte 0.
                    int nCount = (strPayload.Length / nSizeOfEachElementAsASCII);
                    for (int i = 0; i < nCount; i++)
                    {
                        int StartIndex = nSizeOfEachElement * i;
                        // Example: a 96-byte payload gives 3 strings, read at bytes 0, 32 and 64.
                        extension = parser.ParserByte(strPayload, StartIndex, 32, "U32");
                        list_extension.Add(extension.Value);
                    }

                    bDataRefresh = true;
                }
            }

            //#####################################################################
            /// <summary>
            /// NAV Group
            /// </summary>
            //#####################################################################
            public class NAV_POSLLH_Payload
            {
                Parser parser = new Parser();
                public string m_strPayload;
                public DataStructure.ValueUnit iTOW;
                public DataStructure.ValueUnit lon;
                public DataStructure.ValueUnit lat;
                public DataStructure.ValueUnit height;
                public DataStructure.ValueUnit hMSL;
                public DataStructure.ValueUnit hAcc;
                public DataStructure.ValueUnit vAcc;

                public void ParserPayload(string strPayload)
                {
                    this.m_strPayload = strPayload;

                    // The same signed "I" format is used for every field after iTOW, so hAcc and
                    // vAcc are also read as signed values.
                    iTOW = parser.ParserByte(m_strPayload, 0, 4, "U", "ms");
                    // Signed 32-bit values in units of 1e-7 degrees.
                    lon = parser.ParserByte(m_strPayload, 4, 4, "I", "deg", 0.0000001);
                    lat = parser.ParserByte(m_strPayload, 8, 4, "I", "deg", 0.0000001);
                    // height and hMSL are signed 4-byte millimetre values and are not scaled.
                    height = parser.ParserByte(m_strPayload, 12, 4, "I", "mm");
                    hMSL = parser.ParserByte(m_strPayload, 16, 4, "I", "mm");
                    hAcc = parser.ParserByte(m_strPayload, 20, 4, "I", "mm");
                    vAcc = parser.ParserByte(m_strPayload, 24, 4, "I", "mm");
                }
            }
            public class NAV_SOL_Payload
            {
                Parser parser = new Parser();
                public string strPayload;
                public DataStructure.ValueUnit iTOW;
                public DataStructure.ValueUnit fTOW;
                public DataStructure.ValueUnit week;
                public DataStructure.ValueUnit gpsFix;
                public DataStructure.ValueUnit flags;
                public DataStructure.ValueUnit GPSfixOK;
                public DataStructure.ValueUnit Diffsoln;
                public DataStructure.ValueUnit WKNSET;
                public DataStructure.ValueUnit TOWSET;
                public DataStructure.ValueUnit ecefX;
                public DataStructure.ValueUnit ecefY;
                public DataStructure.ValueUnit ecefZ;
                public DataStructure.ValueUnit pAcc;
                public DataStructure.ValueUnit ecefVX;
                public DataStructure.ValueUnit ecefVY;
                public DataStructure.ValueUnit ecefVZ;
                public DataStructure.ValueUnit sAcc;
                public DataStructure.ValueUnit pDOP;
                public DataStructure.ValueUnit numSV;

                public void ParserPayload(string strPayload)
                {
                    this.strPayload = strPayload;

                    iTOW = parser.ParserByte(strPayload, 0, 4, "U", "ms");
                    fTOW = parser.ParserByte(strPayload, 4, 4, "I", "ns");
                    week = parser.ParserByte(strPayload, 8, 2, "I", "weeks");
                    gpsFix = parser.ParserByte(strPayload, 10, 1, "U");
                    flags = parser.ParserByte(strPayload, 11, 1, "X");
                    // The ECEF fields are signed centimetres. Example: bytes 9C FF FF FF give -100
                    // cm.
                    ecefX = parser.ParserByte(strPayload, 12, 4, "I", "cm");
                    ecefY = parser.ParserByte(strPayload, 16, 4, "I", "cm");
                    ecefZ = parser.ParserByte(strPayload, 20, 4, "I", "cm");
                    // pAcc and sAcc are read unsigned, unlike the signed position and velocity
                    // fields around them.
                    pAcc = parser.ParserByte(strPayload, 24, 4, "U", "cm");
                    ecefVX = parser.ParserByte(strPayload, 28, 4, "I", "cm/s");
                    ecefVY = parser.ParserByte(strPayload, 32, 4, "I", "cm/s");
                    ecefVZ = parser.ParserByte(strPayload, 36, 4, "I", "cm/s");
                    sAcc = parser.ParserByte(strPayload, 40, 4, "U", "cm/s");
                    // pDOP is stored in units of 0.01. Example: raw 150 gives "1.5".
                    pDOP = parser.ParserByte(strPayload, 44, 2, "U", "", 0.01);
                    // numSV is byte 47; byte 46 is skipped.
                    numSV = parser.ParserByte(strPayload, 47, 1, "I");

                }
            }
            public class NAV_STATUS_Payload
            {
                Parser parser = new Parser();
                public string strPayload;
                public DataStructure.ValueUnit iTOW;
                public DataStructure.ValueUnit gpsFix;

                public void ParserPayload(string strPayload)
                {
                    this.strPayload = strPayload;

                    iTOW = parser.ParserByte(strPayload, 0, 4, "U", "ms");
                    // Only iTOW and the fix byte are read; bytes from 5 on are ignored.
                    gpsFix = parser.ParserByte(strPayload, 4, 1, "U");

                }
            }
            //NAV_VELNED
            public class NAV_VELNED_Payload
            {
                Parser parser = new Parser();
                public string strPayload;
                public DataStructure.ValueUnit iTOW;
                public DataStructure.ValueUnit veIN;
                public DataStructure.ValueUnit veIE;
                public DataStructure.ValueUnit veID;
                public DataStructure.ValueUnit speed;
                public DataStructure.ValueUnit gSpeed;
                public DataStructure.ValueUnit headin;
                public DataStructure.ValueUnit sAcc;
                public DataStructure.ValueUnit cAcc;

                public void ParserPayload(string strPayload)
                {
                    this.strPayload = strPayload;

                    iTOW = parser.ParserByte(strPayload, 0, 4, "U", "ms");
                    // The three velocity parts are signed centimetres per second, while speed and
                    // gSpeed below are read unsigned.
                    veIN = parser.ParserByte(strPayload, 4, 4, "I", "cm/s");
                    veIE = parser.ParserByte(strPayload, 8, 4, "I", "cm/s");
                    veID = parser.ParserByte(strPayload, 12, 4, "I", "cm/s");
                    speed = parser.ParserByte(strPayload, 16, 4, "U", "cm/s");
                    gSpeed = parser.ParserByte(strPayload, 20, 4, "U", "cm/s");
                    // Heading is in units of 1e-5 degrees.
                    headin = parser.ParserByte(strPayload, 24, 4, "I", "deg", 0.00001);
                    sAcc = parser.ParserByte(strPayload, 28, 4, "U", "cm/s");
                    // cAcc uses the same 1e-5 degree scaling as the heading field but is read
                    // unsigned.
                    cAcc = parser.ParserByte(strPayload, 32, 4, "U", "deg", 0.00001);

                }
            }


            public class NAV_PVT_Payload
            {
                Parser parser = new Parser();
                public string strPayload;
                public DataStructure.ValueUnit iTOW;
                public DataStructure.ValueUnit year;
                public DataStructure.ValueUnit month;
                public DataStructure.ValueUnit day;
                public DataStructure.ValueUnit hour;
                public DataStructure.ValueUnit min;
                public DataStructure.ValueUnit sec;
                public DataStructure.ValueUnit nano;
                public DataStructure.ValueUnit fixType;
                public DataStructure.ValueUnit fixType2;
                public DataStructure.ValueUnit numSV;
                public DataStructure.ValueUnit lon;
                public DataStructure.ValueUnit lat;
                public DataStructure.ValueUnit height;
                public DataStructure.ValueUnit hMSL;
                public DataStructure.ValueUnit hAcc;
                public DataStructure.ValueUnit vAcc;
                public DataStructure.ValueUnit veIN;
                public DataStructure.ValueUnit veIE;
                public DataStructure.ValueUnit veID;
                public DataStructure.ValueUnit gSpeed;
                public DataStructure.ValueUnit headMot;
                public DataStructure.ValueUnit sAcc;
                public DataStructure.ValueUnit headAcc;
                public DataStructure.ValueUnit pDOP;
                public DataStructure.ValueUnit headVeh;
                public DataStructure.ValueUnit pitch;
                public DataStructure.ValueUnit yaw;
                public DataStructure.ValueUnit baselen;

                public void ParserPayload(string strPayload)
                {
                    this.strPayload = strPayload;

                    iTOW = parser.ParserByte(strPayload, 0, 4, "U", "ms");
                    // year is 2 bytes little-endian; the fields after it are one byte each. Bytes
                    // 11 to 15 are not read.
                    year = parser.ParserByte(strPayload, 4, 2, "U", "y");
                    month = parser.ParserByte(strPayload, 6, 1, "U", "month");
                    day = parser.ParserByte(strPayload, 7, 1, "U", "d");
                    hour = parser.ParserByte(strPayload, 8, 1, "U", "h");
                    min = parser.ParserByte(strPayload, 9, 1, "U", "min");
                    sec = parser.ParserByte(strPayload, 10, 1, "U", "s");
                    // nano is signed, so a negative fraction of a second is shown as a negative
                    // number of nanoseconds.
                    nano = parser.ParserByte(strPayload, 16, 4, "I", "ns");
                    fixType = parser.ParserByte(strPayload, 20, 1, "U");
                    fixType2 = parser.ParserByte(strPayload, 21, 1, "U");
                    numSV = parser.ParserByte(strPayload, 23, 1, "U");
                    // lon and lat use "D", which keeps the full signed 32-bit value and multiplies
                    // it by 1e-7 to give degrees.
                    lon = parser.ParserByte(strPayload, 24, 4, "D", "deg", 0.0000001);
                    lat = parser.ParserByte(strPayload, 28, 4, "D", "deg", 0.0000001);
                    height = parser.ParserByte(strPayload, 32, 4, "I", "mm");
                    hMSL = parser.ParserByte(strPayload, 36, 4, "I", "mm");
                    hAcc = parser.ParserByte(strPayload, 40, 4, "U", "mm");
                    vAcc = parser.ParserByte(strPayload, 44, 4, "U", "mm");
                    veIN = parser.ParserByte(strPayload, 48, 4, "I", "mm/s");
                    veIE = parser.ParserByte(strPayload, 52, 4, "I", "mm/s");
                    veID = parser.ParserByte(strPayload, 56, 4, "I", "mm/s");
                    // gSpeed is read signed here, like the velocity parts before it.
                    gSpeed = parser.ParserByte(strPayload, 60, 4, "I", "mm/s");
                    headMot = parser.ParserByte(strPayload, 64, 4, "D", "deg", 0.00001);
                    sAcc = parser.ParserByte(strPayload, 68, 4, "U", "mm/s");
                    headAcc = parser.ParserByte(strPayload, 72, 4, "D", "deg", 0.00001);
                    pDOP = parser.ParserByte(strPayload, 76, 2, "U", "", 0.01);
                    // headVeh starts at byte 84; bytes 78 to 83 are not read.
                    headVeh = parser.ParserByte(strPayload, 84, 4, "D", "deg", 0.00001);
                    // yaw and pitch are scaled by 1e-3 degrees per unit, a hundred times larger
                    // steps than the 1e-5 used for the heading fields.
                    yaw = parser.ParserByte(strPayload, 88, 4, "D", "deg", 0.001);
                    pitch = parser.ParserByte(strPayload, 92, 4, "D", "deg", 0.001);
                    baselen = parser.ParserByte(strPayload, 96, 4, "I", "mm");
                }
            }

            public class NAV_PVTHR_Payload
            {
                Parser parser = new Parser();
                public string strPayload;
                public DataStructure.ValueUnit iTOW;
                public DataStructure.ValueUnit year;
                public DataStructure.ValueUnit month;
                public DataStructure.ValueUnit day;
                public DataStructure.ValueUnit hour;
                public DataStructure.ValueUnit min;
                public DataStructure.ValueUnit sec;
                public DataStructure.ValueUnit nano;
                public DataStructure.ValueUnit fixType;
                public DataStructure.ValueUnit fixType2;
                public DataStructure.ValueUnit numSV;
                public DataStructure.ValueUnit lon;
                public DataStructure.ValueUnit lat;
                public DataStructure.ValueUnit height;
                public DataStructure.ValueUnit hMSL;
                public DataStructure.ValueUnit hAcc;
                public DataStructure.ValueUnit vAcc;
                public DataStructure.ValueUnit veIN;
                public DataStructure.ValueUnit veIE;
                public DataStructure.ValueUnit veID;
                public DataStructure.ValueUnit gSpeed;
                public DataStructure.ValueUnit headMot;
                public DataStructure.ValueUnit sAcc;
                public DataStructure.ValueUnit headAcc;
                public DataStructure.ValueUnit pDOP;
                public DataStructure.ValueUnit headVeh;
                public DataStructure.ValueUnit pitch;
                public DataStructure.ValueUnit yaw;
                public DataStructure.ValueUnit baselen;

                public void ParserPayload(string strPayload)
                {
                    this.strPayload = strPayload;

                    iTOW = parser.ParserByte(strPayload, 0, 4, "U", "ms");
                    year = parser.ParserByte(strPayload, 4, 2, "U", "y");
                    month = parser.ParserByte(strPayload, 6, 1, "U", "month");
                    day = parser.ParserByte(strPayload, 7, 1, "U", "d");
                    hour = parser.ParserByte(strPayload, 8, 1, "U", "h");
                    min = parser.ParserByte(strPayload, 9, 1, "U", "min");
                    sec = parser.ParserByte(strPayload, 10, 1, "U", "s");
                    nano = parser.ParserByte(strPayload, 16, 4, "I", "ns");
                    fixType = parser.ParserByte(strPayload, 20, 1, "U");
                    fixType2 = parser.ParserByte(strPayload, 21, 1, "U");
                    numSV = parser.ParserByte(strPayload, 23, 1, "U");
                    // Latitude and longitude are 8-byte doubles at 24 and 32. Every field after
                    // them sits 8 bytes later than in NAV-PVT.
                    lon = parser.ParserByte(strPayload, 24, 8, "D8", "deg", 100000000);
                    lat = parser.ParserByte(strPayload, 32, 8, "D8", "deg", 100000000);
                    height = parser.ParserByte(strPayload, 40, 4, "I", "mm");
                    hMSL = parser.ParserByte(strPayload, 44, 4, "I", "mm");
                    hAcc = parser.ParserByte(strPayload, 48, 4, "U", "mm");
                    vAcc = parser.ParserByte(strPayload, 52, 4, "U", "mm");
                    veIN = parser.ParserByte(strPayload, 56, 4, "I", "mm/s");
                    veIE = parser.ParserByte(strPayload, 60, 4, "I", "mm/s");
                    veID = parser.ParserByte(strPayload, 64, 4, "I", "mm/s");
                    gSpeed = parser.ParserByte(strPayload, 68, 4, "I", "mm/s");
                    headMot = parser.ParserByte(strPayload, 72, 4, "D", "deg", 0.00001);
                    sAcc = parser.ParserByte(strPayload, 76, 4, "U", "mm/s");
                    headAcc = parser.ParserByte(strPayload, 80, 4, "D", "deg", 0.00001);
                    pDOP = parser.ParserByte(strPayload, 84, 2, "U", "", 0.01);
                    // headVeh starts at byte 92; bytes 86 to 91 are not read.
                    headVeh = parser.ParserByte(strPayload, 92, 4, "D", "deg", 0.00001);
                    yaw = parser.ParserByte(strPayload, 96, 4, "D", "deg", 0.001);
                    pitch = parser.ParserByte(strPayload, 100, 4, "D", "deg", 0.001);
                    baselen = parser.ParserByte(strPayload, 104, 4, "I", "mm");
                }
            }

            public class NAV_SATR_Payload
            {
                Parser parser = new Parser();
                public List<DataStructure.Command_Payload.NAV_SATR_Payload.SatelliteData> list_SatelliteData = new List<DataStructure.Command_Payload.NAV_SATR_Payload.SatelliteData>();
                public string strPayload;

                public DataStructure.ValueUnit iTOW;
                public DataStructure.ValueUnit version;
                public DataStructure.ValueUnit numSvs;

                public void ParserPayload(string strPayload)
                {
                    list_SatelliteData.Clear();
                    this.strPayload = strPayload;

                    iTOW = parser.ParserByte(strPayload, 0, 4, "U", "ms");
                    version = parser.ParserByte(strPayload, 4, 1, "U");
                    // numSvs is one byte of decimal text and drives the loop below.
                    numSvs = parser.ParserByte(strPayload, 5, 1, "U");

                    int nCount = 0;
                    try
                    {
                        // int.TryParse does not throw on bad text; it sets nCount to 0, so the
                        // catch is not reached from that call.
                        int.TryParse(numSvs.Value, out nCount);
                    }
                    catch (Exception ex)
                    {
                        nCount = 0;
                    }
                    // The loop trusts numSvs. If the count is larger than the payload holds, the
                    // extra records get empty fields and null bit values instead of an exception,
                    // because ParserByte catches out-of-range reads.
                    for (int i = 0; i < nCount; i++)
                    {
                        // Satellite records are 28 bytes each and start at byte 8. Example: the
                        // third satellite (i = 2) starts at byte 64.
                        int StartIndex = 8 + 28 * i;
                        SatelliteData satelliteData = new SatelliteData();

                        satelliteData.gnssld = parser.ParserByte(strPayload, StartIndex, 1, "U");
                        satelliteData.svld = parser.ParserByte(strPayload, StartIndex + 1, 1, "U");
                        satelliteData.cno = parser.ParserByte(strPayload, StartIndex + 2, 1, "U", "dBHz");
                        // elev is a signed byte and azim a signed 2-byte value, both in degrees
                        // without scaling.
                        satelliteData.elev = parser.ParserByte(strPayload, StartIndex + 3, 1, "I", "deg");
                        satelliteData.azim = parser.ParserByte(strPayload, StartIndex + 4, 2, "I", "deg");
                        // prRes is in steps of 0.1 m. Example: raw FF FF is -1, which gives -0.1.
                        satelliteData.prRes = parser.ParserByte(strPayload, StartIndex + 6, 2, "I", "m", 0.1);

                        // Bytes 8 to 11 of each record are not read. The counters start at record
                        // byte 12.
                        satelliteData.lockcounter = parser.ParserByte(strPayload, StartIndex + 12, 4, "I");
                        satelliteData.slipc = parser.ParserByte(strPayload, StartIndex + 16, 4, "U");
                        satelliteData.rejc = parser.ParserByte(strPayload, StartIndex + 20, 4, "U");
                        satelliteData.svFlag = parser.ParserByte(strPayload, StartIndex + 24, 2, "X");
                        satelliteData.vs = parser.ParserBit(satelliteData.svFlag.Value, 0, 1);
                        satelliteData.vsat = parser.ParserBit(satelliteData.svFlag.Value, 1, 1);
                        // Health is the 2-bit field at bits 2 to 3 of the flag word's low byte.
                        satelliteData.health = parser.ParserBit(satelliteData.svFlag.Value, 2, 2);
                        // freqnum is record byte 26; byte 27 is not read.
                        satelliteData.freqnum = parser.ParserByte(strPayload, StartIndex + 26, 1, "U");

                        list_SatelliteData.Add(satelliteData);
                    }
                }

                public class SatelliteData
                {
                    public DataStructure.ValueUnit gnssld;
                    public DataStructure.ValueUnit svld;
                    public DataStructure.ValueUnit cno;
                    public DataStructure.ValueUnit elev;
                    public DataStructure.ValueUnit azim;
                    public DataStructure.ValueUnit prRes;

                    public DataStructure.ValueUnit lockcounter;
                    public DataStructure.ValueUnit slipc;
                    public DataStructure.ValueUnit rejc;
                    public DataStructure.ValueUnit svFlag;
                    public DataStructure.ValueUnit vs;
                    public DataStructure.ValueUnit vsat;
                    public DataStructure.ValueUnit health;
                    public DataStructure.ValueUnit freqnum;
                }
            }

            public class NAV_SATB_Payload
            {
                Parser parser = new Parser();
                public List<DataStructure.Command_Payload.NAV_SATB_Payload.SatelliteData> list_SatelliteData = new List<DataStructure.Command_Payload.NAV_SATB_Payload.SatelliteData>();
                public string strPayload;

                public DataStructure.ValueUnit iTOW;
                public DataStructure.ValueUnit version;
                public DataStructure.ValueUnit numSvs;

                public void ParserPayload(string strPayload)
                {
                    list_SatelliteData.Clear();
                    this.strPayload = strPayload;

                    iTOW = parser.ParserByte(strPayload, 0, 4, "U", "ms");
                    version = parser.ParserByte(strPayload, 4, 1, "U");
                    numSvs = parser.ParserByte(strPayload, 5, 1, "U");

                    int nCount = 0;
                    try
                    {
                        int.TryParse(numSvs.Value, out nCount);
                    }
                    catch (Exception ex)
                    {
                        nCount = 0;
                    }
                    // Same 28-byte record layout, starting at byte 8, as NAV_SATR_Payload. A count
                    // above the data gives empty fields instead of an exception.
                    for (int i = 0; i < nCount; i++)
                    {
                        int StartIndex = 8 + 28 * i;
                        SatelliteData satelliteData = new SatelliteData();

                        satelliteData.gnssld = parser.ParserByte(strPayload, StartIndex, 1, "U");
                        satelliteData.svld = parser.ParserByte(strPayload, StartIndex + 1, 1, "U");
                        satelliteData.cno = parser.ParserByte(strPayload, StartIndex + 2, 1, "U", "dBHz");
                        satelliteData.elev = parser.ParserByte(strPayload, StartIndex + 3, 1, "I", "deg");
                        satelliteData.azim = parser.ParserByte(strPayload, StartIndex + 4, 2, "I", "deg");
                        satelliteData.prRes = parser.ParserByte(strPayload, StartIndex + 6, 2, "I", "m", 0.1);

                        satelliteData.lockcounter = parser.ParserByte(strPayload, StartIndex + 12, 4, "I");
                        satelliteData.slipc = parser.ParserByte(strPayload, StartIndex + 16, 4, "U");
                        satelliteData.rejc = parser.ParserByte(strPayload, StartIndex + 20, 4, "U");
                        satelliteData.svFlag = parser.ParserByte(strPayload, StartIndex + 24, 2, "X");
                        satelliteData.vs = parser.ParserBit(satelliteData.svFlag.Value, 0, 1);
                        satelliteData.vsat = parser.ParserBit(satelliteData.svFlag.Value, 1, 1);
                        satelliteData.health = parser.ParserBit(satelliteData.svFlag.Value, 2, 2);
                        satelliteData.freqnum = parser.ParserByte(strPayload, StartIndex + 26, 1, "U");

                        list_SatelliteData.Add(satelliteData);
                    }
                }

                /// <summary>
                /// A separate type from NAV_SATR_Payload.SatelliteData with the same fields.
                /// Instances of the two are not interchangeable.
                /// </summary>
                public class SatelliteData
                {
                    public DataStructure.ValueUnit gnssld;
                    public DataStructure.ValueUnit svld;
                    public DataStructure.ValueUnit cno;
                    public DataStructure.ValueUnit elev;
                    public DataStructure.ValueUnit azim;
                    public DataStructure.ValueUnit prRes;

                    public DataStructure.ValueUnit lockcounter;
                    public DataStructure.ValueUnit slipc;
                    public DataStructure.ValueUnit rejc;
                    public DataStructure.ValueUnit svFlag;
                    public DataStructure.ValueUnit vs;
                    public DataStructure.ValueUnit vsat;
                    public DataStructure.ValueUnit health;
                    public DataStructure.ValueUnit freqnum;
                }
            }

            public class NAV_TCK_Payload
            {
                Parser parser = new Parser();

                public string strPayload;

                public DataStructure.ValueUnit iTOW;
                public DataStructure.ValueUnit version;
                public DataStructure.ValueUnit length;
                public DataStructure.ValueUnit nmea;

                /// <summary>
                /// Filled by ParserGGA with the same conversions as ListenData. The values stay at
                /// their defaults until a payload holds a $GPGGA line.
                /// </summary>
                public class GGA
                {
                    public double dLatitude;
                    public double dLongitude;
                    public double dHeight;
                    public int nQuality;
                }
                public GGA gga = new GGA();

                public void ParserPayload(string strPayload)
                {
                    this.strPayload = strPayload;
                    iTOW = parser.ParserByte(strPayload, 0, 4, "U");
                    version = parser.ParserByte(strPayload, 4, 1, "U");
                    // length gives the number of NMEA text bytes that follow from byte 8. A
                    // missing or non-numeric length gives 0, which yields empty text.
                    length = parser.ParserByte(strPayload, 6, 2, "U");
                    int length1 = 0;
                    int.TryParse(length.Value, out length1);
                    // "U32" drops 00 bytes. A length that runs past the payload gives "" instead
                    // of partial text.
                    nmea = parser.ParserByte(strPayload, 8, length1, "U32");
                    ParserNMEA();
                }

                private void ParserNMEA()
                {
                    // An empty nmea.Value splits into one empty line. That line does not match the
                    // header, so gga is left unchanged.
                    string[] sArray = nmea.Value.Split('\n');

                    foreach (string strBuffer in sArray)
                    {
                        string strHeader = strBuffer.Split(',')[0];
                        if (strHeader == "$GPGGA")
                        {
                            ParserGGA(strBuffer);
                        }
                    }
                }

                /// <summary>
                /// Writes into gga directly. The hemisphere fields are not applied, and a sentence
                /// with fewer than 10 fields leaves the previous values.
                /// </summary>
                private void ParserGGA(string strGGA)
                {
                    string[] stringSplit;
                    stringSplit = strGGA.Split(',');
                    if (stringSplit.Length < 10)
                    {
                        return;
                    }

                    string strLatitude = stringSplit[2];
                    string latitudeFormat = stringSplit[3];

                    string strLongitude = stringSplit[4];
                    string longitudeFormat = stringSplit[5];

                    string strQuality = stringSplit[6];
                    string strHeight = stringSplit[9];

                    // out writes straight into gga. The conversion sets the field to 0 first, so
                    // unreadable text leaves 0 there rather than the old value.
                    DDMM_MMMMtoDegree(strLatitude, out gga.dLatitude);
                    DDMM_MMMMtoDegree(strLongitude, out gga.dLongitude);
                    // TryParse sets gga.dHeight to 0 when the field does not parse, and
                    // gga.nQuality likewise.
                    double.TryParse(strHeight, out gga.dHeight);
                    int.TryParse(strQuality, out gga.nQuality);
                }

                /// <summary>
                /// Same conversion as ListenData.DDMM_MMMMtoDegree, including the 6-digit rounding
                /// and the early returns.
                /// </summary>
                private void DDMM_MMMMtoDegree(string strNmeaGPS, out double dDegree)
                {
                    dDegree = 0;
                    string[] strBuffers = strNmeaGPS.Split('.');

                    int nLengthofHiCoordinate = strBuffers[0].Length - 2;
                    if (nLengthofHiCoordinate < 0)
                    {
                        return;
                    }

                    string strHi = strBuffers[0].Substring(0, nLengthofHiCoordinate);
                    int nHi = 0;
                    int.TryParse(strHi, out nHi);

                    if (strBuffers.Length < 2)
                    {
                        return;
                    }
                    int nStartIndexofLowCoordinate = strBuffers[0].Length - 2;
                    string strLow = strBuffers[0].Substring(nStartIndexofLowCoordinate, 2) + "." + strBuffers[1];
                    double dLow = 0;
                    double.TryParse(strLow, out dLow);

                    dDegree = nHi + dLow / 60;
                    dDegree = Math.Round(dDegree, 6);
                }
            }
            //#####################################################################
            /// <summary>
            /// NAV BASE IN RTK
            /// </summary>
            //#####################################################################
            public class NAV_BAS_Payload
            {
                public bool bDataRefresh = new bool(); // 标记是否能够刷新
                Parser parser = new Parser();
                public string strPayload;

                public DataStructure.ValueUnit iTOW;
                public DataStructure.ValueUnit lon;
                public DataStructure.ValueUnit lat;
                public DataStructure.ValueUnit height;
                public DataStructure.ValueUnit hMSL;
                public bool ExecuteSucceed = new bool();

                public void ParserResult(string strClass, string strID, string strPayload)
                {
                    DataStructure.ValueUnit valueUnit_Class = parser.ParserByte(strPayload, 0, 1, "U");
                    DataStructure.ValueUnit valueUnit_ID = parser.ParserByte(strPayload, 1, 1, "U");

                    int nClass = 0;
                    int.TryParse(valueUnit_Class.Value, out nClass);
                    string strCommondClass = nClass.ToString("X2");
                    int nID = 0;
                    int.TryParse(valueUnit_ID.Value, out nID);
                    string strCommondID = nID.ToString("X2");

                    // Reacts only to acks for class 01, ID 61.
                    if (strCommondClass == "01" && strCommondID == "61")
                    {
                        if (strClass == "05" && strID == "01")
                        {
                            ExecuteSucceed = true;
                        }
                        else if (strClass == "05" && strID == "00")
                        {
                            ExecuteSucceed = false;
                        }
                    }
                }

                public void ParserPayload(string strPayload)
                {
                    this.strPayload = strPayload;
                    iTOW = parser.ParserByte(strPayload, 0, 4, "U", "ms");
                    // lon and lat use "D" with 1e-7 degrees per unit. Heights are signed
                    // millimetres.
                    lon = parser.ParserByte(strPayload, 4, 4, "D", "deg", 0.0000001);
                    lat = parser.ParserByte(strPayload, 8, 4, "D", "deg", 0.0000001);
                    height = parser.ParserByte(strPayload, 12, 4, "I", "mm");
                    hMSL = parser.ParserByte(strPayload, 16, 4, "I", "mm");
                    bDataRefresh = true;
                }
            }
            public class NAV_BASHR_Payload
            {
                public bool bDataRefresh = new bool(); // 标记是否能够刷新
                Parser parser = new Parser();
                public string strPayload;

                public DataStructure.ValueUnit iTOW;
                public DataStructure.ValueUnit lon;
                public DataStructure.ValueUnit lat;
                public DataStructure.ValueUnit height;
                public DataStructure.ValueUnit hMSL;
                public bool ExecuteSucceed = new bool();

                public void ParserResult(string strClass, string strID, string strPayload)
                {
                    DataStructure.ValueUnit valueUnit_Class = parser.ParserByte(strPayload, 0, 1, "U");
                    DataStructure.ValueUnit valueUnit_ID = parser.ParserByte(strPayload, 1, 1, "U");

                    int nClass = 0;
                    int.TryParse(valueUnit_Class.Value, out nClass);
                    string strCommondClass = nClass.ToString("X2");
                    int nID = 0;
                    int.TryParse(valueUnit_ID.Value, out nID);
                    string strCommondID = nID.ToString("X2");

                    // Matches the same 01 61 pair as NAV_BAS_Payload. Each class updates only its
                    // own ExecuteSucceed.
                    if (strCommondClass == "01" && strCommondID == "61")
                    {
                        if (strClass == "05" && strID == "01")
                        {
                            ExecuteSucceed = true;
                        }
                        else if (strClass == "05" && strID == "00")
                        {
                            ExecuteSucceed = false;
                        }
                    }
                }

                public void ParserPayload(string strPayload)
                {
                    this.strPayload = strPayload;
                    iTOW = parser.ParserByte(strPayload, 0, 4, "U", "ms");
                    // Base latitude and longitude are 8-byte doubles at 8 and 16; bytes 4 to 7 are
                    // not read.
                    lon = parser.ParserByte(strPayload, 8, 8, "D8", "deg", 0.0000001);
                    lat = parser.ParserByte(strPayload, 16, 8, "D8", "deg", 0.0000001);
                    height = parser.ParserByte(strPayload, 24, 4, "I", "mm");
                    hMSL = parser.ParserByte(strPayload, 28, 4, "I", "mm");
                    bDataRefresh = true;
                }
            }

            //#####################################################################
            /// <summary>
            /// SEC Group
            /// </summary>
            //#####################################################################
            public class SEC_UNIQID_Payload
            {
                public bool bDataRefresh = new bool(); // 标记是否能够刷新
                public string strPayload;
                public DataStructure.ValueUnit version = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit uniqueId = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit modelname = new DataStructure.ValueUnit();

                Parser parser = new Parser();
                Merger merger = new Merger();
                public void ParserPayload(string strPayload)
                {
                    this.strPayload = strPayload;
                    // The version byte comes back as decimal text. Bytes 1 to 3 are not read.
                    this.version = parser.ParserByte(strPayload, 0, 1, "U");
                    // The unique ID (6 bytes) and model name (16 bytes) keep wire byte order as
                    // hex text.
                    this.uniqueId = parser.ParserByte(strPayload, 4, 6, "IX");
                    this.modelname = parser.ParserByte(strPayload, 10, 16, "IX");
                    bDataRefresh = true;
                }
                public void MergerPayload()
                {
                }
            }

            //#####################################################################
            /// <summary>
            /// FIL Group
            /// </summary>
            //#####################################################################
            // FIL XMT --------------------------------
            // Expected Run–Time–Ack   05010D6003B8
            public class FIL_XMT_Payload
            {
                public bool bDataRefresh = new bool(); // 标记是否能够刷新
                public bool ExecuteSucceed = new bool();
                public string strPayload;
                public DataStructure.ValueUnit flag = new DataStructure.ValueUnit();    // 0: START, 2: CONTINUE, 1: END
                public DataStructure.ValueUnit filename = new DataStructure.ValueUnit();    // 文件名称，长度 32 Byte ASCII

                Parser parser = new Parser();
                Merger merger = new Merger();

                /// <summary>
                /// Only stores the text; no fields are read from it.
                /// </summary>
                public void ParserPayload(string strPayload)
                {
                    this.strPayload = strPayload;
                }
                /// <summary>
                /// Resets ExecuteSucceed before sending, so a later ack is the only thing that can
                /// set it.
                /// </summary>
                public void InitialSetting(string strFlag, string strFileName)
                {
                    this.flag.Value = strFlag;
                    this.filename.Value = strFileName;

                    ExecuteSucceed = false;
                }

                /// <summary>
                /// flag goes in byte 0 and the file name as ASCII from byte 4, for up to 32 bytes.
                /// </summary>
                public void MergerPayload()
                {
                    byte[] bPayload = new byte[36];
                    // flag is written as hex digits, so "2" becomes byte 0x02. Bytes 1 to 3 stay
                    // zero.
                    merger.MergerByte(bPayload, flag.Value, 0, 1);
                    merger.MergerAscii(bPayload, filename.Value, 4, 32);
                    strPayload = merger.ByteToHexString(bPayload);
                }

                /// <summary>
                /// This overload takes no payload, so it cannot tell which command was
                /// acknowledged. An ack or nak for any command changes ExecuteSucceed.
                /// </summary>
                public void ParserResult(string strClass, string strID)
                {
                    if (strClass == "05" && strID == "01")
                    {
                        ExecuteSucceed = true;
                    }
                    else if (strClass == "05" && strID == "00")
                    {
                        ExecuteSucceed = false;
                    }
                }
            }

            //Expected Run–Time–Ack  05010D61C8
            public class FIL_LIST_Payload
            {
                public bool bDataRefresh = new bool(); // 标记是否能够刷新
                public bool ExecuteSucceed = new bool();
                Parser parser = new Parser();
                Merger merger = new Merger();
                public string strPayload;
                public DataStructure.ValueUnit version;
                public DataStructure.ValueUnit num;

                public List<DataStructure.Command_Payload.FIL_LIST_Payload.FileInfo> list_FileInfo = new List<DataStructure.Command_Payload.FIL_LIST_Payload.FileInfo>();
                public DataStructure.ValueUnit idx;

                public void ParserPayload(string strPayload)
                {
                    list_FileInfo.Clear();

                    this.strPayload = strPayload;

                    version = parser.ParserByte(strPayload, 0, 1, "U");
                    // num is 4 bytes little-endian, returned as decimal text. Bytes 1 to 3 are not
                    // read.
                    num = parser.ParserByte(strPayload, 4, 4, "U");

                    int nCount = 0;
                    try
                    {
                        int.TryParse(num.Value, out nCount);
                    }
                    catch (Exception ex)
                    {
                        nCount = 0;
                    }
                    for (int i = 0; i < nCount; i++)
                    {
                        // Each file entry is 96 bytes from byte 8: a 48-byte name, then a 48-byte
                        // comma-separated info text split into type, size and date.
                        int StartIndex = 8 + 96 * i;
                        FileInfo fileInfo = new FileInfo();
                        // Both texts are ASCII with 00 bytes dropped. A name shorter than 48 bytes
                        // comes back without its padding.
                        fileInfo.name = parser.ParserByte(strPayload, StartIndex, 48, "U32");
                        fileInfo.info = parser.ParserByte(strPayload, StartIndex + 48, 48, "U32");
                        // Example: info "a,10,b" gives type "a", size "10" and the third field
                        // "b". A text with fewer commas leaves the later fields empty.
                        fileInfo.type = parser.ParserSplit(fileInfo.info.Value, ',', 0);
                        fileInfo.size = parser.ParserSplit(fileInfo.info.Value, ',', 1);
                        fileInfo.date = parser.ParserSplit(fileInfo.info.Value, ',', 2);
                        list_FileInfo.Add(fileInfo);
                    }
                    bDataRefresh = true;
                }

                public class FileInfo
                {
                    public DataStructure.ValueUnit name;
                    public DataStructure.ValueUnit info;
                    public DataStructure.ValueUnit type;
                    public DataStructure.ValueUnit size;
                    public DataStructure.ValueUnit date;
                }

                public void MergerPayload()
                {
                    byte[] bPayload = new byte[8];

                    // idx is padded to 8 hex digits and stored little-endian at bytes 4 to 7.
                    merger.MergerByte(bPayload, version.Value.PadLeft(2, '0'), 0, 1);
                    // Example: idx "1" becomes "00000001" and is stored as 01 00 00 00. idx is
                    // null until InitialSetting creates it.
                    merger.MergerByte(bPayload, idx.Value.PadLeft(8, '0'), 4, 4);

                    strPayload = merger.ByteToHexString(bPayload);
                }
                /// <summary>
                /// Like FIL_XMT_Payload, this checks only the ack class and ID, so an ack for any
                /// command changes ExecuteSucceed.
                /// </summary>
                public void ParserResult(string strClass, string strID)
                {
                    if (strClass == "05" && strID == "01")
                    {
                        ExecuteSucceed = true;
                    }
                    else if (strClass == "05" && strID == "00")
                    {
                        ExecuteSucceed = false;
                    }
                }
                /// <summary>
                /// Must run before MergerPayload, which reads version and idx.
                /// </summary>
                public void InitialSetting(string strPageIndex)
                {
                    version = new DataStructure.ValueUnit();
                    version.Value = "1";
                    this.idx = new DataStructure.ValueUnit();
                    this.idx.Value = strPageIndex;

                    ExecuteSucceed = false;
                }
            }


            public class FIL_DIRC_Payload
            {
                public bool bDataRefresh = new bool(); // 标记是否能够刷新
                public string strPayload;
                public DataStructure.ValueUnit version;
                public DataStructure.ValueUnit dirspace;            // byte
                public DataStructure.ValueUnit filenum;
                public DataStructure.ValueUnit dirtotal;

                Parser parser = new Parser();
                Merger merger = new Merger();
                public void ParserPayload(string strPayload)
                {
                    this.strPayload = strPayload;
                    this.version = parser.ParserByte(strPayload, 0, 1, "U");
                    // dirspace, filenum and dirtotal are 4-byte little-endian values in decimal
                    // text. Bytes 1 to 3 are not read.
                    this.dirspace = parser.ParserByte(strPayload, 4, 4, "U");
                    this.filenum = parser.ParserByte(strPayload, 8, 4, "U");
                    this.dirtotal = parser.ParserByte(strPayload, 12, 4, "U");
                    bDataRefresh = true;
                }
                public void MergerPayload()
                {
                }
            }

            public class FIL_DELT_Payload
            {
                public bool ExecuteSucceed = new bool();
                Parser parser = new Parser();
                Merger merger = new Merger();
                public bool bDataRefresh = new bool(); // 标记是否能够刷新
                public string strPayload;
                public DataStructure.ValueUnit version = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit num = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit name = new DataStructure.ValueUnit();

                public bool ParserResult(string strClass, string strID,string strPayload)
                {
                    DataStructure.ValueUnit valueUnit_Class = parser.ParserByte(strPayload, 0, 1, "U");
                    DataStructure.ValueUnit valueUnit_ID = parser.ParserByte(strPayload, 1, 1, "U");

                    int nClass = 0;
                    int.TryParse(valueUnit_Class.Value, out nClass);
                    string strCommondClass = nClass.ToString("X2");
                    int nID = 0;
                    int.TryParse(valueUnit_ID.Value, out nID);
                    string strCommondID = nID.ToString("X2");

                    // Reacts only to acks for class 30, ID 04.
                    if (strCommondClass=="30"&& strCommondID == "04")
                    {
                        if (strClass == "05" && strID == "01")
                        {
                            ExecuteSucceed = true;
                        }
                        else if (strClass == "05" && strID == "00")
                        {
                            ExecuteSucceed = false;
                        }
                    }
                    return ExecuteSucceed;
                }

                public void ParserPayload(string strPayload)
                {
                    this.strPayload = strPayload;
                }
                /// <summary>
                /// num "0" sends a 4-byte payload; num "1" adds a 48-byte name from byte 4. Any
                /// other value leaves strPayload as it was.
                /// </summary>
                public void MergerPayload()
                {
                    this.version.Value = "1";
                    // num is compared as text, so "00" or " 0" takes neither branch.
                    if (this.num.Value == "0")
                    {
                        byte[] bPayload = new byte[4];
                        merger.MergerByte(bPayload, version.Value.PadLeft(2, '0'), 0, 1);
                        // num "1" becomes byte 0x01 at offset 3. Bytes 1 and 2 stay zero.
                        merger.MergerByte(bPayload, num.Value.PadLeft(2, '0'), 3, 1);
                        strPayload = merger.ByteToHexString(bPayload);
                    }
                    else if (this.num.Value == "1")
                    {
                        byte[] bPayload = new byte[52];
                        merger.MergerByte(bPayload, version.Value.PadLeft(2, '0'), 0, 1);
                        merger.MergerByte(bPayload, num.Value.PadLeft(2, '0'), 3, 1);
                        // The array ends at byte 52, so characters of name beyond 48 are dropped.
                        merger.MergerAscii(bPayload, name.Value, 4, 48);
                        strPayload = merger.ByteToHexString(bPayload);
                    }
                }
            }
            //#####################################################################
            /// <summary>
            /// NET Group
            /// </summary>
            /// #####################################################################
            // NET IO  ==============================
            //   Expected Run–Time–Ack  0501 2001 CB
            //   Expected Run–Time-NACK 0500 2000 CA
            public class NET_IO_Payload
            {
                public bool bDataRefresh = new bool(); // 标记是否能够刷新
                public bool ExecuteSucceed = new bool();
                public string strPayload;
                public DataStructure.ValueUnit version;
                public DataStructure.ValueUnit flag;
                public DataStructure.ValueUnit type;
                public DataStructure.ValueUnit state;
                public DataStructure.ValueUnit ipaddr1;       //ip address 1
                public DataStructure.ValueUnit ipaddr2;       //ip address 2
                public DataStructure.ValueUnit ipaddr3;       //ip address 3
                public DataStructure.ValueUnit ipaddr4;       //ip address 4
                public DataStructure.ValueUnit netmask1;      //net mask 1
                public DataStructure.ValueUnit netmask2;      //net mask 2
                public DataStructure.ValueUnit netmask3;      //net mask 3
                public DataStructure.ValueUnit netmask4;      //net mask 4
                public DataStructure.ValueUnit gwaddr1;       //gateway1
                public DataStructure.ValueUnit gwaddr2;       //gateway2
                public DataStructure.ValueUnit gwaddr3;       //gateway3
                public DataStructure.ValueUnit gwaddr4;       //gateway4
                public DataStructure.ValueUnit rxBytes;
                public DataStructure.ValueUnit txBytes;
                public DataStructure.ValueUnit rxPkts;
                public DataStructure.ValueUnit txPkts;

                Parser parser = new Parser();
                Merger merger = new Merger();
                public void ParserPayload(string strPayload)
                {
                    this.strPayload = strPayload;
                    version = parser.ParserByte(strPayload, 0, 1, "U");

                    // The flag byte holds type in bits 0 to 1 and state in bits 2 to 3.
                    flag = parser.ParserByte(strPayload, 3, 1, "X");
                    string strFlag = flag.Value;
                    type = parser.ParserBit(strFlag, 0, 2);
                    state = parser.ParserBit(strFlag, 2, 2);

                    // These address bytes are read in wire order, ipaddr1 from byte 4, unlike the
                    // reversed order used in the CFG RTK payloads.
                    ipaddr1 = parser.ParserByte(strPayload, 4, 1, "U");
                    ipaddr2 = parser.ParserByte(strPayload, 5, 1, "U");
                    ipaddr3 = parser.ParserByte(strPayload, 6, 1, "U");
                    ipaddr4 = parser.ParserByte(strPayload, 7, 1, "U");
                    netmask1 = parser.ParserByte(strPayload, 8, 1, "U");
                    netmask2 = parser.ParserByte(strPayload, 9, 1, "U");
                    netmask3 = parser.ParserByte(strPayload, 10, 1, "U");
                    netmask4 = parser.ParserByte(strPayload, 11, 1, "U");
                    gwaddr1 = parser.ParserByte(strPayload, 12, 1, "U");
                    gwaddr2 = parser.ParserByte(strPayload, 13, 1, "U");
                    gwaddr3 = parser.ParserByte(strPayload, 14, 1, "U");
                    gwaddr4 = parser.ParserByte(strPayload, 15, 1, "U");
                    // The counters are read at 16, 24, 32 and 40; the 4 bytes after each are not
                    // read.
                    rxBytes = parser.ParserByte(strPayload, 16, 4, "U");
                    txBytes = parser.ParserByte(strPayload, 24, 4, "U");
                    rxPkts = parser.ParserByte(strPayload, 32, 4, "U");
                    txPkts = parser.ParserByte(strPayload, 40, 4, "U");

                    bDataRefresh = true;
                }

                public void MergerPayload()
                {
                    byte[] bPayload = new byte[4];
                    // version "1" becomes "01" and byte 0x01. Bytes 1 and 2 stay zero.
                    merger.MergerByte(bPayload, version.Value.PadLeft(2, '0'), 0, 1);
                    merger.MergerByte(bPayload, flag.Value.PadLeft(2, '0'), 3, 1);
                    strPayload = merger.ByteToHexString(bPayload);
                }
                /// <summary>
                /// Takes no payload, so an ack or nak for any command changes ExecuteSucceed.
                /// </summary>
                public void ParserResult(string strClass, string strID)
                {
                    if (strClass == "05" && strID == "01")
                    {
                        ExecuteSucceed = true;
                    }
                    else if (strClass == "05" && strID == "00")
                    {
                        ExecuteSucceed = false;
                    }
                }
                /// <summary>
                /// "ethernet" maps to flag 0 and "4G" to flag 1. The payload is built here, and
                /// success is cleared afterwards.
                /// </summary>
                public void InitialSetting(string strDevice)
                {
                    version = new DataStructure.ValueUnit();
                    version.Value = "1";
                    this.flag = new DataStructure.ValueUnit();
                    if (strDevice == "ethernet")
                    {
                        this.flag.Value = "0";
                    }
                    else if (strDevice == "4G")
                    {
                        this.flag.Value = "1";
                    }
                    // MergerPayload needs version and flag, which is why both are created just
                    // above. A device string other than the two recognized ones leaves flag.Value
                    // null, and PadLeft in MergerPayload then throws NullReferenceException.
                    MergerPayload();
                    ExecuteSucceed = false;
                }
            }

            // NET 4GINF  ==============================
            //   Expected Run–Time–Ack  0501 3102 CC
            //   Expected Run–Time-NACK 0500 3100 CC
            public class NET_4GINF_Payload
            {
                public bool bDataRefresh = new bool(); // 标记是否能够刷新
                public bool ExecuteSucceed = new bool();
                public string strPayload;
                public DataStructure.ValueUnit version;
                public DataStructure.ValueUnit num;

                public List<DataStructure.Command_Payload.NET_4GINF_Payload.FourGenInfo> list_FourGenInfo = new List<DataStructure.Command_Payload.NET_4GINF_Payload.FourGenInfo>();
                public class FourGenInfo
                {
                    public DataStructure.ValueUnit key;
                    public DataStructure.ValueUnit val;
                }
                Parser parser = new Parser();
                Merger merger = new Merger();
                public void ParserPayload(string strPayload)
                {
                    this.strPayload = strPayload;
                    version = parser.ParserByte(strPayload, 0, 1, "U");
                    // num is one byte of decimal text; each counted entry takes 64 bytes.
                    num = parser.ParserByte(strPayload, 3, 1, "U");
                    int nNum = 0;
                    try
                    {
                        int.TryParse(num.Value, out nNum);
                    }
                    catch (Exception ex)
                    {
                        nNum = 0;
                    }
                    // The list is cleared after the count is read and before entries are added, so
                    // a new parse never mixes in entries from the previous one.
                    list_FourGenInfo.Clear();
                    for (int i = 0; i < nNum; i++)
                    {
                        // Each entry is 64 bytes from byte 4: a 32-byte key and a 32-byte value,
                        // both ASCII.
                        int nIndex = 0 + 4 + 64 * i;
                        DataStructure.Command_Payload.NET_4GINF_Payload.FourGenInfo fourGenInfo1 = new FourGenInfo();
                        fourGenInfo1.key = parser.ParserByte(strPayload, nIndex + 0, 32, "U32");
                        fourGenInfo1.val = parser.ParserByte(strPayload, nIndex + 32, 32, "U32");

                        // Composite keys are expanded into one entry per comma field of the value.
                        // Example: value "20,99" becomes rssi = 20 and ber = 99. Missing fields
                        // become empty strings.
                        if (fourGenInfo1.key.Value == "CSQ[rssi,ber]")
                        {
                            DataStructure.Command_Payload.NET_4GINF_Payload.FourGenInfo fourGenInfo2 = new FourGenInfo();
                            // ParserSplit on a literal with no comma just returns the literal,
                            // which is used here as the key name.
                            fourGenInfo2.key = parser.ParserSplit("rssi", ',', 0);
                            fourGenInfo2.val = parser.ParserSplit(fourGenInfo1.val.Value, ',', 0);
                            list_FourGenInfo.Add(fourGenInfo2);

                            DataStructure.Command_Payload.NET_4GINF_Payload.FourGenInfo fourGenInfo3 = new FourGenInfo();
                            fourGenInfo3.key = parser.ParserSplit("ber", ',', 0);
                            fourGenInfo3.val = parser.ParserSplit(fourGenInfo1.val.Value, ',', 1);
                            list_FourGenInfo.Add(fourGenInfo3);
                        }
                        else if (fourGenInfo1.key.Value == "OPER[md,fm,op,st]")
                        {
                            DataStructure.Command_Payload.NET_4GINF_Payload.FourGenInfo fourGenInfo4 = new FourGenInfo();
                            fourGenInfo4.key = parser.ParserSplit("md", ',', 0);
                            fourGenInfo4.val = parser.ParserSplit(fourGenInfo1.val.Value, ',', 0);
                            list_FourGenInfo.Add(fourGenInfo4);

                            DataStructure.Command_Payload.NET_4GINF_Payload.FourGenInfo fourGenInfo5 = new FourGenInfo();
                            fourGenInfo5.key = parser.ParserSplit("fm", ',', 0);
                            fourGenInfo5.val = parser.ParserSplit(fourGenInfo1.val.Value, ',', 1);
                            list_FourGenInfo.Add(fourGenInfo5);

                            DataStructure.Command_Payload.NET_4GINF_Payload.FourGenInfo fourGenInfo6 = new FourGenInfo();
                            fourGenInfo6.key = parser.ParserSplit("op", ',', 0);
                            fourGenInfo6.val = parser.ParserSplit(fourGenInfo1.val.Value, ',', 2);
                            list_FourGenInfo.Add(fourGenInfo6);

                            DataStructure.Command_Payload.NET_4GINF_Payload.FourGenInfo fourGenInfo7 = new FourGenInfo();
                            fourGenInfo7.key = parser.ParserSplit("st", ',', 0);
                            fourGenInfo7.val = parser.ParserSplit(fourGenInfo1.val.Value, ',', 3);
                            list_FourGenInfo.Add(fourGenInfo7);
                        }
                        else
                        {
                            // Keys other than the two composite ones are stored as read, with the
                            // value left unsplit.
                            list_FourGenInfo.Add(fourGenInfo1);
                        }
                    }

                    bDataRefresh = true;
                }
                public void MergerPayload()
                {
                    byte[] bPayload = new byte[4];
                    merger.MergerByte(bPayload, version.Value.PadLeft(2, '0'), 0, 1);
                    strPayload = merger.ByteToHexString(bPayload);
                }
                public void ParserResult(string strClass, string strID, string strPayload)
                {
                    DataStructure.ValueUnit valueUnit_Class = parser.ParserByte(strPayload, 0, 1, "U");
                    DataStructure.ValueUnit valueUnit_ID = parser.ParserByte(strPayload, 1, 1, "U");

                    int nClass = 0;
                    int.TryParse(valueUnit_Class.Value, out nClass);
                    string strCommondClass = nClass.ToString("X2");
                    int nID = 0;
                    int.TryParse(valueUnit_ID.Value, out nID);
                    string strCommondID = nID.ToString("X2");
                    if (strCommondClass == "31" && strCommondID == "02")
                    {
                        if (strClass == "05" && strID == "01")
                        {
                            ExecuteSucceed = true;
                        }
                        else if (strClass == "05" && strID == "00")
                        {
                            ExecuteSucceed = false;
                        }
                    }
                }
                public void InitialSetting()
                {
                    version = new DataStructure.ValueUnit();
                    version.Value = "1";

                    // The payload is built before ExecuteSucceed is cleared. Only byte 0 carries
                    // the version; bytes 1 to 3 stay zero.
                    MergerPayload();
                    ExecuteSucceed = false;
                }
            }

            // NET 4GREG  ==============================
            //   Expected Run–Time–Ack  0501 3103 CD
            //   Expected Run–Time-NACK 0500 3100 CC
            public class NET_4GREG_Payload
            {
                public bool bDataRefresh = new bool(); // 标记是否能够刷新
                public bool ExecuteSucceed = new bool();
                public string strPayload;
                public DataStructure.ValueUnit pdptype = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit accname = new DataStructure.ValueUnit();

                Parser parser = new Parser();
                Merger merger = new Merger();

                public void ParserPayload(string strPayload)
                {
                    this.strPayload = strPayload;
                    // pdptype is byte 0 as decimal text. The access name is ASCII from byte 4 with
                    // zero padding dropped.
                    pdptype = parser.ParserByte(strPayload, 0, 1, "U");
                    accname = parser.ParserByte(strPayload, 4, 32, "U32");
                    bDataRefresh = true;
                }
                public void MergerPayload()
                {
                    byte[] bPayload = new byte[36];
                    // pdptype is decimal text from "U" but is padded and written as hex digits.
                    // Single digits give the same byte either way.
                    merger.MergerByte(bPayload, pdptype.Value.PadLeft(2, '0'), 0, 1);
                    // Names longer than 32 characters are cut at the end of the 36-byte array.
                    merger.MergerAscii(bPayload, accname.Value, 4, 32);
                    strPayload = merger.ByteToHexString(bPayload);
                }
                public void ParserResult(string strClass, string strID, string strPayload)
                {
                    DataStructure.ValueUnit valueUnit_Class = parser.ParserByte(strPayload, 0, 1, "U");
                    DataStructure.ValueUnit valueUnit_ID = parser.ParserByte(strPayload, 1, 1, "U");

                    int nClass = 0;
                    int.TryParse(valueUnit_Class.Value, out nClass);
                    string strCommondClass = nClass.ToString("X2");
                    int nID = 0;
                    int.TryParse(valueUnit_ID.Value, out nID);
                    string strCommondID = nID.ToString("X2");

                    // Reacts to acks for class 31, ID 03.
                    if (strCommondClass == "31" && strCommondID == "03")
                    {
                        if (strClass == "05" && strID == "01")
                        {
                            ExecuteSucceed = true;
                        }
                        else if (strClass == "05" && strID == "00")
                        {
                            ExecuteSucceed = false;
                        }
                    }
                }
            }
            // NET PWR  ==============================
            //Expected Run–Time–Ack 0501 3104 CE
            //4G Command : NET-PWR
            public class NET_PWR_Payload
            {
                public bool bDataRefresh = new bool(); // 标记是否能够刷新
                public bool ExecuteSucceed = new bool();
                public string strPayload;
                public DataStructure.ValueUnit version = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit state = new DataStructure.ValueUnit();

                Parser parser = new Parser();
                Merger merger = new Merger();
                string str4G_Running = "52554E20";
                string str4G_Stopped = "53544F50";

                /// <summary>
                /// version and state must already be hex text. state fills bytes 4 to 7 and is
                /// stored reversed.
                /// </summary>
                public void MergerPayload()
                {
                    byte[] bPayload = new byte[8];
                    merger.MergerByte(bPayload, version.Value, 0, 1);
                    merger.MergerByte(bPayload, state.Value, 4, 4);
                    strPayload = merger.ByteToHexString(bPayload);
                }
                public void ParserResult(string strClass, string strID, string strPayload)
                {
                    DataStructure.ValueUnit valueUnit_Class = parser.ParserByte(strPayload, 0, 1, "U");
                    DataStructure.ValueUnit valueUnit_ID = parser.ParserByte(strPayload, 1, 1, "U");

                    int nClass = 0;
                    int.TryParse(valueUnit_Class.Value, out nClass);
                    string strCommondClass = nClass.ToString("X2");
                    int nID = 0;
                    int.TryParse(valueUnit_ID.Value, out nID);
                    string strCommondID = nID.ToString("X2");

                    // Reacts only to acks for 31 04. Others leave ExecuteSucceed unchanged.
                    if (strCommondClass == "31" && strCommondID == "04")
                    {
                        if (strClass == "05" && strID == "01")
                        {
                            ExecuteSucceed = true;
                        }
                        else if (strClass == "05" && strID == "00")
                        {
                            ExecuteSucceed = false;
                        }
                    }
                }
            }
            //#####################################################################
            /// <summary>
            /// UIO Group
            /// </summary>
            /// #####################################################################
            // UIO GETSET  ==============================
            //   Expected Run–Time–Ack  0501 3202 CF
            //   Expected Run–Time-NACK 0500 3200 CE
            public class UIO_GETSET_Payload
            {
                public bool bDataRefresh = new bool(); // 标记是否能够刷新
                public bool ExecuteSucceed = new bool();
                public string strPayload;
                public DataStructure.ValueUnit msk = new DataStructure.ValueUnit(); // qty 4B flag选择器 0表示忽略不写，1表示该flag有效
                public DataStructure.ValueUnit msk_IO_01 = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit msk_IO_02 = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit msk_IO_03 = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit msk_IO_PWM = new DataStructure.ValueUnit();

                public DataStructure.ValueUnit dir = new DataStructure.ValueUnit(); // 1 direction (0 for output, 1 for input) flag方向
                public DataStructure.ValueUnit dir_IO_01 = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit dir_IO_02 = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit dir_IO_03 = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit dir_IO_PWM = new DataStructure.ValueUnit();

                public DataStructure.ValueUnit value = new DataStructure.ValueUnit(); // 1 value flag值
                public DataStructure.ValueUnit value_IO_01 = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit value_IO_02 = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit value_IO_03 = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit value_IO_PWM = new DataStructure.ValueUnit();

                public DataStructure.ValueUnit index = new DataStructure.ValueUnit(); // UIO_GPIO_01 --> GPIO1 UIO_GPIO_02 --> GPIO2 UIO_GPIO_03 -->GPIO3 UIO_GPIO_PWM --> PWM
                public DataStructure.ValueUnit direction = new DataStructure.ValueUnit(); // 方向
                public DataStructure.ValueUnit status = new DataStructure.ValueUnit();

                Parser parser = new Parser();
                Merger merger = new Merger();
                /// <summary>
                /// Returns true only when the ack names class 32, ID 02; only then is
                /// ExecuteSucceed touched.
                /// </summary>
                public bool ParserResult(string strClass, string strID, string strPayload)
                {
                    DataStructure.ValueUnit valueUnit_Class = parser.ParserByte(strPayload, 0, 1, "U");
                    DataStructure.ValueUnit valueUnit_ID = parser.ParserByte(strPayload, 1, 1, "U");

                    int nClass = 0;
                    int.TryParse(valueUnit_Class.Value, out nClass); 
                    string strCommondClass = nClass.ToString("X2"); // X2为十六进制方式
                    int nID = 0;
                    int.TryParse(valueUnit_ID.Value, out nID);
                    string strCommondID = nID.ToString("X2");
                    //如果返回的class id和写入时的一样，那么执行相关操作
                    if (strCommondClass == "32" && strCommondID == "02")    
                    {
                        if (strClass == "05" && strID == "01")
                        {
                            ExecuteSucceed = true;
                        }
                        else if (strClass == "05" && strID == "00")
                        {
                            ExecuteSucceed = false;
                        }
                        return true;
                    }
                    return false;
                }

                public void ParserPayload(string strPayload)
                {
                    this.strPayload = strPayload;
                    // msk, dir and value are 4-byte words, and bits 0 to 3 of each select GPIO1 to
                    // GPIO3 and PWM.
                    this.msk = parser.ParserByte(strPayload, 0, 4, "X");
                    // Example: msk "00000005" gives msk_IO_01 "1", msk_IO_02 "0", msk_IO_03 "1"
                    // and msk_IO_PWM "0".
                    msk_IO_01 = parser.ParserBit(msk.Value, 0, 1);
                    msk_IO_02 = parser.ParserBit(msk.Value, 1, 1);
                    msk_IO_03 = parser.ParserBit(msk.Value, 2, 1);
                    msk_IO_PWM = parser.ParserBit(msk.Value, 3, 1);

                    this.dir = parser.ParserByte(strPayload, 4, 4, "X");
                    dir_IO_01 = parser.ParserBit(dir.Value, 0, 1);
                    dir_IO_02 = parser.ParserBit(dir.Value, 1, 1);
                    dir_IO_03 = parser.ParserBit(dir.Value, 2, 1);
                    dir_IO_PWM = parser.ParserBit(dir.Value, 3, 1);

                    this.value = parser.ParserByte(strPayload, 8, 4, "X");
                    value_IO_01 = parser.ParserBit(value.Value, 0, 1);
                    value_IO_02 = parser.ParserBit(value.Value, 1, 1);
                    value_IO_03 = parser.ParserBit(value.Value, 2, 1);
                    value_IO_PWM = parser.ParserBit(value.Value, 3, 1);

                    bDataRefresh = true;
                }

                /// <summary>
                /// Builds one byte at offset 3: index in bits 0 to 5, direction in bit 6 and status
                /// in bit 7. MergerBit handles values up to 7 only, so only the low three index
                /// bits can be set.
                /// </summary>
                public void MergerPayload()
                {
                    byte[] bPayload = new byte[12];
                    // value is reset to a single zero byte. ParserPayload's 4-byte text is
                    // replaced, and the bit offsets below address this one byte.
                    value.Value = "00";
                    // Example: index "3", direction "1" and status "0" set bits 0, 1 and 6, which
                    // gives "43".
                    merger.MergerBit(ref value.Value, index.Value, 0, 6);
                    merger.MergerBit(ref value.Value, direction.Value, 6, 1);
                    merger.MergerBit(ref value.Value, status.Value, 7, 1);
                    // The built byte goes to offset 3 of a 12-byte payload. All other bytes stay
                    // zero.
                    merger.MergerByte(bPayload, value.Value, 3, 1);
                    strPayload = merger.ByteToHexString(bPayload);
                }
            }

            //#####################################################################
            /// <summary>
            /// LORA Group
            /// </summary>
            /// #####################################################################
            // LORA GETSET
            //   Expected Run–Time–Ack  0501 3201 CE
            //   Expected Run–Time-NACK 0500 3102 CD
            //   Expected Run–Time-NACK 0500 3101 CC
            //   Expected Run–Time-NACK 0500 310n CB
            //   Expected Run–Time-NACK 0500 31nn CB
            public class LORA_GETSET_Payload
            {
                public bool bDataRefresh = new bool(); // 标记是否能够刷新
                public bool ExecuteSucceed = new bool();
                public string strPayload;
                public DataStructure.ValueUnit version = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit addh = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit addl = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit netID = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit airrate = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit serrate = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit serparity = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit txpower = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit rssiamb = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit subpkts = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit channel = new DataStructure.ValueUnit();
                public DataStructure.ValueUnit pid = new DataStructure.ValueUnit();

                Parser parser = new Parser();
                Merger merger = new Merger();
                public bool ParserResult(string strClass, string strID, string strPayload)
                {
                    DataStructure.ValueUnit valueUnit_Class = parser.ParserByte(strPayload, 0, 1, "U");
                    DataStructure.ValueUnit valueUnit_ID = parser.ParserByte(strPayload, 1, 1, "U");

                    int nClass = 0;
                    int.TryParse(valueUnit_Class.Value, out nClass);
                    string strCommondClass = nClass.ToString("X2");
                    int nID = 0;
                    int.TryParse(valueUnit_ID.Value, out nID);
                    string strCommondID = nID.ToString("X2");

                    // Reacts only to acks for class 33, ID 01; the return value tells whether the
                    // ack matched.
                    if (strCommondClass == "33" && strCommondID == "01")
                    {
                        if (strClass == "05" && strID == "01")
                        {
                            ExecuteSucceed = true;
                        }
                        else if (strClass == "05" && strID == "00")
                        {
                            ExecuteSucceed = false;
                        }
                        return true;
                    }
                    return false;
                }

                public void ParserPayload(string strPayload)
                {
                    this.strPayload = strPayload;
                    version = parser.ParserByte(strPayload, 0, 1, "U");
                    addh = parser.ParserByte(strPayload, 1, 1, "U");
                    addl = parser.ParserByte(strPayload, 2, 1, "U");
                    netID = parser.ParserByte(strPayload, 3, 1, "U");
                    // airrate, serrate and channel are 4-byte little-endian values. The settings
                    // between them are single bytes.
                    airrate = parser.ParserByte(strPayload, 4, 4, "U");
                    serrate = parser.ParserByte(strPayload, 8, 4, "U");
                    serparity = parser.ParserByte(strPayload, 12, 1, "U");
                    txpower = parser.ParserByte(strPayload, 13, 1, "U");
                    rssiamb = parser.ParserByte(strPayload, 14, 1, "U");
                    subpkts = parser.ParserByte(strPayload, 15, 1, "U");
                    channel = parser.ParserByte(strPayload, 16, 4, "U");
                    // reserved0 不解析
                    pid = parser.ParserByte(strPayload, 25, 7, "X");

                    bDataRefresh = true;
                }

                /// <summary>
                /// Only 4 bytes are sent: version, netID, txpower and channel, one byte each.
                /// MergerInt keeps the low digits of larger values, per MergerByte's slicing.
                /// </summary>
                public void MergerPayload()
                {
                    byte[] bPayload = new byte[4];
                    merger.MergerInt(bPayload, version.Value, 0, 1);
                    
                    merger.MergerInt(bPayload, netID.Value, 1, 1);
                    merger.MergerInt(bPayload, txpower.Value, 2, 1);
                    // channel was read as 4 bytes, but only its low byte is sent. Example: "300"
                    // is written as 0x2C.
                    merger.MergerInt(bPayload, channel.Value, 3, 1);

                    strPayload = merger.ByteToHexString(bPayload);
                }
            }

            //#####################################################################
            /// <summary>
            /// MODEL Group
            /// </summary>
            /// #####################################################################
            // MODEL GET
            //   Expected Run–Time–Ack  0501 FE01
            //   Expected Run–Time-NACK 0500 FE01
            public class MODEL_GET_Payload
            {
                public bool bDataRefresh = new bool(); // 标记是否能够刷新
                public bool ExecuteSucceed = new bool();
                public string strPayload;
                public DataStructure.ValueUnit model = new DataStructure.ValueUnit();

                Parser parser = new Parser();
                Merger merger = new Merger();
                public bool ParserResult(string strClass, string strID, string strPayload)
                {
                    DataStructure.ValueUnit valueUnit_Class = parser.ParserByte(strPayload, 0, 1, "U");
                    DataStructure.ValueUnit valueUnit_ID = parser.ParserByte(strPayload, 1, 1, "U");

                    int nClass = 0;
                    int.TryParse(valueUnit_Class.Value, out nClass);
                    string strCommondClass = nClass.ToString("X2");
                    int nID = 0;
                    int.TryParse(valueUnit_ID.Value, out nID);
                    string strCommondID = nID.ToString("X2");

                    // Reacts only to acks for FE 01. The return value tells whether the ack
                    // matched, and ExecuteSucceed changes only when it did.
                    if (strCommondClass == "FE" && strCommondID == "01")
                    {
                        if (strClass == "05" && strID == "01")
                        {
                            ExecuteSucceed = true;
                        }
                        else if (strClass == "05" && strID == "00")
                        {
                            ExecuteSucceed = false;
                        }
                        return true;
                    }
                    return false;
                }

                public void ParserPayload(string strPayload)
                {
                    this.strPayload = strPayload;
                    // The model name is 32 bytes of ASCII with 00 bytes dropped.
                    model = parser.ParserByte(strPayload, 0, 32, "U32");

                    bDataRefresh = true;
                }
                public void MergerPayload()
                {
                }
            }

        }
    }
}
