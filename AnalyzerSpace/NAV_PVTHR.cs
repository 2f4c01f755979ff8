/*
 * Parses NAV_PVTHR payload strings into a concurrent store keyed by iTOW text, and keeps the
 * latest payload for MapDataTime2Tow. MapDataTime2Tow throws a NullReferenceException if Parser
 * has not run first.
 */
using System;
using System.Collections.Concurrent;
using static DataHandlerSpace.DataStructure.Command_Payload;

namespace AnalyzerSpace
{
    public class NAV_PVTHR
    {
        public class ValueUnit
        {
            public string Value;
            public string Unit;
        }

        /// <summary>
        /// Holds whichever payload was parsed last, and stays null until the first Parser call.
        /// </summary>
        private NAV_PVTHR_Payload Log_NAV_PVTHR;
        public Status m_Status = new Status();
        private Utility utility = new Utility();

        public void Parser(string strPayload)
        {
            // Built in a local: Parser runs on concurrent tasks, which would share the field.
            var payload = new NAV_PVTHR_Payload();
            payload.ParserPayload(strPayload);
            m_Status.Position_AddorUpdate(payload.iTOW.Value, payload);
            Log_NAV_PVTHR = payload;
        }

        public void MapDataTime2Tow()
        {
            int iYear = 0;
            int iMonth = 0;
            int iDay = 0;
            int iHour = 0;
            int iMinute = 0;
            int iSec = 0;

            // A field that fails to parse stays 0, and a zero year, month or day makes the
            // DateTime constructor below throw ArgumentOutOfRangeException.
            int.TryParse(Log_NAV_PVTHR.year.Value, out iYear);
            int.TryParse(Log_NAV_PVTHR.month.Value, out iMonth);
            int.TryParse(Log_NAV_PVTHR.day.Value, out iDay);
            int.TryParse(Log_NAV_PVTHR.hour.Value, out iHour);
            int.TryParse(Log_NAV_PVTHR.min.Value, out iMinute);
            int.TryParse(Log_NAV_PVTHR.sec.Value, out iSec);

            DateTime dt = new DateTime(iYear, iMonth, iDay, iHour, iMinute, iSec);
        }

        public void Clear()
        {
            // Swaps in a new store instead of emptying it, so code holding the old Status still
            // sees the old entries.
            m_Status = new Status();
        }

        public class Status
        {
            public ConcurrentDictionary<string, NAV_PVTHR_Payload> m_cdicNAV_PVTHR = new ConcurrentDictionary<string, NAV_PVTHR_Payload>();

            public void Position_AddorUpdate(string strITOW, NAV_PVTHR_Payload nav_pvt)
            {
                if (m_cdicNAV_PVTHR.ContainsKey(strITOW))
                {
                    // A repeated iTOW keeps its first six characters plus "990", so a second
                    // "123456789" is stored as "123456990". Any further repeat with that prefix
                    // replaces that one entry, and a key under six characters throws here.
                    strITOW = strITOW.Substring(0, 6) + "990";
                }

                m_cdicNAV_PVTHR.AddOrUpdate(strITOW, nav_pvt, (key, existingVal) =>
                {
                    existingVal = nav_pvt;
                    return existingVal;
                });
            }

        }

    }
}
