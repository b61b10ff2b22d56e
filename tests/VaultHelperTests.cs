/*
 * Integration tests that run VaultHelper against a live identity service and vault, using the
 * settings from the shared AppsServerConfig. The constructor signs in as admin and builds a new
 * helper on that session for each test. Each test also gets a new organisation GUID, so folders,
 * products and ACL entries from different tests do not collide. Tests create products with
 * CreateItemWithRevision and then check the folders, revisions, lifecycle transitions, ACL
 * additions and deletions, and the URLs set on resources and versions. Results are read back
 * through the helper or through a separate VaultClient logged in on the same session.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.IO;
using System.Linq;
using System.Net;
using System.Web;
using System.Web.Util;
using DXPAppServerRegistry.Controllers;
using DXPAppServerRegistry.Models;
using Melnotro.NetConfiguration.Classes;
using Melnotro.Sdk.DxpAppServer;
using Melnotro.Sdk.DxpAppServer.VaultServiceProxy;
using Xunit;

namespace Backend.Tests
{
    public class VaultHelperTests
    {
        /// <summary>
        /// The helper's web-site base is built from this host. The URL tests expect generated links
        /// to carry it, and the download test replaces it with the vault service host to fetch the
        /// file.
        /// </summary>
        private const string WebSiteHost = "registry.example";
        /// <summary>
        /// Configuration singleton that supplies the identity, vault and database settings to every
        /// test.
        /// </summary>
        private static readonly AppsServerConfig config = AppsServerConfigWrapper.Instance;
        private readonly string session;
        private readonly VaultHelper helper;
        // A fresh organisation per test, so each test gets its own products folder.
        private readonly string organisation = NewGuid();

        static VaultHelperTests()
        {
            // A null initializer keeps Entity Framework from creating or checking the schema for
            // Entities when a context is first used.
            Database.SetInitializer<Entities>(null);
            // Under Mono, System.Web's first look for its encoder swaps the process's configuration
            // for the web one (no App.config appSettings, DbProviderFactories or entityFramework
            // afterwards); the web app reads web.config anyway, a test process must keep App.config.
            HttpEncoder.Current = new HttpEncoder();
        }

        public VaultHelperTests()
        {
            // As AppRegistryManager does: sign in, validate the session, open the vault on it.
            var ids = new IDSClient(new Uri(config.IdentityServiceUrl));
            // Login returns a session id, which is validated with an empty second argument. The id
            // of the validated session is the one that the helper and the test's own VaultClient
            // use.
            session = ids.ValidateSession(ids.Login("admin", "admin", false).SessionId, "").SessionId;
            // The third argument is the scheme-relative base ("//" + host) that the URL tests
            // parse with new Uri.
            helper = new VaultHelper(session, config.VaultServiceUrl, "//" + WebSiteHost);
        }

        private static string NewGuid()
        {
            // Gives unique organisation ids, product names and resource or version ids, so
            // repeated runs against the same vault do not clash.
            return Guid.NewGuid().ToString().ToUpper();
        }

        private VaultItem CreateProduct(string name = null)
        {
            // Creates the product under this test's organisation, with initial revision "1.0.0".
            // With no name given it uses "Product-<GUID>", so products created in one test never
            // share a name.
            return helper.CreateItemWithRevision(organisation, false, name ?? "Product-" + NewGuid(), "1.0.0");
        }

        private static TACLEntry Entry(string objectGuid, TACLUserScopeMode mode, string trustee, int rights)
        {
            // Builds an entry with allow rights only. ObjectID may be null when the object ids are
            // passed to the helper separately, as AddObjectsACL does.
            return new TACLEntry { ObjectID = objectGuid, UserScopeMode = mode, UserScope = trustee, AllowPermissions = rights };
        }

        [Fact]
        public void CreateItemWithRevisionMakesTheOrganisationFolderOnceAndAPlannedRevision()
        {
            string name = "Product-" + NewGuid();
            // Two products in the same organisation must end up in one folder, which only the
            // first call creates.
            VaultItem first = CreateProduct(name);
            VaultItem second = CreateProduct();

            var vault = new VaultClient(config.VaultServiceUrl);
            vault.Login(session);
            // Assert.Single requires exactly one folder whose HRID is the organisation id.
            VaultFolder folder = Assert.Single(vault.GetFolders("HRID = '" + organisation + "'", null));
            Assert.Equal(new[] { folder.GUID, folder.GUID }, new[] { helper.GetFolderGUIDForItem(first.GUID), helper.GetFolderGUIDForItem(second.GUID) });
            Assert.Equal("MelnotroDXPExtensions", Assert.Single(vault.GetFolders("GUID = '" + folder.ParentFolderGUID + "'", null)).HRID);
            // The organisation must hold rights 15 on its folder, which the revision test below
            // relies on.
            Assert.Contains(helper.GetObjectACL(folder.GUID),
                            e => e.UserScopeMode == TACLUserScopeMode.eOrganization && e.UserScope == organisation && e.AllowPermissions == 15);

            VaultItemRevision revision = Assert.Single(helper.GetItemRevisionsForProducts(new List<ASR_Product> { new ASR_Product { ItemGuid = first.GUID } }));
            // The revision HRID is the item name followed by its version, for example
            // "Product-<GUID>-1.0.0".
            Assert.Equal(name + "-1.0.0", revision.HRID);
            Assert.Equal(VaultHelper.cPlannedStateGUID, revision.LifeCycleStateGUID);
        }

        [Fact]
        public void CreateItemNewRevisionOfAnUnknownItemFails()
        {
            string unknown = NewGuid();
            // Assert.Throws checks for exactly System.Exception, not a subclass, as well as the
            // exact message.
            var error = Assert.Throws<Exception>(() => helper.CreateItemNewRevision(unknown, "2.0.0"));
            Assert.Equal("Vault Item with identifier " + unknown + " was not found", error.Message);
        }

        [Fact]
        public void StateTransitionsForAClientLeaveOutOnlyTheAdminTransitions()
        {
            var adminOnlySeen = new List<string>();
            foreach (ASR_StateXML state in helper.GetLifecycleStates())
            {
                var forAdmin = helper.GetStateTransitions(state.Guid, false).Select(t => t.Guid).ToList();
                var forClient = helper.GetStateTransitions(state.Guid, true).Select(t => t.Guid).ToList();
                // Sequence equality also checks order: the client list must be the admin list in
                // the same order, with only the admin transitions removed.
                Assert.Equal(forAdmin.Where(t => !ASR_StateTransitionXML.AdminTransitions.Contains(t)), forClient);
                adminOnlySeen.AddRange(forAdmin.Intersect(ASR_StateTransitionXML.AdminTransitions));
            }
            // Sorted lists are compared including duplicates, so across all states each admin
            // transition must appear exactly once.
            Assert.Equal(ASR_StateTransitionXML.AdminTransitions.OrderBy(t => t), adminOnlySeen.OrderBy(t => t));
        }

        [Fact]
        public void AddObjectsACLAddsNothingWhenExistingRightsCoverTheNewOnes()
        {
            string revision = CreateProduct().Revisions[0].GUID;
            var dbConfig = new DBConfig(config.DbLocation, config.DbType, config.DbName, config.DbFilePath, config.DbUserName, config.DbPassword);
            // A trustee with no rights on the revision gets the new entry.
            string user = NewGuid();
            using (var db = dbConfig.CreateNewEntities())
            {
                // ObjectID is null because the revision is given in the id list; null is passed as
                // the vault client.
                helper.AddObjectsACL(new List<string> { revision }, "ItemRevision",
                                     new _TACLEntryList { Entry(null, TACLUserScopeMode.eUser, user, 1) }, db, null);
            }
            Assert.Contains(helper.GetObjectACL(revision), e => e.UserScopeMode == TACLUserScopeMode.eUser && e.UserScope == user && e.AllowPermissions == 1);

            // The organisation holds 15 on the revision (passed down from its folder), which covers
            // 15 and 1: nothing is to be added, so the vault is not asked (a client that is not
            // logged in would fail if it were).
            var notLoggedIn = new VaultClient(config.VaultServiceUrl);
            // 15 has every bit of 1 set (15 = 1|2|4|8), so both grants are covered. The test
            // passes only if neither call throws.
            foreach (int rights in new[] { 15, 1 })
            {
                using (var db = dbConfig.CreateNewEntities())
                {
                    helper.AddObjectsACL(new List<string> { revision }, "ItemRevision",
                                         new _TACLEntryList { Entry(null, TACLUserScopeMode.eOrganization, organisation, rights) }, db, notLoggedIn);
                }
            }
        }

        [Fact]
        public void DeleteObjectACLFailsWhenAnEntryIsMissingAndRemovesNothing()
        {
            string item = CreateProduct().GUID;
            var present = Entry(item, TACLUserScopeMode.eOrganization, organisation, 15);
            var missing = Entry(item, TACLUserScopeMode.eOrganization, organisation, 1);

            // One missing entry must make the whole call fail, and the check below confirms that
            // the present entry was not removed.
            var error = Assert.Throws<Exception>(() => helper.DeleteObjectACL(item, "Item", new _TACLEntryList { present, missing }));
            Assert.StartsWith("Cannot find the ACL to be deleted", error.Message);
            Assert.Contains(helper.GetObjectACL(item), e => e.UserScope == organisation);

            // The same call with only the existing entry succeeds and removes the organisation's
            // entry.
            helper.DeleteObjectACL(item, "Item", new _TACLEntryList { present });
            Assert.DoesNotContain(helper.GetObjectACL(item), e => e.UserScope == organisation);
        }

        [Fact]
        public void UploadedResourceGetsItsUrlAndNoOtherResourceDoes()
        {
            string version = NewGuid();
            var uploaded = new ASR_ProductResource { Guid = NewGuid(), ProductVersionGuid = version, HRID = "logo 1.png" };
            var sameFileName = new ASR_ProductResource { Guid = NewGuid(), ProductVersionGuid = version, HRID = "logo 1.png", URL = "old" };
            // Arbitrary bytes; the download at the end must return them byte for byte.
            byte[] image = { 137, 80, 78, 71, 1, 2, 3 };

            helper.UploadItemResource(version, uploaded.Guid, uploaded.HRID, new MemoryStream(image));
            // sameFileName shares the version and file name but has a different Guid and keeps its
            // "old" URL, so the URL is matched by resource Guid, not by name.
            helper.SetResourcesURLs(new List<ASR_ProductResource> { sameFileName, uploaded });

            Assert.Equal("old", sameFileName.URL);
            var url = new Uri(uploaded.URL);
            Assert.Equal(WebSiteHost, url.Host);
            // The space in the file name is URL-encoded in the path, so the path is decoded before
            // it is compared with "<guid>-logo 1.png".
            Assert.EndsWith(uploaded.Guid + "-logo 1.png", HttpUtility.UrlDecode(url.AbsolutePath));
            using (var client = new WebClient())
            {
                // Swapping the host for the vault service's host fetches the file straight from
                // the vault.
                Assert.Equal(image, client.DownloadData(new UriBuilder(url) { Host = new Uri(config.VaultServiceUrl).Host }.Uri));
            }
        }

        [Fact]
        public void ReleasedBinaryGivesItsVersionAUrlOnTheWebSiteHost()
        {
            VaultItem item = CreateProduct();
            string released = item.Revisions[0].GUID;
            string planned = helper.CreateItemNewRevision(item.GUID, "2.0.0").GUID;

            // UploadItemBinary returns a lifecycle state GUID, which is expected to be the planned
            // state.
            Assert.Equal(VaultHelper.cPlannedStateGUID, helper.UploadItemBinary(released, new MemoryStream(new byte[] { 80, 75, 5, 6 })));
            var pending = new ASR_ProductVersion { RevisionGuid = planned, URL = "old" };
            var published = new ASR_ProductVersion { RevisionGuid = released };
            // The 2.0.0 revision has no binary and keeps "old"; only the revision with an uploaded
            // binary gets a URL.
            helper.SetVersionsURLs(new List<ASR_ProductVersion> { pending, published });

            Assert.Equal("old", pending.URL);
            var url = new Uri(published.URL);
            Assert.Equal(WebSiteHost, url.Host);
            // The URL's RevisionGUID query value identifies the uploaded revision.
            Assert.Equal(released, HttpUtility.ParseQueryString(url.Query)["RevisionGUID"]);
        }
    }
}
