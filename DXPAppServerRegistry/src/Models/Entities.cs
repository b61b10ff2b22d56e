/*
 * Entity Framework context that maps the registry entities to fixed tables and views, using a
 * connection supplied by the caller. OnModelCreating chooses the schema from the configured
 * database type and applies it to every mapping.
 */
using System.Data.Common;
using System.Data.Entity;
using Melnotro.NetConfiguration.Classes;

namespace DXPAppServerRegistry.Models
{
    public class Entities : DbContext
    {
        public Entities(DbConnection existingConnection, bool contextOwnsConnection) 
            : base(existingConnection, contextOwnsConnection)
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            string dbSchema = "";

            // The schema is read from AppsServerConfigWrapper, not from the connection. SQL Server
            // uses dbo; every other type uses the upper-cased user name, so user appreg gives
            // APPREG.
            switch (AppsServerConfigWrapper.Instance.DbType)
            {
                case DatabaseType.SQLSERVER:
                    dbSchema = "dbo";
                    break;
                case DatabaseType.FIREBIRD:
                case DatabaseType.ORACLE:
                case DatabaseType.MYSQL:
                default:
                    dbSchema = AppsServerConfigWrapper.Instance.DbUserName.ToUpper();
                    break;
            }

            modelBuilder.Entity<ASR_Category>().ToTable("TBL_CATEGORIES", dbSchema);

            // Products use two entity types: ASR_Product maps to the VW_PRODUCTS view and
            // ASR_WriteProduct maps to the TBL_PRODUCTS table.
            modelBuilder.Entity<ASR_Product>().ToTable("VW_PRODUCTS", dbSchema);
            modelBuilder.Entity<ASR_WriteProduct>().ToTable("TBL_PRODUCTS", dbSchema);
            modelBuilder.Entity<ASR_ProductResource>().ToTable("TBL_PRODUCTRESOURCES", dbSchema);
            modelBuilder.Entity<ASR_ProductVersion>().ToTable("TBL_PRODUCTVERSIONS", dbSchema);
            modelBuilder.Entity<LIC_ProductMap>().ToTable("TBL_PRODUCTMAPS", dbSchema);

            modelBuilder.Entity<ASR_License>().ToTable("VW_LICENSES", dbSchema);
            modelBuilder.Entity<ASR_ACLEntry>().ToTable("VW_PRODUCTSACL", dbSchema);
            // The ACL view has no single key column, so Entity Framework is given a composite key
            // of ObjectGuid and TrusteeGuid.
            modelBuilder.Entity<ASR_ACLEntry>().HasKey(t => new { t.ObjectGuid, t.TrusteeGuid });

            base.OnModelCreating(modelBuilder);
        }
        public DbSet<ASR_Category> TBL_Categories { get; set; }
        public DbSet<ASR_ProductResource> TBL_ProductResources { get; set; }
        public DbSet<ASR_Product> TBL_Products { get; set; }
        public DbSet<ASR_WriteProduct> TBL_WriteProducts { get; set; }
        public DbSet<ASR_ProductVersion> TBL_ProductVersions { get; set; }
        public DbSet<LIC_ProductMap> TBL_ProductMaps { get; set; }
        public DbSet<ASR_License> TBL_License { get; set; }
        public DbSet<ASR_ACLEntry> TBL_ProductsACL { get; set; }
    }
}
