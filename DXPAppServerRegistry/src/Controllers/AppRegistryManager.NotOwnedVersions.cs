/*
 * Appends to a caller's list the product versions of not-owned products that the current trustees
 * can reach through an active ACL row and that fit the given platform version. Both methods run
 * the same query over the passed Entities context, and the test variant differs only in dropping
 * the lifecycle-state filter. Results go in through AddRange, so entries already in the list are
 * kept and a repeated call adds the matching rows again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using DXPAppServerRegistry.Models;
using System.Linq.Expressions;

namespace DXPAppServerRegistry.Controllers
{
    public partial class AppRegistryManager
    {
        /// <summary>
        /// A version joins to ACL rows whose ObjectGuid equals its RevisionGuid, whose AccessRights
        /// is positive and whose TrusteeGuid is in the trustee list, so a version matched by two
        /// such rows is added twice. Minimum bounds must not exceed the platform's, and maximum
        /// bounds must be strictly above it: a pMaxDXP of 12 against a platform pMaxDXP of 12 is
        /// rejected, while 13 passes.
        /// </summary>
        private void GetNotOwnedVersions(ASR_PlatformVersion platformVersion, Entities DataEntities, List<string> NotOwnedProductGuids, List<ASR_ProductVersion> ProductVersions)
        {
            // With no product GUIDs, both the query and the trustee lookup are skipped and
            // ProductVersions is left as it was.
            if (NotOwnedProductGuids.Count > 0)
            {
                // When MelnotroUpdate is nonzero and the platform's pProduct is zero, the break
                // cap is skipped entirely, but Version must still be greater than zero.
                List<string> trusteeGuids = GetTrusteeGUIDs();
                // A zero on either side of a pDXP, pEDP, pMaxDXP or pMaxEDP pair turns that bound
                // off. When MelnotroUpdate is nonzero, the cap is the lowest IsBreak version above
                // pProduct across all not-owned products, not per product. It is long.MaxValue if
                // no such version exists. For example, with breaks at 5 and 8 above pProduct 3,
                // only versions 4 are kept.
                ProductVersions.AddRange((from version in DataEntities.TBL_ProductVersions join ACL in DataEntities.TBL_ProductsACL on new { Object = version.RevisionGuid, Active = true, Mine = true } equals new { Object = ACL.ObjectGuid, Active = (ACL.AccessRights > 0), Mine = trusteeGuids.Contains(ACL.TrusteeGuid) } where (version.Active == 1) && (((version.MelnotroUpdate == 0) && ((version.pDXP == 0) || (version.pDXP <= platformVersion.pDXP) || (platformVersion.pDXP == 0)) && ((version.pEDP == 0) || (version.pEDP <= platformVersion.pEDP) || (platformVersion.pEDP == 0)) && ((version.pMaxDXP == 0) || (version.pMaxDXP > platformVersion.pMaxDXP) || (platformVersion.pMaxDXP == 0)) && ((version.pMaxEDP == 0) || (version.pMaxEDP > platformVersion.pMaxEDP) || (platformVersion.pMaxEDP == 0))) || ((version.MelnotroUpdate != 0) && (version.Version > platformVersion.pProduct) && ((platformVersion.pProduct == 0) || (version.Version < (DataEntities.TBL_ProductVersions.Any(v => (v.Version > platformVersion.pProduct) && (v.IsBreak == 1) && NotOwnedProductGuids.Contains(v.ProductGuid)) ? DataEntities.TBL_ProductVersions.Where(v => (v.Version > platformVersion.pProduct) && (v.IsBreak == 1) && NotOwnedProductGuids.Contains(v.ProductGuid)).OrderBy(v => v.Version).FirstOrDefault().Version : long.MaxValue))))) && ((version.LifeCycleStateGuid == VaultHelper.cPublicStateGUID) || (version.LifeCycleStateGuid == VaultHelper.cBetaStateGUID)) && (version.Status == @"published") && NotOwnedProductGuids.Contains(version.ProductGuid) select version).ToList<ASR_ProductVersion>());
            }
        }

        /// <summary>
        /// GetNotOwnedVersions for testers: versions in every lifecycle state, not only public and beta.
        /// </summary>
        private void GetNotOwnedVersionsForTest(ASR_PlatformVersion platformVersion, Entities DataEntities, List<string> NotOwnedProductGuids, List<ASR_ProductVersion> ProductVersions)
        {
            // Same early exit as the main method: an empty GUID list leaves ProductVersions
            // untouched.
            if (NotOwnedProductGuids.Count > 0)
            {
                // The trustee list is read once per call and reused inside the join condition for
                // every ACL row.
                List<string> trusteeGuids = GetTrusteeGUIDs();
                // Apart from the missing lifecycle check, rows must still be active, have the
                // status published and belong to NotOwnedProductGuids, so unpublished versions
                // stay out even for testers.
                ProductVersions.AddRange((from version in DataEntities.TBL_ProductVersions join ACL in DataEntities.TBL_ProductsACL on new { Object = version.RevisionGuid, Active = true, Mine = true } equals new { Object = ACL.ObjectGuid, Active = (ACL.AccessRights > 0), Mine = trusteeGuids.Contains(ACL.TrusteeGuid) } where (version.Active == 1) && (((version.MelnotroUpdate == 0) && ((version.pDXP == 0) || (version.pDXP <= platformVersion.pDXP) || (platformVersion.pDXP == 0)) && ((version.pEDP == 0) || (version.pEDP <= platformVersion.pEDP) || (platformVersion.pEDP == 0)) && ((version.pMaxDXP == 0) || (version.pMaxDXP > platformVersion.pMaxDXP) || (platformVersion.pMaxDXP == 0)) && ((version.pMaxEDP == 0) || (version.pMaxEDP > platformVersion.pMaxEDP) || (platformVersion.pMaxEDP == 0))) || ((version.MelnotroUpdate != 0) && (version.Version > platformVersion.pProduct) && ((platformVersion.pProduct == 0) || (version.Version < (DataEntities.TBL_ProductVersions.Any(v => (v.Version > platformVersion.pProduct) && (v.IsBreak == 1) && NotOwnedProductGuids.Contains(v.ProductGuid)) ? DataEntities.TBL_ProductVersions.Where(v => (v.Version > platformVersion.pProduct) && (v.IsBreak == 1) && NotOwnedProductGuids.Contains(v.ProductGuid)).OrderBy(v => v.Version).FirstOrDefault().Version : long.MaxValue))))) && (version.Status == @"published") && NotOwnedProductGuids.Contains(version.ProductGuid) select version).ToList<ASR_ProductVersion>());
            }
        }
    }
}
