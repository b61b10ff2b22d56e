using System;
using DXPAppServerRegistry;

namespace Melnotro.NetConfiguration.Classes
{
    /// <summary>
    /// Database kinds a DataSourceType setting names; DBConfig and Entities switch on them.
    /// </summary>
    public enum DatabaseType
    {
        FIREBIRD,
        MYSQL,
        ORACLE,
        SQLSERVER
    }

    /// <summary>
    /// The application server's settings: the private INI configuration under the name the
    /// registry's code uses for it.
    /// </summary>
    public class AppsServerConfig : PrivateConfig
    {
        public AppsServerConfig(string FilePath)
            : base(FilePath)
        {
        }

        /// <summary>The INI's DataSourceType as a database kind (case ignored).</summary>
        public new DatabaseType DbType
        {
            get { return (DatabaseType)Enum.Parse(typeof(DatabaseType), base.DbType, true); }
        }
    }

    /// <summary>
    /// Loads the settings from PrivateConfig.PrivateConfigFilePath() on first use and shares
    /// them for the life of the process.
    /// </summary>
    public static class AppsServerConfigWrapper
    {
        private static readonly Lazy<AppsServerConfig> instance =
            new Lazy<AppsServerConfig>(() => new AppsServerConfig(PrivateConfig.PrivateConfigFilePath()));

        public static AppsServerConfig Instance
        {
            get { return instance.Value; }
        }
    }
}
