/*
 * Parses NAV_STATUS payload strings and files each one under its iTOW text through
 * Tow_AddorUpdate, in a ConcurrentDictionary. Clear discards that dictionary by assigning a new
 * Status.
 */
using static DataHandlerSpace.DataStructure.Command_Payload;
using System.Collections.Concurrent;

namespace AnalyzerSpace
{
    public class NAV_STATUS
    {
        public class ValueUnit
        {
            public string Value;
            public string Unit;
        }

        public Status m_Status = new Status();

        public void Parser(string strPayload)
        {
            Utility utility = new Utility();
            NAV_STATUS_Payload Log_NAV_STATUS = new NAV_STATUS_Payload();
            Log_NAV_STATUS.ParserPayload(strPayload);
            m_Status.Tow_AddorUpdate(Log_NAV_STATUS.iTOW.Value, Log_NAV_STATUS);

        }

        public void Clear()
        {
            m_Status = new Status();
        }

        public class Status
        {
            public ConcurrentDictionary<string, NAV_STATUS_Payload> m_cdicNAV_STATUS = new ConcurrentDictionary<string, NAV_STATUS_Payload>();

            public void Tow_AddorUpdate(string strITOW, NAV_STATUS_Payload nav_status)
            {
                if (m_cdicNAV_STATUS.ContainsKey(strITOW))
                {
                    // All repeats of one iTOW share the rewritten key. The first repeat of
                    // "123456789" is stored at "123456990" and the next one replaces it, so the
                    // dictionary keeps the first payload and the latest repeat.
                    strITOW = strITOW.Substring(0, 6) + "990";
                }

                m_cdicNAV_STATUS.AddOrUpdate(strITOW, nav_status, (key, existingVal) =>
                {
                    existingVal = nav_status;
                    return existingVal;
                });
            }

        }

    }
}
