/*
 * Adds a FileLoggerProvider with the given folder and level to a logger factory, using Debug by
 * default, and returns the factory so calls can be chained.
 */
using System.Collections.Concurrent;
using Microsoft.Extensions.Logging;

namespace hospital.App_Code
{
    public static class FileLoggerExtensions
    {
        public static ILoggerFactory AddFile(this ILoggerFactory factory, string filePath, LogLevel minLogLevel = LogLevel.Debug)
        {
            factory.AddProvider(new FileLoggerProvider(filePath, minLogLevel));
            return factory;
        }
    }
}
