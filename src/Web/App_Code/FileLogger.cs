/*
 * Appends formatted log entries to text files, sending Error and Critical entries to a logs/error_
 * file and everything lower to a logs/info_ file, each name ending in a timestamp. The timestamp
 * and the lock are static, so all FileLogger instances share one file window and write one at a
 * time.
 */
using System;
using System.IO;
using Microsoft.Extensions.Logging;

namespace hospital.App_Code
{
   public class FileLogger : ILogger {
        private static object _lock = new object();
        private static DateTime _logFileDate = DateTime.Now;
        /// <summary>
        /// Seconds a log file window stays current before the next entry starts a new timestamped
        /// file.
        /// </summary>
        private static readonly int _minTimeDiff = 400;  
        private string _filePath;
        private LogLevel _logLevel;
        private string _ErrorPath;
        private string _InformationPath;
        public FileLogger(string path, LogLevel logLevel){
            _filePath = path;
            _logLevel = logLevel;
            _ErrorPath = Path.Combine(path, "logs", "error");
            _InformationPath = Path.Combine(path, "logs", "info");
        }
        public IDisposable BeginScope<TState>(TState state)
        {
            return null;
        }
        public bool IsEnabled(LogLevel logLevel)
        {
            // True only for the exact configured level, not for that level and above; Log itself
            // never consults this check.
            return logLevel == _logLevel;
        }
        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter)
        {
            if (formatter != null)
            {
                string path = string.Empty; 
                if(logLevel >= LogLevel.Error)
                {
                    path = _ErrorPath;
                }else{
                    path = _InformationPath;
                } 
                // Entries within 400 seconds of the window start share one file; the first entry
                // after that resets the start, so the name moves to the current minute.
                if ((DateTime.Now - _logFileDate).TotalSeconds > _minTimeDiff){
                    _logFileDate = DateTime.Now;
                }
                // The stamp holds month, day, year, hour and minute, separated by underscores.
                path =  path + "_" + _logFileDate.ToString("MM'_'dd'_'yyyy_HH'_'mm")+ ".log";
                lock(_lock)
                {
                    // Append mode creates the file if it is missing but not its folders, so the
                    // logs directory under the path must already exist.
                    using(FileStream file = new FileStream(path, FileMode.Append, FileAccess.Write,FileShare.None))
                    {
                        StreamWriter writer = new StreamWriter(file);
                        writer.WriteLine(logLevel.ToString() +  ": " + formatter(state, exception));
                        writer.Flush();
                        file.Close();
                    }
                }
            }
        }
    }
}
