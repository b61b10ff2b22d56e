/*
 * Resolves the caller through the identity client when the manager is built, then guards product
 * and version reads and writes with group and ownership checks, opening a new entity context from
 * the shared database configuration for each operation. Of the three constructors, the session one
 * sets the user, session id and a vault helper tied to that session; the login one sets only the
 * session id; the anonymous one leaves user and vault helper null. Writes first need the
 * "Administrators" group, then product ownership or IsMelnotroAdmin. Publishing creates vault
 * items or revisions before saving the rows that reference them. Deletion only clears Active, and
 * the filter helpers drop such rows when products are read.
 */
using System;
using System.Web;
using System.Security.Cryptography;
using System.Linq;
using Melnotro.Sdk.DxpAppServer;
using Melnotro.Sdk.DxpAppServer.IDSServiceProxy;
using Melnotro.Sdk.DxpAppServer.VaultServiceProxy;
using Ionic.Zip;
using System.Data.Entity;
using DXPAppServerRegistry.Models;
using System.Data.Entity.Migrations;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Data.Common;
using System.Data.EntityClient;
using System.Configuration;
using Melnotro.Installation;
using Melnotro.NetConfiguration;
using Melnotro.NetConfiguration.Classes;
using NLog;
using WebConfigurationManager = System.Web.Configuration.WebConfigurationManager;

namespace DXPAppServerRegistry.Controllers
{
    public partial class AppRegistryManager
    {
        /// <summary>
        /// Null after the anonymous and login constructors. IsUserAdmin, IsMelnotroUser,
        /// IsUserProductOwner and FilterEmptyURL read its fields with no null check, so they need a
        /// manager built from a session.
        /// </summary>
        private Melnotro.Sdk.DxpAppServer.IDSServiceProxy.IDS_User user = null;
        private Melnotro.Sdk.DxpAppServer.IDSClient ids = null;
        /// <summary>
        /// Built in every constructor from the static configuration. Each operation calls
        /// CreateNewEntities on it rather than keeping one context for the manager's lifetime.
        /// </summary>
        private DBConfig DBConfiguration = null;
        /// <summary>
        /// Set by the session constructor with the user's session. It stays null after the other
        /// two constructors, and GetUpdateProduct then builds one with an admin session.
        /// </summary>
        private VaultHelper vaultHelper;

        private bool IsMelnotroUser()
        {
            // An exact, case-sensitive comparison, unlike the ownership checks, which upper-case
            // both sides.
            return (user.AccountId == MelnotroAccountConstants.cMelnotroAccountGuid);
        }

        private bool IsUserAdmin()
        {
            // Each group is itself a list of records: the first inner record's value is taken as
            // the group name and matched exactly, so "administrators" does not count. A group with
            // no inner records would throw on index 0.
            for (int i = 0; i < user.Groups.Records.Count(); i++)
                if (user.Groups.Records[i].Records[0].Value.Equals("Administrators"))
                {
                    return true;
                }
            return false;
        }

        private bool IsMelnotroAdmin()
        {
            return IsMelnotroUser() && IsUserAdmin();
        }

        private bool IsMelnotroTester()
        {
            return false;
        }

        /// <summary>
        /// Builds the list of trustee ids for an access check. An anonymous caller gets only the
        /// public trustee; a known user gets user id, account id, public, then the second inner
        /// value of each group, the record that IsUserAdmin does not read. Duplicates are not
        /// removed.
        /// </summary>
        private List<string> GetTrusteeGUIDs()
        {
            if (user == null)
            {
                return new List<string>() { TrusteeGuidConstants.cPublic };
            }

            List<string> guids = new List<string>() { user.UserId, user.AccountId, TrusteeGuidConstants.cPublic };

            user.Groups.Records.ForEach(group =>
            {
                guids.Add(group.Records[1].Value);
            });

            return guids;
        }

        /// <summary>
        /// Throws for an empty or unknown guid instead of returning false, so callers get an
        /// exception rather than a denial for a missing product.
        /// </summary>
        private bool IsUserProductOwner(Entities dataEntities, string productGuid)
        {
            if (string.IsNullOrEmpty(productGuid))
                throw new Exception(ErrorMessages.EmptyIdentifierError("ProductGuid"));

            // Find looks up by entity key with the guid as given, without the upper-casing
            // GetUpdateProduct applies before its query.
            ASR_Product product = dataEntities.TBL_Products.Find(productGuid);

            if (product == null)
                throw new Exception(ErrorMessages.InvalidIdentifierError("Product", productGuid));

            return IsUserProductOwner(product);
        }

        private bool IsUserProductOwner(ASR_Product product)
        {
            // Upper-casing both sides makes the match case-insensitive, so a publisher "ab12" and
            // an account "AB12" are treated as the same.
            return (product.PublisherGuid.ToUpper() == user.AccountId.ToUpper());
        }

        /// <summary>
        /// Every guid must be owned; the first failure returns false. An empty array returns true,
        /// and an unknown guid throws from the overload above.
        /// </summary>
        private bool IsUserProductsOwner(Entities dataEntities, string[] productGuids)
        {
            foreach (string productGuid in productGuids)
            {                
                if (IsUserProductOwner(dataEntities, productGuid) == false)
                    return false;
            }

            return true;
        }

        private void FilterRemovedOrHiddenOrOldResources(List<ASR_ProductResource> productVersionResources)
        {
            if(productVersionResources == null)
                return;

            // Filters in place: only resources with Active exactly 1 survive, so null and any
            // other value are dropped.
            productVersionResources.RemoveAll(V => (V.Active == null || V.Active != 1));
        }

        /// <summary>
        /// Inactive rows are removed from the caller's list in place, but the sort builds a new
        /// list, so callers must use the returned list, as FilterRemovedOrHiddenOrOldProducts does.
        /// </summary>
        private List<ASR_ProductVersion> FilterRemovedOrHiddenOrOldVersions(
            List<ASR_ProductVersion> productVersions, bool filterOutOldVersions)
        {
            if (productVersions == null)
                return null;

            // Remove deleted elements
            productVersions.RemoveAll(v => v.Active == 0);
            // Order by version number
            productVersions = productVersions.OrderBy(V => V.Version).ToList();

            if (productVersions.Count > 0)
            {
                if (filterOutOldVersions)
                {
                    // Picks the newest "published" version by version number and keeps only
                    // versions whose CreatedAt equals its timestamp. With versions 1 (published,
                    // t1), 2 (published, t2) and 3 (not published, t2), versions 2 and 3 stay.
                    // With no published version the list is emptied.
                    ASR_ProductVersion lastProductVersion = productVersions.LastOrDefault(v => v.Status == "published");
                    if (lastProductVersion != null)
                    {
                        DateTime lastVersionDate = lastProductVersion.CreatedAt;
                        productVersions.RemoveAll(V => (V.CreatedAt != lastVersionDate));
                    }
                    else
                    {
                        productVersions.Clear();
                    }
                }
            }
            // Runs for each surviving version, so resources of removed versions are left
            // untouched.
            foreach (ASR_ProductVersion productVersion in productVersions)
            {
                FilterRemovedOrHiddenOrOldResources(productVersion.Resources);
            }

            return productVersions;
        }

        /// <summary>
        /// Replaces each product's Versions with the filtered list but keeps products left with no
        /// versions; GetUpdateProduct checks the count itself afterwards.
        /// </summary>
        private void FilterRemovedOrHiddenOrOldProducts(List<ASR_Product> products, bool filterOutOldVersions)
        {
            if (products == null)
                return;

            foreach (ASR_Product P in products)
            {
                P.Versions = FilterRemovedOrHiddenOrOldVersions(P.Versions, filterOutOldVersions);
            }
        }

        /// <summary>
        /// For products published by another account, versions without a download URL are removed;
        /// the caller's own products keep them. Products left with no versions are then dropped.
        /// The stored publisher guid is compared as is with the upper-cased account id, matching
        /// the upper-cased value PublishProduct writes.
        /// </summary>
        private void FilterEmptyURL(List<ASR_Product> productsList)
        {
            foreach (ASR_Product product in productsList)
            {
                if (product.PublisherGuid != user.AccountId.ToUpper())
                {
                    product.Versions.RemoveAll(V => (string.IsNullOrEmpty(V.URL)));
                }
            }

            productsList.RemoveAll(p => p.Versions.Count == 0);
        }

        private void RemoveSubscriptionRequiredProducts(List<ASR_Product> productsList, string licenseCode)
        {
            return;
        }

        private void RemoveSubscriptionRequiredProducts(List<ASR_Product> productsList)
        {
        }

        /// <summary>
        /// The id returned by the identity service at construction, or an empty string if none was
        /// set.
        /// </summary>
        public string SessionId
        {
            get { return sessionId; }
        }

        private string sessionId = "";
        private string LogString = "";

        /// <summary>
        /// Validates an existing session and stores the session id and user from the result. The
        /// vault helper uses that session and VaultServiceUrl, not the install service URL and
        /// admin session GetUpdateProduct uses.
        /// </summary>
        public AppRegistryManager(string session)
        {
            logger.Debug("AppRegistryManager: session = {0}", session);

            DBConfiguration = new DBConfig(config.DbLocation, config.DbType, config.DbName, config.DbFilePath,
                    config.DbUserName, config.DbPassword);
            ids = new Melnotro.Sdk.DxpAppServer.IDSClient(new Uri(config.IdentityServiceUrl));

            IDS_LoginResult loginResult = ids.ValidateSession(session, "");
            sessionId = loginResult.SessionId;
            user = loginResult.User;

            string serverAddress = config.WebServiceUrl;
            // Same host extraction as in GetUpdateProduct: "srv:443/api" becomes "//srv".
            serverAddress = "//" + serverAddress.Substring(0, serverAddress.IndexOf(":") >= 0 ? serverAddress.IndexOf(":") : serverAddress.Length);
            vaultHelper = new VaultHelper(sessionId, config.VaultServiceUrl, serverAddress);
        }

        /// <summary>
        /// Logs in with credentials and keeps only the returned session id. user and vaultHelper
        /// stay at their null defaults, so the admin and ownership checks cannot run on this
        /// instance.
        /// </summary>
        public AppRegistryManager(string userName, string password, bool secureLogin)
        {
            logger.Debug("AppRegistryManager: userName = {0}, secureLogin = {1}", userName, secureLogin);

            DBConfiguration = new DBConfig(config.DbLocation, config.DbType, config.DbName, config.DbFilePath,
                    config.DbUserName, config.DbPassword);
            ids = new Melnotro.Sdk.DxpAppServer.IDSClient(new Uri(config.IdentityServiceUrl));

            IDS_LoginResult loginResult = ids.Login(userName, password, secureLogin);
            sessionId = loginResult.SessionId;
        }

        /// <summary>
        /// With user null, GetTrusteeGUIDs returns only the public trustee, and GetUpdateProduct
        /// creates its own admin vault helper on first use.
        /// </summary>
        public AppRegistryManager()
        {
            logger.Debug("AppRegistryManager: anonymous");

            DBConfiguration = new DBConfig(config.DbLocation, config.DbType, config.DbName, config.DbFilePath,
                    config.DbUserName, config.DbPassword);
            ids = new Melnotro.Sdk.DxpAppServer.IDSClient(new Uri(config.IdentityServiceUrl));

            user = null;

            string serverAddress = config.WebServiceUrl;
            serverAddress = "//" + serverAddress.Substring(0, serverAddress.IndexOf(":") >= 0 ? serverAddress.IndexOf(":") : serverAddress.Length);
            vaultHelper = null;
        }

        public bool CheckProductExists(string productId)
        {
            logger.Debug("CheckProductExists: productId = {0}", productId);

            if (String.IsNullOrEmpty(productId))
                return false;

            Entities dataEntities = DBConfiguration.CreateNewEntities();
            // Matches on HRID, not on guid, and does not filter on Active, so an inactive product
            // with that id still counts as existing.
            ASR_Product product = dataEntities.TBL_Products.Where(P => P.HRID == productId).FirstOrDefault();          

            return (product != null);
        }

        /// <summary>
        /// Order of checks: administrator group, IsMelnotroAdmin when MelnotroUpdate is 1, the
        /// three required ids, then an existing category. Only after these does it touch the vault,
        /// then it saves the product row and finally the first version row.
        /// </summary>
        public ASR_ProductVersion PublishProduct(ASR_WriteProduct product, ASR_ProductVersion version)
        {
            logger.Debug("PublishProduct: product = {0}, version = {1}", product.HRID, version.Title);

            if (IsUserAdmin() == false)
                throw new Exception(ErrorMessages.AdminPrivilegesRequired());

            if (version.MelnotroUpdate == 1 && IsMelnotroAdmin() == false)
                throw new Exception(ErrorMessages.AdminPrivilegesRequired());

            if (String.IsNullOrEmpty(product.HRID)) 
                throw new Exception(ErrorMessages.EmptyIdentifierError("Product.HRID"));
            if (String.IsNullOrEmpty(product.CategoryGuid))
                throw new Exception(ErrorMessages.EmptyIdentifierError("Product.CategoryGuid"));
            if (String.IsNullOrEmpty(product.ProductLineGuid))
                throw new Exception(ErrorMessages.EmptyIdentifierError("Product.ProductLineGuid"));

            Entities dataEntities = DBConfiguration.CreateNewEntities();

            ASR_Category category = dataEntities.TBL_Categories.Find(product.CategoryGuid);

            if (category == null)
                throw new Exception(ErrorMessages.InvalidIdentifierError("Category", product.CategoryGuid));
            
            // Creates a vault item with one revision named by the version string. The item's GUID
            // goes to the product, and the first revision's GUID and lifecycle state go to the
            // version.
            Melnotro.Sdk.DxpAppServer.VaultItem vaultItem = vaultHelper.CreateItemWithRevision(user.AccountId, false, product.HRID, version.VersionString());

            product.Guid = Utils.GenerateGuid();
            product.ItemGuid = vaultItem.GUID;
            product.CreatedAt = DateTime.UtcNow;
            product.CreatedByGuid = user.UserId.ToUpper();
            product.LastModifiedAt = DateTime.UtcNow;
            product.LastModifiedByGuid = user.UserId.ToUpper();

            product.Active = 1;
            product.PublisherGuid = user.AccountId.ToUpper();
            // TechnologyName is always overwritten with HRID, whatever the caller sent.
            product.TechnologyName = product.HRID;

            // The product is saved before the version so that version.ProductGuid refers to a
            // stored row.
            dataEntities = DBConfiguration.CreateNewEntities();
            dataEntities.TBL_WriteProducts.Add(product);
            dataEntities.SaveChanges();

            version.Guid = Utils.GenerateGuid();
            version.RevisionGuid = vaultItem.Revisions.First().GUID;
            version.ProductGuid = product.Guid;
            version.CreatedAt = DateTime.UtcNow;
            version.CreatedByGuid = user.UserId.ToUpper();
            version.LastModifiedAt = DateTime.UtcNow;
            version.LastModifiedByGuid = user.UserId.ToUpper();
            // HRID falls back to Title when the caller leaves it empty.
            version.HRID = String.IsNullOrEmpty(version.HRID) ? version.Title : version.HRID;

            // New versions start unpublished, with no download URL and no break flag;
            // UpdateProductVersion with updateAll is the path that sets URL and Status later.
            version.Status = "not published";
            version.URL = "";              
            version.Active = 1;
            version.IsBreak = 0;
            // A caller-supplied release date is kept; only a missing one defaults to the current
            // UTC time.
            if (version.ReleaseDate == null)
                version.ReleaseDate = DateTime.UtcNow;

            version.LifeCycleStateGuid = vaultItem.Revisions.First().LifeCycleStateGUID;

            dataEntities = DBConfiguration.CreateNewEntities();
            dataEntities.TBL_ProductVersions.Add(version);
            dataEntities.SaveChanges();

            return version;
        }

        /// <summary>
        /// Adds a revision to the product's existing vault item and stores a version row for it.
        /// Only the owner may do this; unlike the update methods, IsMelnotroAdmin gives no override
        /// here.
        /// </summary>
        public ASR_ProductVersion PublishProductNewVersion(ASR_ProductVersion version)
        {
            logger.Debug("PublishProductNewVersion: version = {0}", version.Title);

            if (IsUserAdmin() == false)
                throw new Exception(ErrorMessages.AdminPrivilegesRequired());

            if (String.IsNullOrEmpty(version.ProductGuid))
                throw new Exception(ErrorMessages.EmptyIdentifierError("Version.ProductGuid"));

            if (version.MelnotroUpdate == 1 && IsMelnotroAdmin() == false)
                throw new Exception(ErrorMessages.AdminPrivilegesRequired());

            Entities dataEntities = DBConfiguration.CreateNewEntities();
            ASR_Product product = dataEntities.TBL_Products.Find(version.ProductGuid);

            if (product != null)
            {
                if (IsUserProductOwner(product))
                {
                    VaultItemRevision vaultItemRevision = vaultHelper.CreateItemNewRevision(product.ItemGuid, version.VersionString()); 

                    version.Guid = Utils.GenerateGuid();
                    version.RevisionGuid = vaultItemRevision.GUID;
                    if (version.ReleaseDate == null)
                        version.ReleaseDate = DateTime.UtcNow;
                    version.CreatedAt = DateTime.UtcNow;
                    version.CreatedByGuid = user.UserId.ToUpper();
                    version.LastModifiedAt = DateTime.UtcNow;
                    version.LastModifiedByGuid = user.UserId.ToUpper();
                    version.HRID = String.IsNullOrEmpty(version.HRID) ? version.Title : version.HRID;

                    version.Status = "not published";
                    version.URL = "";
                    version.Active = 1;
                    version.IsBreak = 0;

                    version.LifeCycleStateGuid = vaultItemRevision.LifeCycleStateGUID;

                    dataEntities.TBL_ProductVersions.Add(version);
                    dataEntities.SaveChanges();
                }
                else
                {
                    throw new Exception(ErrorMessages.OwnerUserPrivilegesRequired(version.ProductGuid));
                }
            }
            else
            {
                throw new Exception(ErrorMessages.InvalidIdentifierError("Product", version.ProductGuid));
            }

            return version;
        }

        /// <summary>
        /// Changes only the category, licensing mode and modification stamps; every other field of
        /// the passed product is ignored.
        /// </summary>
        public void UpdateProduct(ASR_WriteProduct product)
        {
            logger.Debug("UpdateProduct: product = {0}", product.HRID);

            if (IsUserAdmin() == false)
                throw new Exception(ErrorMessages.AdminPrivilegesRequired());

            if (String.IsNullOrEmpty(product.Guid))
                throw new Exception(ErrorMessages.EmptyIdentifierError("Product.Guid"));
            if (String.IsNullOrEmpty(product.CategoryGuid))
                throw new Exception(ErrorMessages.EmptyIdentifierError("Product.CategoryGuid"));

            Entities dataEntities = DBConfiguration.CreateNewEntities();

            ASR_Category category = dataEntities.TBL_Categories.Find(product.CategoryGuid);
            if (category == null)
                throw new Exception(ErrorMessages.InvalidIdentifierError("Category", product.CategoryGuid));
            
            ASR_WriteProduct writeProduct = dataEntities.TBL_WriteProducts.Find(product.Guid);

            if (writeProduct != null)
            {
                // Ownership is checked against TBL_Products while the row edited comes from
                // TBL_WriteProducts, both found by the same guid.
                if (IsUserProductOwner(dataEntities, writeProduct.Guid) == true || IsMelnotroAdmin() == true)
                {
                    writeProduct.LastModifiedByGuid = user.UserId.ToUpper();
                    writeProduct.LastModifiedAt = DateTime.UtcNow;
                    writeProduct.CategoryGuid = product.CategoryGuid;
                    writeProduct.LicensingMode = product.LicensingMode;

                    dataEntities.SaveChanges();
                }
                else
                {
                    throw new Exception(ErrorMessages.OwnerUserPrivilegesRequired(product.Guid));
                }
            }
            else
            {
                throw new Exception(ErrorMessages.InvalidIdentifierError("Product", product.Guid));
            }
        }

        /// <summary>
        /// Copies every listed field from the passed version, including nulls, so callers must send
        /// the full version. URL, Version and Status are copied only when updateAll is true.
        /// </summary>
        public void UpdateProductVersion(ASR_ProductVersion version, bool updateAll)
        {
            logger.Debug("UpdateProductVersion: version = {0}", version.Title);

            if (IsUserAdmin() == false)
                throw new Exception(ErrorMessages.AdminPrivilegesRequired());

            if (String.IsNullOrEmpty(version.ProductGuid))
                throw new Exception(ErrorMessages.EmptyIdentifierError("Version.ProductGUID"));
            if (String.IsNullOrEmpty(version.Guid))
                throw new Exception(ErrorMessages.EmptyIdentifierError("Version.GUID"));
            
            Entities dataEntities = DBConfiguration.CreateNewEntities();
            ASR_Product product = dataEntities.TBL_Products.Find(version.ProductGuid);         

            if (product != null)
            {
                if (IsUserProductOwner(product) == true || IsMelnotroAdmin() == true)
                {
                    ASR_ProductVersion writeVersion = dataEntities.TBL_ProductVersions.Find(version.Guid);

                    if (writeVersion != null)
                    {
                        writeVersion.LastModifiedByGuid = user.UserId.ToUpper();
                        writeVersion.LastModifiedAt = DateTime.UtcNow;
                        writeVersion.ReleaseDate = version.ReleaseDate;
                        writeVersion.ReleaseNotes = version.ReleaseNotes;
                        writeVersion.Title = version.Title;
                        writeVersion.ShortDescription = version.ShortDescription;
                        writeVersion.LongDescription = version.LongDescription;
                        writeVersion.ReadMe = version.ReadMe;
                        writeVersion.Keywords = version.Keywords;
                        writeVersion.Help = version.Help;
                        writeVersion.Requirements = version.Requirements;
                        writeVersion.LifeCycleStateGuid = version.LifeCycleStateGuid;
                        writeVersion.PublisherName = version.PublisherName;
                        writeVersion.pDXP = version.pDXP;
                        writeVersion.pEDP = version.pEDP;
                        writeVersion.pCS = version.pCS;
                        writeVersion.pSWP = version.pSWP;
                        writeVersion.pMDP = version.pMDP;
                        writeVersion.pMaxDXP = version.pMaxDXP;
                        writeVersion.pMaxEDP = version.pMaxEDP;
                        // GetUpdateProduct looks for the lowest version with this flag at or above
                        // the product's lowest remaining version, and blanks download URLs from
                        // that version on.
                        writeVersion.IsBreak = version.IsBreak;

                        if (updateAll == true)
                        {
                            writeVersion.URL = version.URL;
                            writeVersion.Version = version.Version;
                            writeVersion.Status = version.Status;
                        }

                        dataEntities.SaveChanges();
                    }
                    else
                    {
                        throw new Exception(ErrorMessages.InvalidIdentifierError("Version", version.Guid));
                    }
                }
                else
                {
                    throw new Exception(ErrorMessages.OwnerUserPrivilegesRequired(version.ProductGuid));
                }
            }
            else
            {
                throw new Exception(ErrorMessages.InvalidIdentifierError("Product", version.ProductGuid));
            }
        }

        public void DeleteProductVersion(string versionGUID)
        {
            logger.Debug("DeleteProductVersion: versionGUID = {0}", versionGUID);

            if (IsUserAdmin() == false)
                throw new Exception(ErrorMessages.AdminPrivilegesRequired());

            if (String.IsNullOrEmpty(versionGUID))
                throw new Exception(ErrorMessages.EmptyIdentifierError("versionGUID"));
            
            Entities dataEntities = DBConfiguration.CreateNewEntities();
            ASR_ProductVersion version = dataEntities.TBL_ProductVersions.Find(versionGUID);

            if (version != null)
            {
                if (IsUserProductOwner(dataEntities, version.ProductGuid) == false && IsMelnotroAdmin() == false)
                    throw new Exception(ErrorMessages.OwnerUserPrivilegesRequired(version.ProductGuid));

                // Soft delete: the row stays, and FilterRemovedOrHiddenOrOldVersions drops
                // versions with Active 0 when products are read.
                version.Active = 0;

                dataEntities.SaveChanges();
            }
            else
            {
                throw new Exception(ErrorMessages.InvalidIdentifierError("Version", versionGUID));
            }
        }

        public List<ASR_ProductVersion> GetProductVersionsByGuids(string versionGuids)
        {
            if (IsUserAdmin() == false)
                throw new Exception(ErrorMessages.AdminPrivilegesRequired());
            if (String.IsNullOrEmpty(versionGuids))
                throw new Exception(ErrorMessages.EmptyIdentifierError("versionGuids"));

            Entities dataEntities = DBConfiguration.CreateNewEntities();

            // Splits on commas without trimming, so "a, b" looks up " b", which matches no stored
            // guid.
            string[] versionsList = versionGuids.Split(',');

            List<ASR_ProductVersion> versions = dataEntities.TBL_ProductVersions.Where(m => versionsList.Contains(m.Guid)).ToList();

            // Throws only when no guid matches; if some match, just those versions are returned,
            // with no error for the rest.
            if (versions.Any() == false)
                throw new Exception(ErrorMessages.InvalidIdentifierError("Version", versionGuids));

            return versions;
        }
    }
}
