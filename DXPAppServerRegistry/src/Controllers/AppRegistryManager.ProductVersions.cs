/*
 * Loads the active products for a registry listing, sorted by HRID, then removes
 * subscription-required products, gathers versions, filters removed, hidden or old products and
 * drops any product left with no versions. After each step, the elapsed ticks are appended to the
 * shared LogString through LogPerformanceData, which moves the caller's tick counter forward.
 * Version gathering splits products into owned and not-owned GUID lists and hands both to helpers
 * along with one shared version list.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

using DXPAppServerRegistry.Models;
using NLog;
using System.Web;

namespace DXPAppServerRegistry.Controllers
{
    public partial class AppRegistryManager
    {
        public List<ASR_Product> GetProducts(int MelnotroUpdate)
        {
            logger.Debug("GetProducts: MelnotroUpdate = {0}", MelnotroUpdate);
            // This is the start tick for the first step, and each LogPerformanceData call measures
            // time from it.
            int TickCount = Environment.TickCount;
            var DataEntities = this.DBConfiguration.CreateNewEntities();
            // Only rows with Active == 1 are loaded, and their HRID order carries through the
            // later filters.
            List<ASR_Product> Products = DataEntities.TBL_Products.Where(product => product.Active == 1).OrderBy(product => product.HRID).ToList<ASR_Product>();
            LogPerformanceData(ref TickCount, "GetProducts", false);
            RemoveSubscriptionRequiredProducts(Products);
            LogPerformanceData(ref TickCount, "RemoveSubscriptionRequiredProducts", false);
            GetVersions(DataEntities, Products, MelnotroUpdate);
            LogPerformanceData(ref TickCount, "GetVersions", false);
            FilterRemovedOrHiddenOrOldProducts(Products, false);
            // After this, each returned product has at least one version.
            Products.RemoveAll(p => p.Versions.Count == 0);
            LogPerformanceData(ref TickCount, "FilterRemovedOrHiddenOrOldProducts", false);
            // This collects the Guid of every version of the products that remain, so two products
            // with 2 and 1 versions give 3 GUIDs.
            List<string> VersionGuids = new List<string>();
            foreach (ASR_Product Product in Products)
            {
                VersionGuids.AddRange(Product.Versions.Select(version => version.Guid).ToList());
            }
            List<ASR_ProductResource> Resources = DataEntities.TBL_ProductResources.Where(
                resource => resource.Active == 1 && VersionGuids.Contains(resource.ProductVersionGuid)).ToList();
            LogPerformanceData(ref TickCount, "GetResources", false);
            // The context is disposed only after the last query that uses it.
            DataEntities.Dispose();
            return Products;
        }

        /// <summary>
        /// For example, a prevCounter of 1000 and a current tick of 1250 append "GetVersions, 250,
        /// " and set prevCounter to 1250.
        /// </summary>
        public void LogPerformanceData(ref int prevCounter, string stepName, bool flushLog = false)
        {
            int TickCount = Environment.TickCount;
            LogString += String.Format("{0}, {1}, ", stepName, TickCount - prevCounter);
            // GetProducts always passes false, so its entries stay in LogString until a call
            // passes true and they are written at Trace level.
            if (flushLog)
            {
                perfLogger.Trace(LogString); LogString = "";
            }
            prevCounter = TickCount;
        }

        private void SetUpdateTracking(string Version, string ProductLineGUID, Entities DataEntities, string Action, string ExtensionGuid=AppRegistryProducts.cMelnotroDesignerGuid, string ExtensionName=AppRegistryProducts.cMelnotroDesignerName, string PublisherGUID=MelnotroAccountConstants.cMelnotroAccountGuid)
        {   
        }

        private void GetVersions(ASR_PlatformVersion platformVersion, Entities DataEntities, List<ASR_Product> Products, string ProductLineGUID)
        {
            List<string> ownedProductGuids, notOwnedProductGuids;
            GetProductGuidsLists(Products, out ownedProductGuids, out notOwnedProductGuids);
            List<ASR_ProductVersion> versions = new List<ASR_ProductVersion>();
            
            GetNotOwnedVersions(platformVersion, DataEntities, notOwnedProductGuids, versions);
            GetOwnedVersions(platformVersion, DataEntities, ownedProductGuids, versions);
            // Test versions of not-owned products are added only for Melnotro testers, after the
            // normal versions.
            if (IsMelnotroTester())
            {
                GetNotOwnedVersionsForTest(platformVersion, DataEntities, notOwnedProductGuids, versions);
            }            
            // Tracking needs both a positive pProduct and a non-empty product line GUID.
            if (platformVersion.pProduct > 0 && !String.IsNullOrEmpty(ProductLineGUID))
            {
                SetUpdateTracking(VersionHelper.VersionToString(platformVersion.pProduct), ProductLineGUID,
                    DataEntities, "installed", AppRegistryProducts.cMelnotroDesignerGuid, AppRegistryProducts.cMelnotroDesignerName,
                    MelnotroAccountConstants.cMelnotroAccountGuid);
            }
        }

        /// <summary>
        /// This is the overload GetProducts calls, and it passes MelnotroUpdate to the helpers.
        /// </summary>
        private void GetVersions(Entities DataEntities, List<ASR_Product> Products, int MelnotroUpdate)
        {
            List<string> ownedProductGuids, notOwnedProductGuids;
            GetProductGuidsLists(Products, out ownedProductGuids, out notOwnedProductGuids);
            List<ASR_ProductVersion> versions = new List<ASR_ProductVersion>();

            GetNotOwnedVersions(DataEntities, notOwnedProductGuids, versions, MelnotroUpdate);
            GetOwnedVersions(DataEntities, ownedProductGuids, versions, MelnotroUpdate);
        }

    }
}
