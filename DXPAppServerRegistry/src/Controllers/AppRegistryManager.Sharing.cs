/*
 * Manages sharing (access-control entries) for registry products and their versions. Each public
 * add or delete method validates the entries down to one object ID. It then finds the active
 * product by item GUID, or the active version by revision GUID and then its product. It applies
 * the change to that object through AddObjectACL or DeleteObjectACL. Next,
 * ProcessMelnotroUpdateLinksACL repeats the change on child revisions linked from flagged update
 * versions of products in the updates category. Reads come either live from the vault (GetSharing)
 * or from the database ACL table (GetSharings), and each call opens its own Entities context.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Melnotro.NetConfiguration;
using DXPAppServerRegistry.Models;
using Melnotro.Sdk.DxpAppServer.IDSServiceProxy;
using Melnotro.Sdk.DxpAppServer;
using Melnotro.Sdk.DxpAppServer.VaultServiceProxy;
using NLog;
using System.Web.Hosting;
using Melnotro.Installation;

#pragma warning disable CS0618

namespace DXPAppServerRegistry.Controllers
{
    public partial class AppRegistryManager
    {
        /// <summary>
        /// Mirrors a sharing change onto item revisions linked as children of update versions, and
        /// returns silently for a null product or one outside the updates category.
        /// </summary>
        void ProcessMelnotroUpdateLinksACL(bool ToDelete, ASR_Product Product, ASR_ACLEntryXML[] ACLEntries, ASR_ProductVersion Version = null)
        {
            var updateForms = new List<ASR_ProductVersion>();

            if (Product == null)
            {
                return;
            }

            if (Product.CategoryGuid != AppRegistryCategories.cMelnotroUpdates)
            {
                return;
            }

            Entities Entities = DBConfiguration.CreateNewEntities();

            // With no Version given, every active version of the product is considered; otherwise
            // only the one passed in.
            if (Version == null)
            {
                var ActiveVersions = (from Versions in Entities.TBL_ProductVersions
                                where Versions.Active == 1 && Versions.ProductGuid == Product.Guid
                                select Versions);
                // AddRange enumerates the query here, so the versions are loaded while the context
                // is still open.
                updateForms.AddRange(ActiveVersions);
            } else
            {
                updateForms.Add(Version);
            }

            var RevisionGuids = new List<string>();

            // Only versions whose MelnotroUpdate flag equals 1 contribute a revision GUID; for
            // example, two active versions flagged 1 and 0 yield one GUID.
            foreach (var updateForm in updateForms)
            {
                if (updateForm.MelnotroUpdate == 1)
                {
                    RevisionGuids.Add(updateForm.RevisionGuid);
                }
            }
  
            // The vault is queried only when at least one revision qualifies.
            if (RevisionGuids.Count > 0)
            {
                var ItemRevisionLinks = vaultHelper.GetItemRevisionLinks(RevisionGuids);
                var ChildItemRevisionGUIDS = new List<string>();

                foreach (var itemRevisionLink in ItemRevisionLinks)
                {
                    ChildItemRevisionGUIDS.Add(itemRevisionLink.ChildItemRevisionGUID);
                }

                // Links may resolve to no children, in which case nothing is sent to the vault.
                if (ChildItemRevisionGUIDS.Count > 0)
                {
                    var aCLEntryList = new _TACLEntryList();
                    // ACLEntries must be non-null here, since the foreach would throw on null;
                    // each entry is converted to the vault's ACL form.
                    foreach (var ACLEntry in ACLEntries)
                    {
                        aCLEntryList.Add(ACLEntry.ToVaultACL());
                    }

                    // Changes on linked revisions go through a client authenticated with the admin
                    // user name and password read from app settings.
                    var adminVaultClient = VaultHelper.GetAdminVaultClient(MelnotroConfigurationManager.AppSettings["IdsAdminUserName"], MelnotroConfigurationManager.AppSettings["IdsAdminPassword"]);

                    // ToDelete picks removal or addition; the object type is "ItemRevision"
                    // because the linked children are revisions.
                    if (ToDelete)
                    {
                        vaultHelper.DeleteObjectsACL(ChildItemRevisionGUIDS, "ItemRevision", aCLEntryList, Entities, adminVaultClient);
                    } else
                    {
                        vaultHelper.AddObjectsACL(ChildItemRevisionGUIDS, "ItemRevision", aCLEntryList, Entities, adminVaultClient);
                    }
                }
            }
            // The context is disposed only on the normal path through the method.
            Entities.Dispose();
        }

        /// <summary>
        /// Wraps a single trustee and scope mode into one entry, with accessRights defaulting to 1,
        /// and delegates to the array overload.
        /// </summary>
        void ProcessMelnotroUpdateLinksACL(bool ToDelete, ASR_Product Product, string trusteeGuid, ASR_ACLUserScopeMode userScopeMode, int accessRights = 1, ASR_ProductVersion Version = null)
        {
            var newACLEntry = new ASR_ACLEntryXML();
            newACLEntry.AllowPermissions = accessRights;
            newACLEntry.UserScope = trusteeGuid;            
            newACLEntry.UserScopeMode = userScopeMode;

            ProcessMelnotroUpdateLinksACL(ToDelete, Product, new ASR_ACLEntryXML[] { newACLEntry }, Version);
        }

        /// <summary>
        /// Shares a product item. A null or empty ID from ValidateACLEntries means a silent return,
        /// and the product lookup compares item GUIDs case-insensitively by upper-casing both
        /// sides.
        /// </summary>
        public void AddSharing(ASR_ACLEntryXML[] ACLEntries)
        {
            var objectID = ValidateACLEntries(ACLEntries);
            if (String.IsNullOrEmpty(objectID))
            {
                return;
            }

            logger.Debug("AddSharing: objectID = {0}", objectID);

            Entities Entities = DBConfiguration.CreateNewEntities();
            var ActiveProducts = (from Products in Entities.TBL_Products where Products.Active == 1 && Products.ItemGuid.ToUpper() == objectID.ToUpper() select Products);
            var _Product = ActiveProducts.FirstOrDefault();
            // No active product with that item GUID is an error, not a silent return.
            if (_Product == null)
            {
                throw new Exception(String.Format("Failed to get product by ObjectID {0}", objectID));
            }
            AddObjectACL(objectID, "Item", _Product, ACLEntries);

            // No version is passed, so every active flagged version of the product gets the same
            // ACL entries.
            ProcessMelnotroUpdateLinksACL(false, _Product, ACLEntries);
        }

        /// <summary>
        /// Shares one version: the object ID is matched against revision GUIDs, and the owning
        /// product is needed for both ACL steps.
        /// </summary>
        public void AddVersionsSharing(ASR_ACLEntryXML[] ACLEntries)
        {
            var objectID = ValidateACLEntries(ACLEntries);
            if (String.IsNullOrEmpty(objectID))
            {
                return;
            }

            logger.Debug("AddVersionsSharing: objectID = {0}", objectID);

            Entities Entities = DBConfiguration.CreateNewEntities();
            var ActiveVersions = (from Versions in Entities.TBL_ProductVersions where Versions.Active == 1 && Versions.RevisionGuid.ToUpper() == objectID.ToUpper() select Versions);
            var _Version = ActiveVersions.FirstOrDefault();
            if (_Version == null)
            {
                throw new Exception(String.Format("Failed to get version by ObjectID {0}", objectID));
            }

            // Find looks the product up by primary key using the version's ProductGuid.
            var _Product = Entities.TBL_Products.Find(_Version.ProductGuid);
            if (_Product == null)
            {
                throw new Exception(String.Format("Failed to get product"));
            }

            AddObjectACL(objectID, "ItemRevision", _Product, ACLEntries);

            // Passing _Version limits the linked-revision step to this one version.
            ProcessMelnotroUpdateLinksACL(false, _Product, ACLEntries, _Version);
        }

        /// <summary>
        /// Reverse of AddSharing: removes the entries from the product item, then from revisions
        /// linked by all its active flagged versions.
        /// </summary>
        public void DeleteSharing(ASR_ACLEntryXML[] ACLEntries)
        {
            var objectID = ValidateACLEntries(ACLEntries);
            if (String.IsNullOrEmpty(objectID))
            {
                return;
            }

            logger.Debug("DeleteSharing: objectID = {0}", objectID);

            Entities Entities = DBConfiguration.CreateNewEntities();
            var ActiveProducts = (from Products in Entities.TBL_Products where Products.Active == 1 && Products.ItemGuid.ToUpper() == objectID.ToUpper() select Products);
            var _Product = ActiveProducts.FirstOrDefault();
            if (_Product == null)
            {
                throw new Exception(String.Format("Failed to get product by ObjectID {0}", objectID));
            }
            DeleteObjectACL(objectID, "Item", _Product, ACLEntries);

            ProcessMelnotroUpdateLinksACL(true, _Product, ACLEntries );
        }

        /// <summary>
        /// Reverse of AddVersionsSharing, limited to the single version whose revision GUID
        /// matches.
        /// </summary>
        public void DeleteVersionsSharing(ASR_ACLEntryXML[] ACLEntries)
        {
            var objectID = ValidateACLEntries(ACLEntries);
            if (String.IsNullOrEmpty(objectID))
            {
                return;
            }

            logger.Debug("DeleteVersionsSharing: objectID = {0}", objectID);

            Entities Entities = DBConfiguration.CreateNewEntities();
            var ActiveVersions = (from Versions in Entities.TBL_ProductVersions where Versions.Active == 1 && Versions.RevisionGuid.ToUpper() == objectID.ToUpper() select Versions);
            var _Version = ActiveVersions.FirstOrDefault();
            if (_Version == null)
            {
                throw new Exception(String.Format("Failed to get product or version by ObjectID {0}", objectID));
            }

            var _Product = Entities.TBL_Products.Find(_Version.ProductGuid);
            if (_Product == null)
            {
                throw new Exception(String.Format("Failed to get product"));
            }

            DeleteObjectACL(objectID, "ItemRevision", _Product, ACLEntries);

            ProcessMelnotroUpdateLinksACL(true, _Product, ACLEntries, _Version);
        }
        /// <summary>
        /// Gets the sharing.
        /// </summary>
        /// <param name="objectId">The object unique identifier.</param>
        /// <returns></returns>
        public ASR_ACLEntryXML[] GetSharing(string objectId)
        {
            logger.Debug("GetSharing: objectId = {0}", objectId);

            // Reads the current ACL live from the vault for one object and converts each entry to
            // the XML form.
            return vaultHelper.GetObjectACL(objectId).ConvertAll(p => p.ToXMLACL()).ToArray();
        }

        /// <summary>
        /// Gets the sharing.
        /// </summary>
        /// <param name="objectIds">The object ids.</param>
        /// <returns></returns>
        public ASR_ACLEntryXML[] GetSharings(string[] objectIds)
        {
            // A null objectIds array throws here, inside string.Join, before any query runs.
            logger.Debug("GetSharings: objectIds = {0}", string.Join(", ", objectIds));

            var db = DBConfiguration.CreateNewEntities();
            // Unlike the lookups above, Contains matches ObjectGuid exactly, with no upper-casing;
            // an empty array yields an empty result.
            var aclRows = from ProductsACL in db.TBL_ProductsACL
                          where objectIds.Contains(ProductsACL.ObjectGuid)
                          select ProductsACL;

            // Rows are materialised with ToList before the explicit cast to ASR_ACLEntryXML is
            // applied to each one.
            return aclRows.ToList().ConvertAll(p => (ASR_ACLEntryXML) p).ToArray();
        }

        /// <summary>
        /// Gets the vault service URL.
        /// </summary>
        /// <returns></returns>
        public string GetVaultServiceUrl()
        {
            string vaultServiceUrl = config.VaultServiceUrl;

            Uri uri = new Uri(vaultServiceUrl);
            // A loopback vault address is rebuilt from its scheme, config.WebServiceUrl as the
            // host part, and its path, so port and query of the configured URL are not carried
            // over.
            if (uri.IsLoopback)
            {
                return string.Format("{0}://{1}{2}", uri.Scheme, config.WebServiceUrl, uri.AbsolutePath);
            }

            return vaultServiceUrl;
        }

        public void InstallationStatus(bool Success, string ProductVersionGUID, string Action)
        {         
            // Failed installations return at once; only successful ones reach the debug log.
            if (Success == false) { return; }

            logger.Debug("InstallationStatus: ProductVersionGUID = {0}", ProductVersionGUID);
        }

        private bool IsUserProductDevelopment()
        {
            return false && user == null;
        }
    }
}
