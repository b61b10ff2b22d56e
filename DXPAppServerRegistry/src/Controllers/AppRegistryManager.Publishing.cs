/*
 * Handles the publishing side of the app registry: reading installer package IDs from an uploaded
 * zip, uploading product binaries to the vault, moving product versions between lifecycle states,
 * and maintaining licence product maps, categories and object ACLs. Each public method opens its
 * own entity context through DBConfiguration.CreateNewEntities, so changes are saved or passed on
 * per call. Access rules come from IsUserAdmin, IsUserProductOwner and IsMelnotroAdmin, checked
 * before any data is written. Records are never removed from the database here: queries filter on
 * Active == 1 and deletion sets Active to 0. Lifecycle state changes go to vaultHelper first, and
 * the local LifeCycleStateGuid is then updated to match.
 */
namespace DXPAppServerRegistry.Controllers
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlTypes;
    using System.Linq;
    using System.ServiceModel;
    using System.ServiceModel.Description;
    using DXPAppServerRegistry;
    using DXPAppServerRegistry.Models;
    using System.Diagnostics;
    using NLog;
    using System.Web;
    using System.IO;
    using Ionic.Zip;
    using Melnotro.Installation;
    using Melnotro.Sdk.DxpAppServer;
	using Melnotro.Sdk.DxpAppServer.IDSServiceProxy;
    using Melnotro.Sdk.DxpAppServer.VaultServiceProxy;

    // ==============================================================
    // AppRegistryManager Methods
    // ==============================================================
    public partial class AppRegistryManager
    {
        /// <summary>
        /// Unpacks the zip into a private temp folder, opens the installer executable found there
        /// by GetInstallerExePath, and returns each package's FileId in the order the installer
        /// schema lists them. An archive with no packages gives an empty list.
        /// </summary>
        private List<string> GetInstallerPackageGuids(Stream zipStream)
        {
            List<string> guids = new List<string>();
            // A random folder name keeps concurrent publishes from extracting into the same
            // directory.
            string tempPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(tempPath);

            try
            {
                using (ZipFile zip = ZipFile.Read(zipStream))
                {
                    // Every entry is extracted because the installer is opened from files on disk,
                    // not from the stream.
                    zip.ExtractAll(tempPath);
                };

                using (Installer installer = new Installer())
                {
                    installer.Open(GetInstallerExePath(tempPath));

                    foreach (var package in installer.Schema.Packages)
                    {
                        guids.Add(package.FileId);
                    }
                }
            }
            finally
            {
                // The recursive delete runs whether extraction and schema reading succeed or
                // throw, so no extracted files are left behind.
                Directory.Delete(tempPath, true);
            }

            return guids;
        }

        private void SetUserRequestsStatus(List<string> ProductGuids, string NewStatus)
        {
            // Not yet supported in EVS
        }

        // Product GET Methods
        public ASR_Product GetProductByHRID(string HRID)
        {
            // Returns the first active product with this HRID, or null if none matches.
            logger.Debug("GetProductByHRID: HRID = {0}", HRID);

            // IDs should not be null or empty
            if (string.IsNullOrEmpty(HRID))
            {
                throw new System.Exception(ErrorMessages.EmptyIdentifierError("HRID"));
            }

            // Another DB context is used in this method in order to force EF return
            // up-to-date data in the nested collections 
            var db = DBConfiguration.CreateNewEntities();

            List<ASR_Product> products = db.TBL_Products.Where(product => product.Active == 1 && product.HRID == HRID).ToList();
            if (user != null)
            {
                // OwnProduct is set by comparing PublisherGuid with the current user's AccountId
                // after uppercasing both, so "ab-1" and "AB-1" count as the same publisher. With
                // no user, OwnProduct is left as loaded.
                products.ForEach(p => p.OwnProduct = (user != null) && (p.PublisherGuid.ToUpper() == user.AccountId.ToUpper()));
            }

            return products.FirstOrDefault();
        }

        public void PublishProductBinary(string versionGuid, Stream binary)
        {
            // Logging reads binary.Length, so the stream must report its length before anything
            // else happens.
            logger.Debug("PublishProductBinary: versionGuid = {0}, binary.Length = {1}", versionGuid, binary.Length);

            // The caller must be an admin and also pass the owner check below. Either failure
            // throws before anything reaches the vault.
            if (!IsUserAdmin())
            {
                throw new Exception(ErrorMessages.AdminPrivilegesRequired());
            }

            var db = DBConfiguration.CreateNewEntities();

            // Find product version by GUID
            var productVersion = db.TBL_ProductVersions.Find(versionGuid);
            if (productVersion == null)
            {
                throw new Exception(ErrorMessages.InvalidIdentifierError("Product version", versionGuid));
            }

            // Find product by GUID
            var product = db.TBL_Products.Find(productVersion.ProductGuid);
            if (product != null)
            {
                // Check user permissions
                if (IsUserProductOwner(product))
                {
                    // Package IDs are read only for versions flagged MelnotroUpdate == 1; for all
                    // others null is passed to the vault upload, so the binary stream is consumed
                    // only once there.
                    List<string> productGuids = productVersion.MelnotroUpdate == 1 ? GetInstallerPackageGuids(binary) : null;

                    // The binary goes to the vault under the version's RevisionGuid, and the
                    // vault's returned lifecycle state becomes the version's state. The version is
                    // marked published only after the upload returns, so a failed upload leaves
                    // the database untouched.
                    productVersion.LifeCycleStateGuid = vaultHelper.UploadItemBinary(
                                                            productVersion.RevisionGuid, 
                                                            binary,
                                                            productGuids); 

                    productVersion.Status = "published";
                    UpdateProductVersion(productVersion, true);
                }
                else
                {
                    throw new Exception(ErrorMessages.OwnerUserPrivilegesRequired(productVersion.ProductGuid));
                }
            }
            else
            {
                throw new Exception(ErrorMessages.InvalidIdentifierError("Product", productVersion.ProductGuid));
            }


        }

        /// <summary>
        /// DXP Server will call this method in order to include custom business logic as a life cycle 
        /// states into VaultDB.
        /// </summary>
        /// <returns>
        ///     Returns array of life cycle state definitions in form of ASR_StateXML class.
        /// </returns>
        public ASR_StateXML[] GetLifecycleStates()
        {
            logger.Debug("GetLifecycleStates");
            // Passes the vault helper's state definitions through unchanged, converted to an
            // array.
            return vaultHelper.GetLifecycleStates().ToArray();
        }

        /// <summary>
        /// Returns array of possible states transitions in for a product version.
        /// </summary>
        /// <param name="versionGuid">
        ///         GUID of the product version to get state transitions for.
        /// </param>
        /// <returns>
        ///      Array of possible state transitions.
        /// </returns>
        public ASR_StateTransitionXML[] GetStateTransitions(string versionGuid)
        {
            logger.Debug("GetStateTransitions: versionGuid = {0}", versionGuid);
            var db = DBConfiguration.CreateNewEntities();

            // Find product version by GUID
            var productVersion = db.TBL_ProductVersions.Find(versionGuid);
            if (productVersion == null)
            {
                throw new Exception(ErrorMessages.InvalidIdentifierError("Product version", versionGuid));
            }

            // Non-admin callers are flagged as client users when the vault helper is asked for
            // transitions out of the version's current lifecycle state.
            bool clientUser = true;

            if (IsUserAdmin())
            {
                clientUser = false;
            }
            
            return vaultHelper.GetStateTransitions(productVersion.LifeCycleStateGuid, clientUser).ToArray();
        }
        public void VersionStateTransit(string versionGuid, ASR_StateTransitionXML stateTransion, string Reason = "")
        {
            // stateTransion must not be null, because its Hrid is logged before any check. The
            // Reason argument is not used in the method.
            logger.Debug("VersionStateTransit: versionGuid = {0}, stateTransion = {1}", versionGuid, stateTransion.Hrid);
            var db = DBConfiguration.CreateNewEntities();

            // Find product version by GUID
            var productVersion = db.TBL_ProductVersions.Find(versionGuid);
            if (productVersion == null)
            {
                throw new Exception(ErrorMessages.InvalidIdentifierError("Product version", versionGuid));
            }

            bool clientUser = !IsUserAdmin();

            // A non-admin asking for a transition listed in AdminTransitions is refused before the
            // vault is asked for anything.
            if (clientUser && ASR_StateTransitionXML.AdminTransitions.Contains(stateTransion.Guid))
            {
                throw new Exception(ErrorMessages.AdminPrivilegesRequired());
            }

            // Resolve the requested transition among those allowed from the current state
            var transition = vaultHelper.GetStateTransitions(productVersion.LifeCycleStateGuid, clientUser)
                                        .FirstOrDefault(t => t.Guid == stateTransion.Guid);
            // Only the caller's Guid is trusted. If it is not among the transitions allowed from
            // the current state, for example a valid transition that starts from a different
            // state, the request fails.
            if (transition == null)
            {
                throw new Exception(ErrorMessages.InvalidIdentifierError("State transition", Convert.ToString(stateTransion.Guid)));
            }

            vaultHelper.VersionStateTransit(productVersion.RevisionGuid, transition.Guid);
            // The new state comes from the server-resolved transition, not from the caller's
            // object, and is saved only after the vault transition has succeeded.
            productVersion.LifeCycleStateGuid = transition.LifecycleStateAfterGuid;
            db.SaveChanges();
        }

        // Product Maps Methods
        public void AddLIC_ProductMap(LIC_ProductMap productMap)
        {
            logger.Debug("AddLIC_ProductMap: LIC_ProductGuid = {0}, ProductGuid = {1}", productMap.LIC_ProductGuid, productMap.ProductGuid);
            var db = DBConfiguration.CreateNewEntities();

            if (!IsUserAdmin())
            {
                throw new Exception(ErrorMessages.AdminPrivilegesRequired());
            }

            // Guid, audit fields and Active are always set on the server, so any values the caller
            // sent for them are overwritten. No check is made for an existing active map, so the
            // same pair can be stored twice.
            productMap.Guid = Utils.GenerateGuid();
            productMap.CreatedAt = DateTime.UtcNow;
            productMap.CreatedByGuid = user.UserId.ToUpper();
            productMap.LastModifiedAt = DateTime.UtcNow;
            productMap.LastModifiedByGuid = user.UserId.ToUpper();
            productMap.Active = 1;

            db.TBL_ProductMaps.Add(productMap);
            db.SaveChanges();
        }

        public void DeleteLIC_ProductMap(string LIC_ProductGuid)
        {
            logger.Debug("DeleteLIC_ProductMap: LIC_ProductGuid = {0}", LIC_ProductGuid);
            if (!IsUserAdmin())
            {
                throw new Exception(ErrorMessages.AdminPrivilegesRequired());
            }

            var db = DBConfiguration.CreateNewEntities();
            // Only the first active map for this licence product is deactivated; any further maps
            // with the same LIC_ProductGuid stay as they are.
            LIC_ProductMap productMap = db.TBL_ProductMaps.Where(P => P.LIC_ProductGuid == LIC_ProductGuid && P.Active == 1).FirstOrDefault();
            if (productMap != null)
            {
                // Soft delete. With two active maps for one licence product, the first call
                // deactivates one, the second call deactivates the other, and a third call throws
                // because none is left.
                productMap.Active = 0;
                db.SaveChanges();
            }
            else
            {
                throw new Exception(ErrorMessages.InvalidIdentifierError("ProductMap", LIC_ProductGuid));
            }
        }

        public List<LIC_ProductMap> GetLIC_ProductMaps(string LIC_ProductGUID)
        {
            logger.Debug("GetLIC_ProductMaps: LIC_ProductGUID = {0}", LIC_ProductGUID);
            // Only admin user can return information
            if (!IsUserAdmin())
            {
                throw new Exception(ErrorMessages.AdminOrOwnerPrivilegesRequired());
            }

            var db = DBConfiguration.CreateNewEntities();

            // Returns only active maps. An unknown guid gives an empty list, not an error.
            return db.TBL_ProductMaps.Where(P => P.LIC_ProductGuid == LIC_ProductGUID && P.Active == 1).ToList();
        }

        public List<LIC_ProductMap> GetLIC_ProductMapsForExtension(string productGuid)
        {
            logger.Debug("GetLIC_ProductMapsForExtension: productGuid = {0}", productGuid);
            var db = DBConfiguration.CreateNewEntities();
            // Only admin user can return information
            if (!IsUserAdmin())
            {
                throw new Exception(ErrorMessages.AdminPrivilegesRequired());
            }

            // Filters on the extension's ProductGuid rather than the licence product, returning
            // every active map that points at it.
            return db.TBL_ProductMaps.Where(P => P.ProductGuid == productGuid && P.Active == 1).ToList();
        }


        public List<LIC_ProductMap> GetLIC_ProductMapsForExtensions(string[] productGuids)
        {
            // productGuids must not be null, since string.Join is called on it before the admin
            // check. An empty array yields an empty list.
            logger.Debug("GetLIC_ProductMapsForExtensions: productGuids = {0}", string.Join(", ", productGuids));
            var db = DBConfiguration.CreateNewEntities();
            // Only admin user can return information
            if (!IsUserAdmin())
            {
                throw new Exception(ErrorMessages.AdminPrivilegesRequired());
            }

            // Contains over the array becomes a set-membership filter in the query, so all listed
            // products are fetched in one round trip.
            return db.TBL_ProductMaps.Where(P => productGuids.Contains(P.ProductGuid) && P.Active == 1).ToList();
        }

        // Product Sharing Methods
        public void AddProductSharing(string productGuid, string organisationGuid)
        {
            logger.Debug("AddProductSharing: productGuid = {0}, organisationGuid = {1}", productGuid, organisationGuid);
            // Always throws after logging; sharing is not available in this registry.
            throw new System.Exception(ErrorMessages.MethodNotSupportedInEVS());
        }

        // Categories Methods
        /// <summary>
        ///     Creates new category when no one category with the same name
        ///     exists in the registry otherwise returns reference to the existed one.
        /// </summary>
        /// <param name="categoryName">
        ///     The new category name.
        /// </param>
        /// <returns>
        ///     Returns reference to the new/existed category.
        /// </returns>
        public ASR_Category AddCategory(string categoryName)
        {
            logger.Debug("AddCategory: categoryName = {0}", categoryName);
            if (string.IsNullOrEmpty(categoryName))
            {
                throw new Exception(ErrorMessages.EmptyIdentifierError("CategoryName"));
            }

            var db = DBConfiguration.CreateNewEntities();

            // Only active categories are considered. An inactive category with the same name does
            // not stop a new one from being created.
            var categories = db.TBL_Categories.Where(category => category.Active == 1 && category.Name == categoryName).ToList();
            if (categories.Count > 0)
            {
                // An existing category is returned as is, with no audit fields changed.
                return categories.First();
            }

            ASR_Category newCategory = new ASR_Category();
            newCategory.Guid = Utils.GenerateGuid();
            newCategory.CreatedAt = DateTime.UtcNow;
            // user must be set here, because its UserId fills the creator and modifier fields.
            newCategory.CreatedByGuid = user.UserId.ToUpper();
            newCategory.LastModifiedAt = DateTime.UtcNow;
            newCategory.LastModifiedByGuid = user.UserId.ToUpper();
            newCategory.Active = 1;
            newCategory.Name = categoryName;

            db.TBL_Categories.Add(newCategory);
            db.SaveChanges();

            return newCategory;
        }

        public ASR_Category GetCategoryByGUID(string categoryGuid)
        {
            logger.Debug("GetCategoryByGUID: categoryGuid = {0}", categoryGuid);
            if (string.IsNullOrEmpty(categoryGuid))
            {
                throw new System.Exception(ErrorMessages.EmptyIdentifierError("CategoryGUID"));
            }

            var db = DBConfiguration.CreateNewEntities();

            // The argument is uppercased before the query, so "ab12" is looked up as "AB12".
            var categories = db.TBL_Categories.Where(category => category.Active == 1 && category.Guid == categoryGuid.ToUpper()).ToList();
            return categories.FirstOrDefault();
        }

        public List<ASR_Category> GetCategories()
        {
            logger.Debug("GetCategories");
            var db = DBConfiguration.CreateNewEntities();

            return db.TBL_Categories.Where(category => category.Active == 1).ToList();
        }

        /// <summary>
        /// Returns the single ObjectID shared by all entries, or an empty string for a null or
        /// empty array. For entries with IDs X, X it returns X; for X, Y it throws.
        /// </summary>
        private string ValidateACLEntries(ASR_ACLEntryXML[] ACLEntries)
        {
            if (ACLEntries == null || ACLEntries.Length == 0)
            {
                return string.Empty;
            }

            ASR_ACLEntryXML firstEntry = ACLEntries.First();
            foreach(ASR_ACLEntryXML entry in ACLEntries)
            {
                // Check that ObjectID for all entries is the same
                if (entry.ObjectID != firstEntry.ObjectID)
                {
                    throw new Exception("ACL entries should have the same ObjectID");
                }
            }

            return firstEntry.ObjectID;
        }

        /// <summary>
        /// Allowed for a Melnotro admin or the product's owner. Each entry is converted with
        /// ACLHelper.ToVaultACL and all of them are sent to the vault in one call. ACLEntries must
        /// not be null; an empty array sends an empty list.
        /// </summary>
        private void AddObjectACL(string objectId, string objectType, ASR_Product product, ASR_ACLEntryXML[] ACLEntries)
        {
            if (IsMelnotroAdmin() || IsUserProductOwner(product))
            {
                _TACLEntryList entryList = new _TACLEntryList();
                foreach(ASR_ACLEntryXML entry in ACLEntries)
                {
                    entryList.Add(ACLHelper.ToVaultACL(entry));
                }

                vaultHelper.AddObjectACL(objectId, objectType, entryList);
            }
            else
            {
                throw new Exception(ErrorMessages.AdminOrOwnerPrivilegesRequired());
            }
        }

        /// <summary>
        /// Mirrors AddObjectACL with the same permission rule and conversion, but removes the
        /// listed entries from the vault object instead of adding them.
        /// </summary>
        private void DeleteObjectACL(string objectId, string objectType, ASR_Product product, ASR_ACLEntryXML[] ACLEntries)
        {
            if (IsMelnotroAdmin() || IsUserProductOwner(product))
            {
                _TACLEntryList entryList = new _TACLEntryList();
                foreach(ASR_ACLEntryXML entry in ACLEntries)
                {
                    entryList.Add(ACLHelper.ToVaultACL(entry));
                }

                vaultHelper.DeleteObjectACL(objectId, objectType, entryList);
            }
            else
            {
                throw new Exception(ErrorMessages.AdminOrOwnerPrivilegesRequired());
            }
        }
    }
}
