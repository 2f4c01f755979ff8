/*
 * Parses NAV-PVT payloads and keeps them keyed by their iTOW string, plus a map from the payload's
 * calendar time to iTOW. Parser, which Binary runs on background tasks, stores each payload and
 * remembers it as the latest. MapDataTime2Tow then records the time-to-iTOW pair for that latest
 * payload. Both maps are ConcurrentDictionary, and Clear replaces them together.
 */
using System;
using System.Collections.Concurrent;

namespace AnalyzerSpace
{
    public class NAV_PVT
    {
        /// <summary>
        /// The most recently parsed payload, read by MapDataTime2Tow. Parser builds each payload
        /// in a local, because it runs on concurrent tasks.
        /// </summary>
        DataHandlerSpace.DataStructure.Command_Payload.NAV_PVT_Payload Log_NAV_PVT;
        public Status m_Status = new Status();
        public class ValueUnit
        {
            public string Value;
            public string Unit;
        }
        public class Status
        {
            /// <summary>
            /// Whole second built from the payload's date and time fields, mapped to its iTOW.
            /// </summary>
            public ConcurrentDictionary<DateTime, string> m_cdicDateTime2Tow = new ConcurrentDictionary<DateTime, string>();
            public ConcurrentDictionary<string, DataHandlerSpace.DataStructure.Command_Payload.NAV_PVT_Payload> m_cdicNAV_PVT = new ConcurrentDictionary<string, DataHandlerSpace.DataStructure.Command_Payload.NAV_PVT_Payload>();

            /// <summary>
            /// A repeated iTOW is stored under a new key made of its first six characters plus
            /// "990": "123456000" becomes "123456990". The key needs at least six characters or
            /// Substring throws, and a third repeat of the same iTOW overwrites the "990" entry.
            /// </summary>
            public void Position_AddorUpdate(string strITOW , DataHandlerSpace.DataStructure.Command_Payload.NAV_PVT_Payload nav_pvt)
            {
                if (m_cdicNAV_PVT.ContainsKey(strITOW))
                {
                    strITOW = strITOW.Substring(0, 6) + "990";
                }
                m_cdicNAV_PVT.AddOrUpdate(strITOW, nav_pvt, (key, existingVal) =>
                {
                    existingVal = nav_pvt;
                    return existingVal;
                });
            }

            /// <summary>
            /// A repeated time is shifted by 99 ms, so 12:00:00 becomes 12:00:00.099; a third
            /// repeat overwrites that entry.
            /// </summary>
            public void Tow_AddorUpdate(DateTime dateTime, string strITOW)
            {
                if (m_cdicDateTime2Tow.ContainsKey(dateTime))
                {
                    dateTime = dateTime.AddMilliseconds(99);
                }
                m_cdicDateTime2Tow.AddOrUpdate(dateTime, strITOW, (key, existingVal) =>
                {
                    existingVal = strITOW;
                    return existingVal;
                });
            }
        }


        public void Parser(string strPayload)
        {
            Utility _Utility = new Utility();

            var payload = new DataHandlerSpace.DataStructure.Command_Payload.NAV_PVT_Payload();
            payload.ParserPayload(strPayload);
            m_Status.Position_AddorUpdate(payload.iTOW.Value, payload);
            Log_NAV_PVT = payload;
        }
        public void MapDataTime2Tow()
        {
            // One read of the field, so the time and the iTOW come from the same payload while
            // Parser goes on replacing it.
            var payload = Log_NAV_PVT;
            // A field that does not parse leaves 0, and a zero year, month or day makes the
            // DateTime constructor throw.
            Int32.TryParse(payload.year.Value, out int nYear);
            Int32.TryParse(payload.month.Value, out int nMonth);
            Int32.TryParse(payload.day.Value, out int nDay);
            Int32.TryParse(payload.hour.Value, out int nHour);
            Int32.TryParse(payload.min.Value, out int nMin);
            Int32.TryParse(payload.sec.Value, out int nSec);

            DateTime dateTime = new DateTime(nYear, nMonth, nDay, nHour, nMin, nSec);
            m_Status.Tow_AddorUpdate(dateTime, payload.iTOW.Value);
        }

        public void Clear()
        {
            // Clears both maps; Log_NAV_PVT keeps the last payload.
            m_Status = new Status();
        }
    }
}
