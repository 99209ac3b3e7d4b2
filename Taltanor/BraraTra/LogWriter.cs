/*
 * Appends text entries to one log file chosen at runtime, each optionally preceded by a timestamp
 * line and followed by a separator block. SetLogFilePath must be called before Write, because
 * Write reads the stored path directly.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;

namespace BraraTra
{
    public static class LogWriter
    {
        static String LogFilePath;

        public static void SetLogFilePath(string logFilePath)
        {
            LogFilePath = logFilePath;
        }

        public static void Write(String data, bool addTimestamp = true, bool addSeparator = true)
        {
            // An empty path skips writing entirely, which turns logging off without removing
            // calls.
            if (!LogFilePath.Equals(""))
            {

                // Append mode creates the file if absent and keeps earlier entries.
                FileStream fileStream = new FileStream(LogFilePath, FileMode.Append, FileAccess.Write);
                StreamWriter streamWriter = new StreamWriter(fileStream, Encoding.GetEncoding(1250));
                if (addTimestamp)
                {
                    streamWriter.Write(DateTime.Now.ToString() + "\r\n");
                }
                streamWriter.Write(data);
                if (addSeparator)
                {
                    streamWriter.Write("\r\n\r\n-----\r\n\r\n");
                }
                streamWriter.Flush();
                streamWriter.Close();
                fileStream.Close();
            }
        }
    }
}
