// Stand-in for edtFTPnet's logging classes, beside its FTPConnection built on FluentFTP.
// Lines are appended to FTPConnection.LogFile; nothing is written while it is not set.
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace EnterpriseDT.Util.Debug
{
    public enum Level
    {
        ERROR
    }

    public enum LogLevel
    {
        Fatal
    }

    public class Logger
    {
        private static readonly object fileLock = new object();
        private readonly string name;

        private Logger(string name)
        {
            this.name = name;
        }

        internal static string FilePath { get; set; }

        public static Logger GetLogger(string name)
        {
            return new Logger(name);
        }

        public static void Shutdown()
        {
            // Each line is written and closed at once, so there is nothing to flush.
        }

        public bool IsEnabledFor(Level level)
        {
            return !string.IsNullOrEmpty(FilePath);
        }

        public void Info(string message)
        {
            Write("INFO", message);
        }

        public void Error(string message)
        {
            Write("ERROR", message);
        }

        public void Error(Exception ex)
        {
            Write("ERROR", Convert.ToString(ex));
        }

        private void Write(string level, string message)
        {
            string path = FilePath;
            if (string.IsNullOrEmpty(path))
            {
                return;
            }
            string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture)
                + " (" + level + ") [" + name + "] " + message + Environment.NewLine;
            byte[] bytes = Encoding.UTF8.GetBytes(line);
            try
            {
                lock (fileLock)
                {
                    using (FileStream stream = new FileStream(path, FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
                    {
                        stream.Write(bytes, 0, bytes.Length);
                    }
                }
            }
            catch (Exception)
            {
                // Logging must never break the caller.
            }
        }
    }
}
