/*
 * Builds a database connection string and an Entity Framework context for one of four database
 * types. Settings come from explicit arguments, from a ready connection string plus the type in
 * AppsServerConfigWrapper.Instance, or entirely from that wrapper. ConnectionString prefers a
 * supplied string and otherwise composes one for the database type. CreateNewEntities picks the
 * matching ADO.NET provider, attaches the string, and returns a context that owns the connection.
 */
using System.Data.Common;
using Melnotro.NetConfiguration;
using Melnotro.NetConfiguration.Classes;
using System.Configuration;

namespace DXPAppServerRegistry.Models
{
    public class DBConfig
    {
        private string DBLocation = "", DBPath = "", DBUserName = "", DBPassword="", DBName ="", appRegistryConnectionString="";
        private DatabaseType DBType;

        public DBConfig(string DBLocation, DatabaseType DBType, string DBName, string DBPath, string DBUserName, string DBPassword)
        {
            this.DBLocation = DBLocation;
            this.DBPath = DBPath;
            this.DBUserName = DBUserName;
            this.DBPassword = DBPassword;
            this.DBType = DBType;
            this.DBName = DBName;

        }
        public DBConfig(string connectionString)
        {
            this.appRegistryConnectionString = connectionString;
            this.DBType = AppsServerConfigWrapper.Instance.DbType;
        }
        public DBConfig()
        {
            var config = AppsServerConfigWrapper.Instance;
            DBLocation = config.DbLocation;
            DBPath = config.DbFilePath;
            DBUserName = config.DbUserName;
            DBPassword = config.DbPassword;
            DBType = config.DbType;
            DBName = config.DbName;
        }

        public string ConnectionString()
        {
            // Only the string-taking constructor sets appRegistryConnectionString. With the other
            // two constructors, or when an empty string was passed, the string is composed from
            // the stored parts.
            return string.IsNullOrEmpty(appRegistryConnectionString) ? EvsConnectionString() : appRegistryConnectionString;
        }

        string CloudConnectionString()
        {
            return MelnotroConfigurationManager.ConnectionStrings["appRegistry"].ConnectionString;
        }

        string EvsConnectionString()
        {
            switch (DBType)
            {
                case DatabaseType.FIREBIRD:
                    // DBLocation must be host:port and is split at the last colon. For example,
                    // "db01:3050" gives data source=db01 and Port=3050. A value without a colon
                    // makes Substring throw.
                    return "data source=" + DBLocation.Substring(0, DBLocation.LastIndexOf(":"))
                            + ";Port=" + DBLocation.Substring(DBLocation.LastIndexOf(":") + 1)
                            + ";initial catalog=" + DBPath + ";user id=" + DBUserName + ";password=" + DBPassword + ";character set=UTF8";

                case DatabaseType.MYSQL:
                    // The MySQL port is fixed at 3306 whatever DBLocation holds, and DBPath is not
                    // used.
                    return "Server=" + DBLocation + "; port=3306; Uid=" + DBUserName + "; Pwd=" + DBPassword + "; Database=" + DBName + ";CharSet=utf8;Convert Zero Datetime=True";

                case DatabaseType.ORACLE:
                    // Oracle uses only DBName as the data source; DBLocation and DBPath play no
                    // part.
                    return "data source=" + DBName + ";persist security info=True;user id=" + DBUserName + ";password=" + DBPassword;

                case DatabaseType.SQLSERVER:
                    return "data source=" + DBLocation + ";initial catalog=" + DBName + ";persist security info=True;user id=" + DBUserName + ";password=" + DBPassword;

                default:
                    throw new System.Exception(string.Format("Unknown database type '{0}' in config file", DBType));
            }
        }

        public Entities CreateNewEntities()
        {
            DbConnection conn = null;

            switch(DBType)
            {
                case DatabaseType.FIREBIRD:
                    conn = DbProviderFactories.GetFactory("FirebirdSql.Data.FirebirdClient").CreateConnection();
                    break;
                case DatabaseType.MYSQL:
                    conn = DbProviderFactories.GetFactory("MySql.Data.MySqlClient").CreateConnection();
                    break;
                case DatabaseType.ORACLE:
                    conn = DbProviderFactories.GetFactory("Oracle.DataAccess.Client").CreateConnection();
                    break;
                case DatabaseType.SQLSERVER:
                    conn = DbProviderFactories.GetFactory("System.Data.SqlClient").CreateConnection();
                    break;
                default:
                    throw new System.Exception(string.Format("Unknown database type '{0}' in config file", DBType));
            }

            // An unknown database type has already thrown in the switch above, so by this point
            // conn is always set.
            conn.ConnectionString = ConnectionString();
            // Passing true makes the context own the connection, so disposing the context also
            // disposes the connection.
            var context = new Entities(conn, true);
            // With lazy loading and proxies off, queries return plain entity instances, and
            // related data loads only when a query includes it explicitly.
            context.Configuration.LazyLoadingEnabled = false;
            context.Configuration.ProxyCreationEnabled = false;
            return context;
        }
    }
}
