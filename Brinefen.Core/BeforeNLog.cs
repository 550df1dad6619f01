/*
 * Writes early diagnostic lines to a temp-folder text file while NLog is still unconfigured; the
 * file is an opt-in switch and this code never creates it.
 */
namespace Brinefen.Core
{
    using System;
    using System.IO;
    using NLog;
    using NLog.Config;

    public static class BeforeNLog
    {
        private const string FileName = "BeforeNLog.txt";

        public static void Trace(string msg, params object[] args)
        {
            var tempPath = Path.Combine(Path.GetTempPath(), FileName);
            // Once LogManager.Configuration is set, nothing is written. A missing file also means
            // nothing is written, so creating it by hand turns tracing on.
            if (LogManager.Configuration != null || !File.Exists(tempPath)) 
            {
                // nothying for us to do
                return;
            }

            using (var sr = new StreamWriter(tempPath, true))
            {
                var ts = DateTime.Now.ToString("yy-MM-dd HH:mm:ss,fff");
                var message = string.Format(msg, args);
                sr.WriteLine(string.Format("{0}: ", ts) + message);
                sr.Close();
            }
        }
    }
}
