/*
 * Wraps one logged-in vault session for the app registry. It finds or creates product folders,
 * creates items and revisions, uploads resource images and release archives, and fills download
 * URLs into product, version and resource models. It also edits access control lists and reads or
 * applies lifecycle state transitions. The constructor logs the client in before any other call.
 * Every URL handed back is rewritten with the stored web service address, and a static flag makes
 * the root-folder marking run once per process. Binaries are uploaded against a revision that must
 * already exist, such as one returned by CreateItemWithRevision or CreateItemNewRevision.
 */
using Melnotro.NetConfiguration.Classes;
using Melnotro.Sdk.DxpAppServer;
using Melnotro.Sdk.DxpAppServer.VaultServiceProxy;
using DXPAppServerRegistry.Models;
using NLog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Web;

namespace DXPAppServerRegistry.Controllers
{
    /// <summary>
    /// Each instance holds one session-bound vault client. Methods that accept an admin client send
    /// their ACL or state change through it instead.
    /// </summary>
    public class VaultHelper
    {
        /// <summary>
        /// Content type GUID given to every product item created by CreateItemWithRevision.
        /// </summary>
        public const string cDxpPlugin = "AD75DD65-069C-47F2-9848-971879EFD47E";
        /// <summary>
        /// Lifecycle state that every revision built by CreateItemWithRevision and
        /// CreateItemNewRevision starts in.
        /// </summary>
        public const string cPlannedStateGUID = "DD338DE1-675F-4AA9-8E2D-8FA39426DF93";
        public const string cPublicStateGUID = "B4D29A9A-68F9-4531-9899-33186E4F21B3";
        public const string cBetaStateGUID = "D4D29A91-68C9-4531-9899-33184E4F21B0";
        public const string cSubmittedStateGUID = "24B4EC71-A0C6-4E66-95C3-5C9A5F0C72C3";
        public const string cBeingReviewedStateGUID = "791A588A-A4E7-4E30-BFFA-2BE825BFCDD8";

        /// <summary>
        /// Folder type used for each folder that GetOrCreateFolderInVault creates.
        /// </summary>
        private const string cFolderTypeGUID = "28E8A24F-56A4-4384-93B1-BEC0FB2687AD";
        /// <summary>
        /// A single bit in a folder's Attributes. Code adds it only after testing that it is clear,
        /// because += on a set bit carries. For example, 4 becomes 5, but 5 + 1 would give 6 and
        /// drop the flag.
        /// </summary>
        private const int cSystemFolderAttribute = 1;
        /// <summary>
        /// Sharing mode written on new items and revisions, and also passed to SetACLEntriesList.
        /// </summary>
        private const int cItemOnlySharing = 1;

        /// <summary>
        /// Static, so it is shared by every VaultHelper in the process. Once any instance has
        /// marked the root folders, later instances skip that step.
        /// </summary>
        private static bool isRootAttributeSet;

        private VaultClient vaultClient;
        private string webServiceUrl = "";
        private NLog.Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// The client is logged in with the caller's session before the web service address is
        /// stored. All later non-admin calls run under that session.
        /// </summary>
        public VaultHelper(string SessionID, string VaultURL, string WebServiceUrl)
        {
            vaultClient = new VaultClient(VaultURL);
            vaultClient.Login(SessionID);
            webServiceUrl = WebServiceUrl;
        }

        private void UpdateUrls(List<string> UrlList)
        {
            for (int i = 0; i < UrlList.Count; i++)
            {
                UrlList[i] = UrlList[i].Replace("//localhost", webServiceUrl).Replace("//127.0.0.1", webServiceUrl);
            }
        }

        /// <summary>
        /// Sets every file under path, in all subdirectories, back to Normal.
        /// Directory.Delete(path, true) throws on read-only files, so this runs before each delete
        /// of the temp folder.
        /// </summary>
        private void ClearAttributes(string path)
        {
            foreach (string filePath in Directory.GetFiles(path, "*.*", SearchOption.AllDirectories))
            {
                File.SetAttributes(filePath, FileAttributes.Normal);
            }
        }

        /// <summary>
        /// Takes the first naming scheme the vault returns. It throws when the result is null or
        /// empty, so callers never get a null scheme.
        /// </summary>
        private Melnotro.Sdk.DxpAppServer.VaultRevisionNamingScheme GetProductRevisionNamingScheme()
        {
            VaultRevisionNamingSchemeList RevisionScheme = vaultClient.GetRevisionNamingSchemes("",
                                                                                                new VaultRequestOptions() { VaultRequestOption.eIncludePropertiesRevisionId });
            if (RevisionScheme == null || RevisionScheme.Count == 0)
            {
                throw new Exception("Failed to get RevisionScheme from Vault");
            }

            return RevisionScheme[0];
        }

        private Melnotro.Sdk.DxpAppServer.VaultFolder GetFolderInVault(string FolderName, string ParentFolderGUID = null)
        {
            // A null parent gives a name-only lookup. Any other value, including the "" default of
            // GetOrCreateFolderInVault, adds a PARENTFOLDERGUID clause with that value. Only the
            // first match is returned.
            string Filter = ParentFolderGUID == null ? string.Format("HRID = '{0}'", FolderName) : string.Format("(HRID = '{0}') And (PARENTFOLDERGUID = '{1}')", FolderName, ParentFolderGUID);

            VaultFolderList folders = vaultClient.GetFolders(Filter, new VaultRequestOptions() { VaultRequestOption.eIncludeProperties });
            if (folders.Count == 0)
            {
                return null;
            }

            return folders[0];
        }

        /// <summary>
        /// A missing folder is created with the system bit and, when a parent GUID is given, under
        /// that parent. A folder that is found but lacks the system bit gets it added and saved.
        /// Either way the same folder object is returned.
        /// </summary>
        private Melnotro.Sdk.DxpAppServer.VaultFolder GetOrCreateFolderInVault(string FolderName, string ParentFolderGUID = "")
        {
            VaultFolder folder = GetFolderInVault(FolderName, ParentFolderGUID);
            if (folder == null)
            {
                folder = new VaultFolder(FolderName, cFolderTypeGUID, true);
                folder.Attributes = cSystemFolderAttribute;
                if (!String.IsNullOrEmpty(ParentFolderGUID))
                {
                    folder.ParentFolderGUID = ParentFolderGUID;
                }

                VaultFolderList folders = new VaultFolderList();
                folders.Add(folder);
                try
                {
                    vaultClient.AddFolders(folders);
                }
                catch
                {
                    // The original exception is dropped, so the caller sees only this message with
                    // the folder name.
                    throw new Exception(string.Format("Failed to get {0} folder from Vault", FolderName));
                }
            }
            else if ((folder.Attributes & cSystemFolderAttribute) != cSystemFolderAttribute)
            {
                folder.Attributes += cSystemFolderAttribute;
                vaultClient.UpdateFolder(folder);
            }

            return folder;
        }

        /// <summary>
        /// The folder is first looked up by name anywhere in the vault. Only when it is missing is
        /// it created under "MelnotroDXPExtensions", and only a new folder gets the organisation ACL.
        /// melnotroUpdate is not used here.
        /// </summary>
        private Melnotro.Sdk.DxpAppServer.VaultFolder GetOrCreateProductsFolderInVault(string FolderName, bool melnotroUpdate, string OrganisationGuid)
        {
            VaultFolder folder = GetFolderInVault(FolderName);
            if (folder == null)
            {
                // The extension root is found or created first, so its GUID can parent the product
                // folder.
                folder = GetOrCreateFolderInVault("MelnotroDXPExtensions");
                folder = GetOrCreateFolderInVault(FolderName, folder.GUID);

                // Access value 15 is granted to the organisation. The same GUID serves as trustee
                // and display name. CreateItemWithRevision passes its folder name here, so the
                // folder name and the organisation GUID are one value.
                SetObjectACL(folder.GUID, "Folder", OrganisationGuid, OrganisationGuid, TACLUserScopeMode.eOrganization, 15);
            }

            // This runs on the first call in the process whether the product folder was found or
            // created. It marks both root folders and their direct children.
            if (!isRootAttributeSet)
            {
                SetSystemAttribute("MelnotroDXPExtensions");
                SetSystemAttribute("Installation");
                isRootAttributeSet = true;
            }
            return folder;
        }

        /// <summary>
        /// Loads the named folder and its direct children and sets the system bit where it is
        /// missing. It then sends all of them, including those that already had the bit, in one
        /// UpdateFolders call. Nothing happens if the named folder does not exist.
        /// </summary>
        private void SetSystemAttribute(string folderHrid)
        {
            VaultFolder folder = GetFolderInVault(folderHrid);
            if (folder != null)
            {
                VaultFolderList folders = vaultClient.GetFolders(string.Format("PARENTFOLDERGUID = '{0}'", folder.GUID), new VaultRequestOptions() { VaultRequestOption.eIncludeProperties });
                // The parent is appended to its own child list, so one update covers parent and
                // children.
                folders.Add(folder);
                foreach (VaultFolder folderItem in folders)
                {
                    if ((folderItem.Attributes & cSystemFolderAttribute) != cSystemFolderAttribute)
                    {
                        folderItem.Attributes += cSystemFolderAttribute;
                    }
                }
                vaultClient.UpdateFolders(folders);
            }
        }

        /// <summary>
        /// Builds the item in memory only; it is not saved here. It is tied to the first lifecycle
        /// definition with HRID 'Extension Lifecycle' and throws if there is none.
        /// GetLifecycleStates uses the same lookup.
        /// </summary>
        private VaultItem CreateItem(string HRID, string folderGUID, string contentType, VaultRevisionNamingScheme revisionNamingScheme)
        {
            VaultLifeCycleDefinitionList ExtensionLifecycles = vaultClient.GetLifeCycleDefinitions("HRID = 'Extension Lifecycle'", null);
            if (ExtensionLifecycles.Count == 0)
            {
                throw new Exception("Extension lifecycle definition is not found in the Vault");
            }

            VaultItem ProductItem = new VaultItem(HRID, contentType, folderGUID,
                                                ExtensionLifecycles.First().GUID, revisionNamingScheme.GUID);
            ProductItem.SharingControl = cItemOnlySharing;

            return ProductItem;
        }

        /// <summary>
        /// Builds an unsaved revision with a fresh GUID. InitRevisionID prepares it from the
        /// scheme, then RevisionId is overwritten with the caller's version name. With item HRID
        /// "Tool", a separator of "-" and version "1.2", the HRID becomes "Tool-1.2".
        /// </summary>
        private VaultItemRevision CreateItemRevision(VaultItem item, VaultRevisionNamingScheme revisionNamingScheme, string lifecycleStateGUID, string Version)
        {
            VaultItemRevision NewRevision = new VaultItemRevision();
            NewRevision.GUID = Utils.GenerateGuid();
            NewRevision.InitRevisionID(revisionNamingScheme);
            NewRevision.RevisionId = Version;
            NewRevision.ItemGUID = item.GUID;
            NewRevision.ItemHRID = item.HRID;
            NewRevision.HRID = item.HRID + revisionNamingScheme.ItemRevisionSeparator + NewRevision.RevisionId;
            NewRevision.ContentTypeGUID = item.ContentTypeGUID;
            NewRevision.FolderGUID = item.FolderGUID;
            NewRevision.LifeCycleStateGUID = lifecycleStateGUID;
            NewRevision.SharingControl = cItemOnlySharing;

            return NewRevision;
        }

        /// <summary>
        /// The key is "ResourceGUID-FileName"; the revision GUID argument plays no part in it. For
        /// example, resource "abc" with file "logo.png" gives "abc-logo.png". Uploads and URL
        /// matching both use this key, so a format change affects both.
        /// </summary>
        private string GetProductResourceImageKey(string ProductRevisionGUID, string ResourceGUID, string FileName)
        {
            return String.Format("{0}-{1}", ResourceGUID, FileName);
        }

        /// <summary>
        /// Asks for all image URLs in one call, rewrites their hosts, then gives each resource the
        /// first URL whose path ends with its key. Resources with no matching URL keep their
        /// current URL. An empty input list makes no vault call.
        /// </summary>
        public void SetResourcesURLs(List<ASR_ProductResource> ProductResources)
        {
            var KeyList = ProductResources.Select(Resource => GetProductResourceImageKey(Resource.ProductVersionGuid, Resource.Guid, Resource.HRID)).ToList();
            if (KeyList.Count > 0)
            {
                List<string> UrlList = vaultClient.GetImageDownloadUrls(KeyList);
                UpdateUrls(UrlList);
                foreach (var Resource in ProductResources)
                {
                    var Url = UrlList.Find((Url) => { return HttpUtility.UrlDecode(new Uri(Url).GetLeftPart(System.UriPartial.Path)).EndsWith(GetProductResourceImageKey(Resource.ProductVersionGuid, Resource.Guid, Resource.HRID)); });
                    if (Url != null)
                    {
                        Resource.URL = Url;
                    }
                }
            }
        }

        /// <summary>
        /// Same as SetResourcesURLs, but keys from every version of every product go into a single
        /// URL request.
        /// </summary>
        public void SetProductsResourcesURLs(List<ASR_Product> ProductsList)
        {
            var KeyList = new List<string>();
            foreach (var Product in ProductsList)
            {
                foreach (var Version in Product.Versions)
                {
                    KeyList.AddRange(Version.Resources.Select(Resource => GetProductResourceImageKey(Resource.ProductVersionGuid, Resource.Guid, Resource.HRID)).ToList());
                }
            }
            if (KeyList.Count > 0)
            {
                List<string> UrlList = vaultClient.GetImageDownloadUrls(KeyList);
                UpdateUrls(UrlList);
                foreach (var Product in ProductsList)
                {
                    foreach (var Version in Product.Versions)
                    {
                        foreach (var Resource in Version.Resources)
                        {
                            var Url = UrlList.Find((Url) => { return HttpUtility.UrlDecode(new Uri(Url).GetLeftPart(System.UriPartial.Path)).EndsWith(GetProductResourceImageKey(Resource.ProductVersionGuid, Resource.Guid, Resource.HRID)); });
                            if (Url != null)
                            {
                                Resource.URL = Url;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sends all revision GUIDs in one request, and throws with the vault's message if the
        /// request as a whole fails. Each returned URL is tied back to a version through its
        /// RevisionGUID query value.
        /// </summary>
        public void SetVersionsURLs(List<ASR_ProductVersion> ProductVersions)
        {
            var RevisionsList = ProductVersions.Select(version => version.RevisionGuid).ToList();

            if (RevisionsList.Count > 0)
            {
                ALU_URLResultList Result = vaultClient.GetItemRevisionDownloadUrls2(RevisionsList);
                if (!Result.Success)
                {
                    throw new Exception(Result.Message);
                }

                // Failed entries are dropped, so list positions no longer line up with
                // RevisionsList. For this reason matching uses the query value, not the index.
                List<string> UrlList =
                    Result.Results.Where(urlResult => urlResult.Success).Select(urlResult => urlResult.URL).ToList();

                UpdateUrls(UrlList);

                foreach (string url in UrlList)
                {
                    if (url != "")
                    {
                        Uri uri = null;
                        if (Uri.TryCreate(url, UriKind.Absolute, out uri))
                        {
                            // The query value is uppercased and then compared exactly. For
                            // example, a version stored as "ab12" never matches "AB12", while
                            // "AB12" does.
                            string RevisionGUID = HttpUtility.ParseQueryString(uri.Query).Get("RevisionGUID").ToUpper();
                            var Version = ProductVersions.FirstOrDefault(ProductVersion => ProductVersion.RevisionGuid == RevisionGUID);
                            if (Version != null)
                            {
                                Version.URL = url;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Fetches URLs for all products' revisions in one request. Each product then scans the
        /// whole URL list and matches only against its own versions, so URLs for other products'
        /// revisions find no match there.
        /// </summary>
        public void SetProductsVersionsURLs(List<ASR_Product> ProductsList)
        {
            var RevisionsList = new List<string>();
            foreach (var Product in ProductsList)
            {
                RevisionsList.AddRange(Product.Versions.Select(version => version.RevisionGuid).ToList());
            }

            if (RevisionsList.Count > 0)
            {
                ALU_URLResultList Result = vaultClient.GetItemRevisionDownloadUrls2(RevisionsList);
                if (!Result.Success)
                {
                    throw new Exception(Result.Message);
                }

                List<string> UrlList =
                    Result.Results.Where(urlResult => urlResult.Success).Select(urlResult => urlResult.URL).ToList();

                UpdateUrls(UrlList);

                foreach (var Product in ProductsList)
                {
                    foreach (string url in UrlList)
                    {
                        if (url != "")
                        {
                            Uri uri = null;
                            if (Uri.TryCreate(url, UriKind.Absolute, out uri))
                            {
                                string RevisionGUID = HttpUtility.ParseQueryString(uri.Query).Get("RevisionGUID").ToUpper();

                                var Version = Product.Versions.FirstOrDefault(ProductVersion => ProductVersion.RevisionGuid == RevisionGUID);
                                if (Version != null)
                                {
                                    Version.URL = url;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sends a list holding only this one entry. Unlike AddObjectACL, it does not read the
        /// object's existing entries first. The display name goes to Organization, UserName or
        /// DisplayName according to the scope mode. Any other mode leaves all three unset.
        /// </summary>
        public void SetObjectACL(string objectGuid, string objectType, string trusteeGuid, string displayName, TACLUserScopeMode userScopeMode, int accessRights = 1)
        {
            _TACLEntryList entries = new _TACLEntryList();

            var entry = new TACLEntry();
            // The entry's ObjectID is uppercased, but the vault call below gets objectGuid as
            // passed.
            entry.ObjectID = objectGuid.ToUpper();
            entry.AllowPermissions = accessRights;
            entry.UserScope = trusteeGuid;
            entry.UserScopeMode = userScopeMode;

            switch (userScopeMode)
            {
                // organization
                case TACLUserScopeMode.eOrganization: entry.Organization = displayName; break;
                // user
                case TACLUserScopeMode.eUser: entry.UserName = displayName; break;
                // group 
                case TACLUserScopeMode.eGroup: entry.DisplayName = displayName; break;
            }

            entries.Add(entry);

            string task = "";
            if (!vaultClient.SetACLEntriesCollaborators(objectGuid, objectType, true, entries, false, false, out task))
                throw new Exception("Cannot set ACL to object with identifier " + objectGuid + ": " + task);
        }

        /// <summary>
        /// Reads the object's current entries from the vault and appends every new entry without a
        /// duplicate check. The combined list is written back in one call.
        /// </summary>
        public void AddObjectACL(string ObjectGUID, string objectType, _TACLEntryList NewEntries)
        {
            _TACLEntryList ACLEntries = new _TACLEntryList();
            vaultClient.GetACLEntries(ObjectGUID, ACLEntries);

            ACLEntries.AddRange(NewEntries);

            string task = "";
            if (!vaultClient.SetACLEntriesCollaborators(ObjectGUID, objectType, true, ACLEntries, false, false, out task))
                throw new Exception("Cannot add ACL to object with identifier " + ObjectGUID + ": " + task);
        }

        /// <summary>
        /// The base list is this application's own ACL table, not the vault. Rows with AccessRights
        /// 0 are skipped. New entries are added for every object GUID, unless an entry for the same
        /// object and trustee already holds all the new permissions.
        /// </summary>
        public void AddObjectsACL(List<string> ObjectGUIDs, string objectType, _TACLEntryList NewEntries, DXPAppServerRegistry.Models.Entities DataEntities, VaultClient adminVaultClient)
        {
            // The query is deferred and runs at the ToList call below. Each row is cast to the XML
            // model and then converted by ACLHelper into a vault entry.
            var ExistingEntries = DataEntities.TBL_ProductsACL.Where(ProductsACL => ObjectGUIDs.Contains(ProductsACL.ObjectGuid) && ProductsACL.AccessRights != 0);

            _TACLEntryList ACLEntriesToAdd = new _TACLEntryList();
            ACLEntriesToAdd.AddRange(ExistingEntries.ToList().ConvertAll<ASR_ACLEntryXML>(p => (ASR_ACLEntryXML)p).ConvertAll<TACLEntry>(v => ACLHelper.ToVaultACL(v)));

            // The count before merging shows whether any new entry was added.
            int InitialCount = ACLEntriesToAdd.Count;

            foreach (var Entry in NewEntries)
            {
                foreach (var ObjectGUID in ObjectGUIDs)
                {
                    // The test (e & new) == new is true when the existing permissions cover the
                    // new ones. For example, existing 3 and new 1 give a match, so nothing is
                    // added. Existing 1 and new 3 give no match, so an entry is added.
                    if (ACLEntriesToAdd.FirstOrDefault(e => (e.ObjectID == ObjectGUID) && (e.UserScopeMode == Entry.UserScopeMode) && (e.UserScope == Entry.UserScope) && ((e.AllowPermissions & Entry.AllowPermissions) == Entry.AllowPermissions)) == null)
                    {
                        ACLEntriesToAdd.Add(new TACLEntry
                        {
                            ObjectID = ObjectGUID,
                            AllowPermissions = Entry.AllowPermissions,
                            UserScopeMode = Entry.UserScopeMode,
                            UserScope = Entry.UserScope
                        });
                    }
                }
            }

            // When every new entry is already covered, the vault is not called at all.
            if (InitialCount == ACLEntriesToAdd.Count)
            {
                return;
            }

            string task = "";
            // The admin client is used when one is supplied; otherwise the session client is.
            VaultClient vc = adminVaultClient == null ? vaultClient : adminVaultClient;

            bool ACLSet = vc.SetACLEntriesList(objectType, false, ACLEntriesToAdd, false, cItemOnlySharing, false, false, out task);

            if (!ACLSet)
            {
                // The error text depends on how many objects were involved; the single-object form
                // names its GUID.
                if (ObjectGUIDs.Count > 1)
                {
                    throw new Exception("Not all ACLs have been added to the objects : " + task);
                }
                else
                {
                    throw new Exception("Cannot add ACL to object with identifier " + string.Join(", ", ObjectGUIDs.ToArray()) + ": " + task);
                }
            }
        }

        /// <summary>
        /// Starts from this application's ACL table, not from the vault. Each delete entry removes
        /// every row with the same scope mode, scope and exactly equal permissions, whatever its
        /// object. For example, user U holding 3 on objects A and B loses both rows, while a row
        /// holding 1 stays. The remaining list is then written back.
        /// </summary>
        public void DeleteObjectsACL(List<string> ObjectGUIDs, string objectType, _TACLEntryList DeleteEntries, DXPAppServerRegistry.Models.Entities DataEntities, VaultClient adminVaultClient)
        {
            var ExistingEntries = DataEntities.TBL_ProductsACL.Where(ProductsACL => ObjectGUIDs.Contains(ProductsACL.ObjectGuid) && ProductsACL.AccessRights != 0);

            _TACLEntryList ACLEntriesToDelete = new _TACLEntryList();
            ACLEntriesToDelete.AddRange(ExistingEntries.ToList().ConvertAll<ASR_ACLEntryXML>(p => (ASR_ACLEntryXML)p).ConvertAll<TACLEntry>(v => ACLHelper.ToVaultACL(v)));

            int InitialCount = ACLEntriesToDelete.Count;

            foreach (var entry in DeleteEntries)
            {
                ACLEntriesToDelete.RemoveAll(p => p.UserScopeMode == entry.UserScopeMode && p.UserScope == entry.UserScope && p.AllowPermissions == entry.AllowPermissions);
            }

            string task = "";

            // If nothing was removed, the method throws before any vault call.
            if (InitialCount == ACLEntriesToDelete.Count)
            {
                throw new Exception("Cannot find the ACLs to be deleted in objects");
            }
            else
            {
                VaultClient vc = adminVaultClient == null ? vaultClient : adminVaultClient;

                bool ACLSet = vc.SetACLEntriesList(objectType, false, ACLEntriesToDelete, false, cItemOnlySharing, false, false, out task);

                if (!ACLSet)
                {
                    if (ObjectGUIDs.Count > 1)
                    {
                        throw new Exception("Not all ACLs have been deleted from the objects : " + task);
                    }
                    else
                    {
                        throw new Exception("Cannot delete ACL from object with identifier " + string.Join(", ", ObjectGUIDs.ToArray()) + ": " + task);
                    }
                }
            }
        }

        /// <summary>
        /// Works on the object's current vault entries, comparing ObjectID without regard to case.
        /// Each delete entry is checked and then removed in turn, so an entry listed twice throws
        /// on its second pass. When any check fails, nothing is written.
        /// </summary>
        public void DeleteObjectACL(string ObjectGUID, string objectType, _TACLEntryList DeleteEntries)
        {
            _TACLEntryList ACLEntries = new _TACLEntryList();
            vaultClient.GetACLEntries(ObjectGUID, ACLEntries);

            foreach (var entry in DeleteEntries)
            {
                //check an access control record exists
                if (!ACLEntries.Any(p => p.ObjectID.ToUpper() == entry.ObjectID.ToUpper() && p.UserScopeMode == entry.UserScopeMode && p.UserScope == entry.UserScope && p.AllowPermissions == entry.AllowPermissions))
                    throw new Exception(string.Format("Cannot find the ACL to be deleted ObjectID = {0}, UserScopeMode = {1}, UserScope = {2}, AllowPermissions = {3}", entry.ObjectID, entry.UserScopeMode, entry.UserScope, entry.AllowPermissions));

                ACLEntries.RemoveAll(p => p.ObjectID.ToUpper() == entry.ObjectID.ToUpper() && p.UserScopeMode == entry.UserScopeMode && p.UserScope == entry.UserScope && p.AllowPermissions == entry.AllowPermissions);
            }

            string task = "";
            if (!vaultClient.SetACLEntriesCollaborators(ObjectGUID, objectType, true, ACLEntries, false, false, out task))
                throw new Exception("Cannot delete ACL from object with identifier " + ObjectGUID + ": " + task);
        }

        public _TACLEntryList GetObjectACL(string ObjectGUID)
        {
            _TACLEntryList ACLEntries = new _TACLEntryList();

            vaultClient.GetACLEntries(ObjectGUID, ACLEntries);

            return ACLEntries;
        }

        /// <summary>
        /// Returns without change if any entry already exists for this trustee and scope mode,
        /// whatever its permissions. For example, if user U holds 1 and 15 is requested, U keeps 1.
        /// Otherwise the new entry is added to the current list, which is written back.
        /// </summary>
        public void AddObjectACL(string objectGuid, string objectType, string trusteeGuid, string displayName, TACLUserScopeMode userScopeMode, int accessRights = 1)
        {
            _TACLEntryList entries = new _TACLEntryList();
            vaultClient.GetACLEntries(objectGuid, entries);

            foreach (var entry in entries)
            {
                if (trusteeGuid == entry.UserScope && userScopeMode == entry.UserScopeMode)
                {
                    // TACL exists
                    return;
                }
            }

            var newEntry = new TACLEntry();
            newEntry.ObjectID = objectGuid.ToUpper();
            newEntry.AllowPermissions = accessRights;
            newEntry.UserScope = trusteeGuid;
            newEntry.UserScopeMode = userScopeMode;

            switch (userScopeMode)
            {
                // organization
                case TACLUserScopeMode.eOrganization: newEntry.Organization = displayName; break;
                // user
                case TACLUserScopeMode.eUser: newEntry.UserName = displayName; break;
                // trusted group 
                case TACLUserScopeMode.eGroup: newEntry.DisplayName = displayName; break;
            }

            entries.Add(newEntry);

            string task = "";
            if (!vaultClient.SetACLEntriesCollaborators(objectGuid, objectType, true, entries, false, false, out task))
                throw new Exception("Cannot add ACL to object with identifier " + objectGuid + ": " + task);
        }

        /// <summary>
        /// Throws with the invalid-identifier message when the item is not found.
        /// </summary>
        public string GetFolderGUIDForItem(string ItemGUID)
        {
            VaultItem Item = vaultClient.GetItemByGuid(ItemGUID);
            if (Item == null)
            {
                throw new Exception(ErrorMessages.InvalidIdentifierError("Vault item", ItemGUID));
            }

            return Item.FolderGUID;
        }

        /// <summary>
        /// Builds a quoted, comma-separated list. Products with GUIDs a and b give "ITEMGUID IN
        /// ('a', 'b')". An empty product list returns null, not an empty list.
        /// </summary>
        public VaultItemRevisionList GetItemRevisionsForProducts(List<ASR_Product> Products)
        {
            string Filter = "";
            foreach (var Product in Products)
            {
                if (Filter != "")
                {
                    Filter += ", ";
                }

                Filter += "'" + Product.ItemGuid + "'";
            }

            if (Filter != "")
            {
                return vaultClient.GetItemRevisions("ITEMGUID IN (" + Filter + ")", null);
            }

            return null;
        }

        /// <summary>
        /// Returns null for null or empty input. Otherwise it follows the same IN-list pattern on
        /// ParentItemRevisionGUID.
        /// </summary>
        public VaultItemRevisionLinkList GetItemRevisionLinks(List<string> RevisionGUIDs)
        {
            if (RevisionGUIDs == null || RevisionGUIDs.Count == 0)
            {
                return null;
            }

            string Filter = "";
            foreach (var RevisionGUID in RevisionGUIDs)
            {
                if (Filter != "")
                {
                    Filter += ", ";
                }

                Filter += "'" + RevisionGUID + "'";
            }

            Filter = "ParentItemRevisionGUID IN (" + Filter + ")";

            return vaultClient.GetItemRevisionLinks(Filter);
        }

        /// <summary>
        /// FolderName doubles as the organisation GUID for the folder ACL. The item and its single
        /// planned-state revision are saved together in one AddItems call. A failure is rethrown
        /// with only the original message text.
        /// </summary>
        public VaultItem CreateItemWithRevision(string FolderName, bool melnotroUpdate, string ProductName, string VersionName)
        {
            VaultFolder ProductsFolder = GetOrCreateProductsFolderInVault(FolderName, melnotroUpdate, FolderName);
            VaultRevisionNamingScheme RevisionScheme = GetProductRevisionNamingScheme();

            VaultItemList NewProductItemList = new VaultItemList();
            VaultItem ProductItem = CreateItem(ProductName, ProductsFolder.GUID, cDxpPlugin, RevisionScheme);
            ProductItem.SharingControl = cItemOnlySharing;
            VaultItemRevision NewRevision = CreateItemRevision(ProductItem, RevisionScheme, cPlannedStateGUID, VersionName);

            ProductItem.Revisions.Add(NewRevision);
            NewProductItemList.Add(ProductItem);

            try
            {
                vaultClient.AddItems(NewProductItemList);
            }
            catch (Exception e)
            {
                throw new Exception("Failed to add item to Vault: " + e.Message);
            }

            return ProductItem;
        }

        /// <summary>
        /// The item must already exist. The new revision takes the vault's first naming scheme and
        /// the planned state, and is saved with AddItemRevisions.
        /// </summary>
        public VaultItemRevision CreateItemNewRevision(string ItemGUID, string VersionName)
        {
            VaultRevisionNamingScheme RevisionScheme = GetProductRevisionNamingScheme();
            VaultItemRevisionList RevisionList = new VaultItemRevisionList();
            VaultItem ProductItem = vaultClient.GetItemByGuid(ItemGUID);
            if (ProductItem == null)
            {
                throw new Exception(ErrorMessages.InvalidIdentifierError("Vault Item", ItemGUID));
            }

            VaultItemRevision NewRevision = CreateItemRevision(ProductItem, RevisionScheme, cPlannedStateGUID, VersionName);

            RevisionList.Add(NewRevision);
            try
            {
                vaultClient.AddItemRevisions(RevisionList);
            }
            catch (Exception e)
            {
                throw new Exception("Failed to add item revision to Vault: " + e.Message);
            }

            return NewRevision;
        }

        /// <summary>
        /// Reading Length requires a seekable stream. A null or zero-length stream is rejected
        /// before any request is made.
        /// </summary>
        public void UploadItemResource(string ItemRevisionGUID, string ResourceGUID, string ResourceFileName, System.IO.Stream Binary)
        {
            if ((Binary == null) || (Binary.Length == 0))
            {
                throw new Exception("Resource body is not exist");
            }

            string Key = GetProductResourceImageKey(ItemRevisionGUID, ResourceGUID, ResourceFileName);

            Uri serviceUrl = vaultClient.ServiceURL;

            string absolutePath = serviceUrl.GetLeftPart(System.UriPartial.Path);
            if (!absolutePath.EndsWith("/"))
            {
                absolutePath += "/";
            }

            absolutePath += "UploadImage?sessionhandle=" + vaultClient.SessionID + "&key=" + HttpUtility.UrlEncode(Key);

            HttpWebRequest Request = (HttpWebRequest)WebRequest.Create(absolutePath);
            Request.Method = "PUT";
            // With Expect100Continue off, the body is sent straight away without waiting for a 100
            // Continue reply.
            Request.ServicePoint.Expect100Continue = false;
            Request.ContentLength = Binary.Length;

            using (Stream requestStream = Request.GetRequestStream())
            {
                Binary.CopyTo(requestStream);
            }
            // GetResponse throws a WebException for error status codes, so the else branch below
            // only sees non-error, non-OK codes, and closes the response before throwing.
            HttpWebResponse Response = (HttpWebResponse)Request.GetResponse();

            string Result = "";
            // On a 200 response, the body must read exactly "OK". An empty body becomes "Unknown
            // error.", and any other text is thrown as the message.
            if (Response.StatusCode == HttpStatusCode.OK)
            {
                using (Stream responseStream = Response.GetResponseStream())
                {
                    StreamReader reader = new StreamReader(responseStream);
                    Result = reader.ReadToEnd();
                }
            }
            else
            {
                string status = Response.StatusDescription;
                Response.Close();
                throw new Exception(status);
            }


            if (Result != "OK")
            {
                if (Result == "")
                {
                    throw new Exception("Unknown error.");
                }
                else
                {
                    throw new Exception(Result);
                }
            }
        }

        /// <summary>
        /// The revision must exist. The stream is rewound and written to
        /// &lt;temp&gt;&lt;random&gt;\Released\&lt;revisionGUID&gt;.zip, which requires a seekable
        /// stream. A release script then runs, the temp folder is removed, and the revision is read
        /// again so its lifecycle state GUID can be returned.
        /// </summary>
        public string UploadItemBinary(string revisionGUID, System.IO.Stream binary, List<string> packageGuids = null)
        {
            VaultItemRevision Revision = vaultClient.GetItemRevisionByGuid(revisionGUID);
            if (Revision == null)
            {
                throw new Exception(ErrorMessages.InvalidIdentifierError("Vault item revision", revisionGUID));
            }

            var root = System.IO.Path.GetTempPath() + System.IO.Path.GetRandomFileName();
            var tempPath = root + @"\Released";
            var archiveFilePath = tempPath + @"\" + revisionGUID + ".zip";

            System.IO.Directory.CreateDirectory(tempPath);

            using (var fileStream = System.IO.File.Create(archiveFilePath))
            {
                binary.Position = 0;
                binary.CopyTo(fileStream);
            }

            //-----Create new script------------------

            VaultScript script = new VaultScript();
            script.TimeOut = 3600000;
            script.IsMultipart = true;

            var groupScript = script.AddCommandGroup("Release Product Version");

            //-----Add different commands to script-----
            var commandReleaseItemRevision = groupScript.CreateCommandReleaseItemRevision();

            // Each package GUID becomes a link from the released revision, with the client's Guid
            // on both sides. A revision R and package P give the HRID "R => P".
            VaultItemRevisionLinkList links = new VaultItemRevisionLinkList();
            if (packageGuids != null)
            {
                foreach (var package in packageGuids)
                {
                    VaultItemRevisionLink link = new VaultItemRevisionLink(vaultClient.Guid, revisionGUID, vaultClient.Guid, package, "");
                    link.HRID = string.Format("{0} => {1}", revisionGUID, package);
                    links.Add(link);
                }
            }
            commandReleaseItemRevision.AddReleaseItem(Revision, links, archiveFilePath, "");

            try
            {
                // If the script fails, the temp folder is removed before the exception is thrown.
                vaultClient.ExecuteScript(script);
            }
            catch (Exception e)
            {
                logger.WarnException("Vault publishing script executing failed", e);
                ClearAttributes(root);
                System.IO.Directory.Delete(root, true);
                throw new ApplicationException("Vault publishing script executing failed - " + e.Message);
            }

            // After a successful release, a cleanup failure is only logged, so the caller still
            // gets the state.
            try
            {
                ClearAttributes(root);
                System.IO.Directory.Delete(root, true);
            }
            catch (Exception e)
            {
                logger.WarnException(string.Format("Error clear temp files in {0}", root), e);
            }

            // The revision is read again so the returned state reflects what the release script
            // did.
            Revision = vaultClient.GetItemRevisionByGuid(revisionGUID);
            if (Revision == null)
            {
                throw new Exception(ErrorMessages.InvalidIdentifierError("Vault item revision", revisionGUID));
            }

            return Revision.LifeCycleStateGUID;
        }

        public _TACLEntryList GetItemRevisionACL(string RevisionGUID)
        {
            _TACLEntryList ACLEntries = new _TACLEntryList();

            vaultClient.GetACLEntries(RevisionGUID, ACLEntries);

            return ACLEntries;
        }

        /// <summary>
        /// Uses the same 'Extension Lifecycle' lookup as CreateItem and maps each of its states to
        /// a GUID and HRID pair.
        /// </summary>
        public List<ASR_StateXML> GetLifecycleStates()
        {
            VaultLifeCycleDefinitionList ExtensionLifecycles = vaultClient.GetLifeCycleDefinitions("HRID = 'Extension Lifecycle'", null);
            if (ExtensionLifecycles.Count == 0)
            {
                throw new Exception("Extension lifecycle definition is not found in the Vault");
            }

            VaultLifeCycleStateList LifecycleStates = vaultClient.GetLifeCycleStates(string.Format("LifeCycleDefinitionGUID = '{0}'", ExtensionLifecycles.First().GUID), null);
            var Result = new List<ASR_StateXML>();
            foreach (Melnotro.Sdk.DxpAppServer.VaultLifeCycleState State in LifecycleStates)
            {
                Result.Add(new ASR_StateXML()
                {
                    Guid = State.GUID,
                    Hrid = State.HRID,
                });
            }

            return Result;
        }

        /// <summary>
        /// Lists the transitions that leave the given state. A transition is dropped only when it
        /// appears in AdminTransitions and excludeAdminTransitions is true. In every other case it
        /// is kept.
        /// </summary>
        public List<ASR_StateTransitionXML> GetStateTransitions(string CurrentStateGuid, bool excludeAdminTransitions)
        {
            var Result = new List<ASR_StateTransitionXML>();

            VaultLifeCycleStateTransitionList LifecycleTransitions = vaultClient.GetLifeCycleStateTransitions(string.Format("LIFECYCLESTATEBEFOREGUID = '{0}'", CurrentStateGuid), null);
            foreach (VaultLifeCycleStateTransition Transition in LifecycleTransitions)
            {
                if (!(ASR_StateTransitionXML.AdminTransitions.Contains(Transition.GUID)
                     && excludeAdminTransitions))
                    Result.Add(new ASR_StateTransitionXML()
                    {
                        Guid = Transition.GUID,
                        Hrid = Transition.HRID,
                        LifecycleStateBeforeGuid = Transition.LifeCycleStateBeforeGUID,
                        LifecycleStateAfterGuid = Transition.LifeCycleStateAfterGUID,
                        MenuTextFormat = Transition.MenuTextFormat,
                        TransitionIndex = Transition.TransitionIndex
                    });
            }

            return Result;
        }

        /// <summary>
        /// Applies the transition under the session client. The overload below uses a supplied
        /// admin client, which must not be null.
        /// </summary>
        public void VersionStateTransit(string revisionGuid, string transitionGuid)
        {
            vaultClient.AddLifeCycleStateChange(new VaultLifeCycleStateChange(revisionGuid, transitionGuid));
        }

        public void VersionStateTransit(string revisionGuid, string transitionGuid, VaultClient adminVaultClient)
        {
            adminVaultClient.AddLifeCycleStateChange(new VaultLifeCycleStateChange(revisionGuid, transitionGuid));
        }

        /// <summary>
        /// Only null values are rejected; empty strings pass this check. It logs in to the identity
        /// service with the credentials and uses that session to log in a new vault client at the
        /// configured install service URL. The client is returned to the caller and is not stored.
        /// </summary>
        public static VaultClient GetAdminVaultClient(string adminUserName, string adminPassword)
        {
            if ((adminUserName == null) || (adminPassword == null))
                throw new Exception("Invalid Admin username or password");

            VaultClient AdminVaultClient = new VaultClient(AppsServerConfigWrapper.Instance.VaultInstallServiceUrl);
            IDSClient idsClient = new IDSClient(new Uri(AppsServerConfigWrapper.Instance.IdentityServiceUrl));
            idsClient.Login(adminUserName, adminPassword);
            AdminVaultClient.Login(idsClient.SessionID);

            return AdminVaultClient;
        }

        /// <summary>
        /// Does nothing if no product version matches the GUID. Child revisions are counted before
        /// the parent is deleted, and only those linked from this parent alone are collected. For
        /// example, a child linked from P and Q has a count of 2 and is kept, while one linked only
        /// from P is deleted after P. Any failure is rethrown with a fixed prefix.
        /// </summary>
        public void DeleteItemRevisionByGuid(string guid)
        {
            try
            {
                // The manager is created with this helper's session, so the lookup runs under the
                // same user.
                AppRegistryManager productManager = new AppRegistryManager(vaultClient.SessionID);
                // delete item without its link to another items 
                var currentProductVersion = productManager.GetProductVersionsByGuids(guid).FirstOrDefault();
                List<string> deletedChildRevisions = new List<string>();
                if (currentProductVersion != null)
                {
                    var itemLinks = vaultClient.GetItemRevisionLinks("ParentItemRevisionGUID = '" + currentProductVersion.RevisionGuid + "'");
                    foreach (var link in itemLinks)
                    {
                        var linkCount = vaultClient.GetItemRevisionLinksCount("ChildItemRevisionGUID = '" + link.ChildItemRevisionGUID + "'");
                        if (linkCount == 1)
                        {
                            deletedChildRevisions.Add(link.ChildItemRevisionGUID);
                        }
                    }
                    vaultClient.DeleteItemRevisionByGuid(currentProductVersion.RevisionGuid);
                    if (deletedChildRevisions.Count > 0)
                    {
                        vaultClient.DeleteItemRevisions(deletedChildRevisions);
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception("Failed to delete item: " + e.Message);
            }
        }
    }
}
