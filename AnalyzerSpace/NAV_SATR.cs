/*
 * Parses one NAV_SATR payload string per Parser call and collects the results in Status, keyed by
 * the iTOW text each payload carries. Clear replaces Status with an empty one rather than clearing
 * the dictionary.
 */
using static DataHandlerSpace.DataStructure.Command_Payload;
using System.Collections.Concurrent;

namespace AnalyzerSpace
{
    public class NAV_SATR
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
            NAV_SATR_Payload Log_NAV_SATR = new NAV_SATR_Payload();
            Log_NAV_SATR.ParserPayload(strPayload);


            m_Status.Position_AddorUpdate(Log_NAV_SATR.iTOW.Value, Log_NAV_SATR);

        }


        public void Clear()
        {
            m_Status = new Status();
        }

        public class Status
        {
            public ConcurrentDictionary<string, NAV_SATR_Payload> m_cdicNAV_SATR = new ConcurrentDictionary<string, NAV_SATR_Payload>();

            public void Position_AddorUpdate(string strITOW, NAV_SATR_Payload nav_satr)
            {
                // The key check runs before AddOrUpdate, so the stored key can differ from the
                // payload's own iTOW. Looking up an exact iTOW returns only the first payload that
                // carried it.
                if (m_cdicNAV_SATR.ContainsKey(strITOW))
                {
                    strITOW = strITOW.Substring(0, 6) + "990";
                }

                m_cdicNAV_SATR.AddOrUpdate(strITOW, nav_satr, (key, existingVal) =>
                {
                    existingVal = nav_satr;
                    return existingVal;
                });
            }

        }

    }
}
