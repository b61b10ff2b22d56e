/*
 * Builds the update view of one active product: its remaining versions after filtering, with
 * download and resource URLs attached. GetUpdateProduct loads the product by GUID and passes it
 * through GetVersions and FilterRemovedOrHiddenOrOldProducts. It then applies the lifecycle and
 * break filter, and returns null whenever no version survives a step. A VaultHelper is created
 * lazily on the instance and reused to attach URLs. Configuration and loggers are static, so all
 * instances share them.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.IO;
using System.Transactions;
using System.ServiceModel;
using System.Web.Mvc;
using DXPAppServerRegistry.Models;
using System.Xml.Xsl;
using Melnotro.NetConfiguration;
using Melnotro.NetConfiguration.Classes;
using NLog;
using Melnotro.Sdk.DxpAppServer.IDSServiceProxy;

namespace DXPAppServerRegistry.Controllers
{
    public partial class AppRegistryManager
    {
        private static AppsServerConfig config;
        private static Logger logger = LogManager.GetCurrentClassLogger();
        private static Logger perfLogger = LogManager.GetLogger("performance");

        /// <summary>
        /// Runs once before first use of the class, so every instance reads the same configuration
        /// object.
        /// </summary>
        static AppRegistryManager()
        {
            config = AppsServerConfigWrapper.Instance;
        }

        #region Product & Version

        /// <summary>
        /// Can be used for Update purposes.
        /// That means no history products will be returned, 
        /// only the latest version of each product will be included with its
        /// resources (icon and images), without the binaries.
        /// </summary>
        public ASR_Product GetUpdateProduct(string productGuid, ASR_PlatformVersion platformVersion, string licenseCode)
        {
            logger.Debug("GetProduct: productGuid = {0}", productGuid);
            // A null or empty GUID fails with an exception rather than returning null, unlike an
            // unknown GUID.
            if (String.IsNullOrEmpty(productGuid))
            {
                throw new Exception(ErrorMessages.EmptyIdentifierError("ProductGUID"));
            }

            Entities DataEntities = DBConfiguration.CreateNewEntities();
                

            // select product by guid
            var productList = DataEntities.TBL_Products.Where(products =>
                products.Guid == productGuid.ToUpper() && products.Active == 1).ToList();
            ASR_Product product = productList.FirstOrDefault();

            // An unknown or inactive GUID ends here; the context is disposed on each early return.
            if (product == null) { DataEntities.Dispose(); return null; }

            // Supplies an empty platform version when the caller gives none, so the version lookup
            // gets a non-null filter.
            if (platformVersion == null) { platformVersion = new ASR_PlatformVersion(); } // For filter

            GetVersions(platformVersion, DataEntities, new List<ASR_Product> {product}, product.ProductLineGuid);



            FilterRemovedOrHiddenOrOldProducts(new List<ASR_Product>() { product }, false);
            if (product.Versions.Count == 0) { DataEntities.Dispose(); return null; }

            // The lowest version left after the earlier filtering; the break search starts from
            // it, so breaks below it are ignored.
            var FirstVersion = product.Versions.Min(v => v.Version);

            // Looks for the product's lowest version flagged as a break at or above its lowest
            // remaining version. Later steps cut links and versions from that point on.
            var BreakVersion = DataEntities.TBL_ProductVersions
                .OrderBy(v => v.Version)
                .Where(v => v.ProductGuid == product.Guid && v.IsBreak == 1 && v.Version >= FirstVersion)
                .FirstOrDefault();

            if (this.vaultHelper == null)
            {
                var adminClient = VaultHelper.GetAdminVaultClient(MelnotroConfigurationManager.AppSettings["IdsAdminUserName"],
                        MelnotroConfigurationManager.AppSettings["IdsAdminPassword"]);
                var serverAddress = config.WebServiceUrl;
                // Keeps only the text before the first colon and prefixes "//". For example
                // "host:8080/svc" becomes "//host", and a value with no colon is used whole.
                serverAddress = "//" + serverAddress.Substring(0, serverAddress.IndexOf(":") >= 0 ? serverAddress.IndexOf(":") : serverAddress.Length);
                this.vaultHelper = new VaultHelper(adminClient.SessionID, config.VaultInstallServiceUrl, serverAddress);
            }
            // The break version is passed as null when no break row was found, which lets the
            // filter fall back to the highest version.
            FilterProductVersionsByLifecycleAndBreak(product, BreakVersion == null ? (long?)null : BreakVersion.Version);

            if (this.user != null)
            {
                vaultHelper.SetProductsVersionsURLs(new List<ASR_Product> { product });
                if (BreakVersion != null)
                {
                    // Versions at or above the break keep their entry but get an empty URL, so
                    // they are listed but not downloadable.
                    product.Versions.ForEach(v =>
                    {
                        if (v.Version >= BreakVersion.Version)
                        {
                            v.URL = String.Empty;
                        }
                    }
                    );
                }
            }

            // Filtering may have removed every version, so this check is repeated before Last() is
            // called.
            if (product.Versions.Count == 0) { DataEntities.Dispose(); return null; }

            // Takes the last entry in list order, not the highest version number.
            var version = product.Versions.Last();

            var resources = DataEntities.TBL_ProductResources.Where(resource => resource.Active == 1 && resource.ProductVersionGuid == version.Guid).ToList();

            vaultHelper.SetProductsResourcesURLs(new List<ASR_Product> { product }); 
            DataEntities.Dispose();

            return product;
        }

        private void FilterProductVersionsByLifecycleAndBreak(ASR_Product product, long? BreakVersion)
        {
            if (product == null)
            {
                return;
            }
            // Development users keep public and beta versions plus exactly one other version: the
            // highest version below the break, or the highest overall when there is no break or it
            // is zero or less. For example, with versions 1 (public), 2 and 3 (neither public nor
            // beta) and break 3, version 2 stays and 3 is removed.
            if (IsUserProductDevelopment())
            {
                long? LastVersionBeforeBreak = null;
                if (BreakVersion != null && BreakVersion.Value > 0)
                {
                    // The cast to long? makes Max return null instead of throwing when no version
                    // lies below the break. With a null target, every version that is neither
                    // public nor beta is removed.
                    LastVersionBeforeBreak = product.Versions.Where(v => v.Version < BreakVersion).Max(v => (long?)v.Version);
                }
                else
                {
                    LastVersionBeforeBreak = product.Versions.Max(v => (long?)v.Version);
                }

                product.Versions.RemoveAll(v =>
                {
                    if (v.LifeCycleStateGuid != VaultHelper.cPublicStateGUID
                        && v.LifeCycleStateGuid != VaultHelper.cBetaStateGUID)
                    {
                        return v.Version != LastVersionBeforeBreak;
                    }
                    else
                    {
                        return false;
                    }
                }
               );
            }
            else
            {
                // Other users see only public and beta versions.
                product.Versions.RemoveAll(v =>
                {
                    return v.LifeCycleStateGuid != VaultHelper.cPublicStateGUID
                        && v.LifeCycleStateGuid != VaultHelper.cBetaStateGUID;
                }
                );
            }
        }

        private static bool RemoveProductsWithoutVersions(ASR_Product product)
        {
            return product.Versions.Count == 0;
        }

        private static string ExtractVersionsGuid(ASR_ProductVersion version)
        {
            return version.Guid;
        }

        private static void SetOwnProductFlag(ASR_Product product)
        {
            product.OwnProduct = true;
        }
        #endregion

        private static bool RemoveProductsWithoutVersions_(ASR_Product P)
        {
            return P.Versions.Count == 0;
        }

        private static bool RemoveProductsWithoutVersions2(ASR_Product p)
        {
            return p.Versions.Count == 0;
        }

        private static string ExtractVersionGuid(ASR_ProductVersion version)
        {
            return version.Guid;
        }

        /// <summary>
        /// Ownership is false without a signed-in user. Otherwise it compares the publisher GUID
        /// with the account id after upper-casing both, so letter case does not matter.
        /// </summary>
        private void UpdateOwnProductFlag(ASR_Product p)
        {
            if (user == null)
            {
                p.OwnProduct = false;
            }
            else
            {
                p.OwnProduct = p.PublisherGuid.ToUpper() == user.AccountId.ToUpper();
            }
        }

        private static long? TakeVersionOnly(ASR_ProductVersion v)
        {
            return v.Version;
        }
    }
}
