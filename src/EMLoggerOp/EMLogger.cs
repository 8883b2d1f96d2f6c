/*
 * Appends each message as one line, prefixed by local time to the second, to the operation log.
 */
using System;
using System.IO;

namespace EMLoggerOp
{
    /// <summary>
    /// The operation log, Log/SystemOperation.log beside the program.
    /// </summary>
    public static class EMLogger
    {
        public static void LogInfoSystemOperation(string message)
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
            // Needed on a first run, because the append creates the log file but not its folder.
            Directory.CreateDirectory(folder);
            File.AppendAllText(Path.Combine(folder, "SystemOperation.log"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine);
        }
    }
}
