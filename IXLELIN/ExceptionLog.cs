using System;
using System.IO;

namespace IXLELIN
{
    /// <summary>
    /// 例外紀錄: every entry is appended to ExceptionLog.txt beside the program. Called from catch
    /// blocks on any thread, so it locks and never throws.
    /// </summary>
    public class ExceptionLog
    {
        public static ExceptionLog Instance { get; } = new ExceptionLog();

        private readonly object m_Lock = new object();

        public string LogPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ExceptionLog.txt");

        /// <param name="bShow">Kept for the callers that pass it; every entry is written.</param>
        public void WriteLog(string strMethodName, string strMessage, string strStackTrace, bool bShow = false)
        {
            try
            {
                lock (m_Lock)
                {
                    File.AppendAllText(LogPath, string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}{3}{4}{3}",
                        DateTime.Now, strMethodName, strMessage, Environment.NewLine, strStackTrace));
                }
            }
            catch
            {
                // A log that cannot be written must not break the caller.
            }
        }
    }
}
