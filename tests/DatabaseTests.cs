using System;
using System.Data.Common;
using System.Data.Entity;
using System.Linq;
using DXPAppServerRegistry.Models;
using Melnotro.NetConfiguration.Classes;
using Xunit;

namespace Backend.Tests
{
    public class DatabaseTests : IDisposable
    {
        private static readonly AppsServerConfig config = AppsServerConfigWrapper.Instance;
        private readonly DBConfig dbConfig;
        private readonly string productGuid = NewGuid();

        static DatabaseTests()
        {
            // As Global.asax does: the schema ships as SQL, EF must not try to create or check it.
            Database.SetInitializer<Entities>(null);
            // See VaultHelperTests: keeps this process on App.config when System.Web is used.
            System.Web.Util.HttpEncoder.Current = new System.Web.Util.HttpEncoder();
        }

        public DatabaseTests()
        {
            // As AppRegistryManager builds it, from Resources/Private/Config.ini.
            dbConfig = new DBConfig(config.DbLocation, config.DbType, config.DbName, config.DbFilePath, config.DbUserName, config.DbPassword);
        }

        public void Dispose()
        {
            using (var db = dbConfig.CreateNewEntities())
            {
                db.TBL_ProductVersions.RemoveRange(db.TBL_ProductVersions.Where(v => v.ProductGuid == productGuid));
                db.TBL_WriteProducts.RemoveRange(db.TBL_WriteProducts.Where(p => p.Guid == productGuid));
                db.SaveChanges();
            }
        }

        private static string NewGuid()
        {
            return Guid.NewGuid().ToString().ToUpper();
        }

        /// <summary>Writes this test's product and one version per publisher name, each a day later than the one before.</summary>
        private string[] WriteProduct(params string[] publisherNames)
        {
            var at = new DateTime(2024, 5, 6, 7, 8, 9);
            using (var db = dbConfig.CreateNewEntities())
            {
                db.TBL_WriteProducts.Add(new ASR_WriteProduct
                {
                    Guid = productGuid, ItemGuid = NewGuid(), PublisherGuid = NewGuid(), TechnologyName = "Tech",
                    LicensingMode = 2, Active = 1, HRID = "hrid-" + productGuid, CreatedAt = at, LastModifiedAt = at
                });
                var versionGuids = new string[publisherNames.Length];
                for (int i = 0; i < publisherNames.Length; i++)
                {
                    versionGuids[i] = NewGuid();
                    db.TBL_ProductVersions.Add(new ASR_ProductVersion
                    {
                        Guid = versionGuids[i], ProductGuid = productGuid, Version = i + 1, Title = "v" + (i + 1),
                        PublisherName = publisherNames[i], Active = 1, CreatedAt = at.AddDays(i), LastModifiedAt = at
                    });
                }
                db.SaveChanges();
                return versionGuids;
            }
        }

        [Fact]
        public void ConnectionStringNamesTheSettingsForEachDatabaseType()
        {
            Func<DatabaseType, string, DbConnectionStringBuilder> build = (type, location) =>
                new DbConnectionStringBuilder { ConnectionString = new DBConfig(location, type, "Name", "/data/reg.fdb", "User", "Secret").ConnectionString() };

            var mysql = build(DatabaseType.MYSQL, "dbhost");
            Assert.Equal(new object[] { "dbhost", "3306", "User", "Secret", "Name", "True" },
                         new[] { "Server", "port", "Uid", "Pwd", "Database", "Convert Zero Datetime" }.Select(k => mysql[k]));
            var firebird = build(DatabaseType.FIREBIRD, "fb.host:3050");
            Assert.Equal(new object[] { "fb.host", "3050", "/data/reg.fdb", "User", "Secret" },
                         new[] { "data source", "Port", "initial catalog", "user id", "password" }.Select(k => firebird[k]));
            var oracle = build(DatabaseType.ORACLE, "unused");
            Assert.Equal(new object[] { "Name", "User", "Secret" }, new[] { "data source", "user id", "password" }.Select(k => oracle[k]));
            var sqlServer = build(DatabaseType.SQLSERVER, "sqlhost");
            Assert.Equal(new object[] { "sqlhost", "Name", "User", "Secret" },
                         new[] { "data source", "initial catalog", "user id", "password" }.Select(k => sqlServer[k]));

            // a connection string given whole is used as it is, with the configured provider
            string given = dbConfig.ConnectionString();
            Assert.Equal(given, new DBConfig(given).ConnectionString());
            using (var db = new DBConfig(given).CreateNewEntities())
            {
                Assert.NotNull(db.TBL_Categories.Find(Seed.UpdatesCategory));
            }
        }

        [Fact]
        public void UnknownDatabaseTypeIsRefused()
        {
            var dbConfig = new DBConfig("dbhost", (DatabaseType)42, "Name", "", "User", "Secret");
            Assert.Equal("Unknown database type '42' in config file", Assert.Throws<Exception>(() => dbConfig.ConnectionString()).Message);
            Assert.Equal("Unknown database type '42' in config file", Assert.Throws<Exception>(() => dbConfig.CreateNewEntities()).Message);
        }

        [Fact]
        public void WrittenProductReadsBackThroughTheViewAndItsVersionsAttachOnTheSameContext()
        {
            string[] versionGuids = WriteProduct("First Publisher", "Latest Publisher");
            using (var db = dbConfig.CreateNewEntities())
            {
                ASR_Product product = db.TBL_Products.Single(p => p.Guid == productGuid);
                Assert.Equal(new object[] { "hrid-" + productGuid, "Tech", 2, 1, new DateTime(2024, 5, 6, 7, 8, 9) },
                             new object[] { product.HRID, product.TechnologyName, product.LicensingMode, product.Active, product.CreatedAt });
                Assert.Equal("Latest Publisher", product.PublisherName);
                Assert.Empty(product.Versions);

                var versions = db.TBL_ProductVersions.Where(v => v.ProductGuid == productGuid).ToList();
                Assert.Equal(versionGuids.OrderBy(g => g), product.Versions.Select(v => v.Guid).OrderBy(g => g));
                Assert.All(versions, v => Assert.Same(product, v.Product));
            }
        }

        [Fact]
        public void UpdateAndRemovalPersist()
        {
            string versionGuid = WriteProduct("Publisher").Single();
            using (var db = dbConfig.CreateNewEntities())
            {
                db.TBL_WriteProducts.Find(productGuid).TechnologyName = "Changed";
                db.TBL_ProductVersions.Find(versionGuid).Title = "Changed title";
                db.SaveChanges();
            }
            using (var db = dbConfig.CreateNewEntities())
            {
                Assert.Equal("Changed", db.TBL_Products.Find(productGuid).TechnologyName);
                Assert.Equal("Changed title", db.TBL_ProductVersions.Find(versionGuid).Title);
                db.TBL_ProductVersions.Remove(db.TBL_ProductVersions.Find(versionGuid));
                db.TBL_WriteProducts.Remove(db.TBL_WriteProducts.Find(productGuid));
                db.SaveChanges();
            }
            using (var db = dbConfig.CreateNewEntities())
            {
                Assert.Null(db.TBL_Products.Find(productGuid));
                Assert.Null(db.TBL_ProductVersions.Find(versionGuid));
            }
        }
    }
}
