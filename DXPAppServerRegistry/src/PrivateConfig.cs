/*
 * Loads private settings from an INI file once, in the constructor, into read-only properties.
 * Database settings come from the DataSource section, service addresses from Services, and the
 * website domain and admin credentials from General. PrivateConfigFilePath gives a file location
 * under the application base directory.
 */
using System;
using IniParser;

namespace DXPAppServerRegistry
{
    public class PrivateConfig
    {
        /// <summary>
        /// Every field starts empty and is overwritten by the INI read. With no setters, the values
        /// stay fixed for the object's lifetime.
        /// </summary>
        private string dbLocation = "";
        /// <summary>
        /// Holds the raw DataSourceType text; nothing in this class turns it into a DatabaseType.
        /// </summary>
        private string dbType = "";
        private string dbFilePath = "";
        private string dbUserName = "";
        private string dbPassword = "";
        private string dbName = "";
        private string webServiceUrl = "";
        private string identityServiceUrl = "";
        private string vaultServiceUrl = "";
        private string vaultInstallServiceUrl = "";
        private string edsServiceUrl = "";
        private string licenseAPIServiceUrl = "";
        private string adminUserName = "";
        private string adminPassword = "";

        /// <summary>
        /// INI section names used by doLoadFromIni; each key is looked up inside one of these
        /// sections.
        /// </summary>
        private const string dataSourceSection = "DataSource";
        private const string servicesSection = "Services";
        private const string generalSection = "General";

        public string DbLocation { get
            {
                return dbLocation;
            }
        }

        public string DbType
        {
            get
            {
                return dbType;
            }
        }

        public string DbFilePath
        {
            get
            {
                return dbFilePath;
            }
        }

        public string DbUserName
        {
            get
            {
                return dbUserName;
            }

        }

        public string DbPassword
        {
            get
            {
                return dbPassword;
            }
        }

        public string DbName
        {
            get
            {
                return dbName;
            }
        }

        public string WebServiceUrl { get
            {
                return webServiceUrl;
            }
        }

        public string IdentityServiceUrl
        {
            get
            {
                return identityServiceUrl;
            }
        }

        public string VaultServiceUrl
        {
            get
            {
                return vaultServiceUrl;
            }
        }

        public string VaultInstallServiceUrl
        {
            get
            {
                return vaultInstallServiceUrl;
            }
        }

        public string EDSServiceUrl
        {
            get
            {
                return edsServiceUrl;
            }
        }

        public string LicenseAPIServiceUrl
        {
            get
            {
                return licenseAPIServiceUrl;
            }
        }

        public string AdminUserName
        {
            get
            {
                return adminUserName;
            }
        }

        public string AdminPassword
        {
            get
            {
                return adminPassword;
            }
        }


        /// <summary>
        /// Parses the file with IniParser and copies fourteen keys into the fields. Key names
        /// differ from property names: for example, DataSourceType feeds DbType and DatabaseFile
        /// feeds DbFilePath.
        /// </summary>
        private void doLoadFromIni(string filePath)
        {
            FileIniDataParser parser = new FileIniDataParser();
            IniParser.Model.IniData data = parser.LoadFile(filePath);

            dbLocation = data[dataSourceSection]["DBLocation"];
            dbType = data[dataSourceSection]["DataSourceType"];
            dbFilePath = data[dataSourceSection]["DatabaseFile"];
            dbUserName = data[dataSourceSection]["User"];
            dbPassword = data[dataSourceSection]["Password"];
            dbName = data[dataSourceSection]["DatabaseName"];
            // Unlike the other addresses, WebServiceUrl comes from WebsiteDomain in the General
            // section rather than from Services.
            webServiceUrl = data[generalSection]["WebsiteDomain"];
            identityServiceUrl = data[servicesSection]["IdentityServiceURL"];
            vaultServiceUrl = data[servicesSection]["VaultServiceURL"];
            vaultInstallServiceUrl = data[servicesSection]["VaultInstallServiceURL"];
            edsServiceUrl = data[servicesSection]["EDSServiceUrl"];
            licenseAPIServiceUrl = data[servicesSection]["LicenseAPIServiceURL"];
            adminUserName = data[generalSection]["AdminUserName"];
            adminPassword = data[generalSection]["AdminPassword"];
        }

        /// <summary>
        /// Loading happens here, so an instance reflects the file as it was at construction;
        /// picking up later edits to the file needs a new instance.
        /// </summary>
        public PrivateConfig(string FilePath)
        {
            doLoadFromIni(FilePath);
        }

        public static string PrivateConfigFilePath()
        {
            // Plain concatenation with Windows backslashes: the base directory followed by
            // Resources\Private\Config.ini.
            return AppDomain.CurrentDomain.BaseDirectory + "\\Resources\\Private\\Config.ini";
        }
    }
}
