/*
 * Parser checks a sentence's checksum, splits it on commas, reads the time, yaw, pitch, baseline,
 * quality and satellite count, and hands the Position to Status. Status stores records in a
 * concurrent dictionary keyed by time. The first read of TotalNumber, a percentage or
 * m_dicPosition takes a time-sorted snapshot and computes the quality counts and baseline extremes
 * once. Records added after that read are missing from the snapshot and counts but still enter
 * TotalNumber. Clear swaps in a fresh Status so statistics start over.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace AnalyzerSpace
{
    /// <summary>
    /// Decodes PLCS attitude sentences: time, yaw, pitch, baseline length, quality and satellite
    /// count, keyed by time.
    /// </summary>
    public class PLCS
    {
        /// <summary>
        /// Clear replaces this object, so a caller that kept the old Status reference keeps reading
        /// the old data.
        /// </summary>
        public Status m_Status = new Status();
        public class Status
        {
            /// <summary>
            /// These counters and the baseline fields are filled only inside FirtTimeGetValue.
            /// Reading them directly before any property has been read gives 0.
            /// </summary>
            public int PositionFixUnavailable;

            public int FixedSPS;

            public int FixedDiff;

            public int RTKFixed;

            public int RTKFloat;

            public int Others;

            /// <summary>
            /// Starts very large so that the first RTK-fixed baseline replaces it. If there are no
            /// fixed epochs, it keeps this value and the maximum stays 0.
            /// </summary>
            public double dMinBaselen = 1000000000;
            /// <summary>
            /// Starts at 0 and is raised only by RTK-fixed baselines, so with no fixed epochs it
            /// stays 0.
            /// </summary>
            public double dMaxBaselen;

            /// <summary>
            /// Counts every stored record, so the Others category is part of the divisor even
            /// though it has no percentage.
            /// </summary>
            public int TotalNumber
            {
                get
                {
                    FirtTimeGetValue();
                    return _cdicPosition.Count;
                }
            }
            public string strPositionFixUnavailable_Percent
            {
                get
                {
                    FirtTimeGetValue();
                    // The divisor is the live TotalNumber, not the snapshot size. For example, 4
                    // RTK-fixed records out of 10 give "40.00". After 10 more records arrive, the
                    // count stays 4 and the result drops to "20.00".
                    return ((double)PositionFixUnavailable / (TotalNumber == 0 ? 1 : TotalNumber) * 100).ToString("F2");
                }
            }
            public string strFixedSPS_Percent
            {
                get
                {
                    FirtTimeGetValue();
                    return ((double)FixedSPS / (TotalNumber == 0 ? 1 : TotalNumber) * 100).ToString("F2");
                }
            }
            public string strFixedDiff_Percent
            {
                get
                {
                    FirtTimeGetValue();
                    return ((double)FixedDiff / (TotalNumber == 0 ? 1 : TotalNumber) * 100).ToString("F2");
                }
            }
            public string strRTKFixed_Percent
            {
                get
                {
                    FirtTimeGetValue();
                    return ((double)RTKFixed / (TotalNumber == 0 ? 1 : TotalNumber) * 100).ToString("F2");
                }
            }
            public string strRTKFloat_Percent
            {
                get
                {
                    FirtTimeGetValue();
                    return ((double)RTKFloat / (TotalNumber == 0 ? 1 : TotalNumber) * 100).ToString("F2");
                }
            }

            private ConcurrentDictionary<DateTime, Position> _cdicPosition = new ConcurrentDictionary<DateTime, Position>();

            public Dictionary<DateTime, Position> m_dicPosition
            {
                get
                {
                    FirtTimeGetValue();
                    return _dicPosition;
                }
            }
            private Dictionary<DateTime, Position> _dicPosition = new Dictionary<DateTime, Position>();
            private bool bFirst = true;
            /// <summary>
            /// The sorting and counting run once, on the first call. bFirst is set only after the
            /// loop, so every counter reflects one pass over one snapshot.
            /// </summary>
            void FirtTimeGetValue()
            {
                if (bFirst)
                {
                    // The snapshot is taken from the concurrent store at this moment. Records
                    // added later appear only in _cdicPosition.
                    _dicPosition = _cdicPosition.OrderBy(x => x.Key).ToDictionary(k => k.Key, v => v.Value);
                    foreach (var item in _dicPosition)
                    {
                        // Quality 3 and anything above 5 fall to the default branch and count as
                        // Others.
                        switch (item.Value.quality)
                        {
                            case (int)Quality.PositionFixUnavailable:
                                PositionFixUnavailable++;
                                break;
                            case (int)Quality.FixedSPS:
                                FixedSPS++;
                                break;
                            case (int)Quality.FixedDiff:
                                FixedDiff++;
                                break;
                            case (int)Quality.RTKFixed:
                                RTKFixed++;
                                break;
                            case (int)Quality.RTKFloat:
                                RTKFloat++;
                                break;
                            default:
                                Others++;
                                break;
                        }
                        // Baseline extremes come only from RTK-fixed epochs (quality 4).
                        if (item.Value.quality == (int)Quality.RTKFixed)
                        {
                            double dBaselen = Convert.ToDouble(item.Value.baselen);
                            if (dBaselen < dMinBaselen)
                            {
                                dMinBaselen = dBaselen;
                            }
                            if (dBaselen > dMaxBaselen)
                            {
                                dMaxBaselen = dBaselen;
                            }
                        }
                    }
                    bFirst = false;
                }
            }
            public void Position_AddorUpdate(Position position)
            {
                // Example: two records stamped 10:00:00.000 are stored at .000 and .099. A record
                // already stored at .099 would be overwritten by the shifted one.
                if (_cdicPosition.ContainsKey(position.dtPosTime))
                {
                    // A duplicate time moves the new record 99 ms later so that both are kept. A
                    // third record with the same time overwrites the second.
                    position.dtPosTime = position.dtPosTime.AddMilliseconds(99);
                }
                // The update delegate replaces any stored record at the key with the new one.
                _cdicPosition.AddOrUpdate(position.dtPosTime, position, (key, existingVal) =>
                {
                    existingVal = position;
                    return existingVal;
                });
            }
        }
        /// <summary>
        /// Counters, snapshot and bFirst all reset because a new Status is built.
        /// </summary>
        public void Clear()
        {
            m_Status = new Status();
        }
        public class Position
        {
            public string time;
            public double yaw;
            public double pitch;
            public double baselen;
            public int quality;
            public int numSV;
            public DateTime dtPosTime;
        }
        /// <summary>
        /// dtDate supplies the calendar date that is combined with the time field. Records from
        /// different days need their own dtDate.
        /// </summary>
        public void Parser(DateTime dtDate, byte[] bytePLCS)
        {
            Utility utility = new Utility();
            string strCheckSum = utility.GetNEMAChecksum(bytePLCS);
            if (!utility.ValidChecksum(bytePLCS, strCheckSum))
            {
                return;
            }

            string[] strSplit = Encoding.Default.GetString(bytePLCS).Split(new char[] { ',' });
            // Indexes 2 to 7 are read below, so a sentence with fewer than eight fields is
            // dropped.
            if (strSplit.Length < 8)
            {
                return;
            }

            Position position = new Position();
            // Field 1 is skipped. Fields that fail TryParse are left at 0, which counts as the
            // "fix unavailable" quality. NMEA numbers use '.' whatever the user's culture.
            position.dtPosTime = utility.DateTimeTransfer_MS(dtDate, strSplit[2]);
            Double.TryParse(strSplit[3], NumberStyles.Float, CultureInfo.InvariantCulture, out position.yaw);
            Double.TryParse(strSplit[4], NumberStyles.Float, CultureInfo.InvariantCulture, out position.pitch);
            Double.TryParse(strSplit[5], NumberStyles.Float, CultureInfo.InvariantCulture, out position.baselen);
            Int32.TryParse(strSplit[6], out position.quality);
            // The last field carries the checksum suffix after '*', so only the part before '*' is
            // parsed.
            Int32.TryParse(strSplit[7].Split('*')[0], out position.numSV);

            m_Status.Position_AddorUpdate(position);
        }

        /// <summary>
        /// Values 3 and anything above 5 have no member here and are tallied under Others.
        /// </summary>
        enum Quality
        {
            PositionFixUnavailable = 0,

            FixedSPS = 1,

            FixedDiff = 2,

            RTKFixed = 4,

            RTKFloat = 5
        }
    }
}
