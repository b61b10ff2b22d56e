/*
 * Deletes, adds and reads product versions and their resources, creating a fresh Entities context
 * from DBConfiguration in each public method. Changes require IsUserAdmin and then product
 * ownership, and touch both vault storage through vaultHelper and the database rows. Reads go
 * through the private GetProduct, which loads the active product, applies subscription or license
 * filtering, platform-version filtering and removal of hidden or removed versions, then fills URLs
 * from vault. GetProductVersions and GetProductLastVersion build on GetProduct, while
 * GetProductVersionResources creates vaultHelper itself when it is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.IO;
using Melnotro.NetConfiguration;
using System.ServiceModel.Configuration;
using System.Data.Entity;
using Ionic.Zip;
using DXPAppServerRegistry.Models;
using Melnotro.NetConfiguration.Classes;
using Melnotro.Sdk.DxpAppServer.IDSServiceProxy;
using System.Security.Cryptography;
using Melnotro.Sdk.DxpAppServer;

namespace DXPAppServerRegistry.Controllers
{
    public partial class AppRegistryManager
    {
        /// <summary>
        /// Removes the version's vault revision, then its database row, its resource rows and, if
        /// it was the product's last version, the write-product row, all saved in one SaveChanges.
        /// </summary>
        public void DeleteProductVersionWithData(string versionGUID)
        {
            // ASR - Application Server Registry

            if (!IsUserAdmin())
                throw new Exception(ErrorMessages.AdminPrivilegesRequired());

            if (string.IsNullOrEmpty(versionGUID))
                throw new Exception(ErrorMessages.EmptyIdentifierError("versionGUID"));

            Entities DataEntities = DBConfiguration.CreateNewEntities();

            ASR_ProductVersion owned = DataEntities.TBL_ProductVersions.Find(versionGUID);
            // An admin must also own the product or be a Melnotro admin; when no version row is
            // found this check is skipped and the vault call below still runs.
            if (owned != null && IsUserProductOwner(DataEntities, owned.ProductGuid) == false && IsMelnotroAdmin() == false)
                throw new Exception(ErrorMessages.OwnerUserPrivilegesRequired(owned.ProductGuid));

            // Runs before any database change is saved, so a later failure leaves the vault
            // revision already deleted.
            vaultHelper.DeleteItemRevisionByGuid(versionGUID);

            ASR_ProductVersion version = DataEntities.TBL_ProductVersions.FirstOrDefault(a => a.Guid == versionGUID);

            if (version != null)
            {
                var prod = DataEntities.TBL_WriteProducts.FirstOrDefault(pr => pr.Guid == version.ProductGuid);

                DataEntities.TBL_ProductVersions.Remove(version);

                // Resource rows are only marked for removal here and go to the database with the
                // same SaveChanges as the version.
                foreach (var r in DataEntities.TBL_ProductResources.Where(r => r.ProductVersionGuid == versionGUID))
                {
                    DataEntities.TBL_ProductResources.Remove(r);
                }

                // Count queries the database, where the removed version still exists until
                // SaveChanges, so a product with one version gives 1 and its row is removed as
                // well.
                if(DataEntities.TBL_ProductVersions.Count(v => v.ProductGuid == prod.Guid) == 1)
                {
                    DataEntities.TBL_WriteProducts.Remove(prod);
                }

                DataEntities.SaveChanges();
            }
        }

        /// <summary>
        /// Uploads the binary to vault under the version and resource guids, then inserts the
        /// resource row with audit fields. The debug line reads binary.Length, so the stream must
        /// support Length.
        /// </summary>
        public void AddProductResource(ASR_ProductResource resource, Stream binary, string fileName)
        {
            logger.Debug("AddProductResource: resource = {0}, fileName = {1}, binary.Length = {2}", resource.HRID, fileName, binary.Length);

            if (!IsUserAdmin())
                throw new Exception(ErrorMessages.AdminPrivilegesRequired());

            Entities DataEntities = DBConfiguration.CreateNewEntities();

            if (String.IsNullOrEmpty(resource.ProductVersionGuid))
                throw new Exception(ErrorMessages.EmptyIdentifierError("Resource.ProductVersionGuid"));

            // Include loads every resource of the version, active or not, so the count used for
            // DisplayOrder covers all of them.
            var productVersion = DataEntities.TBL_ProductVersions.Include(v => v.Resources).Where(ProductVersions => ProductVersions.Guid == resource.ProductVersionGuid).FirstOrDefault();

            if (productVersion != null)
            {
                if (IsUserProductOwner(DataEntities, productVersion.ProductGuid))
                {
                    // A guid is generated before the upload because the vault key uses it; a guid
                    // supplied by the caller is kept.
                    if (string.IsNullOrEmpty(resource.Guid))
                        resource.Guid = Utils.GenerateGuid();

                    vaultHelper.UploadItemResource(resource.ProductVersionGuid, resource.Guid, fileName, binary);

                    resource.CreatedAt = DateTime.UtcNow;
                    resource.CreatedByGuid = user.UserId.ToUpper();
                    resource.LastModifiedAt = DateTime.UtcNow;
                    resource.LastModifiedByGuid = user.UserId.ToUpper();

                    // HRID is always overwritten with the uploaded file name.
                    resource.HRID = fileName;
                    resource.Active = 1;
                    // An explicit order is kept; otherwise, for example, a version with 3 existing
                    // resources gives DisplayOrder 4.
                    if (!resource.DisplayOrder.HasValue)
                        resource.DisplayOrder = productVersion.Resources.Count + 1;

                    DataEntities.TBL_ProductResources.Add(resource);
                    DataEntities.SaveChanges();
                }
                else
                    throw new Exception(ErrorMessages.OwnerUserPrivilegesRequired(productVersion.ProductGuid));
            }
            else
                throw new Exception(ErrorMessages.InvalidIdentifierError("ProductVersion", resource.ProductVersionGuid));

        }

        /// <summary>
        /// Soft delete: the resource is only set to Active = 0 and its vault content stays. The
        /// read methods filter on Active == 1, so it drops out of their results.
        /// </summary>
        public void DeleteProductResource(string resourceGuid)
        {
            // ASR - Application Server Registry

            # region debug

            logger.Debug("DeleteProductResource: resourceGuid = {0}", resourceGuid);

            #endregion
            if(!IsUserAdmin())
                throw new Exception(ErrorMessages.AdminPrivilegesRequired());

            if (string.IsNullOrEmpty(resourceGuid))
                throw new Exception(ErrorMessages.EmptyIdentifierError("ResourceGUID"));

            Entities DataEntities = DBConfiguration.CreateNewEntities();

            ASR_ProductResource resource = DataEntities.TBL_ProductResources.Find(resourceGuid);

            if (resource != null)
            {
                ASR_ProductVersion v = DataEntities.TBL_ProductVersions.Find(resource.ProductVersionGuid);
                if (v != null)
                {
                    if (IsUserProductOwner(DataEntities, v.ProductGuid))
                    {
                        resource.Active = 0;
                        DataEntities.SaveChanges();
                    }
                    else
                        throw new Exception(ErrorMessages.OwnerUserPrivilegesRequired(v.ProductGuid));
                }
                else
                    throw new Exception(ErrorMessages.InvalidIdentifierError("ProductVersion", resource.ProductVersionGuid));
            }
            else
                throw new Exception(ErrorMessages.InvalidIdentifierError("Resource", resourceGuid));
        }

        /// <summary>
        /// Returns null when the guid matches no active product, subscription filtering removes it,
        /// or no product survives the version and URL filters.
        /// </summary>
        private ASR_Product GetProduct(string productGuid, Entities DataEntities, ASR_PlatformVersion platformVersion, bool onlyLastVersion, string licenseCode)
        {
            # region debug
            logger.Debug("GetProduct: productGuid = {0}", productGuid);
            #endregion

            if (string.IsNullOrEmpty(productGuid))
                throw new Exception(ErrorMessages.EmptyIdentifierError("ProductGUID"));

            // The guid is upper-cased before comparing, so lower-case input still matches.
            List<ASR_Product> productList = (from products in DataEntities.TBL_Products where products.Guid == productGuid.ToUpper() && products.Active == 1 select products).ToList();

            //remove products that require subscription for this user, if we have it
            if (string.IsNullOrEmpty(licenseCode))
                RemoveSubscriptionRequiredProducts(productList);
            else
                RemoveSubscriptionRequiredProducts(productList, licenseCode);
            
            // Taken after subscription filtering, so a product the license does not cover yields
            // null.
            ASR_Product product = productList.FirstOrDefault();
            if (product == null)
                return null;

            // A null platform is replaced by a default instance so GetVersions always receives an
            // object.
            if (platformVersion == null)
                platformVersion = new ASR_PlatformVersion();

            // get product's versions for required platform only
            GetVersions(platformVersion, DataEntities, productList, product.ProductLineGuid);

            // get product's versions for required platform only, w/o hidden versions (if no own product)
            onlyLastVersion = product.OwnProduct || IsMelnotroTester() ? false : onlyLastVersion;
            
            // remove hidden and removed versions
            FilterRemovedOrHiddenOrOldProducts(productList, onlyLastVersion);

            //если запрос только для последней серии. 
            if (onlyLastVersion)
            {
                // set products' urls
                vaultHelper.SetProductsVersionsURLs(productList);

                // check products current version url tied up with platform version filter
                FilterEmptyURL(productList);
            }
            else
            {
                // remove products without versions
                productList.RemoveAll(each => each.Versions.Count == 0);
            }

            // The filters above work on productList, so an emptied list means the product has no
            // usable versions.
            if (productList.Count == 0)
                return null;

            #region product resources
            ASR_ProductVersion v = product.Versions.Last();

            var resources = (from resource in DataEntities.TBL_ProductResources where resource.Active == 1 && resource.ProductVersionGuid == v.Guid select resource).ToList();

            #endregion

            // Sets resource URLs for every product left in the list.
            vaultHelper.SetProductsResourcesURLs(productList);

            return product;
        }

        /// <summary>
        /// Opens its own context for callers that do not hold one.
        /// </summary>
        public ASR_Product GetProduct(string productGuid, ASR_PlatformVersion platformVersion, bool onlyLastVersion, string licenseCode)
        {
            Entities DataEntities = DBConfiguration.CreateNewEntities();
            return GetProduct(productGuid, DataEntities, platformVersion, onlyLastVersion, licenseCode);
        }

        /// <summary>
        /// Returns an empty list instead of null when GetProduct finds nothing.
        /// </summary>
        public List<ASR_ProductVersion> GetProductVersions(string productGUID, ASR_PlatformVersion platformVersion, bool onlyLastVersion, string licenseCode)
        {
            #region debug

            logger.Debug("GetProductVersions: productGUID = {0}", productGUID);

            #endregion

            ASR_Product product = GetProduct(productGUID, platformVersion, onlyLastVersion, licenseCode);
            if (product != null)
            {
                return product.Versions;
            }
            return new List<ASR_ProductVersion>();
        }

        /// <summary>
        /// Requests only the last version, so GetProduct sets version URLs and drops products
        /// without one, unless the product is owned or the user is a tester, in which case the flag
        /// is forced off.
        /// </summary>
        public ASR_ProductVersionXML GetProductLastVersion(string productGUID, ASR_PlatformVersion platformVersion, string licenseCode)
        {
            // ASR - Application Server Registry


            # region debug

            logger.Debug("GetProductLastVersion: productGUID = {0}", productGUID);

            #endregion

            Entities DataEntities = DBConfiguration.CreateNewEntities();

            ASR_Product product = GetProduct(productGUID, DataEntities, platformVersion, true, licenseCode);

            if (product != null)
            {
                #region product versions

                // The last element of Versions is taken as the latest, relying on the order
                // GetProduct leaves the list in.
                ASR_ProductVersion v = product.Versions.LastOrDefault();

                if (v == null)
                    return null;

                // Covers the owned-product or tester case, where GetProduct skipped setting
                // version URLs and URL can still be blank.
                if (string.IsNullOrWhiteSpace(v.URL))
                    vaultHelper.SetVersionsURLs(product.Versions);

                // When the version carries no resources, its active resource rows are loaded and
                // given vault URLs.
                if (v.Resources.Count == 0)
                {
                    var resources = (from resource in DataEntities.TBL_ProductResources where resource.Active == 1 && resource.ProductVersionGuid == v.Guid select resource).ToList();

                    vaultHelper.SetResourcesURLs(resources);
                }
                
                #endregion

                return v;
            }

            return null;
        }

        /// <summary>
        /// Returns only active resources of the version, matched on the upper-cased guid, with
        /// their vault URLs set.
        /// </summary>
        public List<ASR_ProductResource> GetProductVersionResources(string productVersionGuid)
        {
            // ASR - Application Server Registry

            # region debug

            logger.Debug("GetProductVersionResources: productVersionGuid = {0}", productVersionGuid);

            #endregion

            Entities DataEntities = DBConfiguration.CreateNewEntities();

            #region product versions

            var resources = (from resource in DataEntities.TBL_ProductResources where resource.ProductVersionGuid == productVersionGuid.ToUpper() && resource.Active == 1 select resource).ToList();

            // Creates vaultHelper on first use with an admin vault session from the
            // IdsAdminUserName and IdsAdminPassword settings, and stores it in the field so later
            // calls reuse it.
            if (vaultHelper == null)
            {
                var adminVaultClient = VaultHelper.GetAdminVaultClient(MelnotroConfigurationManager.AppSettings["IdsAdminUserName"], MelnotroConfigurationManager.AppSettings["IdsAdminPassword"]);
                var serverAddress = config.WebServiceUrl;
                // Keeps the text before the first colon, prefixed with "//": "server01:8080/api"
                // gives "//server01", and a value with no colon is used whole.
                var hostname = "//" + serverAddress.Substring(0, serverAddress.IndexOf(":") >= 0 ? serverAddress.IndexOf(":") : serverAddress.Length);
                vaultHelper = new VaultHelper(adminVaultClient.SessionID, config.VaultInstallServiceUrl, hostname);
            }

            vaultHelper.SetResourcesURLs(resources);
            #endregion

            return resources;
        }
    }
}
