/*
 * Appends a line with time, level and message to TalviVo.log in the executable's folder, through
 * one shared instance. Instance() uses double-checked locking on padlock with a volatile field, so
 * concurrent first calls still build a single Logger.
 */
using System;
using System.IO;
using System.Reflection;

namespace TalviVo
{
    /// <summary>Singleton that appends each message with its time and level to TalviVo.log beside the executable. Use Logger.Instance()</summary>
    internal class Logger
    {
        private string logFile;

        private static readonly object padlock = new object();
        private static volatile Logger _logger;

        private Logger()
        {
            logFile = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + "/TalviVo.log";
        }

        /// <summary>Get current logger instance</summary>
        public static Logger Instance()
        {
            if (_logger == null)
            {
                lock (padlock)
                {
                    if (_logger == null)
                    {
                        _logger = new Logger();
                    }
                }
            }
            return _logger;
        }

        public void Info(string message) { Write("INFO", message); }

        public void Warning(string message) { Write("WARNING", message); }

        public void Error(string message) { Write("ERROR", message); }

        private void Write(string level, string message)
        {
            lock (padlock)
            {
                // Holding the same padlock as Instance() keeps lines from concurrent callers from
                // overlapping in the file.
                File.AppendAllText(logFile, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " [" + level + "] " + message + Environment.NewLine);
            }
        }
    }
}
