/*
 * Reads products and product versions from the registry database, opening a new entity context on
 * each call and narrowing rows by active flag, publisher, licence code and platform version. Each
 * product listing loads active product rows ordered by HRID and passes them through
 * RemoveSubscriptionRequiredProducts. It then attaches versions with GetVersions, prunes them with
 * FilterRemovedOrHiddenOrOldProducts and drops products left with no versions. The single-version
 * lookup reuses GetProduct and keeps only the requested version. The organization and third-party
 * listings first require an admin check to pass.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Collections.Generic;
using Ionic.Zip;
using NLog;
using DXPAppServerRegistry.Controllers;
using DXPAppServerRegistry.Models;
using Melnotro.Sdk.DxpAppServer.IDSServiceProxy;

namespace DXPAppServerRegistry.Controllers
{
    public partial class AppRegistryManager
    {
        /// <summary>
        /// Finds the version row by key and reloads its parent product through GetProduct with the
        /// caller's platform and licence code. The version is returned only if it is still in that
        /// product's filtered Versions list; an unknown GUID or a filtered-out version gives null.
        /// An empty GUID throws.
        /// </summary>
        public ASR_ProductVersion GetProductVersionByGUID(string versionGuid, ASR_PlatformVersion platformVersion, string licenseCode)
        {
            logger.Debug("GetProductVersionByGUID: versionGuid = {0}",versionGuid);
            if (string.IsNullOrEmpty(versionGuid))
            {
                throw new Exception(ErrorMessages.EmptyIdentifierError("VersionGuid"));
            }
            var entities = DBConfiguration.CreateNewEntities();
            // Find looks up by primary key and yields null for an unknown GUID, so the method
            // returns null instead of throwing.
            ASR_ProductVersion ProductVersion = entities.TBL_ProductVersions.Find(versionGuid);
            if (ProductVersion == null) return null;
            ASR_Product product = GetProduct(ProductVersion.ProductGuid, entities, platformVersion, false, licenseCode);
            if (product != null)
            {
                // Keeps only the requested version; if GetProduct's filters had already removed
                // it, the list is empty and the next check returns null.
                product.Versions.RemoveAll(v => v.Guid != versionGuid);
                ASR_ProductVersion version = product.Versions.FirstOrDefault();
                if (version == null)
                {
                    return null;
                }
                // Active resource rows of this version are handed to vaultHelper.SetResourcesURLs,
                // and the one remaining version to SetVersionsURLs, before it is returned.
                var resources = entities.TBL_ProductResources.Where(resource => resource.Active == 1 && resource.ProductVersionGuid == version.Guid).ToList();
                vaultHelper.SetResourcesURLs(resources);
                vaultHelper.SetVersionsURLs(product.Versions);
                return version;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Each GUID goes through GetProductVersionByGUID's platform and licence filters; unknown
        /// or filtered-out versions are left out.
        /// </summary>
        public List<ASR_ProductVersion> GetProductVersionsByGUIDs(string[] versionGuids, ASR_PlatformVersion platformVersion, string licenseCode)
        {
            // Input order is kept and nulls are dropped, so three GUIDs with one unknown give two
            // versions; a GUID given twice yields the version twice, each from its own database
            // lookup.
            return versionGuids.Select(guid => GetProductVersionByGUID(guid, platformVersion, licenseCode)).Where(version => version != null).ToList();
        }

        /// <summary>
        /// Restricted to admins; returns the active products published by the current user's
        /// account, with Versions eagerly loaded. Every result is marked OwnProduct, and
        /// onlyLastVersion is handed straight to FilterRemovedOrHiddenOrOldProducts.
        /// </summary>
        public List<ASR_Product> GetProductsForOrganization(bool onlyLastVersion = true)
        {
            logger.Debug("GetProductsForOrganization");
            if (!IsUserAdmin())
            {
                throw new Exception(ErrorMessages.AdminPrivilegesRequired());
            }
            Entities entities = DBConfiguration.CreateNewEntities();
            // The account id is upper-cased before comparison, so only rows whose PublisherGuid is
            // stored in upper case match.
            List<ASR_Product> result = entities.TBL_Products.Include(p => p.Versions)
                .Where(product => product.Active == 1 && product.PublisherGuid == user.AccountId.ToUpper())
                .OrderBy(product => product.HRID).ToList();
            FilterRemovedOrHiddenOrOldProducts(result, onlyLastVersion);
            result.ForEach(p => p.OwnProduct = true);
            return result;
        }

        /// <summary>
        /// Behind a different admin check than GetProductsForOrganization; lists active products
        /// from every publisher except the current account.
        /// </summary>
        public List<ASR_Product> GetThirdPartyExtensions()
        {
            logger.Debug("GetThirdPartyExtensions");
            if (!IsMelnotroAdmin())
            {
                throw new Exception(ErrorMessages.AdminPrivilegesRequired());
            }
            Entities entities = DBConfiguration.CreateNewEntities();
            List<ASR_Product> result = entities.TBL_Products.Where(product => product.Active == 1 && product.PublisherGuid != user.AccountId.ToUpper()).OrderBy(product => product.HRID).ToList();
            // Versions are attached with a default-constructed platform version and an empty
            // product line GUID, and no licence filtering is applied here.
            GetVersions(new ASR_PlatformVersion(), entities, result, "");
            FilterRemovedOrHiddenOrOldProducts(result, true);
            // Products whose versions were all filtered away are removed so no entry with an empty
            // Versions list is returned.
            result.RemoveAll(P => P.Versions.Count == 0);
            return result;
        }

        /// <summary>
        /// Both arguments are checked before logging, because string.Join would throw on a null
        /// list.
        /// </summary>
        public List<ASR_Product> GetProductsByGuids(List<string> guids, ASR_PlatformVersion platformVersion, string licenseCode)
        {
            if (platformVersion == null)
            {
                throw new Exception(ErrorMessages.EmptyIdentifierError("platformVersion"));
            }
            if (guids == null)
            {
                throw new Exception(ErrorMessages.EmptyIdentifierError("guids"));
            }
            logger.Debug("GetProductsByGuids: guids = {0}", string.Join(", ", guids));
            var entities = DBConfiguration.CreateNewEntities();
            // guids.Contains becomes a SQL IN test; unknown GUIDs match nothing and a duplicate
            // GUID still yields one row per product.
            List<ASR_Product> returnedProducts = entities.TBL_Products.Where(product => product.Active == 1 && guids.Contains(product.Guid)).OrderBy(product => product.HRID).ToList();
            // Licence filtering runs before GetVersions, so versions are never loaded for products
            // it removes.
            RemoveSubscriptionRequiredProducts(returnedProducts, licenseCode);
            GetVersions(platformVersion, entities, returnedProducts, "");
            FilterRemovedOrHiddenOrOldProducts(returnedProducts, true);
            returnedProducts.RemoveAll(p => p.Versions.Count == 0);

            List<string> VersionGuids = new List<string>();
            // Collects the version GUIDs of the surviving products to select their active resource
            // rows.
            foreach (ASR_Product product in returnedProducts)
            {
                VersionGuids.AddRange(product.Versions.Select(version => version.Guid).ToList());
            }
            var resources = entities.TBL_ProductResources.Where(resource => resource.Active == 1 && VersionGuids.Contains(resource.ProductVersionGuid)).ToList();

            return returnedProducts;
        }

        /// <summary>
        /// Overload without platform or licence: it calls the parameterless
        /// RemoveSubscriptionRequiredProducts, GetVersions with -1, and passes false where the
        /// other listings pass true as FilterRemovedOrHiddenOrOldProducts' onlyLastVersion flag.
        /// </summary>
        public List<ASR_Product> GetProductsByGuids(List<string> guids)
        {
            if ( guids == null)
            {
                throw new Exception(ErrorMessages.EmptyIdentifierError("guids"));
            }
            logger.Debug("GetProductsByGuids: guids = {0}", string.Join(", ", guids));
            var entities = DBConfiguration.CreateNewEntities();
            List<ASR_Product> returnedProducts = entities.TBL_Products.Where(product => product.Active == 1 && guids.Contains(product.Guid)).OrderBy(product => product.HRID).ToList();
            RemoveSubscriptionRequiredProducts(returnedProducts);
            GetVersions(entities, returnedProducts, -1);
            FilterRemovedOrHiddenOrOldProducts(returnedProducts,false);
            returnedProducts.RemoveAll(p => p.Versions.Count == 0);

            List<string> VersionGuids = new List<string>();
            foreach (ASR_Product product in returnedProducts)
            {
                VersionGuids.AddRange(product.Versions.Select(version => version.Guid).ToList());
            }
            var resources = entities.TBL_ProductResources.Where(resource => resource.Active == 1 && VersionGuids.Contains(resource.ProductVersionGuid)).ToList();

            return returnedProducts;
        }

        /// <summary>
        /// Same pipeline as the platform-aware GetProductsByGuids, but rows are matched on HRID
        /// instead of GUID.
        /// </summary>
        public List<ASR_Product> GetProductsByHrids(List<string> hrids, ASR_PlatformVersion platformVersion, string licenseCode)
        {
            if (platformVersion == null)
            {
                throw new Exception(ErrorMessages.EmptyIdentifierError("platformVersion"));
            }
            if (hrids == null)
            {
                throw new Exception(ErrorMessages.EmptyIdentifierError("hrids"));
            }
            logger.Debug("GetProductsByHrids: hrids = {0}", string.Join(", ", hrids));
            var entities = DBConfiguration.CreateNewEntities();
            List<ASR_Product> returnedProducts = entities.TBL_Products.Where(product => product.Active == 1 && hrids.Contains(product.HRID)).OrderBy(product => product.HRID).ToList();
            RemoveSubscriptionRequiredProducts(returnedProducts,licenseCode);
            GetVersions(platformVersion, entities, returnedProducts, "");
            FilterRemovedOrHiddenOrOldProducts(returnedProducts, true);
            returnedProducts.RemoveAll(p => p.Versions.Count == 0);

            List<string> VersionGuids = new List<string>();
            foreach (ASR_Product product in returnedProducts)
            {
                VersionGuids.AddRange(product.Versions.Select(version => version.Guid).ToList());
            }
            var resources = entities.TBL_ProductResources.Where(resource => resource.Active == 1 && VersionGuids.Contains(resource.ProductVersionGuid)).ToList();

            return returnedProducts;
        }

        /// <summary>
        /// Lists active products of one product line, optionally narrowed to a category, and runs
        /// them through the same licence, version and filter steps. Environment.TickCount gives a
        /// millisecond stamp that is handed by ref to LogPerformanceData after each stage.
        /// </summary>
        public List<ASR_Product> GetProducts(ASR_PlatformVersion platformVersion, string productLineGuid, string categoryGuid, string licenseCode)
        {
            logger.Debug("GetProducts: productLineGuid = {0}, categoryGuid = {1}", productLineGuid, categoryGuid);
            var time = Environment.TickCount;

            // This check comes after the debug log and the timer start, so a null platform is
            // still logged before the throw.
            if (platformVersion == null)
            {
                throw new Exception(ErrorMessages.EmptyIdentifierError("platformVersion"));
            }
            var entities = DBConfiguration.CreateNewEntities();
            List<ASR_Product> returnedProducts = entities.TBL_Products.Where(product => product.Active == 1 && product.ProductLineGuid == productLineGuid).OrderBy(product => product.HRID).ToList();
            if (!string.IsNullOrEmpty(categoryGuid))
            {
                // Runs in memory after the query as a substring test, so a category GUID matches
                // any product whose CategoryGuid string contains it.
                returnedProducts.RemoveAll(product => !product.CategoryGuid.Contains(categoryGuid));
            }
            LogPerformanceData(ref time, "GetProducts", false);
            RemoveSubscriptionRequiredProducts(returnedProducts, licenseCode);
            LogPerformanceData(ref time, "RemoveSubscriptionRequiredProducts", false);
            // Unlike the other listings, the product line GUID is passed to GetVersions here
            // instead of an empty string.
            GetVersions(platformVersion, entities, returnedProducts, productLineGuid);
            LogPerformanceData(ref time, "GetVersions", false);
            FilterRemovedOrHiddenOrOldProducts(returnedProducts, true);
            returnedProducts.RemoveAll(p => p.Versions.Count == 0);
            LogPerformanceData(ref time, "FilterRemovedOrHiddenOrOldProducts", false);
            List<string> VersionGuids = new List<string>();
            foreach (ASR_Product product in returnedProducts)
            {
                VersionGuids.AddRange(product.Versions.Select(version => version.Guid).ToList());
            }
            var resources = entities.TBL_ProductResources.Where(resource => resource.Active == 1 && VersionGuids.Contains(resource.ProductVersionGuid)).ToList();
            LogPerformanceData(ref time, "GetResources",false);
            return returnedProducts;
        }
    }
}
