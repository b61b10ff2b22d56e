using System.Collections.Specialized;
using System.Configuration;

namespace Melnotro.NetConfiguration
{
    /// <summary>
    /// Reads the application's own configuration file (web.config for the web service).
    /// </summary>
    public static class MelnotroConfigurationManager
    {
        public static NameValueCollection AppSettings
        {
            get { return ConfigurationManager.AppSettings; }
        }

        public static ConnectionStringSettingsCollection ConnectionStrings
        {
            get { return ConfigurationManager.ConnectionStrings; }
        }
    }
}
