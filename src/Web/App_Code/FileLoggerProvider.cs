/*
 * Hands out FileLogger instances that all share the folder and level given at construction; the
 * category name is ignored.
 */
using Microsoft.Extensions.Logging;
using System.Collections.Concurrent;

namespace hospital.App_Code
{
    public class FileLoggerProvider : ILoggerProvider 
    {
        private string path;
        private LogLevel logLevel;
        public FileLoggerProvider(string _path, LogLevel _logLevel){
            path = _path;
            logLevel = _logLevel;
        }
        public ILogger CreateLogger(string categoryName)
        {
            return new FileLogger(path, logLevel);
        }
        /// <summary>
        /// Nothing needs releasing, since the loggers open and close their file on every write.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
