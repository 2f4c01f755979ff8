/*
 * Parses NMEA GGA sentences into positions keyed by their time and keeps per-fix-quality
 * statistics over them. Parser checks the sentence checksum, splits it on commas, and converts
 * time, latitude, longitude, height and quality. It adds the result to Status, which drops a later
 * sentence with an existing timestamp. Status stores positions in a ConcurrentDictionary, which
 * lets several threads add at once. The first read of any of its properties takes a sorted
 * snapshot and counts qualities once, and later reads reuse it. Clear replaces Status, which also
 * resets that snapshot.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace AnalyzerSpace
{
    public class GPGGA
    {
        public Status m_Status = new Status();
        /// <summary>
        /// The counts below are filled once by FirtTimeGetValue and never decremented.
        /// </summary>
        public class Status
        {
            public int nInvalid = 0;
            public int nSingle = 0;
            public int nDiff = 0;
            public int nFixed = 0;
            public int nFloat = 0;
            public int nDr = 0;
            /// <summary>
            /// Time-sorted snapshot of _cdicPosition, built on first read.
            /// </summary>
            private Dictionary<DateTime, Position> m_dicPosition_temp = new Dictionary<DateTime, Position>();
            private Dictionary<DateTime, Position> _dicPosition_WithoutInvalid;
            public Dictionary<DateTime, Position> m_dicPosition
            {
                get
                {
                    FirtTimeGetValue();
                    return m_dicPosition_temp;
                }
            }
            /// <summary>
            /// Runs once per Status. Positions added after it ran are missing from both snapshots
            /// and from the counts, while TotalNumber still counts them, so TotalNumber can exceed
            /// m_dicPosition.Count.
            /// </summary>
            void FirtTimeGetValue()
            {
                if (bFirst)
                {
                    _dicPosition_WithoutInvalid = new Dictionary<DateTime, Position>();
                    // The snapshot is built by inserting in time order; dtStartTime and dtStopTime
                    // rely on enumeration following that order.
                    m_dicPosition_temp = _cdicPosition.OrderBy(x => x.Key).ToDictionary(k => k.Key, v => v.Value);
                    foreach (var item in m_dicPosition_temp)
                    {
                        // Quality values outside the enum, such as 3, fall into no bucket but
                        // still count in the percentage divisors and go into the without-invalid
                        // snapshot.
                        switch (item.Value.nQuality)
                        {
                            case (int)Quality.Invalid:
                                nInvalid++;
                                break;
                            case (int)Quality.Single:
                                nSingle++;
                                break;
                            case (int)Quality.Diff:
                                nDiff++;
                                break;
                            case (int)Quality.Fix:
                                nFixed++;
                                break;
                            case (int)Quality.Float:
                                nFloat++;
                                break;
                            case (int)Quality.Dr:
                                nDr++;
                                break;
                            default:
                                break;
                        }
                        if (item.Value.nQuality != (int)Quality.Invalid)
                        {
                            _dicPosition_WithoutInvalid.Add(item.Key, item.Value);
                        }
                    }
                    bFirst = false;
                }
            }
            public Dictionary<DateTime, Position> m_dicPosition_WithoutInvalid
            {
                get
                {
                    FirtTimeGetValue();
                    return _dicPosition_WithoutInvalid;
                }
            }

            public int TotalNumber
            {
                get
                {
                    FirtTimeGetValue();
                    // Reads the live concurrent dictionary, not the snapshot.
                    return _cdicPosition.Count;
                }
            }
            public string strInvalid_Percent
            {
                get
                {
                    FirtTimeGetValue();
                    // Share of the snapshot in percent with two decimals: 3 invalid out of 4
                    // positions gives "75.00". With no positions the divisor is 1 and the result
                    // is "0.00".
                    return ((double)nInvalid / (m_dicPosition.Count == 0 ? 1 : m_dicPosition.Count) * 100).ToString("F2");
                }
            }
            public string strSingle_Percent
            {
                get
                {
                    FirtTimeGetValue();
                    return ((double)nSingle / (m_dicPosition.Count == 0 ? 1 : m_dicPosition.Count) * 100).ToString("F2");
                }
            }
            public string strDiff_Percent
            {
                get
                {
                    FirtTimeGetValue();
                    return ((double)nDiff / (m_dicPosition.Count == 0 ? 1 : m_dicPosition.Count) * 100).ToString("F2");
                }
            }
            public string strFixed_Percent
            {
                get
                {
                    FirtTimeGetValue();
                    return ((double)nFixed / (m_dicPosition.Count == 0 ? 1 : m_dicPosition.Count) * 100).ToString("F2");
                }
            }
            public string strFloat_Percent
            {
                get
                {
                    FirtTimeGetValue();
                    return ((double)nFloat / (m_dicPosition.Count == 0 ? 1 : m_dicPosition.Count) * 100).ToString("F2");
                }
            }
            public string strDr_Percent
            {
                get
                {
                    FirtTimeGetValue();
                    return ((double)nDr / (m_dicPosition.Count == 0 ? 1 : m_dicPosition.Count) * 100).ToString("F2");
                }
            }

            private ConcurrentDictionary<DateTime, Position> _cdicPosition = new ConcurrentDictionary<DateTime, Position>();
            private bool bFirst = true;

            /// <summary>
            /// Earliest position time, or today's date at midnight when there are none.
            /// </summary>
            public DateTime dtStartTime
            {
                get
                {
                    FirtTimeGetValue();
                    if (m_dicPosition.Count > 0)
                    {
                        return m_dicPosition.ElementAt(0).Value.dtPosTime;
                    }
                    else
                    {
                        return DateTime.Today;
                    }
                }
            }
            public DateTime dtStopTime
            {
                get
                {
                    FirtTimeGetValue();
                    if (m_dicPosition.Count > 0)
                    {
                        return m_dicPosition.ElementAt(m_dicPosition.Count - 1).Value.dtPosTime;
                    }
                    else
                    {
                        return DateTime.Today;
                    }
                }
            }
            /// <summary>
            /// The first position for a timestamp wins. The update lambda runs only if another
            /// thread adds the same time between the check and the call, and then the later
            /// position replaces it.
            /// </summary>
            public void Position_AddorUpdate(Position position)
            {
                if (_cdicPosition.ContainsKey(position.dtPosTime))
                {
                    return;
                }
                _cdicPosition.AddOrUpdate(position.dtPosTime, position, (key, existingVal) =>
                {
                    existingVal = position;
                    return existingVal;
                });
            }

            public Dictionary<DateTime, Position> GetDicPosition()
            {
                FirtTimeGetValue();
                return m_dicPosition;
            }
        }
        public void Clear()
        {
            // A fresh Status drops all positions and counts and lets the next read rebuild the
            // snapshot.
            m_Status = new Status();
        }
        public class Position
        {
            public double dLat;
            public double dLon;
            public double dHei;
            public int nQuality;
            public string strTime;
            public DateTime dtPosTime;
        }
        /// <summary>
        /// Values of the GGA fix-quality field: 4 is RTK fixed, 5 RTK float and 6 dead reckoning.
        /// </summary>
        enum Quality
        {
            Invalid = 0,
            Single = 1,
            Diff = 2,
            Fix = 4,
            Float = 5,
            Dr = 6
        }
        /// <summary>
        /// dtDate supplies the date, since a GGA sentence carries only the time of day.
        /// </summary>
        public void Parser(DateTime dtDate, byte[] byteGPGGA)
        {
            Utility utility = new Utility();
            string strCheckSum = utility.GetNEMAChecksum(byteGPGGA);
            if (!utility.ValidChecksum(byteGPGGA, strCheckSum))
            {
                return;
            }

            // GGA field order: 1 UTC time, 2-3 latitude and hemisphere, 4-5 longitude and
            // hemisphere, 6 quality, 9 altitude, 11 geoid separation.
            string[] strSplit = Encoding.Default.GetString(byteGPGGA).Split(new char[] { ',' });
            // Fewer than twelve fields marks a truncated or merged sentence. Field 11, read below,
            // needs at least twelve fields.
            if (strSplit.Length < 12) //Deal to 混合在一起的GPGGA
            {
                return;
            }

            Position position = new Position();
            position.strTime = utility.TimeTransfer(strSplit[1]);
            position.dLat = utility.LatLonTransfer(strSplit[2], strSplit[3]);
            position.dLon = utility.LatLonTransfer(strSplit[4], strSplit[5]);
            position.dHei = utility.HeiTransfer(strSplit[9], strSplit[11]);
            // A sentence with an empty or non-numeric quality field is skipped.
            if (!int.TryParse(strSplit[6], out position.nQuality))
            {
                return;
            }
            // The key combines dtDate with the sentence's time field; of two sentences with the
            // same key, only the first is kept.
            position.dtPosTime = utility.DateTimeTransfer_MS(dtDate, strSplit[1]);

            m_Status.Position_AddorUpdate(position);
        }
    }
}
