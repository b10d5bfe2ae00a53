/*
 * Writes tab-separated diagnostic lines to a log file for each module under App_Data, one append
 * per call with no shared state.
 */
using System;
using System.IO;
using System.Web;

namespace FT
{
    public class LogWriter
    {
        // Appends one line (time, page, method, message) to App_Data/<module>.log.
        public static void WriteLog(string page, string method, string message, string module)
        {
            string folder = Path.Combine(HttpRuntime.AppDomainAppPath, "App_Data");
            // Ensures App_Data exists before the append, and does nothing when the folder is
            // already there.
            Directory.CreateDirectory(folder);
            File.AppendAllText(Path.Combine(folder, module + ".log"),
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\t" + page + "\t" + method + "\t" + message + Environment.NewLine);
        }
    }
}
