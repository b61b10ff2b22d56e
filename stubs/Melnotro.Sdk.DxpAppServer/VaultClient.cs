// STAND-IN: replaces the maker's SDK class Melnotro.Sdk.DxpAppServer.VaultClient (vault service
// client), which cannot be had here. Written from the registry's callers (VaultHelper) only. It does
// the vault's work itself on the STANDIN database (standin.sql): folders, items, revisions with
// their naming scheme, the lifecycle and state changes, ACL entries passed down as a vault does,
// revision links, releases (ExecuteScript) and download URLs. The files behind the URLs are served
// by the stand-in server (stubs/StandInServer) from the same tables.
//
// URLs are built on the URL this client was constructed with (its path, with a trailing '/'):
//   package:  <vault url>/Download/<archive file name>?RevisionGUID=<REVISION GUID>
//   image:    <vault url>/Image/<escaped image key>
//   upload:   PUT <vault url>/UploadImage?sessionhandle=<session>&key=<url-encoded key> (built by VaultHelper)
//
// Filter arguments are the callers' WHERE-like texts and are applied as WHERE clauses over the
// stand-in's own tables (VAULT_FOLDERS, VAULT_ITEMREVISIONS, VAULT_ITEMREVISIONLINKS, ...).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Melnotro.Sdk.DxpAppServer.VaultServiceProxy;
using MySqlConnector;

namespace Melnotro.Sdk.DxpAppServer
{
    public class VaultClient
    {
        private const string ObjectTypeFolder = "Folder";
        private const string ObjectTypeItem = "Item";
        private const string ObjectTypeItemRevision = "ItemRevision";
        private const int ItemOnlySharing = 1;

        private readonly Uri serviceUrl;
        private string userGuid;

        public VaultClient(string serviceUrl)
        {
            if (string.IsNullOrEmpty(serviceUrl))
            {
                throw new ArgumentException("The vault service URL is empty.");
            }
            this.serviceUrl = new Uri(serviceUrl, UriKind.Absolute);
        }

        /// <summary>The URL this client was constructed with.</summary>
        public Uri ServiceURL
        {
            get { return serviceUrl; }
        }

        /// <summary>The session given to Login.</summary>
        public string SessionID { get; private set; }

        /// <summary>The GUID of the vault this client is logged in to.</summary>
        public string Guid { get; private set; }

        /// <summary>Opens the vault for an identity-service session; an unknown session throws.</summary>
        public void Login(string sessionId)
        {
            using (var db = StandInDatabase.Open())
            {
                string user = db.UserOfSession(sessionId);
                if (user == null)
                {
                    throw new Exception("Vault login failed: invalid session " + sessionId);
                }
                var vaultGuid = db.Scalar("SELECT `GUID` FROM `VAULT_INFO` ORDER BY `GUID` LIMIT 1") as string;
                if (vaultGuid == null)
                {
                    throw new Exception("The stand-in vault has no VAULT_INFO row (was standin.sql loaded?)");
                }
                userGuid = user;
                SessionID = StandInDatabase.Upper(sessionId);
                Guid = StandInDatabase.Upper(vaultGuid);
            }
        }

        // =========================================================================== folders

        public VaultFolderList GetFolders(string filter, VaultRequestOptions options)
        {
            bool properties = Has(options, VaultRequestOption.eIncludeProperties);
            using (var db = OpenSession())
            {
                var result = new VaultFolderList();
                result.AddRange(db.Query(
                    "SELECT `GUID`, `HRID`, `PARENTFOLDERGUID`, `FOLDERTYPEGUID`, `ATTRIBUTES` FROM `VAULT_FOLDERS`" +
                    StandInDatabase.Where(filter) + " ORDER BY `SEQ`",
                    r => new VaultFolder
                    {
                        GUID = StandInDatabase.Text(r, "GUID"),
                        HRID = StandInDatabase.Text(r, "HRID"),
                        ParentFolderGUID = StandInDatabase.Text(r, "PARENTFOLDERGUID"),
                        FolderTypeGUID = StandInDatabase.Text(r, "FOLDERTYPEGUID"),
                        Attributes = properties ? StandInDatabase.Int(r, "ATTRIBUTES") : 0,
                        PropertiesLoaded = properties
                    }));
                return result;
            }
        }

        /// <summary>
        /// Adds new folders (in list order, so a folder may be the parent of a later one). A new
        /// folder takes its parent folder's ACL entries.
        /// </summary>
        public void AddFolders(VaultFolderList folders)
        {
            if (folders == null)
            {
                throw new ArgumentNullException("folders");
            }
            using (var db = OpenSession(true))
            {
                foreach (var folder in folders)
                {
                    if (string.IsNullOrEmpty(folder.HRID))
                    {
                        throw new Exception("A folder needs an HRID.");
                    }
                    string guid = string.IsNullOrEmpty(folder.GUID) ? StandInDatabase.NewGuid() : StandInDatabase.Upper(folder.GUID);
                    string parent = StandInDatabase.Upper(folder.ParentFolderGUID);
                    string type = StandInDatabase.Upper(folder.FolderTypeGUID);

                    if (Exists(db, "VAULT_FOLDERS", guid))
                    {
                        throw new Exception("A folder with GUID " + guid + " already exists.");
                    }
                    if (!Exists(db, "VAULT_FOLDERTYPES", type))
                    {
                        throw new Exception("Unknown folder type " + folder.FolderTypeGUID);
                    }
                    if (parent != "" && !Exists(db, "VAULT_FOLDERS", parent))
                    {
                        throw new Exception("Unknown parent folder " + folder.ParentFolderGUID);
                    }

                    db.Execute("INSERT INTO `VAULT_FOLDERS` (`GUID`, `HRID`, `PARENTFOLDERGUID`, `FOLDERTYPEGUID`, `ATTRIBUTES`, `CREATEDBYGUID`, `CREATEDAT`) " +
                               "VALUES (@g, @h, @p, @t, @a, @u, UTC_TIMESTAMP())",
                               "@g", guid, "@h", folder.HRID, "@p", parent, "@t", type, "@a", folder.Attributes, "@u", userGuid);
                    if (parent != "")
                    {
                        CopyAcl(db, parent, guid);
                    }

                    folder.GUID = guid;
                    folder.ParentFolderGUID = parent;
                    folder.FolderTypeGUID = type;
                    folder.PropertiesLoaded = true;
                }
                db.Commit();
            }
        }

        public void UpdateFolder(VaultFolder folder)
        {
            UpdateFolders(new VaultFolderList { folder });
        }

        /// <summary>
        /// Writes HRID, parent and (when the folder was read with its properties) Attributes of
        /// existing folders.
        /// </summary>
        public void UpdateFolders(VaultFolderList folders)
        {
            if (folders == null)
            {
                throw new ArgumentNullException("folders");
            }
            using (var db = OpenSession(true))
            {
                foreach (var folder in folders)
                {
                    string guid = StandInDatabase.Upper(folder.GUID);
                    if (!Exists(db, "VAULT_FOLDERS", guid))
                    {
                        throw new Exception("Unknown folder " + folder.GUID);
                    }
                    if (string.IsNullOrEmpty(folder.HRID))
                    {
                        throw new Exception("A folder needs an HRID.");
                    }
                    string parent = StandInDatabase.Upper(folder.ParentFolderGUID);
                    if (parent != "" && !Exists(db, "VAULT_FOLDERS", parent))
                    {
                        throw new Exception("Unknown parent folder " + parent);
                    }

                    if (folder.PropertiesLoaded)
                    {
                        db.Execute("UPDATE `VAULT_FOLDERS` SET `HRID` = @h, `PARENTFOLDERGUID` = @p, `ATTRIBUTES` = @a WHERE `GUID` = @g",
                                   "@h", folder.HRID, "@p", parent, "@a", folder.Attributes, "@g", guid);
                    }
                    else
                    {
                        db.Execute("UPDATE `VAULT_FOLDERS` SET `HRID` = @h, `PARENTFOLDERGUID` = @p WHERE `GUID` = @g",
                                   "@h", folder.HRID, "@p", parent, "@g", guid);
                    }
                }
                db.Commit();
            }
        }

        // =========================================================================== schemes, lifecycle

        /// <summary>Revision naming schemes; the revision-id properties are read only when asked for.</summary>
        public VaultRevisionNamingSchemeList GetRevisionNamingSchemes(string filter, VaultRequestOptions options)
        {
            bool revisionId = Has(options, VaultRequestOption.eIncludePropertiesRevisionId) || Has(options, VaultRequestOption.eIncludeProperties);
            using (var db = OpenSession())
            {
                var result = new VaultRevisionNamingSchemeList();
                result.AddRange(db.Query(
                    "SELECT `GUID`, `HRID`, `ITEMREVISIONSEPARATOR`, `INITIALREVISIONID` FROM `VAULT_REVISIONNAMINGSCHEMES`" +
                    StandInDatabase.Where(filter) + " ORDER BY `SEQ`",
                    r => new VaultRevisionNamingScheme
                    {
                        GUID = StandInDatabase.Text(r, "GUID"),
                        HRID = StandInDatabase.Text(r, "HRID"),
                        ItemRevisionSeparator = revisionId ? StandInDatabase.Text(r, "ITEMREVISIONSEPARATOR") : null,
                        InitialRevisionId = revisionId ? StandInDatabase.Text(r, "INITIALREVISIONID") : null
                    }));
                return result;
            }
        }

        public VaultLifeCycleDefinitionList GetLifeCycleDefinitions(string filter, VaultRequestOptions options)
        {
            using (var db = OpenSession())
            {
                var result = new VaultLifeCycleDefinitionList();
                result.AddRange(db.Query(
                    "SELECT `GUID`, `HRID` FROM `VAULT_LIFECYCLEDEFINITIONS`" + StandInDatabase.Where(filter) + " ORDER BY `SEQ`",
                    r => new VaultLifeCycleDefinition
                    {
                        GUID = StandInDatabase.Text(r, "GUID"),
                        HRID = StandInDatabase.Text(r, "HRID")
                    }));
                return result;
            }
        }

        public VaultLifeCycleStateList GetLifeCycleStates(string filter, VaultRequestOptions options)
        {
            using (var db = OpenSession())
            {
                var result = new VaultLifeCycleStateList();
                result.AddRange(db.Query(
                    "SELECT `GUID`, `HRID`, `LIFECYCLEDEFINITIONGUID`, `STATEINDEX` FROM `VAULT_LIFECYCLESTATES`" +
                    StandInDatabase.Where(filter) + " ORDER BY `LIFECYCLEDEFINITIONGUID`, `STATEINDEX`",
                    r => new VaultLifeCycleState
                    {
                        GUID = StandInDatabase.Text(r, "GUID"),
                        HRID = StandInDatabase.Text(r, "HRID"),
                        LifeCycleDefinitionGUID = StandInDatabase.Text(r, "LIFECYCLEDEFINITIONGUID"),
                        StateIndex = StandInDatabase.Int(r, "STATEINDEX")
                    }));
                return result;
            }
        }

        public VaultLifeCycleStateTransitionList GetLifeCycleStateTransitions(string filter, VaultRequestOptions options)
        {
            using (var db = OpenSession())
            {
                var result = new VaultLifeCycleStateTransitionList();
                result.AddRange(db.Query(
                    "SELECT `GUID`, `HRID`, `LIFECYCLEDEFINITIONGUID`, `LIFECYCLESTATEBEFOREGUID`, `LIFECYCLESTATEAFTERGUID`, `MENUTEXTFORMAT`, `TRANSITIONINDEX` " +
                    "FROM `VAULT_LIFECYCLESTATETRANSITIONS`" + StandInDatabase.Where(filter) +
                    " ORDER BY `LIFECYCLESTATEBEFOREGUID`, `TRANSITIONINDEX`, `HRID`",
                    r => new VaultLifeCycleStateTransition
                    {
                        GUID = StandInDatabase.Text(r, "GUID"),
                        HRID = StandInDatabase.Text(r, "HRID"),
                        LifeCycleDefinitionGUID = StandInDatabase.Text(r, "LIFECYCLEDEFINITIONGUID"),
                        LifeCycleStateBeforeGUID = StandInDatabase.Text(r, "LIFECYCLESTATEBEFOREGUID"),
                        LifeCycleStateAfterGUID = StandInDatabase.Text(r, "LIFECYCLESTATEAFTERGUID"),
                        MenuTextFormat = StandInDatabase.Text(r, "MENUTEXTFORMAT"),
                        TransitionIndex = StandInDatabase.Int(r, "TRANSITIONINDEX")
                    }));
                return result;
            }
        }

        /// <summary>
        /// Moves a revision along a transition of its item's lifecycle. The transition must start
        /// at the revision's current state.
        /// </summary>
        public void AddLifeCycleStateChange(VaultLifeCycleStateChange stateChange)
        {
            if (stateChange == null)
            {
                throw new ArgumentNullException("stateChange");
            }
            string revisionGuid = StandInDatabase.Upper(stateChange.ItemRevisionGUID);
            string transitionGuid = StandInDatabase.Upper(stateChange.TransitionGUID);

            using (var db = OpenSession(true))
            {
                var revision = db.Query(
                    "SELECT r.`LIFECYCLESTATEGUID`, i.`LIFECYCLEDEFINITIONGUID` FROM `VAULT_ITEMREVISIONS` r " +
                    "JOIN `VAULT_ITEMS` i ON i.`GUID` = r.`ITEMGUID` WHERE r.`GUID` = @r FOR UPDATE",
                    r => new[] { StandInDatabase.Text(r, "LIFECYCLESTATEGUID"), StandInDatabase.Text(r, "LIFECYCLEDEFINITIONGUID") },
                    "@r", revisionGuid).FirstOrDefault();
                if (revision == null)
                {
                    throw new Exception("Unknown item revision " + stateChange.ItemRevisionGUID);
                }

                var transition = db.Query(
                    "SELECT `HRID`, `LIFECYCLEDEFINITIONGUID`, `LIFECYCLESTATEBEFOREGUID`, `LIFECYCLESTATEAFTERGUID` " +
                    "FROM `VAULT_LIFECYCLESTATETRANSITIONS` WHERE `GUID` = @t",
                    r => new[] { StandInDatabase.Text(r, "HRID"), StandInDatabase.Text(r, "LIFECYCLEDEFINITIONGUID"),
                                 StandInDatabase.Text(r, "LIFECYCLESTATEBEFOREGUID"), StandInDatabase.Text(r, "LIFECYCLESTATEAFTERGUID") },
                    "@t", transitionGuid).FirstOrDefault();
                if (transition == null)
                {
                    throw new Exception("Unknown lifecycle state transition " + stateChange.TransitionGUID);
                }
                if (!Same(transition[1], revision[1]))
                {
                    throw new Exception("Transition '" + transition[0] + "' does not belong to the lifecycle of revision " + revisionGuid);
                }
                if (!Same(transition[2], revision[0]))
                {
                    throw new Exception("Transition '" + transition[0] + "' does not start at the current state (" +
                                        revision[0] + ") of revision " + revisionGuid);
                }

                db.Execute("UPDATE `VAULT_ITEMREVISIONS` SET `LIFECYCLESTATEGUID` = @s WHERE `GUID` = @r",
                           "@s", transition[3], "@r", revisionGuid);
                db.Commit();
            }
        }

        // =========================================================================== items, revisions

        /// <summary>
        /// Adds new items with the revisions in their Revisions lists. A new item takes its
        /// folder's ACL entries, a new revision its item's.
        /// </summary>
        public void AddItems(VaultItemList items)
        {
            if (items == null)
            {
                throw new ArgumentNullException("items");
            }
            using (var db = OpenSession(true))
            {
                foreach (var item in items)
                {
                    string guid = string.IsNullOrEmpty(item.GUID) ? StandInDatabase.NewGuid() : StandInDatabase.Upper(item.GUID);
                    if (string.IsNullOrEmpty(item.HRID))
                    {
                        throw new Exception("An item needs an HRID.");
                    }
                    if (Exists(db, "VAULT_ITEMS", guid))
                    {
                        throw new Exception("An item with GUID " + guid + " already exists.");
                    }
                    string contentType = StandInDatabase.Upper(item.ContentTypeGUID);
                    string folder = StandInDatabase.Upper(item.FolderGUID);
                    string lifeCycle = StandInDatabase.Upper(item.LifeCycleDefinitionGUID);
                    string scheme = StandInDatabase.Upper(item.RevisionNamingSchemeGUID);
                    if (!Exists(db, "VAULT_CONTENTTYPES", contentType))
                    {
                        throw new Exception("Unknown content type " + item.ContentTypeGUID);
                    }
                    if (!Exists(db, "VAULT_FOLDERS", folder))
                    {
                        throw new Exception("Unknown folder " + item.FolderGUID);
                    }
                    if (!Exists(db, "VAULT_LIFECYCLEDEFINITIONS", lifeCycle))
                    {
                        throw new Exception("Unknown lifecycle definition " + item.LifeCycleDefinitionGUID);
                    }
                    if (!Exists(db, "VAULT_REVISIONNAMINGSCHEMES", scheme))
                    {
                        throw new Exception("Unknown revision naming scheme " + item.RevisionNamingSchemeGUID);
                    }

                    db.Execute("INSERT INTO `VAULT_ITEMS` (`GUID`, `HRID`, `CONTENTTYPEGUID`, `FOLDERGUID`, `LIFECYCLEDEFINITIONGUID`, `REVISIONNAMINGSCHEMEGUID`, `SHARINGCONTROL`, `CREATEDBYGUID`, `CREATEDAT`) " +
                               "VALUES (@g, @h, @c, @f, @l, @s, @sc, @u, UTC_TIMESTAMP())",
                               "@g", guid, "@h", item.HRID, "@c", contentType, "@f", folder, "@l", lifeCycle, "@s", scheme,
                               "@sc", item.SharingControl, "@u", userGuid);
                    CopyAcl(db, folder, guid);

                    item.GUID = guid;
                    item.ContentTypeGUID = contentType;
                    item.FolderGUID = folder;
                    item.LifeCycleDefinitionGUID = lifeCycle;
                    item.RevisionNamingSchemeGUID = scheme;

                    var stored = LoadItem(db, guid);
                    foreach (var revision in item.Revisions)
                    {
                        InsertRevision(db, stored, revision);
                    }
                }
                db.Commit();
            }
        }

        /// <summary>Adds new revisions to existing items; each takes its item's ACL entries.</summary>
        public void AddItemRevisions(VaultItemRevisionList revisions)
        {
            if (revisions == null)
            {
                throw new ArgumentNullException("revisions");
            }
            using (var db = OpenSession(true))
            {
                foreach (var revision in revisions)
                {
                    var item = LoadItem(db, StandInDatabase.Upper(revision.ItemGUID));
                    if (item == null)
                    {
                        throw new Exception("Unknown item " + revision.ItemGUID);
                    }
                    InsertRevision(db, item, revision);
                }
                db.Commit();
            }
        }

        /// <summary>The item with its stored revisions, or null for an unknown GUID.</summary>
        public VaultItem GetItemByGuid(string guid)
        {
            using (var db = OpenSession())
            {
                var item = LoadItem(db, StandInDatabase.Upper(guid));
                if (item != null)
                {
                    item.Revisions.AddRange(LoadRevisions(db, " WHERE `ITEMGUID` = @i", "@i", item.GUID));
                }
                return item;
            }
        }

        /// <summary>The revision, or null for an unknown GUID.</summary>
        public VaultItemRevision GetItemRevisionByGuid(string guid)
        {
            using (var db = OpenSession())
            {
                return LoadRevisions(db, " WHERE `GUID` = @g", "@g", StandInDatabase.Upper(guid)).FirstOrDefault();
            }
        }

        public VaultItemRevisionList GetItemRevisions(string filter, VaultRequestOptions options)
        {
            using (var db = OpenSession())
            {
                var result = new VaultItemRevisionList();
                result.AddRange(LoadRevisions(db, StandInDatabase.Where(filter)));
                return result;
            }
        }

        /// <summary>Deletes a revision with its ACL entries, links, release and state history.</summary>
        public void DeleteItemRevisionByGuid(string guid)
        {
            using (var db = OpenSession(true))
            {
                string revision = StandInDatabase.Upper(guid);
                if (!Exists(db, "VAULT_ITEMREVISIONS", revision))
                {
                    throw new Exception("Unknown item revision " + guid);
                }
                DeleteRevision(db, revision);
                db.Commit();
            }
        }

        /// <summary>Deletes several revisions; nothing is deleted when one of them is unknown.</summary>
        public void DeleteItemRevisions(List<string> guids)
        {
            if (guids == null)
            {
                throw new ArgumentNullException("guids");
            }
            using (var db = OpenSession(true))
            {
                var revisions = guids.Select(StandInDatabase.Upper).Distinct().ToList();
                foreach (var revision in revisions)
                {
                    if (!Exists(db, "VAULT_ITEMREVISIONS", revision))
                    {
                        throw new Exception("Unknown item revision " + revision);
                    }
                }
                foreach (var revision in revisions)
                {
                    DeleteRevision(db, revision);
                }
                db.Commit();
            }
        }

        // =========================================================================== links

        public VaultItemRevisionLinkList GetItemRevisionLinks(string filter)
        {
            using (var db = OpenSession())
            {
                var result = new VaultItemRevisionLinkList();
                result.AddRange(db.Query(
                    "SELECT `GUID`, `HRID`, `PARENTVAULTGUID`, `PARENTITEMREVISIONGUID`, `CHILDVAULTGUID`, `CHILDITEMREVISIONGUID` " +
                    "FROM `VAULT_ITEMREVISIONLINKS`" + StandInDatabase.Where(filter) + " ORDER BY `SEQ`",
                    r => new VaultItemRevisionLink
                    {
                        GUID = StandInDatabase.Text(r, "GUID"),
                        HRID = StandInDatabase.Text(r, "HRID"),
                        ParentVaultGUID = StandInDatabase.Text(r, "PARENTVAULTGUID"),
                        ParentItemRevisionGUID = StandInDatabase.Text(r, "PARENTITEMREVISIONGUID"),
                        ChildVaultGUID = StandInDatabase.Text(r, "CHILDVAULTGUID"),
                        ChildItemRevisionGUID = StandInDatabase.Text(r, "CHILDITEMREVISIONGUID")
                    }));
                return result;
            }
        }

        public int GetItemRevisionLinksCount(string filter)
        {
            using (var db = OpenSession())
            {
                return Convert.ToInt32(db.Scalar("SELECT COUNT(*) FROM `VAULT_ITEMREVISIONLINKS`" + StandInDatabase.Where(filter)));
            }
        }

        // =========================================================================== scripts (release)

        /// <summary>
        /// Runs a script in one transaction. A release command stores each release item's archive
        /// file for its revision (replacing an earlier release), marks the revision released and
        /// replaces the revision's outgoing links with the given ones; a link's child revision
        /// must exist in this vault. The revision's lifecycle state is left as it is.
        /// </summary>
        public void ExecuteScript(VaultScript script)
        {
            if (script == null)
            {
                throw new ArgumentNullException("script");
            }
            var clock = Stopwatch.StartNew();
            using (var db = OpenSession(true))
            {
                if (script.TimeOut > 0)
                {
                    db.CommandTimeout = Math.Max(1, (script.TimeOut + 999) / 1000);
                }

                foreach (var group in script.Groups)
                {
                    foreach (var command in group.Commands)
                    {
                        foreach (var release in command.Items)
                        {
                            Release(db, script, group, release);
                            if (script.TimeOut > 0 && clock.ElapsedMilliseconds > script.TimeOut)
                            {
                                throw new TimeoutException("Vault script '" + group.Name + "' exceeded its time-out of " + script.TimeOut + " ms.");
                            }
                        }
                    }
                }
                db.Commit();
            }
        }

        private void Release(StandInDatabase db, VaultScript script, VaultScriptCommandGroup group, VaultScriptCommandReleaseItemRevision.ReleaseItem release)
        {
            string revision = StandInDatabase.Upper(release.Revision.GUID);
            if (!Exists(db, "VAULT_ITEMREVISIONS", revision))
            {
                throw new Exception("Release (" + group.Name + "): unknown item revision " + release.Revision.GUID);
            }
            if (string.IsNullOrEmpty(release.ArchiveFilePath))
            {
                throw new Exception("Release (" + group.Name + "): no archive file for revision " + revision);
            }
            if (!script.IsMultipart)
            {
                throw new Exception("Release (" + group.Name + "): the script carries a file but is not multipart.");
            }
            if (!File.Exists(release.ArchiveFilePath))
            {
                throw new FileNotFoundException("Release (" + group.Name + "): archive file not found", release.ArchiveFilePath);
            }

            // Links first, so that a bad link fails the release before the archive is stored.
            db.Execute("DELETE FROM `VAULT_ITEMREVISIONLINKS` WHERE `PARENTITEMREVISIONGUID` = @r", "@r", revision);
            foreach (var link in release.Links)
            {
                string parent = StandInDatabase.Upper(link.ParentItemRevisionGUID);
                string child = StandInDatabase.Upper(link.ChildItemRevisionGUID);
                string parentVault = string.IsNullOrEmpty(link.ParentVaultGUID) ? Guid : StandInDatabase.Upper(link.ParentVaultGUID);
                string childVault = string.IsNullOrEmpty(link.ChildVaultGUID) ? Guid : StandInDatabase.Upper(link.ChildVaultGUID);
                if (parent != revision || parentVault != Guid)
                {
                    throw new Exception("Release: link '" + link.HRID + "' does not start at the released revision " + revision);
                }
                if (child == "" || child == revision)
                {
                    throw new Exception("Release: link '" + link.HRID + "' has no valid child revision.");
                }
                if (childVault == Guid && !Exists(db, "VAULT_ITEMREVISIONS", child))
                {
                    throw new Exception("Release: link '" + link.HRID + "' names unknown child revision " + link.ChildItemRevisionGUID);
                }
                string linkGuid = string.IsNullOrEmpty(link.GUID) ? StandInDatabase.NewGuid() : StandInDatabase.Upper(link.GUID);
                db.Execute("INSERT INTO `VAULT_ITEMREVISIONLINKS` (`GUID`, `HRID`, `PARENTVAULTGUID`, `PARENTITEMREVISIONGUID`, `CHILDVAULTGUID`, `CHILDITEMREVISIONGUID`) " +
                           "VALUES (@g, @h, @pv, @p, @cv, @c)",
                           "@g", linkGuid, "@h", link.HRID ?? "", "@pv", parentVault, "@p", parent, "@cv", childVault, "@c", child);
                link.GUID = linkGuid;
            }

            var previous = db.Scalar("SELECT `FILEID` FROM `VAULT_RELEASES` WHERE `ITEMREVISIONGUID` = @r", "@r", revision) as string;
            if (previous != null)
            {
                db.Execute("DELETE FROM `VAULT_RELEASES` WHERE `ITEMREVISIONGUID` = @r", "@r", revision);
                db.DeleteFile(previous);
            }

            string path = release.ArchiveFilePath;
            string fileName = path.Substring(Math.Max(path.LastIndexOf('/'), path.LastIndexOf('\\')) + 1);
            string fileId;
            using (var archive = File.OpenRead(path))
            {
                fileId = db.StoreFile(archive, fileName);
            }
            db.Execute("INSERT INTO `VAULT_RELEASES` (`ITEMREVISIONGUID`, `FILEID`, `COMMENT`, `RELEASEDBYGUID`, `RELEASEDAT`) " +
                       "VALUES (@r, @f, @c, @u, UTC_TIMESTAMP())",
                       "@r", revision, "@f", fileId, "@c", release.Comment, "@u", userGuid);
            db.Execute("UPDATE `VAULT_ITEMREVISIONS` SET `RELEASED` = 1 WHERE `GUID` = @r", "@r", revision);
        }

        // =========================================================================== URLs

        /// <summary>
        /// One result per revision: the download URL of its released archive
        /// (&lt;vault url&gt;/Download/&lt;file&gt;?RevisionGUID=&lt;GUID&gt;), or a failed result for an
        /// unknown or unreleased revision. An invalid session fails the whole request.
        /// </summary>
        public ALU_URLResultList GetItemRevisionDownloadUrls2(List<string> revisionGuids)
        {
            var result = new ALU_URLResultList();
            StandInDatabase db;
            try
            {
                db = OpenSession();
            }
            catch (Exception e)
            {
                result.Success = false;
                result.Message = e.Message;
                return result;
            }

            using (db)
            {
                foreach (var requested in revisionGuids ?? new List<string>())
                {
                    string revision = StandInDatabase.Upper(requested);
                    var row = db.Query(
                        "SELECT r.`GUID`, f.`FILENAME` FROM `VAULT_ITEMREVISIONS` r " +
                        "LEFT JOIN `VAULT_RELEASES` rel ON rel.`ITEMREVISIONGUID` = r.`GUID` " +
                        "LEFT JOIN `VAULT_FILES` f ON f.`FILEID` = rel.`FILEID` WHERE r.`GUID` = @r",
                        r => new[] { StandInDatabase.Text(r, "GUID"), r.IsDBNull(1) ? null : r.GetString(1) },
                        "@r", revision).FirstOrDefault();
                    if (row == null)
                    {
                        result.Results.Add(new ALU_URLResult { Success = false, URL = "", Message = "Unknown item revision " + requested });
                    }
                    else if (row[1] == null)
                    {
                        result.Results.Add(new ALU_URLResult { Success = false, URL = "", Message = "Item revision " + revision + " has not been released" });
                    }
                    else
                    {
                        string fileName = row[1] == "" ? revision + ".zip" : row[1];
                        result.Results.Add(new ALU_URLResult
                        {
                            Success = true,
                            URL = BaseUrl + "Download/" + Uri.EscapeDataString(fileName) + "?RevisionGUID=" + revision,
                            Message = ""
                        });
                    }
                }
                result.Success = true;
                result.Message = "";
                return result;
            }
        }

        /// <summary>
        /// Download URLs (&lt;vault url&gt;/Image/&lt;escaped key&gt;) of the stored images among the
        /// given keys, in the keys' order; keys without an uploaded image get no URL.
        /// </summary>
        public List<string> GetImageDownloadUrls(List<string> keys)
        {
            var urls = new List<string>();
            var wanted = (keys ?? new List<string>()).Where(k => !string.IsNullOrEmpty(k)).Distinct().ToList();
            if (wanted.Count == 0)
            {
                return urls;
            }
            using (var db = OpenSession())
            {
                var parameters = new List<object>();
                string inList = StandInDatabase.InList(wanted, parameters, "k");
                var stored = new HashSet<string>(db.Query(
                    "SELECT `IMAGEKEY` FROM `VAULT_IMAGES` WHERE `IMAGEKEY` IN (" + inList + ")",
                    r => StandInDatabase.Text(r, "IMAGEKEY"), parameters.ToArray()), StringComparer.Ordinal);
                foreach (var key in wanted)
                {
                    if (stored.Contains(key))
                    {
                        urls.Add(BaseUrl + "Image/" + Uri.EscapeDataString(key));
                    }
                }
            }
            return urls;
        }

        // =========================================================================== ACL

        /// <summary>Appends the ACL entries of a folder, item or revision to entries; an unknown object throws.</summary>
        public void GetACLEntries(string objectGuid, _TACLEntryList entries)
        {
            if (entries == null)
            {
                throw new ArgumentNullException("entries");
            }
            using (var db = OpenSession())
            {
                string guid = StandInDatabase.Upper(objectGuid);
                if (ObjectTypeOf(db, guid) == null)
                {
                    throw new Exception("Unknown vault object " + objectGuid);
                }
                entries.AddRange(ReadAcl(db, guid));
            }
        }

        /// <summary>
        /// Sets the ACL entries of one object. replaceAll replaces the object's entries with the
        /// given ones; otherwise they are merged in (rights of one trustee are OR-ed). Entries for
        /// one trustee are kept as one row. applyToChildren sets the same entries on the object's
        /// children too (sub-folders and items of a folder, revisions of an item); without it an
        /// item with item-only sharing passes the change on to its revisions. validateTrustees
        /// checks that users, organisations and groups exist. Returns false with the reason in
        /// task when the object or an entry is not valid.
        /// </summary>
        public bool SetACLEntriesCollaborators(string objectGuid, string objectType, bool replaceAll, _TACLEntryList entries,
                                               bool applyToChildren, bool validateTrustees, out string task)
        {
            using (var db = OpenSession(true))
            {
                string error = WriteAcl(db, objectType, StandInDatabase.Upper(objectGuid), entries ?? new _TACLEntryList(),
                                        replaceAll, applyToChildren, false, validateTrustees);
                if (error != null)
                {
                    task = error;
                    return false;
                }
                db.Commit();
                task = string.Format("ACL of {0} {1} set ({2} entries given)", objectType, StandInDatabase.Upper(objectGuid), (entries ?? new _TACLEntryList()).Count);
                return true;
            }
        }

        /// <summary>
        /// Sets the ACL entries of several objects of one type, grouped by each entry's ObjectID:
        /// unless mergeWithExisting, each named object's entries are replaced by its entries in the
        /// list. sharingControl 1 (item-only sharing) passes an item's change on to its revisions
        /// whatever the item's own setting. With stopOnFirstError a bad object undoes the whole
        /// call; without it the good objects are written and the bad ones reported in task (and
        /// the answer is false).
        /// </summary>
        public bool SetACLEntriesList(string objectType, bool mergeWithExisting, _TACLEntryList entries, bool applyToChildren,
                                      int sharingControl, bool validateTrustees, bool stopOnFirstError, out string task)
        {
            var errors = new List<string>();
            int written = 0;
            using (var db = OpenSession(true))
            {
                var byObject = new List<KeyValuePair<string, _TACLEntryList>>();
                foreach (var entry in entries ?? new _TACLEntryList())
                {
                    string guid = StandInDatabase.Upper(entry.ObjectID);
                    if (guid == "")
                    {
                        task = "An ACL entry names no object.";
                        return false;
                    }
                    int index = byObject.FindIndex(p => p.Key == guid);
                    if (index < 0)
                    {
                        byObject.Add(new KeyValuePair<string, _TACLEntryList>(guid, new _TACLEntryList()));
                        index = byObject.Count - 1;
                    }
                    byObject[index].Value.Add(entry);
                }

                foreach (var pair in byObject)
                {
                    string error = WriteAcl(db, objectType, pair.Key, pair.Value, !mergeWithExisting, applyToChildren,
                                            sharingControl == ItemOnlySharing, validateTrustees);
                    if (error != null)
                    {
                        errors.Add(error);
                        if (stopOnFirstError)
                        {
                            task = error;
                            return false;
                        }
                    }
                    else
                    {
                        written++;
                    }
                }
                db.Commit();
            }

            task = errors.Count == 0
                ? string.Format("ACL of {0} object(s) set", written)
                : string.Format("ACL of {0} object(s) set; failed: {1}", written, string.Join("; ", errors));
            return errors.Count == 0;
        }

        private sealed class AclRow
        {
            internal int Mode;
            internal string Scope;
            internal int Permissions;
            internal bool Allowed;
            internal string UserName;
            internal string Organization;
            internal string DisplayName;

            internal string Key
            {
                get { return Mode + "|" + Scope; }
            }

            internal bool SameRights(AclRow other)
            {
                return other != null && other.Permissions == Permissions && other.Allowed == Allowed;
            }
        }

        /// <summary>Validates, then writes one object's ACL and passes the change on. Returns an error or null.</summary>
        private string WriteAcl(StandInDatabase db, string objectType, string objectGuid, List<TACLEntry> entries,
                                bool replace, bool applyToChildren, bool passToRevisions, bool validateTrustees)
        {
            string actualType = ObjectTypeOf(db, objectGuid);
            if (actualType == null)
            {
                return "Unknown vault object " + objectGuid;
            }
            if (!string.IsNullOrEmpty(objectType) && !string.Equals(objectType, actualType, StringComparison.OrdinalIgnoreCase))
            {
                return "Vault object " + objectGuid + " is a " + actualType + ", not a " + objectType;
            }

            // Validate every entry before anything is written.
            var given = new List<AclRow>();
            foreach (var entry in entries)
            {
                if (entry == null)
                {
                    return "Null ACL entry for object " + objectGuid;
                }
                string entryObject = StandInDatabase.Upper(entry.ObjectID);
                if (entryObject != "" && entryObject != objectGuid)
                {
                    return "ACL entry for object " + entry.ObjectID + " given for object " + objectGuid;
                }
                int mode = (int)entry.UserScopeMode;
                if (mode < (int)TACLUserScopeMode.aclUser || mode > (int)TACLUserScopeMode.aclGroup)
                {
                    return "Unknown user scope mode " + mode;
                }
                string scope = entry.UserScopeMode == TACLUserScopeMode.aclAll ? "" : StandInDatabase.Upper(entry.UserScope);
                if (entry.UserScopeMode != TACLUserScopeMode.aclAll && scope == "")
                {
                    return "ACL entry for object " + objectGuid + " names no trustee";
                }
                if (scope.Length > 36)
                {
                    return "Invalid trustee " + entry.UserScope;
                }
                if (validateTrustees && !TrusteeExists(db, entry.UserScopeMode, scope))
                {
                    return "Unknown trustee " + entry.UserScope + " (" + entry.UserScopeMode + ")";
                }
                given.Add(new AclRow
                {
                    Mode = mode,
                    Scope = scope,
                    Permissions = entry.AllowPermissions,
                    Allowed = entry.Allowed,
                    UserName = entry.UserName ?? "",
                    Organization = entry.Organization ?? "",
                    DisplayName = entry.DisplayName ?? ""
                });
            }

            var before = ReadAclRows(db, objectGuid);
            var after = new List<AclRow>();
            if (!replace)
            {
                after.AddRange(before.Select(r => Copy(r)));
            }
            foreach (var row in given)
            {
                var existing = after.FirstOrDefault(r => r.Key == row.Key);
                if (existing == null)
                {
                    after.Add(Copy(row));
                }
                else
                {
                    existing.Permissions |= row.Permissions;
                    existing.Allowed = row.Allowed;
                    if (row.UserName != "") existing.UserName = row.UserName;
                    if (row.Organization != "") existing.Organization = row.Organization;
                    if (row.DisplayName != "") existing.DisplayName = row.DisplayName;
                }
            }

            db.Execute("DELETE FROM `VAULT_ACL` WHERE `OBJECTGUID` = @o", "@o", objectGuid);
            foreach (var row in after)
            {
                UpsertAcl(db, objectGuid, row);
            }

            if (applyToChildren)
            {
                foreach (var child in Children(db, actualType, objectGuid))
                {
                    var childEntries = entries.Select(e => new TACLEntry
                    {
                        ObjectID = child.Value,
                        UserScopeMode = e.UserScopeMode,
                        UserScope = e.UserScope,
                        AllowPermissions = e.AllowPermissions,
                        Allowed = e.Allowed,
                        UserName = e.UserName,
                        Organization = e.Organization,
                        DisplayName = e.DisplayName
                    }).ToList();
                    string error = WriteAcl(db, child.Key, child.Value, childEntries, replace, true, false, validateTrustees);
                    if (error != null)
                    {
                        return error;
                    }
                }
            }
            else if (actualType == ObjectTypeItem &&
                     (passToRevisions || Convert.ToInt32(db.Scalar("SELECT `SHARINGCONTROL` FROM `VAULT_ITEMS` WHERE `GUID` = @i", "@i", objectGuid)) == ItemOnlySharing))
            {
                // Item-only sharing: what changed on the item changes on each of its revisions;
                // entries a revision has of its own are kept.
                var revisions = db.Query("SELECT `GUID` FROM `VAULT_ITEMREVISIONS` WHERE `ITEMGUID` = @i ORDER BY `SEQ`",
                                         r => StandInDatabase.Text(r, "GUID"), "@i", objectGuid);
                foreach (var revision in revisions)
                {
                    foreach (var old in before.Where(o => !after.Any(a => a.Key == o.Key)))
                    {
                        db.Execute("DELETE FROM `VAULT_ACL` WHERE `OBJECTGUID` = @o AND `USERSCOPEMODE` = @m AND `USERSCOPE` = @s",
                                   "@o", revision, "@m", old.Mode, "@s", old.Scope);
                    }
                    foreach (var row in after.Where(a => !a.SameRights(before.FirstOrDefault(b => b.Key == a.Key))))
                    {
                        UpsertAcl(db, revision, row);
                    }
                }
            }
            return null;
        }

        private static AclRow Copy(AclRow row)
        {
            return new AclRow
            {
                Mode = row.Mode,
                Scope = row.Scope,
                Permissions = row.Permissions,
                Allowed = row.Allowed,
                UserName = row.UserName,
                Organization = row.Organization,
                DisplayName = row.DisplayName
            };
        }

        private static void UpsertAcl(StandInDatabase db, string objectGuid, AclRow row)
        {
            db.Execute("INSERT INTO `VAULT_ACL` (`OBJECTGUID`, `USERSCOPEMODE`, `USERSCOPE`, `ALLOWPERMISSIONS`, `ALLOWED`, `USERNAME`, `ORGANIZATION`, `DISPLAYNAME`) " +
                       "VALUES (@o, @m, @s, @p, @a, @un, @org, @dn) " +
                       "ON DUPLICATE KEY UPDATE `ALLOWPERMISSIONS` = VALUES(`ALLOWPERMISSIONS`), `ALLOWED` = VALUES(`ALLOWED`), " +
                       "`USERNAME` = VALUES(`USERNAME`), `ORGANIZATION` = VALUES(`ORGANIZATION`), `DISPLAYNAME` = VALUES(`DISPLAYNAME`)",
                       "@o", objectGuid, "@m", row.Mode, "@s", row.Scope, "@p", row.Permissions, "@a", row.Allowed ? 1 : 0,
                       "@un", row.UserName, "@org", row.Organization, "@dn", row.DisplayName);
        }

        private static List<AclRow> ReadAclRows(StandInDatabase db, string objectGuid)
        {
            return db.Query(
                "SELECT `USERSCOPEMODE`, `USERSCOPE`, `ALLOWPERMISSIONS`, `ALLOWED`, `USERNAME`, `ORGANIZATION`, `DISPLAYNAME` " +
                "FROM `VAULT_ACL` WHERE `OBJECTGUID` = @o ORDER BY `SEQ`",
                r => new AclRow
                {
                    Mode = StandInDatabase.Int(r, "USERSCOPEMODE"),
                    Scope = StandInDatabase.Text(r, "USERSCOPE"),
                    Permissions = StandInDatabase.Int(r, "ALLOWPERMISSIONS"),
                    Allowed = StandInDatabase.Int(r, "ALLOWED") != 0,
                    UserName = StandInDatabase.Text(r, "USERNAME"),
                    Organization = StandInDatabase.Text(r, "ORGANIZATION"),
                    DisplayName = StandInDatabase.Text(r, "DISPLAYNAME")
                },
                "@o", objectGuid);
        }

        private static List<TACLEntry> ReadAcl(StandInDatabase db, string objectGuid)
        {
            return ReadAclRows(db, objectGuid).Select(r => new TACLEntry
            {
                ObjectID = objectGuid,
                UserScopeMode = (TACLUserScopeMode)r.Mode,
                UserScope = r.Scope,
                AllowPermissions = r.Permissions,
                Allowed = r.Allowed,
                UserName = r.UserName,
                Organization = r.Organization,
                DisplayName = r.DisplayName
            }).ToList();
        }

        /// <summary>A new object takes the ACL entries of the object it is created in.</summary>
        private static void CopyAcl(StandInDatabase db, string fromObject, string toObject)
        {
            foreach (var row in ReadAclRows(db, fromObject))
            {
                UpsertAcl(db, toObject, row);
            }
        }

        private static bool TrusteeExists(StandInDatabase db, TACLUserScopeMode mode, string scope)
        {
            switch (mode)
            {
                case TACLUserScopeMode.aclUser: return Exists(db, "IDS_USERS", scope);
                case TACLUserScopeMode.aclOrganization: return Exists(db, "IDS_ACCOUNTS", scope);
                case TACLUserScopeMode.aclGroup: return Exists(db, "IDS_GROUPS", scope);
                default: return true;
            }
        }

        /// <summary>(type, GUID) of the direct children of a folder (sub-folders, items) or an item (revisions).</summary>
        private static List<KeyValuePair<string, string>> Children(StandInDatabase db, string type, string guid)
        {
            var children = new List<KeyValuePair<string, string>>();
            if (type == ObjectTypeFolder)
            {
                children.AddRange(db.Query("SELECT `GUID` FROM `VAULT_FOLDERS` WHERE `PARENTFOLDERGUID` = @g ORDER BY `SEQ`",
                                           r => new KeyValuePair<string, string>(ObjectTypeFolder, StandInDatabase.Text(r, "GUID")), "@g", guid));
                children.AddRange(db.Query("SELECT `GUID` FROM `VAULT_ITEMS` WHERE `FOLDERGUID` = @g ORDER BY `SEQ`",
                                           r => new KeyValuePair<string, string>(ObjectTypeItem, StandInDatabase.Text(r, "GUID")), "@g", guid));
            }
            else if (type == ObjectTypeItem)
            {
                children.AddRange(db.Query("SELECT `GUID` FROM `VAULT_ITEMREVISIONS` WHERE `ITEMGUID` = @g ORDER BY `SEQ`",
                                           r => new KeyValuePair<string, string>(ObjectTypeItemRevision, StandInDatabase.Text(r, "GUID")), "@g", guid));
            }
            return children;
        }

        private static string ObjectTypeOf(StandInDatabase db, string guid)
        {
            if (guid == "")
            {
                return null;
            }
            if (Exists(db, "VAULT_ITEMREVISIONS", guid)) return ObjectTypeItemRevision;
            if (Exists(db, "VAULT_ITEMS", guid)) return ObjectTypeItem;
            if (Exists(db, "VAULT_FOLDERS", guid)) return ObjectTypeFolder;
            return null;
        }

        // =========================================================================== helpers

        /// <summary>The vault URL's path with a trailing '/', the base of every URL this client hands out.</summary>
        private string BaseUrl
        {
            get
            {
                string path = serviceUrl.GetLeftPart(UriPartial.Path);
                return path.EndsWith("/") ? path : path + "/";
            }
        }

        /// <summary>Opens the database after checking that this client's session is still valid.</summary>
        private StandInDatabase OpenSession(bool withTransaction = false)
        {
            if (SessionID == null)
            {
                throw new InvalidOperationException("The vault client is not logged in.");
            }
            var db = StandInDatabase.Open(withTransaction);
            try
            {
                string user = db.UserOfSession(SessionID);
                if (user == null)
                {
                    throw new Exception("Vault session " + SessionID + " is no longer valid.");
                }
                userGuid = user;
                return db;
            }
            catch
            {
                db.Dispose();
                throw;
            }
        }

        private static bool Has(VaultRequestOptions options, VaultRequestOption option)
        {
            return options != null && options.Contains(option);
        }

        private static bool Same(string a, string b)
        {
            return string.Equals(a ?? "", b ?? "", StringComparison.OrdinalIgnoreCase);
        }

        // Table names here are the stand-in's own constants, never caller text.
        private static bool Exists(StandInDatabase db, string table, string guid)
        {
            if (string.IsNullOrEmpty(guid))
            {
                return false;
            }
            return db.Scalar("SELECT 1 FROM `" + table + "` WHERE `GUID` = @g", "@g", guid) != null;
        }

        private static VaultItem LoadItem(StandInDatabase db, string guid)
        {
            return db.Query(
                "SELECT `GUID`, `HRID`, `CONTENTTYPEGUID`, `FOLDERGUID`, `LIFECYCLEDEFINITIONGUID`, `REVISIONNAMINGSCHEMEGUID`, `SHARINGCONTROL` " +
                "FROM `VAULT_ITEMS` WHERE `GUID` = @g",
                r => new VaultItem
                {
                    GUID = StandInDatabase.Text(r, "GUID"),
                    HRID = StandInDatabase.Text(r, "HRID"),
                    ContentTypeGUID = StandInDatabase.Text(r, "CONTENTTYPEGUID"),
                    FolderGUID = StandInDatabase.Text(r, "FOLDERGUID"),
                    LifeCycleDefinitionGUID = StandInDatabase.Text(r, "LIFECYCLEDEFINITIONGUID"),
                    RevisionNamingSchemeGUID = StandInDatabase.Text(r, "REVISIONNAMINGSCHEMEGUID"),
                    SharingControl = StandInDatabase.Int(r, "SHARINGCONTROL")
                },
                "@g", guid).FirstOrDefault();
        }

        private static List<VaultItemRevision> LoadRevisions(StandInDatabase db, string where, params object[] parameters)
        {
            return db.Query(
                "SELECT `GUID`, `HRID`, `ITEMGUID`, `ITEMHRID`, `REVISIONID`, `REVISIONNAMINGSCHEMEGUID`, `CONTENTTYPEGUID`, `FOLDERGUID`, `LIFECYCLESTATEGUID`, `SHARINGCONTROL` " +
                "FROM `VAULT_ITEMREVISIONS`" + where + " ORDER BY `SEQ`",
                r => new VaultItemRevision
                {
                    GUID = StandInDatabase.Text(r, "GUID"),
                    HRID = StandInDatabase.Text(r, "HRID"),
                    ItemGUID = StandInDatabase.Text(r, "ITEMGUID"),
                    ItemHRID = StandInDatabase.Text(r, "ITEMHRID"),
                    RevisionId = StandInDatabase.Text(r, "REVISIONID"),
                    RevisionNamingSchemeGUID = StandInDatabase.Text(r, "REVISIONNAMINGSCHEMEGUID"),
                    ContentTypeGUID = StandInDatabase.Text(r, "CONTENTTYPEGUID"),
                    FolderGUID = StandInDatabase.Text(r, "FOLDERGUID"),
                    LifeCycleStateGUID = StandInDatabase.Text(r, "LIFECYCLESTATEGUID"),
                    SharingControl = StandInDatabase.Int(r, "SHARINGCONTROL")
                },
                parameters);
        }

        /// <summary>
        /// Stores a new revision of item. Missing values come from the item and its naming scheme
        /// (revision id, HRID = item HRID + separator + revision id) and lifecycle (first state).
        /// </summary>
        private void InsertRevision(StandInDatabase db, VaultItem item, VaultItemRevision revision)
        {
            string guid = string.IsNullOrEmpty(revision.GUID) ? StandInDatabase.NewGuid() : StandInDatabase.Upper(revision.GUID);
            if (Exists(db, "VAULT_ITEMREVISIONS", guid))
            {
                throw new Exception("An item revision with GUID " + guid + " already exists.");
            }
            if (!string.IsNullOrEmpty(revision.ItemGUID) && !Same(revision.ItemGUID, item.GUID))
            {
                throw new Exception("Revision " + guid + " names item " + revision.ItemGUID + ", not " + item.GUID);
            }

            var scheme = db.Query("SELECT `ITEMREVISIONSEPARATOR`, `INITIALREVISIONID` FROM `VAULT_REVISIONNAMINGSCHEMES` WHERE `GUID` = @s",
                                  r => new[] { StandInDatabase.Text(r, "ITEMREVISIONSEPARATOR"), StandInDatabase.Text(r, "INITIALREVISIONID") },
                                  "@s", item.RevisionNamingSchemeGUID).First();
            string revisionId = string.IsNullOrEmpty(revision.RevisionId) ? scheme[1] : revision.RevisionId;
            string hrid = string.IsNullOrEmpty(revision.HRID) ? item.HRID + scheme[0] + revisionId : revision.HRID;

            string state = StandInDatabase.Upper(revision.LifeCycleStateGUID);
            if (state == "")
            {
                state = (db.Scalar("SELECT `GUID` FROM `VAULT_LIFECYCLESTATES` WHERE `LIFECYCLEDEFINITIONGUID` = @l ORDER BY `STATEINDEX` LIMIT 1",
                                   "@l", item.LifeCycleDefinitionGUID) as string) ?? "";
            }
            else if (db.Scalar("SELECT 1 FROM `VAULT_LIFECYCLESTATES` WHERE `GUID` = @s AND `LIFECYCLEDEFINITIONGUID` = @l",
                               "@s", state, "@l", item.LifeCycleDefinitionGUID) == null)
            {
                throw new Exception("State " + revision.LifeCycleStateGUID + " is not a state of the item's lifecycle.");
            }
            if (state == "")
            {
                throw new Exception("The item's lifecycle has no states.");
            }

            string contentType = string.IsNullOrEmpty(revision.ContentTypeGUID) ? item.ContentTypeGUID : StandInDatabase.Upper(revision.ContentTypeGUID);
            string folder = string.IsNullOrEmpty(revision.FolderGUID) ? item.FolderGUID : StandInDatabase.Upper(revision.FolderGUID);
            if (!Exists(db, "VAULT_CONTENTTYPES", contentType))
            {
                throw new Exception("Unknown content type " + contentType);
            }
            if (!Exists(db, "VAULT_FOLDERS", folder))
            {
                throw new Exception("Unknown folder " + folder);
            }

            db.Execute("INSERT INTO `VAULT_ITEMREVISIONS` (`GUID`, `HRID`, `ITEMGUID`, `ITEMHRID`, `REVISIONID`, `REVISIONNAMINGSCHEMEGUID`, `CONTENTTYPEGUID`, `FOLDERGUID`, `LIFECYCLESTATEGUID`, `SHARINGCONTROL`, `RELEASED`, `CREATEDBYGUID`, `CREATEDAT`) " +
                       "VALUES (@g, @h, @i, @ih, @rid, @s, @c, @f, @st, @sc, 0, @u, UTC_TIMESTAMP())",
                       "@g", guid, "@h", hrid, "@i", item.GUID, "@ih", item.HRID, "@rid", revisionId, "@s", item.RevisionNamingSchemeGUID,
                       "@c", contentType, "@f", folder, "@st", state, "@sc", revision.SharingControl, "@u", userGuid);
            CopyAcl(db, item.GUID, guid);

            revision.GUID = guid;
            revision.HRID = hrid;
            revision.ItemGUID = item.GUID;
            revision.ItemHRID = item.HRID;
            revision.RevisionId = revisionId;
            revision.RevisionNamingSchemeGUID = item.RevisionNamingSchemeGUID;
            revision.ContentTypeGUID = contentType;
            revision.FolderGUID = folder;
            revision.LifeCycleStateGUID = state;
        }

        private static void DeleteRevision(StandInDatabase db, string revision)
        {
            db.Execute("DELETE FROM `VAULT_ACL` WHERE `OBJECTGUID` = @r", "@r", revision);
            db.Execute("DELETE FROM `VAULT_ITEMREVISIONLINKS` WHERE `PARENTITEMREVISIONGUID` = @r OR `CHILDITEMREVISIONGUID` = @r", "@r", revision);
            var file = db.Scalar("SELECT `FILEID` FROM `VAULT_RELEASES` WHERE `ITEMREVISIONGUID` = @r", "@r", revision) as string;
            if (file != null)
            {
                db.Execute("DELETE FROM `VAULT_RELEASES` WHERE `ITEMREVISIONGUID` = @r", "@r", revision);
                db.DeleteFile(file);
            }
            db.Execute("DELETE FROM `VAULT_ITEMREVISIONS` WHERE `GUID` = @r", "@r", revision);
        }
    }
}
