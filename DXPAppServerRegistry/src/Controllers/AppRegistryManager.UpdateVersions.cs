/*
 * Sorts products into owned and not-owned GUID lists by comparing each publisher with the caller's
 * account, then appends matching versions of each group to one shared ProductVersions list.
 * GetProductGuidsLists must run first, because its output lists feed the two version queries. Both
 * queries keep only active, published versions that the caller can reach through an ACL entry;
 * not-owned versions must also be in the public or beta lifecycle state. A separate helper returns
 * the single installer file found in a payload directory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Web;
using System.Web.Hosting;
using System.Xml.Schema;
using System.Xml.Serialization;
using Melnotro.Sdk.DxpAppServer;
using Melnotro.Sdk.DxpAppServer.IDSServiceProxy;
using DXPAppServerRegistry.Models;

namespace DXPAppServerRegistry.Controllers
{
    public partial class AppRegistryManager
    {
        /// <summary>
        /// Adds results to ProductVersions without clearing it. A MelnotroUpdate of -1 turns off
        /// the update filter; 3 would keep only versions whose MelnotroUpdate is 3.
        /// </summary>
        private void GetOwnedVersions(Entities DataEntities, List<string> OwnedProductGuids,
            List<ASR_ProductVersion> ProductVersions, int MelnotroUpdate)
        {
            // An empty list skips both the trustee lookup and the query.
            if (OwnedProductGuids.Count > 0)
            {
                List<string> trusteeGuids = GetTrusteeGUIDs();
                // The constant true fields on the left make the join keep only ACL rows for this
                // revision whose AccessRights is above zero and whose trustee is among the trustee
                // GUIDs.
                ProductVersions.AddRange(
                    (from version in DataEntities.TBL_ProductVersions
                        join ACL in DataEntities.TBL_ProductsACL on new { Object = version.RevisionGuid, Active = true, Mine = true } equals new { Object = ACL.ObjectGuid, Active = ACL.AccessRights > 0, Mine = trusteeGuids.Contains(ACL.TrusteeGuid) }
                        where (version.Active == 1) && (MelnotroUpdate == -1 || version.MelnotroUpdate == MelnotroUpdate) && version.Status == "published" && (OwnedProductGuids.Contains(version.ProductGuid))
                        select version).ToList());
            }
        }

        /// <summary>
        /// Applies the same ACL and update filters as the owned query, plus the public or beta
        /// lifecycle limit.
        /// </summary>
        private void GetNotOwnedVersions(Entities DataEntities, List<string> NotOwnedProductGuids,
            List<ASR_ProductVersion> ProductVersions, int MelnotroUpdate)
        {
            if (NotOwnedProductGuids.Count > 0)
            {
                List<string> trusteeGuids = GetTrusteeGUIDs();
                ProductVersions.AddRange(
                    (from version in DataEntities.TBL_ProductVersions
                        join ACL in DataEntities.TBL_ProductsACL on new { Object = version.RevisionGuid, Active = true, Mine = true } equals new { Object = ACL.ObjectGuid, Active = ACL.AccessRights > 0, Mine = trusteeGuids.Contains(ACL.TrusteeGuid) }
                        where (version.Active == 1) && (MelnotroUpdate == -1 || version.MelnotroUpdate == MelnotroUpdate) && (version.LifeCycleStateGuid == VaultHelper.cPublicStateGUID || version.LifeCycleStateGuid == VaultHelper.cBetaStateGUID) && version.Status == "published" && (NotOwnedProductGuids.Contains(version.ProductGuid))
                        select version).ToList());
            }
        }

        private void GetProductGuidsLists(List<ASR_Product> Products, out List<string> OwnedProductGuids,
            out List<string> NotOwnedProductGuids)
        {
            // Both sides are upper-cased, so the GUID match ignores case.
            string userAccountId = user != null ? user.AccountId.ToUpper() : string.Empty;
            OwnedProductGuids = new List<string>();
            NotOwnedProductGuids = new List<string>();
            foreach (ASR_Product asrProduct in Products)
            {
                // A product is owned when the caller's account published it.
                asrProduct.OwnProduct = asrProduct.PublisherGuid.ToUpper() == userAccountId;
                if (asrProduct.OwnProduct)
                {
                    OwnedProductGuids.Add(asrProduct.Guid);
                }
                else
                {
                    NotOwnedProductGuids.Add(asrProduct.Guid);
                }
            }
        }

        private string GetInstallerExePath(string payloadDir)
        {
            // Directory.GetFiles lists only files directly in payloadDir, so subdirectories are
            // not counted.
            string[] files = Directory.GetFiles(payloadDir);
            if (files.Length != 1)
            {
                // Throws when the directory holds zero files or more than one.
                throw new Exception(ErrorMessages.InvalidPayloadSingleFileExpected());
            }

            return files[0];
        }
    }
}
