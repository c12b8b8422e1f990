using System;
using System.IO;

namespace ini
{
    /// <summary>
    /// The station's log: each line is appended to log.txt beside the running program.
    /// </summary>
    public class INIIO
    {
        static readonly object logLock = new object();

        public static void saveLogInf(string inf)
        {
            lock (logLock)
            {
                File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log.txt"),
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + inf + Environment.NewLine);
            }
        }
    }
}
