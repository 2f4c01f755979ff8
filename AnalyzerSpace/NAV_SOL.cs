/*
 * Builds a NAV_SOL_Payload from each payload string and records it in Status by its iTOW text.
 * Parser creates a new payload object on each call, so entries never share one parsed instance.
 */
using static DataHandlerSpace.DataStructure.Command_Payload;
using System.Collections.Concurrent;

namespace AnalyzerSpace
{
    public class NAV_SOL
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
            NAV_SOL_Payload Log_NAV_SOL = new NAV_SOL_Payload();
            Log_NAV_SOL.ParserPayload(strPayload);


            m_Status.Position_AddorUpdate(Log_NAV_SOL.iTOW.Value, Log_NAV_SOL);

        }


        public void Clear()
        {
            m_Status = new Status();
        }

        public class Status
        {
            public ConcurrentDictionary<string, NAV_SOL_Payload> m_cdicNAV_SOL = new ConcurrentDictionary<string, NAV_SOL_Payload>();

            public void Position_AddorUpdate(string strITOW, NAV_SOL_Payload nav_sol)
            {
                if (m_cdicNAV_SOL.ContainsKey(strITOW))
                {
                    // A key under six characters makes Substring throw
                    // ArgumentOutOfRangeException. Otherwise a repeat such as "123456789" is moved
                    // to "123456990".
                    strITOW = strITOW.Substring(0, 6) + "990";
                }

                m_cdicNAV_SOL.AddOrUpdate(strITOW, nav_sol, (key, existingVal) =>
                {
                    // Whenever the final key already exists, the newest payload replaces the
                    // stored one.
                    existingVal = nav_sol;
                    return existingVal;
                });
            }

        }

    }
}
