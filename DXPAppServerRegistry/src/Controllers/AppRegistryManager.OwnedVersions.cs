/*
 * Appends to a caller-supplied list the published product versions that the current trustees can
 * access and that suit a given platform version. The method joins versions to their access
 * entries, filters them by platform bounds or by update chain, and adds the matches to the list
 * without clearing it.
 */
namespace DXPAppServerRegistry.Controllers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;
    using System.Web;
    using DXPAppServerRegistry.Models;

    public partial class AppRegistryManager
    {
        private void GetOwnedVersions(DXPAppServerRegistry.Models.ASR_PlatformVersion platformVersion, DXPAppServerRegistry.Models.Entities DataEntities, System.Collections.Generic.List<string> OwnedProductGuids, 
                                                                                       System.Collections.Generic.List<DXPAppServerRegistry.Models.ASR_ProductVersion> ProductVersions)

        {

            // With no owned products nothing can pass the ownership filter, so the query is
            // skipped.
            if (OwnedProductGuids.Count > 0)
            {
                // Get trustees
                List<string> trusteeGuids = GetTrusteeGUIDs();



                // The composite key includes constant true fields, so a version matches only
                // access rows whose object is its revision, whose rights are positive and whose
                // trustee is current.
                var ownedProductsEntry = DataEntities.TBL_ProductVersions.Join(DataEntities.TBL_ProductsACL,
                                                       version => new { Object = version.RevisionGuid, Active = true, Mine = true },
                                                       ACL => new { Object = ACL.ObjectGuid, Active = ACL.AccessRights > 0, Mine = trusteeGuids.Contains(ACL.TrusteeGuid) },
                                                       (version, ACL) => new { version, ACL });

                // Ordinary versions need every platform bound met, with zero on either side
                // meaning no bound. Update versions must be newer than pProduct and older than the
                // lowest owned break above it. For example, pProduct 5 with breaks 8 and 12 admits
                // versions 6 and 7 only.
                var ownedVersionEntries =
                ownedProductsEntry.Where(entry => entry.version.Active == 1 &&
                          ((entry.version.MelnotroUpdate == 0 &&
                          (entry.version.pDXP == 0 || entry.version.pDXP <= platformVersion.pDXP || platformVersion.pDXP == 0) &&
                          (entry.version.pEDP == 0 || entry.version.pEDP <= platformVersion.pEDP || platformVersion.pEDP == 0) &&
                          (entry.version.pMaxDXP == 0 || entry.version.pMaxDXP > platformVersion.pMaxDXP || platformVersion.pMaxDXP == 0) &&
                          (entry.version.pMaxEDP == 0 || entry.version.pMaxEDP > platformVersion.pMaxEDP || platformVersion.pMaxEDP == 0))
                          || (entry.version.MelnotroUpdate != 0 &&
                          entry.version.Version > platformVersion.pProduct &&
                          (platformVersion.pProduct == 0 ||
                             entry.version.Version < (DataEntities.TBL_ProductVersions.Any(v => v.Version > platformVersion.pProduct && v.IsBreak == 1 && OwnedProductGuids.Contains(v.ProductGuid))
                                ? DataEntities.TBL_ProductVersions.Where(v => v.Version > platformVersion.pProduct && v.IsBreak == 1 && OwnedProductGuids.Contains(v.ProductGuid)).OrderBy(v => v.Version).FirstOrDefault().Version
                                : long.MaxValue)))) &&
                          entry.version.Status == "published" && OwnedProductGuids.Contains(entry.version.ProductGuid));

                // ToList runs the query, and the results are appended to any entries already in
                // the list.
                ProductVersions.AddRange(ownedVersionEntries.Select(entry => entry.version).ToList());
            }
        }

    }
}
