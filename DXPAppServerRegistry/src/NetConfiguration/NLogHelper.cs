using System;
using NLog;

namespace Melnotro.NetConfiguration.Classes
{
    /// <summary>
    /// Logging through NLog, which reads NLog.config from the application folder.
    /// </summary>
    public static class NLogHelper
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Later messages are logged under the application's name.
        /// </summary>
        public static void ConfigurateLogger(string applicationName)
        {
            logger = LogManager.GetLogger(applicationName);
        }

        public static void Info(string message, params object[] args)
        {
            logger.Info(message, args);
        }

        public static void Error(Exception exception)
        {
            logger.Error(exception, exception == null ? "Unknown error" : exception.Message);
        }
    }
}
