/*
 * Reads a recorded receiver log as raw bytes, splits it into binary frames and '$'-prefixed GGA
 * and PLCS sentences, and hands each piece to a parser. The text parsers run as background tasks,
 * and Parser waits on them before returning. GatherTimeline then merges every parsed timestamp
 * into one sorted per-second timeline, and GatherData bundles each timeline entry's records from
 * all sources into a Position_Data. CompareTwoFile runs that load sequence for two files in turn
 * on the same parser objects, pairs the first file's epochs with the second file's records at the
 * same time, and fills DiffData with per-epoch differences, averages and distribution statistics.
 * All state lives on one shared singleton, so overlapping calls would work on the same fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using static DataHandlerSpace.DataStructure.Command_Payload;
using System.IO;
using System.Device.Location;


namespace AnalyzerSpace
{
    public class Analyzer
    {
        #region Singleton
        /// <summary>
        /// 單一instance，並提供ThreadSafe機制
        /// </summary>
        private static readonly Lazy<Analyzer> LazyInstance = new Lazy<Analyzer>(() => new Analyzer());
        /// <summary>
        /// Lazy&lt;T&gt; in its default mode builds the instance once, even under concurrent first
        /// access; everything after construction is shared mutable state with no locking.
        /// </summary>
        public static Analyzer Instance => LazyInstance.Value;
        /// <summary>
        /// 建構子：應該是不做事
        /// </summary>
        private Analyzer() { }
        #endregion

        #region ClassDefine
        /// <summary>
        /// GPGGA & PLCS & Binary 整合版資料
        /// </summary>
        public class Position_Data
        {
            /// <summary>
            /// Holds one record per source for a single epoch; each field stays at its default when
            /// GatherData finds no entry for that source at that time.
            /// </summary>
            public NAV_PVT_Payload NAV_PVT;
            public NAV_PVTHR_Payload NAV_PVTHR;
            public NAV_SATB_Payload NAV_SATB;
            public NAV_SATR_Payload NAV_SATR;
            public NAV_SOL_Payload NAV_SOL;
            public NAV_STATUS_Payload NAV_STATUS;
            public NAV_VELNED_Payload NAV_VELNED;
            public GPGGA.Position gpgga_position;
            public PLCS.Position plcs_position;
        }

        /// <summary>
        /// GPS_Data
        /// </summary>

        public class GPS_Data
        {
            /// <summary>
            /// Keyed by the merged timeline's second; GatherData fills it with Add, so filling the
            /// same instance twice throws on the first repeated time.
            /// </summary>
            public Dictionary<DateTime, Position_Data> dicPosition_Data = new Dictionary<DateTime, Position_Data>();
            /// <summary>
            /// GatherData replaces these with the analyzer's own parser objects, so after a compare
            /// both sources point at the same instances.
            /// </summary>
            public GPGGA gpgga = new GPGGA();
            public PLCS plcs = new PLCS();
        }

        /// <summary>
        /// Compare Data，比較兩個來源的資料
        /// </summary>
        public class CompareData
        {
            /// <summary>
            /// Filled only by GatherCompareTimeline; a later source overwrites an earlier one at
            /// the same second.
            /// </summary>
            public SortedDictionary<DateTime, string> dicDateTimeWithTow = new SortedDictionary<DateTime, string>();
            public GPS_Data Compare_Data1 = new GPS_Data();
            public GPS_Data Compare_Data2 = new GPS_Data();
            public DiffData diffData = new DiffData();
        }
        
        
        public class DiffStatistics
        {
            public int nFixdCount;
            public int nFixdOutageCount;
            /// <summary>
            /// Threshold in thousandths of the distance unit: Calculate_Count compares each value
            /// against nFixdOutageLimit / 1000.0, so the default 25 means 0.025.
            /// </summary>
            public int nFixdOutageLimit = 25;
            /// <summary>
            /// nFixdOutageCount / nFixdCount; 0.0 / 0.0 gives NaN when no epoch was compared.
            /// </summary>
            public double dFixdOutageRatio;

            public double Average;
            public double StdDev;

            /// <summary>
            /// Median and 90th-percentile values, taken by Calculate_Statistics from an ascending
            /// sort.
            /// </summary>
            public double d50;
            public double d90;

            public KeyValuePair<DateTime, double> MaxValue;
            public KeyValuePair<DateTime, double> MinValue;
            /// <summary>
            /// Largest ten values in descending order; with fewer than ten epochs, the remaining
            /// slots keep default entries.
            /// </summary>
            public KeyValuePair<DateTime, double>[] array_Top10 = new KeyValuePair<DateTime, double>[10];
        }

        public class DiffData
        {
            public double dAverage_Hor;
            public double dAverage_Vert;
            public double dAverage_Total;

            public double dAverage_Yaw;
            public double dAverage_Pitch;
            public double dAverage_Baseline;

            /// <summary>
            /// Counts epochs where both sources had a quality-4 GGA record, or a quality-4 PLCS
            /// record; the averages divide by these instead of by dictionary sizes.
            /// </summary>
            public int ValidPoint_GPGGA;
            public int ValidPoint_PLCS;

            #region DataDefine

            /// <summary>
            /// These six tables hold one entry per epoch of the first source, with 0 where the
            /// epoch could not be compared, so they can be larger than the valid counts.
            /// </summary>
            public SortedDictionary<DateTime, double> dicHorizontal_Distance = new SortedDictionary<DateTime, double>();
            public SortedDictionary<DateTime, double> dicVertical_Distance = new SortedDictionary<DateTime, double>();
            public SortedDictionary<DateTime, double> dicTotal_Distance = new SortedDictionary<DateTime, double>();

            public SortedDictionary<DateTime, double> dicYaw_Angle = new SortedDictionary<DateTime, double>();
            public SortedDictionary<DateTime, double> dicPitch_Angle = new SortedDictionary<DateTime, double>();
            public SortedDictionary<DateTime, double> dicBaseline_Distance = new SortedDictionary<DateTime, double>();

            #endregion
            #region StatisticsDefine

            /// <summary>
            /// Only compared epochs are added here, so the statistics computed from these tables
            /// see no placeholder zeros.
            /// </summary>
            public SortedDictionary<DateTime, double> dicDiffHorizontal_Distance = new SortedDictionary<DateTime, double>();
            public SortedDictionary<DateTime, double> dicDiffVertical_Distance = new SortedDictionary<DateTime, double>();
            public SortedDictionary<DateTime, double> dicDiffTotal_Distance = new SortedDictionary<DateTime, double>();

            public DiffStatistics Statistics_Hor = new DiffStatistics();
            public DiffStatistics Statistics_Vert = new DiffStatistics();
            public DiffStatistics Statistics_Total = new DiffStatistics();

            public DiffStatistics Statistics_Yaw = new DiffStatistics();
            public DiffStatistics Statistics_Pitch = new DiffStatistics();
            public DiffStatistics Statistics_Baseline = new DiffStatistics();

            #endregion
        }

        private enum CalculateSrc
        {
            NAV_PVT = 0,
            NAV_PVTHR = 1,
            GPGGA = 2,
        }
        #endregion

        #region Member
        private byte[] m_byteFileData;
        private DateTime m_FileDate;
        /// <summary>
        /// Maps a second-resolution time to the binary time-of-week string; times that come only
        /// from GGA or PLCS carry an empty string, which makes GatherData skip the binary lookups.
        /// </summary>
        private SortedDictionary<DateTime, string> m_dicDateTimeWithTow = new SortedDictionary<DateTime, string>();
        private int nTempGPGGA;
        /// <summary>
        /// Incremented for each PLCS header that Parser finds, and reset at the start of each run.
        /// </summary>
        private int nTempPLCS;
        private PLCS plcs = new PLCS();
        private GPGGA gpgga = new GPGGA();
        public Binary binary = new Binary();
        /// <summary>
        /// Static, and replaced at the start of each Parser run, so WaitAll only covers tasks
        /// started for the current file.
        /// </summary>
        public static List<Task> Tasks_Parser = new List<Task>();
        /// <summary>
        /// Exists only while CompareTwoFile runs; DiffTwoSource sets it to null once the per-epoch
        /// differences are stored in m_DiffData.
        /// </summary>
        private CompareData m_CompareData;
        public DiffData m_DiffData;
        #endregion
        #region Gather
        /// <summary>
        /// Walks the merged timeline and, for each second, looks up the GGA and PLCS records by
        /// time. When a time-of-week string exists, it also looks up the binary records by that
        /// string. GatherTimeline must have run on the current parse first.
        /// </summary>
        public void GatherData(GPS_Data gps_Data)
        {
            foreach (KeyValuePair<DateTime, string> pair in m_dicDateTimeWithTow)
            {
                var key = pair.Key;
                var value = pair.Value;
                Position_Data position_Data = new Position_Data();
                gpgga.m_Status.m_dicPosition.TryGetValue(key, out position_Data.gpgga_position);
                plcs.m_Status.m_dicPosition.TryGetValue(key, out position_Data.plcs_position);
                if (value != "")
                {
                    binary.nav_pvt.m_Status.m_cdicNAV_PVT.TryGetValue(value, out position_Data.NAV_PVT);
                    binary.nav_pvthr.m_Status.m_cdicNAV_PVTHR.TryGetValue(value, out position_Data.NAV_PVTHR);
                    binary.nav_sol.m_Status.m_cdicNAV_SOL.TryGetValue(value, out position_Data.NAV_SOL);
                    binary.nav_status.m_Status.m_cdicNAV_STATUS.TryGetValue(value, out position_Data.NAV_STATUS);
                    binary.nav_velned.m_Status.m_cdicNAV_VELNED.TryGetValue(value, out position_Data.NAV_VELNED);
                    int nTow, nThr;
                    // The string is split into its last three characters and the rest: "123456789"
                    // gives nTow 123456 and nThr 789, which exceeds 499, so the key becomes
                    // "123457000"; with nThr 499 it would be "123456000".
                    int.TryParse(value.Substring(0, value.Length - 3), out nTow);
                    int.TryParse(value.Substring(value.Length - 3, 3), out nThr);
                    string strNewKey = "";
                    if (nThr > 499)
                        strNewKey = (nTow + 1).ToString() + "000";
                    else
                    {
                        strNewKey = (nTow).ToString() + "000";
                    }
                    // SATB and SATR are looked up by this rounded key, while the other binary
                    // tables use the exact string.
                    binary.nav_satb.m_Status.m_cdicNAV_SATB.TryGetValue(strNewKey, out position_Data.NAV_SATB);
                    binary.nav_satr.m_Status.m_cdicNAV_SATR.TryGetValue(strNewKey, out position_Data.NAV_SATR);
                }
                gps_Data.dicPosition_Data.Add(key, position_Data);
            }
            // These assignments store references, not copies, so the next load's Clear and parse
            // work on these same objects.
            gps_Data.gpgga = gpgga;
            gps_Data.plcs = plcs;
        }

        /// <summary>
        /// Converts each NAV_PVT record's date and time strings into a DateTime and records its
        /// iTOW against it. A field that fails to parse becomes 0, and a zero year, month or day
        /// makes the DateTime constructor throw ArgumentOutOfRangeException.
        /// </summary>
        private void TransferTimeline()
        {
            foreach (KeyValuePair<string, NAV_PVT_Payload> pair in binary.nav_pvt.m_Status.m_cdicNAV_PVT)
            {
                int.TryParse(pair.Value.year.Value, out int nYear);
                int.TryParse(pair.Value.month.Value, out int nMonth);
                int.TryParse(pair.Value.day.Value, out int nDay);
                int.TryParse(pair.Value.hour.Value, out int nHour);
                int.TryParse(pair.Value.min.Value, out int nMin);
                int.TryParse(pair.Value.sec.Value, out int nSec);
                DateTime dateTime = new DateTime(nYear, nMonth, nDay, nHour, nMin, nSec);
                // Indexer assignment, so when two records fall in the same second only the one
                // enumerated last is kept.
                m_dicDateTimeWithTow[dateTime] = pair.Value.iTOW.Value;
            }
        }

        /// <summary>
        /// Order matters: binary times go in first, so the GGA and PLCS passes, which only add
        /// missing times, never replace a time-of-week string with an empty one.
        /// </summary>
        public void GatherTimeline()
        {
            //暫定Binary
            m_dicDateTimeWithTow = new SortedDictionary<DateTime, string>();
            // Runs on a fresh dictionary, so times from a previous file do not carry over.
            TransferTimeline();

            // 塞GPGGA
            foreach (var pair in gpgga.m_Status.m_dicPosition)
            {
                if (!m_dicDateTimeWithTow.ContainsKey(pair.Value.dtPosTime))
                {
                    m_dicDateTimeWithTow[pair.Value.dtPosTime] = "";
                }
            }
            // 塞PLCS
            foreach (var pair in plcs.m_Status.m_dicPosition)
            {
                if (!m_dicDateTimeWithTow.ContainsKey(pair.Value.dtPosTime))
                {
                    m_dicDateTimeWithTow[pair.Value.dtPosTime] = "";
                }
            }
        }
        #endregion

        #region SingleSource
        public void OpenFileList(List<string> list_FileName)
        {
        }
        /// <summary>
        /// Reads, clears and parses one file; it does not call GatherTimeline or GatherData, so a
        /// caller needs those to get a timeline or bundled data.
        /// </summary>
        public void OpenSingleFile(string strFilePath)
        {
            m_FileDate = File.GetCreationTimeUtc(strFilePath);
            m_byteFileData = File.ReadAllBytes(strFilePath);
            //預計Clear的東西
            plcs.Clear();
            gpgga.Clear();
            binary.Clear();
            // Clear must come before Parser, otherwise records from the previous file would mix
            // with this one.
            Parser();
        }
        #endregion

        /// <summary>
        /// The method runs synchronously to completion, and callers such
        /// as LoadCompareFile rely on that to read the parsed results afterwards.
        /// </summary>
        public void Parser()
        {
            // Counters and binary state are reset first so that a repeated run starts from zero.
            nTempGPGGA = 0;
            nTempPLCS = 0;
            binary.nTemp = 0;
            InitialBinary();
            Tasks_Parser = new List<Task>();
            // Makes a single forward scan. At each byte it checks for the two-byte binary sync
            // pair, or for a '$' with at least five bytes after it.
            for (int i = 0; i < m_byteFileData.Length; i++)
            {
                if (m_byteFileData[i] == 0xB5 && i + 1 < m_byteFileData.Length && m_byteFileData[i + 1] == 0x62)
                {
                    int nStartIndex = i;
                    // The start index goes to binary.Parser together with the whole buffer, so the
                    // frame is read there.
                    ParserBinary(nStartIndex, out int nEndIndex);
                }
                else if (m_byteFileData[i] == 0x24 && i + 5 < m_byteFileData.Length)
                {
                    byte[] byteHeader = new byte[5];
                    for (int j = 1; j < 6; j++)
                        byteHeader[j - 1] = m_byteFileData[i + j];
                    // The five bytes after '$' form the header: GGA is matched at offset 2,
                    // accepting any two-character prefix, while PLCS must start at offset 0.
                    var strHeader = Encoding.Default.GetString(byteHeader);
                    if (string.Compare(strHeader, 2, @"GGA", 0, 3) == 0)
                    {
                        int nStartIndex = i;
                        int nEndIndex = 0;
                        ParserGPGGA(nStartIndex, out nEndIndex);
                        // Jumps to the sentence end, and the loop's increment resumes one byte
                        // later; when no '*' was found, nEndIndex equals the start, so scanning
                        // resumes at the next byte.
                        i = nEndIndex;
                    }
                    else if (string.Compare(strHeader, 0, @"PLCS", 0, 4) == 0)
                    {
                        nTempPLCS++;
                        int nStartIndex = i;
                        int nEndIndex = 0;
                        ParserPLCS(nStartIndex, out nEndIndex);
                        i = nEndIndex;
                    }
                }
            }
            var nBinTemp = binary.nTemp;
            // Waits for all parse tasks so their data is complete before the timeline is gathered.
            Task.WaitAll(Tasks_Parser.ToArray());
        }
        void InitialBinary()
        {
            binary.Initial(m_byteFileData);
        }
        /// <summary>
        /// Passes the frame at nStartIndex to binary.Parser along with the file's creation time.
        /// </summary>
        void ParserBinary(int nStartIndex, out int EndIndex)
        {
            EndIndex = nStartIndex + 1;
            binary.Parser(m_FileDate, m_byteFileData, nStartIndex, out EndIndex);
            return;
        }
        void ParserGPGGA(int nStartIndex, out int nEndIndex)
        {
            nEndIndex = 0;
            // The search for '*' stops after 1000 bytes or at the end of the buffer, whichever
            // comes first.
            int nMaxReachIndex = nStartIndex + 1000;
            int nMaxTravelIndex;
            nMaxTravelIndex = nMaxReachIndex > m_byteFileData.Length ? m_byteFileData.Length : nMaxReachIndex;
            for (int i = nStartIndex; i < nMaxTravelIndex; i++)
                if (m_byteFileData[i] == 0x2A)
                {
                    // End index is one past the character after '*'; with the "+ 1" in the count
                    // below, the copy covers '$' through two characters after '*'. Near the file
                    // end it is capped at the last byte.
                    nEndIndex = Math.Min(i + 1 + 1, m_byteFileData.Length - 1);
                    break;
                }
            // 0 serves as the not-found marker, because the start byte is '$', so a found '*'
            // always yields a nonzero end index.
            if (nEndIndex == 0)
            {
                nEndIndex = nStartIndex;
                return;
            }
            int nGPGGADataCount = nEndIndex - nStartIndex + 1;
            // Each sentence gets its own array, so a background task never shares a buffer with
            // another sentence.
            byte[] byteGPGGA = new byte[nGPGGADataCount];
            Array.Copy(m_byteFileData, nStartIndex, byteGPGGA, 0, nGPGGADataCount);
            // Runs on the thread pool, so several gpgga.Parser calls may run at once; Parser's
            // WaitAll ensures they have finished before the results are used.
            Tasks_Parser.Add(Task.Run(() => gpgga.Parser(m_FileDate, byteGPGGA)));
            return;
        }

        void ParserPLCS(int nStartIndex, out int nEndIndex)
        {
            nEndIndex = 0;
            int nMaxReachIndex = nStartIndex + 1000;
            int nMaxTravelIndex;
            nMaxTravelIndex = nMaxReachIndex > m_byteFileData.Length ? m_byteFileData.Length : nMaxReachIndex;
            for (int i = nStartIndex; i < nMaxTravelIndex; i++)
            {
                if (m_byteFileData[i] == 0x2A)
                {
                    // With '$' at index 100 and '*' at 140, nEndIndex is 142 and 43 bytes (100
                    // through 142) are copied; if '*' is the last byte, the end is capped at that
                    // index.
                    nEndIndex = Math.Min(i + 1 + 1, m_byteFileData.Length - 1);
                    break;
                }
            }
            if (nEndIndex == 0)
            {
                nEndIndex = nStartIndex;
                return;
            }
            int nPLCSDataCount = nEndIndex - nStartIndex + 1;
            byte[] bytePLCS = new byte[nPLCSDataCount];
            Array.Copy(m_byteFileData, nStartIndex, bytePLCS, 0, nPLCSDataCount);
            // Follows the same threading and buffer rules as the GGA path.
            Tasks_Parser.Add(Task.Run(() => plcs.Parser(m_FileDate, bytePLCS)));
        }

        #region Compare
        /// <summary>
        /// Loads the two files one after the other through the same parsers, then diffs them. The
        /// order is fixed because each load clears what the previous parse left in the parser
        /// objects.
        /// </summary>
        public void CompareTwoFile(string strFilePath1, string strFilePath2)
        {
            m_CompareData = new CompareData();
            LoadCompareFile(strFilePath1, 1);
            LoadCompareFile(strFilePath2, 2);
            DiffTwoSource();
        }

        /// <summary>
        /// Uses the same read, clear and parse steps as OpenSingleFile, then runs GatherTimeline
        /// and GatherData into a fresh GPS_Data for the chosen slot. Any index other than 1 or 2
        /// still parses the file but stores nothing.
        /// </summary>
        private void LoadCompareFile(string strFilePath, int nSrcIndex)
        {
            m_FileDate = File.GetCreationTimeUtc(strFilePath);
            m_byteFileData = File.ReadAllBytes(strFilePath);
            //預計Clear的東西
            plcs.Clear();
            gpgga.Clear();
            binary.Clear();
            Parser();
            // Parser has already waited on its tasks, so the timeline is built from complete parse
            // results.
            GatherTimeline();
            switch (nSrcIndex)
            {
                case 1:
                    m_CompareData.Compare_Data1 = new GPS_Data();
                    GatherData(m_CompareData.Compare_Data1);
                    break;
                case 2:
                    m_CompareData.Compare_Data2 = new GPS_Data();
                    GatherData(m_CompareData.Compare_Data2);
                    break;
                default:
                    break;
            }
        }

        private void DiffTwoSource()
        {
            m_DiffData = new DiffData();

            var firstTimePoint = m_CompareData.Compare_Data1.dicPosition_Data.FirstOrDefault();
            // These first and last times are not used below; on an empty file or an epoch without
            // GGA data they are null.
            var firstCompareTime = (firstTimePoint.Value?.gpgga_position?.dtPosTime);
            var lastTimePoint = m_CompareData.Compare_Data1.dicPosition_Data.LastOrDefault();
            var lastCompareTimePoint = (lastTimePoint.Value?.gpgga_position?.dtPosTime);

            // Only times present in the first source are visited, so an epoch found only in the
            // second source produces no entry.
            foreach (var item1 in m_CompareData.Compare_Data1.dicPosition_Data)
            {
                var dateTime = item1.Key;
                {
                    // Each call writes a zero placeholder for the time and overwrites it only when
                    // both sources qualify.
                    Calculate_Position(dateTime);
                    Calculate_Angle(dateTime);
                }
            }
            // Released once the per-epoch values are in m_DiffData; everything below reads only
            // m_DiffData.
            m_CompareData = null;

            // The sums include the zero placeholders, which add nothing, and are divided by the
            // valid counts: 10 epochs with 4 valid ones summing 0.08 give 0.02.
            CalculateAverage_GPGGA(m_DiffData.dicHorizontal_Distance, out double dAverageHorDiff);
            CalculateAverage_GPGGA(m_DiffData.dicVertical_Distance, out double dAverageVertDiff);
            CalculateAverage_GPGGA(m_DiffData.dicTotal_Distance, out double dAverageTotalDiff);

            CalculateAverage_PLCS(m_DiffData.dicYaw_Angle, out double dAverageYaw);
            CalculateAverage_PLCS(m_DiffData.dicPitch_Angle, out double dAveragePitch);
            CalculateAverage_PLCS(m_DiffData.dicBaseline_Distance, out double dAverageBaseline);

            m_DiffData.dAverage_Hor = dAverageHorDiff;
            m_DiffData.dAverage_Vert = dAverageVertDiff;
            m_DiffData.dAverage_Total = dAverageTotalDiff;
            m_DiffData.dAverage_Yaw = dAverageYaw;
            m_DiffData.dAverage_Pitch = dAveragePitch;
            m_DiffData.dAverage_Baseline = dAverageBaseline;

            #region Refactory
            // Statistics come from the dicDiff tables, which hold only compared epochs.
            Calculate_Statistics(m_DiffData.dicDiffHorizontal_Distance, out m_DiffData.Statistics_Hor);
            Calculate_Statistics(m_DiffData.dicDiffVertical_Distance, out m_DiffData.Statistics_Vert);
            Calculate_Statistics(m_DiffData.dicDiffTotal_Distance, out m_DiffData.Statistics_Total);
            // Limits are set after Calculate_Statistics, because it replaces each DiffStatistics
            // through its out parameter and would discard earlier values, and before
            // Calculate_Count, which reads them; vertical keeps the default 25.
            m_DiffData.Statistics_Hor.nFixdOutageLimit = 25;
            m_DiffData.Statistics_Total.nFixdOutageLimit = 50;
            Calculate_Count(m_DiffData.dicDiffHorizontal_Distance, m_DiffData.Statistics_Hor);
            Calculate_Count(m_DiffData.dicDiffVertical_Distance, m_DiffData.Statistics_Vert);
            Calculate_Count(m_DiffData.dicDiffTotal_Distance, m_DiffData.Statistics_Total);

            #endregion

            return;
        }

        private void SetDataGrid()
        {
        }

        /// <summary>
        /// Counts values strictly above nFixdOutageLimit / 1000.0 and divides by nFixdCount, so
        /// Calculate_Statistics must run first. With limit 25 and values 0.01, 0.03 and 0.04, two
        /// exceed 0.025 and the ratio is 2/3.
        /// </summary>
        public void Calculate_Count(SortedDictionary<DateTime, double> sortedDictionary, DiffStatistics diffStatistics)
        {
            diffStatistics.nFixdOutageCount = 0;
            foreach (var item in sortedDictionary)
            {
                if (item.Value > diffStatistics.nFixdOutageLimit / 1000.0)
                    diffStatistics.nFixdOutageCount++;
            }
            diffStatistics.dFixdOutageRatio = (double)diffStatistics.nFixdOutageCount / (double)diffStatistics.nFixdCount;
        }

        private void Calculate_Statistics(SortedDictionary<DateTime, double> sortedDictionary, out DiffStatistics diffStatistics)
        {
            if (sortedDictionary.Count == 0)
            {
                diffStatistics = new DiffStatistics();
                return;
            }
            // Descending by value, so First is the maximum and the first ten are the largest ten.
            // An empty input returns default statistics above.
            IEnumerable<KeyValuePair<DateTime, double>> sortedDictionaryByValue = sortedDictionary.OrderBy(key => key.Value).Reverse();
            diffStatistics = new DiffStatistics();
            diffStatistics.Average = 0;
            diffStatistics.MaxValue = sortedDictionaryByValue.First();
            diffStatistics.MinValue = sortedDictionaryByValue.Last();
            diffStatistics.nFixdCount = sortedDictionary.Count;

            double dTotal = 0;
            foreach (var item in sortedDictionary)
            {
                dTotal += item.Value;
            }
            diffStatistics.Average = dTotal / sortedDictionary.Count;

            double d = 0;
            foreach (var key in sortedDictionary)
            {
                d += Math.Pow(key.Value - diffStatistics.Average, 2);
            }
            // Population standard deviation, dividing by N: values 1, 2, 3 and 4 have mean 2.5,
            // variance 1.25 and StdDev about 1.118.
            diffStatistics.StdDev = Math.Sqrt(d / sortedDictionary.Count);

            IEnumerable<KeyValuePair<DateTime, double>> list = sortedDictionaryByValue.ToList();
            // Copies at most ten entries, so the fixed ten-slot array never overflows.
            list.ToList().CopyTo(0, diffStatistics.array_Top10, 0, Math.Min(10, sortedDictionary.Count));

            {
                var listByValue = sortedDictionary.OrderBy(key => key.Value).ToList();
                int nCount = listByValue.Count;
                // Median from the ascending list: for an even count it averages the two middle
                // values, so 1, 2, 3, 4 gives (2 + 3) / 2 = 2.5.
                if (nCount % 2 == 0)
                    diffStatistics.d50 = (listByValue[nCount / 2 - 1].Value + listByValue[nCount / 2].Value) / 2;
                else
                    diffStatistics.d50 = listByValue[nCount / 2].Value;

                // The 90th-percentile index is nCount * 9 / 10 in integer arithmetic. For 4 values
                // that is 3, and the even branch averages items 2 and 3, giving (3 + 4) / 2 = 3.5;
                // for 5 values it takes item 4.
                if (listByValue.Count % 2 == 0)
                    diffStatistics.d90 = (listByValue[nCount * 9 / 10 - 1].Value + listByValue[nCount * 9 / 10].Value) / 2;
                else
                    diffStatistics.d90 = listByValue[nCount * 9 / 10].Value;

            }
        }

        /// <summary>
        /// Divides by ValidPoint_GPGGA rather than by the entry count; with no valid epochs, 0.0 /
        /// 0 yields NaN.
        /// </summary>
        private void CalculateAverage_GPGGA(SortedDictionary<DateTime, double> sortedDictionary, out double dAverage)
        {
            dAverage = 0;
            double dTemp = 0;
            foreach (var items in sortedDictionary)
            {
                dTemp += items.Value;
            }
            dAverage = dTemp / m_DiffData.ValidPoint_GPGGA;
        }

        /// <summary>
        /// Same approach, with ValidPoint_PLCS as the divisor.
        /// </summary>
        private void CalculateAverage_PLCS(SortedDictionary<DateTime, double> sortedDictionary, out double dAverage)
        {
            dAverage = 0;
            double dTemp = 0;
            foreach (var items in sortedDictionary)
            {
                dTemp += items.Value;
            }
            // Last() throws InvalidOperationException on an empty dictionary, so this average
            // needs at least one epoch in the first source.
            var test = sortedDictionary.Last().Key;
            dAverage = dTemp / m_DiffData.ValidPoint_PLCS;
        }


        /// <summary>
        /// Compares the two sources' GGA records at one time. Both must exist and report quality 4;
        /// otherwise the zero placeholders written first remain and no counter changes.
        /// </summary>
        private void Calculate_Position(DateTime dateTime)
        {
            m_DiffData.dicHorizontal_Distance[dateTime] = 0;
            m_DiffData.dicVertical_Distance[dateTime] = 0;
            m_DiffData.dicTotal_Distance[dateTime] = 0;

            m_CompareData.Compare_Data1.dicPosition_Data.TryGetValue(dateTime, out Position_Data data1);
            if (data1 == null)
                return;

            var src1Data = data1.gpgga_position;
            if (src1Data == null)
                return;
            if (src1Data.nQuality != 4)
                return;

            m_CompareData.Compare_Data2.dicPosition_Data.TryGetValue(dateTime, out Position_Data data2);
            if (data2 == null)
                return;
            var src2Data = data2.gpgga_position;
            if (src2Data == null)
                return;
            if (src2Data.nQuality != 4)
                return;

            CalculateDisatnce(src1Data.dLat, src1Data.dLon, src1Data.dHei, src2Data.dLat, src2Data.dLon, src2Data.dHei, out double dHorDiff, out double dVertDiff, out double dTotalDiff);

            m_DiffData.dicHorizontal_Distance[dateTime] = dHorDiff;
            m_DiffData.dicVertical_Distance[dateTime] = dVertDiff;
            m_DiffData.dicTotal_Distance[dateTime] = dTotalDiff;
            m_DiffData.ValidPoint_GPGGA++;

            // Add would throw on a repeated time, which cannot occur here because the times come
            // from the unique keys of the first source, written into a fresh DiffData.
            m_DiffData.dicDiffHorizontal_Distance.Add(dateTime, dHorDiff);
            m_DiffData.dicDiffVertical_Distance.Add(dateTime, dVertDiff);
            m_DiffData.dicDiffTotal_Distance.Add(dateTime, dTotalDiff);
        }
        /// <summary>
        /// Applies the same gating to PLCS records with quality 4. The results update only the
        /// per-epoch tables and ValidPoint_PLCS, with no compared-only table as on the position
        /// side.
        /// </summary>
        private void Calculate_Angle(DateTime dateTime)
        {
            m_DiffData.dicYaw_Angle[dateTime] = 0;
            m_DiffData.dicPitch_Angle[dateTime] = 0;
            m_DiffData.dicBaseline_Distance[dateTime] = 0;

            m_CompareData.Compare_Data1.dicPosition_Data.TryGetValue(dateTime, out Position_Data data1);
            if (data1 == null)
                return;

            var src1Data = data1.plcs_position;
            if (src1Data == null)
                return;

            if (src1Data.quality != 4)
                return;

            m_CompareData.Compare_Data2.dicPosition_Data.TryGetValue(dateTime, out Position_Data data2);
            if (data2 == null)
                return;
            var src2Data = data2.plcs_position;
            if (src2Data == null)
                return;
            if (src2Data.quality != 4)
                return;

            CalculateAngle(src1Data.yaw, src1Data.pitch, src1Data.baselen, src2Data.yaw, src2Data.pitch, src2Data.baselen, out double dYawDiff, out double dPitchDiff, out double dBaselineDiff);

            m_DiffData.dicYaw_Angle[dateTime] = dYawDiff;
            m_DiffData.dicPitch_Angle[dateTime] = dPitchDiff;
            m_DiffData.dicBaseline_Distance[dateTime] = dBaselineDiff;
            m_DiffData.ValidPoint_PLCS++;
        }

        /// <summary>
        /// Builds a time-to-TOW table over both compare sources, preferring NAV_PVT, then
        /// NAV_PVTHR, then the GGA time with an empty string. It reads m_CompareData, so it only
        /// works between the loads and DiffTwoSource, which sets that field to null.
        /// </summary>
        public void GatherCompareTimeline()
        {
            foreach (KeyValuePair<DateTime, Position_Data> pair in m_CompareData.Compare_Data1.dicPosition_Data)
            {
                var nav_pvt = pair.Value.NAV_PVT;
                var nav_pvthr = pair.Value.NAV_PVTHR;
                var dtTime = pair.Value.gpgga_position.dtPosTime;
                if (nav_pvt != null)
                {
                    int.TryParse(nav_pvt.year.Value, out int nYear);
                    int.TryParse(nav_pvt.month.Value, out int nMonth);
                    int.TryParse(nav_pvt.day.Value, out int nDay);
                    int.TryParse(nav_pvt.hour.Value, out int nHour);
                    int.TryParse(nav_pvt.min.Value, out int nMin);
                    int.TryParse(nav_pvt.sec.Value, out int nSec);
                    DateTime dateTime = new DateTime(nYear, nMonth, nDay, nHour, nMin, nSec);
                    m_CompareData.dicDateTimeWithTow[dateTime] = nav_pvt.iTOW.Value;
                }
                else if (nav_pvthr != null)
                {
                    int.TryParse(nav_pvthr.year.Value, out int nYear);
                    int.TryParse(nav_pvthr.month.Value, out int nMonth);
                    int.TryParse(nav_pvthr.day.Value, out int nDay);
                    int.TryParse(nav_pvthr.hour.Value, out int nHour);
                    int.TryParse(nav_pvthr.min.Value, out int nMin);
                    int.TryParse(nav_pvthr.sec.Value, out int nSec);
                    DateTime dateTime = new DateTime(nYear, nMonth, nDay, nHour, nMin, nSec);
                    m_CompareData.dicDateTimeWithTow[dateTime] = nav_pvthr.iTOW.Value;
                }
                else
                {
                    m_CompareData.dicDateTimeWithTow[dtTime] = "";
                }
            }
            // The second source is processed after the first, so its entries replace the first's
            // at equal times.
            foreach (KeyValuePair<DateTime, Position_Data> pair in m_CompareData.Compare_Data2.dicPosition_Data)
            {
                var nav_pvt = pair.Value.NAV_PVT;
                var nav_pvthr = pair.Value.NAV_PVTHR;
                var dtTime = pair.Value.gpgga_position.dtPosTime;
                if (nav_pvt != null)
                {
                    int.TryParse(nav_pvt.year.Value, out int nYear);
                    int.TryParse(nav_pvt.month.Value, out int nMonth);
                    int.TryParse(nav_pvt.day.Value, out int nDay);
                    int.TryParse(nav_pvt.hour.Value, out int nHour);
                    int.TryParse(nav_pvt.min.Value, out int nMin);
                    int.TryParse(nav_pvt.sec.Value, out int nSec);
                    DateTime dateTime = new DateTime(nYear, nMonth, nDay, nHour, nMin, nSec);
                    m_CompareData.dicDateTimeWithTow[dateTime] = nav_pvt.iTOW.Value;
                }
                else if (nav_pvthr != null)
                {
                    int.TryParse(nav_pvthr.year.Value, out int nYear);
                    int.TryParse(nav_pvthr.month.Value, out int nMonth);
                    int.TryParse(nav_pvthr.day.Value, out int nDay);
                    int.TryParse(nav_pvthr.hour.Value, out int nHour);
                    int.TryParse(nav_pvthr.min.Value, out int nMin);
                    int.TryParse(nav_pvthr.sec.Value, out int nSec);
                    DateTime dateTime = new DateTime(nYear, nMonth, nDay, nHour, nMin, nSec);
                    m_CompareData.dicDateTimeWithTow[dateTime] = nav_pvthr.iTOW.Value;
                }
                else
                {
                    m_CompareData.dicDateTimeWithTow[dtTime] = "";
                }
            }
        }

        /// <summary>
        /// Takes horizontal distance in metres from GeoCoordinate.GetDistanceTo on latitude and
        /// longitude alone, vertical distance as the absolute height difference, and the total by
        /// Pythagoras: 3 and 4 give 5.
        /// </summary>
        private void CalculateDisatnce(double dLat1, double dLon1, double dHei1, double dLat2, double dLon2, double dHei2, out double dHorDiff, out double dVertDiff, out double dTotalDiff)
        {
            GeoCoordinate current = new GeoCoordinate(dLat1, dLon1, 0);
            GeoCoordinate target = new GeoCoordinate(dLat2, dLon2, 0);
            dHorDiff = current.GetDistanceTo(target);
            dVertDiff = Math.Abs(dHei1 - dHei2);
            dTotalDiff = Math.Sqrt(Math.Pow(dHorDiff, 2) + Math.Pow(dVertDiff, 2));
        }

        /// <summary>
        /// Differences wrap at 180 so the shorter way round is taken: yaws 350 and 10 differ by
        /// 340, which becomes 20. The same rule applies to pitch, and the baseline difference is a
        /// plain absolute value.
        /// </summary>
        private void CalculateAngle(double dYaw1, double dPitch1, double dBaseline1, double dYaw2, double dPitch2, double dBaseline2, out double dYawDiff, out double dPitchDiff, out double dBaselineDiff)
        {
            dYawDiff = Math.Abs(dYaw1 - dYaw2) > 180 ? 360 - Math.Abs(dYaw1 - dYaw2) : Math.Abs(dYaw1 - dYaw2);
            dPitchDiff = Math.Abs(dPitch1 - dPitch2) > 180 ? 360 - Math.Abs(dPitch1 - dPitch2) : Math.Abs(dPitch1 - dPitch2);
            dBaselineDiff = Math.Abs(dBaseline1 - dBaseline2);
        }
        #endregion
    }
}
