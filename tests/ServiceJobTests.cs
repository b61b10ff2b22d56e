/*
 * Drives the registry's web methods through the running service. Seed holds the fixed accounts,
 * group, product line, lifecycle states and category that the service data is expected to contain.
 * Jobs composes Registry calls into publishing steps that both test classes reuse: publish,
 * upload, move through lifecycle states, share and list. ServiceJobTests then checks each job's
 * results, refusals and fault details. All tests share one service and its data, and the assembly
 * attribute makes them run one at a time.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.ServiceModel.Channels;
using System.Text;
using System.Xml.Linq;
using Melnotro.Installation;
using Xunit;
using static Backend.Tests.Registry;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Backend.Tests
{
    /// <summary>Seed data of the sign-in stand-in and the registry's fixed trustee.</summary>
    internal static class Seed
    {
        /// <summary>
        /// This trustee is listed in an item's sharing for the admin's organisation alongside any
        /// added one. It is also the trustee admin2 shares to so that admin sees that extension.
        /// </summary>
        public const string AdminAccount = "639FDAE2-AD32-4BD1-AD14-55C9A6F75617";
        /// <summary>
        /// The organisation of the admin2 account; sharing to it makes products visible to that
        /// session.
        /// </summary>
        public const string OtherAccount = "3770FB01-19F6-4485-9A12-06E121A83754";
        /// <summary>
        /// The group trustee used with aclGroup to make a product or revision visible without a
        /// session.
        /// </summary>
        public const string Public = "044927FF-D489-11E1-A429-385E32E0CE67";
        public const string ProductLine = "0F6D5B8E-6A43-4C1E-9E51-3C1A2B7D9F00";
        /// <summary>
        /// The lifecycle state GUIDs the tests expect a new version, and a version set public, to
        /// carry.
        /// </summary>
        public const string PlannedState = "DD338DE1-675F-4AA9-8E2D-8FA39426DF93";
        public const string PublicState = "B4D29A9A-68F9-4531-9899-33186E4F21B3";
        /// <summary>
        /// The category given to every update product in place of the test category.
        /// </summary>
        public const string UpdatesCategory = "F49AE1B2-2405-11E3-A4F8-12313D23EDD3";
    }

    /// <summary>Publishing and reading steps the job tests share; each works through the web service.</summary>
    internal static class Jobs
    {
        /// <summary>
        /// AddCategory returns the existing GUID for a name already added, so every call reuses one
        /// shared test category.
        /// </summary>
        public static string Category(string session) => Call("AddCategory", "SessionID", session, "CategoryName", "Job tests").Element(Ns + "Guid").Value;

        public static XElement[] Platform(params string[] nameValues) =>
            new[] { E("records", Enumerable.Range(0, nameValues.Length / 2).Select(i => E("ASR_Platform", E("Name", nameValues[2 * i]), E("Value", nameValues[2 * i + 1]))).ToArray()) };

        /// <summary>
        /// With productGuid null, E leaves ProductGuid empty, as a new product's first version
        /// needs. IsBreak always starts false, and the platform pairs become the version's platform
        /// bounds.
        /// </summary>
        public static XElement[] Version(string version, bool update = false, string productGuid = null, params string[] platform) => new[]
        {
            E("Version", version), E("Title", "Title " + version), E("ProductGuid", productGuid),
            E("MelnotroUpdate", update), E("IsBreak", false), E("PlatformVersion", Platform(platform))
        };

        /// <summary>Publishes a new product with its first version; returns that version.</summary>
        public static XElement Publish(string session, string hrid, string version = "1.0.0.0", bool update = false, params string[] platform)
        {
            // Update products go into the fixed updates category. Other products go into the
            // shared test category, which costs one AddCategory call.
            var product = new[] { E("HRID", hrid), E("ProductLineGuid", Seed.ProductLine), E("CategoryGuid", update ? Seed.UpdatesCategory : Category(session)), E("LicensingMode", 0), E("OwnProduct", false) };
            return Call("PublishNewProduct", "SessionID", session, "Product", product, "Version", Version(version, update, null, platform));
        }

        /// <summary>
        /// Reads a child GUID by name. The default is the element's own GUID, while ProductGuid and
        /// RevisionGuid pick the product and the revision. A missing child throws
        /// NullReferenceException.
        /// </summary>
        public static string Guid(this XElement element, string name = "Guid") => element.Element(Ns + name).Value;

        /// <summary>
        /// Session and GUID go into the query unencoded. The reply is the version GUID on success,
        /// or the refusal text.
        /// </summary>
        public static string Upload(string session, string versionGuid, byte[] package) =>
            Post("/FileTransfer/Upload?SessionID=" + session + "&ObjectGuid=" + versionGuid, package);

        public static void Transit(string session, string versionGuid, params string[] transitions)
        {
            foreach (string name in transitions)
            {
                // Transitions are fetched anew before each step because the ones offered depend on
                // the current state. Single throws unless the named transition is offered now, so
                // names must follow the lifecycle: Submit, Review, Set Beta, Set Public.
                var transition = Call("GetStateTransitions", "SessionID", session, "ProductVersionGUID", versionGuid)
                    .Elements().Single(t => t.Element(Ns + "Hrid").Value == name);
                Call("VersionStateTransit", "SessionID", session, "ProductVersionGUID", versionGuid, "StateTransion", transition.Elements().ToArray());
            }
        }

        /// <summary>Publishes, uploads a package and makes the version public; returns the version.</summary>
        public static XElement PublishPublic(string session, string hrid, string version = "1.0.0.0", bool update = false, params string[] platform)
        {
            var published = Publish(session, hrid, version, update, platform);
            // Update versions need an installer zip from UpdatePackage; other versions take any
            // bytes, here text naming the product.
            Upload(session, published.Guid(), update ? UpdatePackage() : Encoding.UTF8.GetBytes("package of " + hrid));
            Transit(session, published.Guid(), "Submit", "Review", "Set Beta", "Set Public");
            return published;
        }

        /// <summary>
        /// A single ACL entry granting permission value 1 on the object to the trustee. The tests
        /// use scopeMode to pick organisation or group.
        /// </summary>
        public static XElement[] Share(string objectGuid, string scopeMode, string trustee) => new[]
        {
            E("ASR_ACLEntry", E("ObjectID", objectGuid), E("UserScopeMode", scopeMode), E("UserScope", trustee), E("AllowPermissions", 1))
        };

        /// <summary>
        /// Sharing targets the product's item, not the product GUID. The item is found by ItemGuid
        /// in the organisation's full listing, and Single throws if the product is absent.
        /// </summary>
        public static string ItemOf(string session, string productGuid) =>
            Call("GetProductsForOrganization", "SessionID", session, "onlyLastVersion", false)
                .Elements().Single(p => p.Guid() == productGuid).Element(Ns + "ItemGuid").Value;

        /// <summary>The product's listed version GUIDs for a caller, through GetProducts.</summary>
        public static string[] Listed(string session, string productGuid, params string[] platform) =>
            (Call("GetProducts", "SessionID", session, "PlatformVersions", Platform(platform), "ProductLineGuid", Seed.ProductLine)?.Elements() ?? Enumerable.Empty<XElement>())
                .Where(p => p.Guid() == productGuid).SelectMany(p => p.Element(Ns + "Versions").Elements()).Select(v => v.Guid()).ToArray();

        /// <summary>An update version's package: a zip holding one installer whose packages carry these file ids.</summary>
        public static byte[] UpdatePackage(params string[] fileIds)
        {
            // Works in a fresh temporary folder, which the finally block deletes whether or not
            // the package gets built.
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(folder, "files"));
            try
            {
                // Creates one installation package per file id, named by that id; with no ids, the
                // schema lists no packages.
                var schema = new InstallationSchema { Packages = fileIds.Select(id => new InstallationSchema.InstallationPackage { Name = id, FileId = id }).ToArray() };
                schema.SaveToFile(Path.Combine(folder, "files", "Installation.Release"));
                // The installer stub is just the two MZ signature bytes. Installer.Create builds
                // Setup.exe from it and from the files folder holding the schema.
                File.WriteAllBytes(Path.Combine(folder, "setup.bin"), new byte[] { (byte)'M', (byte)'Z' });
                Installer.Create(Path.Combine(folder, "Setup.exe"), Path.Combine(folder, "setup.bin"), Path.Combine(folder, "files"));
                var zip = new MemoryStream();
                // leaveOpen keeps the memory stream usable after the archive is disposed. ToArray
                // runs only after that disposal, which writes the zip's directory.
                using (var archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
                using (var entry = archive.CreateEntry("Setup.exe").Open())
                using (var installer = File.OpenRead(Path.Combine(folder, "Setup.exe")))
                {
                    installer.CopyTo(entry);
                }
                return zip.ToArray();
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// Builds a name from the prefix, a hyphen and the first 12 hex digits of a new GUID, so
        /// NewName() is 16 characters long.
        /// </summary>
        public static string NewName(string prefix = "Ext") => prefix + "-" + System.Guid.NewGuid().ToString("N").Substring(0, 12);
    }

    public class ServiceJobTests
    {
        /// <summary>
        /// Each test gets a fresh admin session, since xUnit builds a new instance per test.
        /// </summary>
        private readonly string admin = Login();

        [Fact]
        public void LoginGivesASessionAndRefusesAWrongPassword()
        {
            // A session ID is a 36-character uppercase GUID with hyphens.
            Assert.Matches("^[0-9A-F-]{36}$", admin);
            Assert.Throws<SoapFault>(() => Login("admin", "wrong"));
        }

        [Fact]
        public void PublishNewProductCreatesAPlannedNotPublishedVersion()
        {
            string hrid = Jobs.NewName();
            // A short version number comes back padded to four parts. A version without a package
            // reads as not published and sits in the Planned state.
            var version = Jobs.Publish(admin, hrid, "1.0");
            Assert.Equal("1.0.0.0", version.Element(Ns + "Version").Value);
            Assert.Equal("not published", version.Element(Ns + "Status").Value);
            Assert.Equal(Seed.PlannedState, version.Guid("LifeCycleStateGuid"));
            Assert.NotEmpty(version.Guid("RevisionGuid"));
            Assert.Equal("true", Call("CheckProductExists", "SessionID", admin, "ProductId", hrid).Value);
        }

        [Fact]
        public void PublishProductNewVersionAddsARevisionToTheProduct()
        {
            var first = Jobs.Publish(admin, Jobs.NewName());
            var second = Call("PublishProductNewVersion", "SessionID", admin, "Version", Jobs.Version("1.1.0.0", false, first.Guid("ProductGuid")));
            Assert.Equal(first.Guid("ProductGuid"), second.Guid("ProductGuid"));
            Assert.NotEqual(first.Guid("RevisionGuid"), second.Guid("RevisionGuid"));
            var product = Call("GetProductsForOrganization", "SessionID", admin, "onlyLastVersion", false).Elements().Single(p => p.Guid() == first.Guid("ProductGuid"));
            // The product lists both versions when all versions, not only the last, are asked for.
            Assert.Equal(2, product.Element(Ns + "Versions").Elements().Count());
        }

        [Fact]
        public void UpdateProductAndVersionPersistAndUnknownGuidsFail()
        {
            var version = Jobs.Publish(admin, Jobs.NewName());
            string productGuid = version.Guid("ProductGuid");
            // The product is updated from a partial element holding its GUID, a category,
            // LicensingMode 2 and OwnProduct.
            var product = new[] { E("Guid", productGuid), E("CategoryGuid", Jobs.Category(admin)), E("LicensingMode", 2), E("OwnProduct", true) };
            Call("UpdateProduct", "SessionID", admin, "Product", product);
            version.Element(Ns + "Title").Value = "Renamed";
            // The version element returned at publishing is edited and sent back whole.
            Call("UpdateProductVersion", "SessionID", admin, "Version", version.Elements().ToArray());

            var listed = Call("GetProductsForOrganization", "SessionID", admin, "onlyLastVersion", false).Elements().Single(p => p.Guid() == productGuid);
            Assert.Equal("2", listed.Element(Ns + "LicensingMode").Value);
            Assert.Equal("Renamed", listed.Element(Ns + "Versions").Elements().Single().Element(Ns + "Title").Value);

            // an administrator of another organisation is not the owner
            string other = Login("admin2", "admin2");
            // Both updates are refused for a non-owner, with messages naming the product GUID.
            Assert.Contains(productGuid, Assert.Throws<SoapFault>(() => Call("UpdateProduct", "SessionID", other, "Product", product)).Message);
            Assert.Contains(productGuid, Assert.Throws<SoapFault>(() => Call("UpdateProductVersion", "SessionID", other, "Version", version.Elements().ToArray())).Message);

            product[0].Value = "00000000-0000-0000-0000-000000000000";
            Assert.Contains("not found", Assert.Throws<SoapFault>(() => Call("UpdateProduct", "SessionID", admin, "Product", product)).Message);
            version.Element(Ns + "Guid").Value = "00000000-0000-0000-0000-000000000000";
            Assert.Contains("not found", Assert.Throws<SoapFault>(() => Call("UpdateProductVersion", "SessionID", admin, "Version", version.Elements().ToArray())).Message);
        }

        [Fact]
        public void UploadPublishesTheVersionWithADownloadUrl()
        {
            var version = Jobs.Publish(admin, Jobs.NewName());
            byte[] package = Encoding.UTF8.GetBytes("zip bytes " + Guid.NewGuid());
            // A successful upload answers with the version GUID as plain text.
            Assert.Equal(version.Guid(), Jobs.Upload(admin, version.Guid(), package));

            var read = Call("GetProductVersionByGUID", "SessionID", admin, "VersionGUID", version.Guid(), "PlatformVersion", Jobs.Platform());
            // After the upload the version reads as published, with a URL carrying its revision
            // GUID. That URL serves back the exact bytes sent.
            Assert.Equal("published", read.Element(Ns + "Status").Value);
            string url = read.Element(Ns + "URL").Value;
            Assert.Contains("RevisionGUID=" + version.Guid("RevisionGuid"), url);
            Assert.Equal(package, new WebClient().DownloadData(url));
            // The same upload sent as multipart form data is accepted as well.
            Assert.Equal(version.Guid(), PostFile("/FileTransfer/Upload?SessionID=" + admin + "&ObjectGuid=" + version.Guid(), "package.zip", package));
            // An unknown session is reported in the reply text, starting with Invalid session,
            // rather than as an HTTP error.
            Assert.StartsWith("Invalid session", Jobs.Upload("bad-session", version.Guid(), package));
        }

        [Fact]
        public void ResourcesAreAddedReplacedListedAnonymouslyAndDeleted()
        {
            var version = Jobs.Publish(admin, Jobs.NewName());
            string upload = "/FileTransfer/UploadResource?SessionID=" + admin + "&ObjectGuid=" + version.Guid();
            // Resources upload through query parameters: FileName becomes the HRID and Type the
            // media type. The second upload has no Type and reads back as image.
            Post(upload + "&FileName=icon.png&Type=icon", new byte[] { 1, 2, 3 });
            PostFile(upload + "&FileName=shot.png", "shot.png", new byte[] { 4, 5 });
            // Sorts by DisplayOrder parsed as an integer, so 10 would follow 2; the asserts expect
            // upload order.
            XElement[] Resources(string session) => Call("GetProductVersionResources", "SessionID", session, "ProductVersionGUID", version.Guid()).Elements().OrderBy(r => int.Parse(r.Element(Ns + "DisplayOrder").Value)).ToArray();

            var resources = Resources(admin);
            Assert.Equal(new[] { "icon.png", "shot.png" }, resources.Select(r => r.Element(Ns + "HRID").Value));
            Assert.Equal(new[] { "icon", "image" }, resources.Select(r => r.Element(Ns + "MediaType").Value));
            // A resource URL ends with the resource GUID, a hyphen and the file name.
            Assert.EndsWith(resources[0].Guid() + "-icon.png", resources[0].Element(Ns + "URL").Value);
            Assert.Equal(new byte[] { 1, 2, 3 }, new WebClient().DownloadData(resources[0].Element(Ns + "URL").Value));

            // Mode=Replace with ResourceGUID swaps the first resource's file, and the second is
            // deleted. An empty session then lists the remaining one.
            Post(upload + "&FileName=icon2.png&Type=icon&Mode=Replace&ResourceGUID=" + resources[0].Guid(), new byte[] { 7 });
            Call("DeleteProductResource", "SessionID", admin, "ResourceGUID", resources[1].Guid());
            Assert.Equal(new[] { "icon2.png" }, Resources("").Select(r => r.Element(Ns + "HRID").Value));
        }

        [Fact]
        public void DeleteVersionSoftlyAndWithDataAndTheTestMethod()
        {
            string hrid = Jobs.NewName();
            var first = Jobs.PublishPublic(admin, hrid);
            string package = Call("GetProductVersionByGUID", "SessionID", admin, "VersionGUID", first.Guid(), "PlatformVersion", Jobs.Platform()).Element(Ns + "URL").Value;
            var second = Call("PublishProductNewVersion", "SessionID", admin, "Version", Jobs.Version("2.0.0.0", false, first.Guid("ProductGuid")));
            string other = Login("admin2", "admin2");
            Assert.Contains(first.Guid("ProductGuid"), Assert.Throws<SoapFault>(() => Call("DeleteProductVersion", "SessionID", other, "VersionGUID", second.Guid())).Message);
            Assert.Contains(first.Guid("ProductGuid"), Assert.Throws<SoapFault>(() => Call("DeleteProductVersionWithData", "SessionID", other, "VersionGUID", second.Guid())).Message);
            // Non-owners are refused both deletions. The owner's plain delete then hides the
            // second version from the listing.
            Call("DeleteProductVersion", "SessionID", admin, "VersionGUID", second.Guid());
            Assert.Single(Call("GetProductsForOrganization", "SessionID", admin, "onlyLastVersion", false).Elements().Single(p => p.Guid() == first.Guid("ProductGuid")).Element(Ns + "Versions").Elements());

            // the soft-deleted row still counts, so only the last row's deletion removes the product
            Call("DeleteProductVersionWithData", "SessionID", admin, "VersionGUID", second.Guid());
            // After the second version is removed with its data, the product still exists through
            // the first. Deleting the first as well removes the product, makes the version read
            // return null and makes the package URL fail.
            Assert.Equal("true", Call("CheckProductExists", "SessionID", admin, "ProductId", hrid).Value);
            Call("DeleteProductVersionWithData", "SessionID", admin, "VersionGUID", first.Guid());
            Assert.Equal("false", Call("CheckProductExists", "SessionID", admin, "ProductId", hrid).Value);
            Assert.Null(Call("GetProductVersionByGUID", "SessionID", admin, "VersionGUID", first.Guid(), "PlatformVersion", Jobs.Platform()));
            // WebClient throws WebException on an error status, so this shows the package is gone
            // from its download URL.
            Assert.Throws<WebException>(() => new WebClient().DownloadData(package));

            // Test deletes, with its data, the first version of the first update product the caller's
            // session lists; without a session it is refused, and with none listed it does nothing
            string update = "0000-" + Jobs.NewName("Update");
            Jobs.PublishPublic(admin, update, "1.0.0.0", true);
            // Call without a SessionID pair sends no session element at all.
            Assert.Throws<SoapFault>(() => Call("Test"));
            // admin2's session lists none of admin's update products, so the product survives.
            // Admin's session then deletes it.
            Call("Test", "SessionID", other);
            Assert.Equal("true", Call("CheckProductExists", "SessionID", admin, "ProductId", update).Value);
            Call("Test", "SessionID", admin);
            Assert.Equal("false", Call("CheckProductExists", "SessionID", admin, "ProductId", update).Value);
        }

        [Fact]
        public void BrowsingListsOwnProductsAndSharedPublicOnesOfOthers()
        {
            string other = Login("admin2", "admin2");
            string hrid = Jobs.NewName();
            var version = Jobs.PublishPublic(admin, hrid, "1.0.0.0", false, "DXP", "2.0.0.0");
            string productGuid = version.Guid("ProductGuid");
            Assert.Equal(new[] { version.Guid() }, Jobs.Listed(admin, productGuid, "DXP", "3.0.0.0"));
            Assert.Empty(Jobs.Listed(other, productGuid, "DXP", "3.0.0.0"));

            Call("AddSharing", "SessionID", admin, "ACLEntries", Jobs.Share(Jobs.ItemOf(admin, productGuid), "aclOrganization", Seed.OtherAccount));
            Assert.Equal(new[] { version.Guid() }, Jobs.Listed(other, productGuid, "DXP", "3.0.0.0"));
            var product = Call("GetProduct", "SessionID", other, "ProductGUID", productGuid, "PlatformVersions", Jobs.Platform());
            // Seen from the other organisation, the shared product is not its own, and its single
            // version has a download URL.
            Assert.Equal("false", product.Element(Ns + "OwnProduct").Value);
            Assert.Contains("RevisionGUID=", product.Element(Ns + "Versions").Elements().Single().Element(Ns + "URL").Value);
            Assert.Contains(Call("GetProductsByGuids", "SessionID", other, "Guids", new[] { productGuid }, "PlatformVersions", Jobs.Platform()).Elements(), p => p.Guid() == productGuid);
            Assert.Contains(Call("GetProductsByHrids", "SessionID", other, "Hrids", new[] { hrid }, "PlatformVersions", Jobs.Platform()).Elements(), p => p.Guid() == productGuid);
            // admin2's session is refused GetThirdPartyExtensions with text containing dmin.
            // Admin's session, however, lists a product that admin2 publishes and shares to
            // admin's organisation.
            Assert.Contains("dmin", Assert.Throws<SoapFault>(() => Call("GetThirdPartyExtensions", "SessionID", other)).Message);
            string theirs = Jobs.PublishPublic(other, Jobs.NewName()).Guid("ProductGuid");
            Call("AddSharing", "SessionID", other, "ACLEntries", Jobs.Share(Jobs.ItemOf(other, theirs), "aclOrganization", Seed.AdminAccount));
            Assert.Contains(Call("GetThirdPartyExtensions", "SessionID", admin).Elements(), p => p.Guid() == theirs);
            // Shared products also come through the available-products calls, including the one
            // that takes a GUID list. They do not come through the other organisation's own
            // listing, whose null result counts as empty.
            Assert.Contains(Call("GetAvailableProducts", "SessionID", other, "MelnotroUpdate", 0).Elements(), p => p.Guid() == productGuid);
            Assert.Contains(Call("GetAvailableProductsByGuids", "SessionID", other, "Guids", new[] { productGuid }).Elements(), p => p.Guid() == productGuid);
            Assert.DoesNotContain(Call("GetProductsForOrganization", "SessionID", other)?.Elements() ?? Enumerable.Empty<XElement>(), p => p.Guid() == productGuid);
            // An empty session still finds the product by its HRID.
            Assert.Equal(productGuid, Call("GetProductByHRID", "SessionID", "", "HRID", hrid).Guid());
        }

        [Fact]
        public void VersionsOfAProductAreReadByProductByGuidAndAnonymouslyForUpdates()
        {
            var first = Jobs.PublishPublic(admin, Jobs.NewName());
            string productGuid = first.Guid("ProductGuid");
            var second = Call("PublishProductNewVersion", "SessionID", admin, "Version", Jobs.Version("1.1.0.0", false, productGuid));
            Jobs.Upload(admin, second.Guid(), new byte[] { 1 });
            // The anonymous update read at the end depends on this sharing with the public group.
            Call("AddSharing", "SessionID", admin, "ACLEntries", Jobs.Share(Jobs.ItemOf(admin, productGuid), "aclGroup", Seed.Public));

            // OrderBy on g == second puts the first version ahead, since false sorts before true,
            // so the check does not depend on the order the service returns.
            Assert.Equal(new[] { first.Guid(), second.Guid() }, Call("GetProductVersions", "SessionID", admin, "ProductGUID", productGuid, "PlatformVersion", Jobs.Platform()).Elements().Select(v => v.Guid()).OrderBy(g => g == second.Guid()));
            // The last version is the second one, even though it never left Planned.
            Assert.Equal(second.Guid(), Call("GetProductLastVersion", "SessionID", admin, "ProductGUID", productGuid, "PlatformVersion", Jobs.Platform()).Guid());
            Assert.Equal(2, Call("GetProductVersionsByGUIDs", "SessionID", admin, "VersionGUIDs", new[] { first.Guid(), second.Guid() }, "PlatformVersion", Jobs.Platform()).Elements().Count());
            Assert.Equal(first.Guid(), Call("GetProductVersionByGUID", "SessionID", admin, "VersionGUID", first.Guid(), "PlatformVersion", Jobs.Platform()).Guid());
            // anonymously only the public version of the public product is offered
            var update = Call("GetUpdateProduct", "SessionID", "", "ProductGUID", productGuid, "PlatformVersions", Jobs.Platform());
            Assert.Equal(new[] { first.Guid() }, update.Element(Ns + "Versions").Elements().Select(v => v.Guid()));
        }

        [Fact]
        public void LifecycleStatesTransitionsAndAdminOnlyTransitions()
        {
            // The six lifecycle states come back in this order.
            Assert.Equal(new[] { "Planned", "Submitted", "Being Reviewed", "Beta", "Public", "Obsolete" },
                Call("GetLifecycleStates", "SessionID", admin).Elements().Select(s => s.Element(Ns + "Hrid").Value));
            var version = Jobs.Publish(admin, Jobs.NewName());
            // A new Planned version offers only Submit.
            Assert.Equal(new[] { "Submit" }, Call("GetStateTransitions", "SessionID", admin, "ProductVersionGUID", version.Guid()).Elements().Select(t => t.Element(Ns + "Hrid").Value));
            Jobs.Transit(admin, version.Guid(), "Submit", "Review", "Set Beta");

            string user = Login("user", "user");
            // Set Public is read with admin's session, then attempted with a plain user's session,
            // which is refused with text containing dmin.
            var setPublic = Call("GetStateTransitions", "SessionID", admin, "ProductVersionGUID", version.Guid()).Elements().Single(t => t.Element(Ns + "Hrid").Value == "Set Public");
            Assert.Contains("dmin", Assert.Throws<SoapFault>(() => Call("VersionStateTransit", "SessionID", user, "ProductVersionGUID", version.Guid(), "StateTransion", setPublic.Elements().ToArray())).Message);
            Call("VersionStateTransit", "SessionID", admin, "ProductVersionGUID", version.Guid(), "StateTransion", setPublic.Elements().ToArray());
            // The version then carries the public state GUID.
            Assert.Equal(Seed.PublicState, Call("GetProductVersionByGUID", "SessionID", admin, "VersionGUID", version.Guid(), "PlatformVersion", Jobs.Platform()).Guid("LifeCycleStateGuid"));
        }

        [Fact]
        public void LicenceProductMapsAreAddedListedAndDeleted()
        {
            string productGuid = Jobs.Publish(admin, Jobs.NewName()).Guid("ProductGuid");
            // A fresh uppercase GUID names the licence product, so the maps read back belong to
            // this test alone.
            string licenceProduct = Guid.NewGuid().ToString().ToUpper();
            Call("AddLIC_ProductMap", "SessionID", admin, "ProductMap", new[] { E("LIC_ProductGuid", licenceProduct), E("ProductGuid", productGuid) });
            // Reads the single map's licence GUID. Single throws if there are none or several, and
            // a null result gives null.
            string Mapped(XElement maps) => maps?.Elements().Single().Element(Ns + "LIC_ProductGuid").Value;
            Assert.Equal(licenceProduct, Mapped(Call("GetLIC_ProductMaps", "SessionID", admin, "LIC_ProductGUID", licenceProduct)));
            Assert.Equal(licenceProduct, Mapped(Call("GetLIC_ProductMapsForExtension", "SessionID", admin, "ProductGUID", productGuid)));
            Assert.Equal(licenceProduct, Mapped(Call("GetLIC_ProductMapsForExtensions", "SessionID", admin, "ProductGUIDs", new[] { productGuid })));
            Call("DeleteLIC_ProductMap", "SessionID", admin, "LIC_ProductGUID", licenceProduct);
            // a map added again after a delete is the one the next delete takes, not an inactive one
            for (int round = 0; round < 4; round++)
            {
                Call("AddLIC_ProductMap", "SessionID", admin, "ProductMap", new[] { E("LIC_ProductGuid", licenceProduct), E("ProductGuid", productGuid) });
                Call("DeleteLIC_ProductMap", "SessionID", admin, "LIC_ProductGUID", licenceProduct);
            }
            // No map remains after the last delete; a null result counts as empty.
            Assert.Empty(Call("GetLIC_ProductMaps", "SessionID", admin, "LIC_ProductGUID", licenceProduct)?.Elements() ?? Enumerable.Empty<XElement>());
        }

        [Fact]
        public void CategoriesAreAddedOncePerNameAndReadBack()
        {
            string name = Jobs.NewName("Category");
            var category = Call("AddCategory", "SessionID", admin, "CategoryName", name);
            // Adding a name a second time returns the first category's GUID, and the list holds
            // that name only once.
            Assert.Equal(category.Guid(), Call("AddCategory", "SessionID", admin, "CategoryName", name).Guid());
            Assert.Equal(name, Call("GetCategoryByGUID", "SessionID", admin, "CategoryGUID", category.Guid()).Element(Ns + "Name").Value);
            Assert.Single(Call("GetCategories", "SessionID", admin).Elements(), c => c.Element(Ns + "Name").Value == name);
        }

        [Fact]
        public void SharingIsAddedReadLiveAndFromTheViewAndDeleted()
        {
            var version = Jobs.Publish(admin, Jobs.NewName());
            string item = Jobs.ItemOf(admin, version.Guid("ProductGuid"));
            // Trustee lists are sorted so the comparisons ignore the order the service returns.
            string[] Trustees(XElement entries) => entries.Elements().Select(e => e.Element(Ns + "UserScope").Value).OrderBy(t => t).ToArray();

            Call("AddSharing", "SessionID", admin, "ACLEntries", Jobs.Share(item, "aclOrganization", Seed.OtherAccount));
            // Besides the added organisation, the item's sharing also lists the admin's own
            // organisation, which stays after the delete.
            var expected = new[] { Seed.OtherAccount, Seed.AdminAccount }.OrderBy(t => t).ToArray();
            // GetSharing for one object and GetSharings for a list must give the same trustees.
            Assert.Equal(expected, Trustees(Call("GetSharing", "SessionID", admin, "ObjectID", item)));
            Assert.Equal(expected, Trustees(Call("GetSharings", "SessionID", admin, "ObjectIDs", new[] { item })));
            Call("DeleteSharing", "SessionID", admin, "ACLEntries", Jobs.Share(item, "aclOrganization", Seed.OtherAccount));
            Assert.Equal(new[] { Seed.AdminAccount }, Trustees(Call("GetSharing", "SessionID", admin, "ObjectID", item)));

            string revision = version.Guid("RevisionGuid");
            // Revision sharing uses the revision GUID and the versions calls, here with the public
            // group.
            Call("AddVersionsSharing", "SessionID", admin, "ACLEntries", Jobs.Share(revision, "aclGroup", Seed.Public));
            Assert.Contains(Seed.Public, Trustees(Call("GetSharings", "SessionID", admin, "ObjectIDs", new[] { revision })));
            Call("DeleteVersionsSharing", "SessionID", admin, "ACLEntries", Jobs.Share(revision, "aclGroup", Seed.Public));
            Assert.DoesNotContain(Seed.Public, Trustees(Call("GetSharings", "SessionID", admin, "ObjectIDs", new[] { revision })));

            // This call refuses product-to-organisation sharing.
            Assert.Contains("not supported in EVS mode", Assert.Throws<SoapFault>(() => Call("AddProductSharing", "SessionID", admin, "ProductGUID", version.Guid("ProductGuid"), "OrganisationGUID", Seed.OtherAccount)).Message);
        }

        [Fact]
        public void VaultServiceUrlIsTheSitesAndInstallationStatusIsAccepted()
        {
            // The vault URL is the service base followed by /vault.
            Assert.Equal("http://127.0.0.1:8080/vault", Call("GetVaultServiceUrl", "SessionID", admin).Value);
            var version = Jobs.Publish(admin, Jobs.NewName());
            // InstallationStatus is void, so Call returns null.
            Assert.Null(Call("InstallationStatus", "SessionID", admin, "Success", true, "ProductVersionGUID", version.Guid(), "Action", "installed"));
        }

        [Fact]
        public void OtherPathsRedirectAndFailuresAreSoapFaultsWithDetailAndLogged()
        {
            var request = (HttpWebRequest)WebRequest.Create(BaseUrl + "/some/other/path");
            // With auto-redirect off, the 302 status and its Location header stay visible.
            request.AllowAutoRedirect = false;
            using (var response = (HttpWebResponse)request.GetResponse())
            {
                Assert.Equal(HttpStatusCode.Found, response.StatusCode);
                Assert.EndsWith("/AppRegistryWebService.asmx", response.Headers["Location"]);
            }

            string unknown = Guid.NewGuid().ToString().ToUpper();
            var fault = Assert.Throws<SoapFault>(() => Call("DeleteProductVersion", "SessionID", admin, "VersionGUID", unknown)).Fault;
            // The fault detail children are unqualified. They hold the exception class, a message
            // naming the unknown GUID, and a stack trace through the manager.
            var detail = fault.Element("detail");
            Assert.Equal("Exception", detail.Element("ExceptionClass").Value);
            Assert.Contains(unknown, detail.Element("ExceptionMessage").Value);
            Assert.Contains("AppRegistryManager", detail.Element("ExceptionStack").Value);

            // The log is found beside this source tree, in the service project's logs folder. It
            // must hold the start message and the failing GUID.
            string log = File.ReadAllText(Path.Combine(TestsFolder(), "..", "DXPAppServerRegistry", "logs", "AppRegistry.log"));
            Assert.Contains("Webservice started", log);
            Assert.Contains(unknown, log);
        }

        /// <summary>
        /// CallerFilePath fills in the compile-time path of this source file, so the folder is the
        /// source tests folder rather than the build output.
        /// </summary>
        private static string TestsFolder([System.Runtime.CompilerServices.CallerFilePath] string file = "") => Path.GetDirectoryName(file);

        [Fact]
        public void LicenceClientIsRefusedByTheLicenceServer()
        {
            // The licence client is built from the configured licence service URL, where the tests
            // expect every login to fail.
            string url = Melnotro.NetConfiguration.Classes.AppsServerConfigWrapper.Instance.LicenseAPIServiceUrl;
            var client = new DXPAppServerRegistry.Controllers.LicenseAPIClient(url);
            Assert.Contains("refuses", Assert.Throws<Exception>(() => client.Login("admin", "admin")).Message);
            Assert.Equal("Failed to validate session with LicenseAPI", Assert.Throws<Exception>(() => client.Login(Guid.NewGuid().ToString())).Message);
            // After both failed logins the client holds no session, and GetLicense throws
            // ApplicationException.
            Assert.Null(client.SessionID);
            Assert.Throws<ApplicationException>(() => client.GetLicense("CODE-1"));

            // a SOAP 1.1 fault reaches the caller with its text
            string envelope = "<s:Envelope xmlns:s='http://schemas.xmlsoap.org/soap/envelope/'><s:Body><s:Fault><faultcode>s:Client</faultcode>" +
                              "<faultstring>Session expired</faultstring></s:Fault></s:Body></s:Envelope>";
            // A hand-built SOAP 1.1 fault message with an unlimited header size goes through the
            // client's inspector. Afterwards it must still read as a fault with its reason text.
            Message fault = Message.CreateMessage(System.Xml.XmlReader.Create(new StringReader(envelope)), int.MaxValue, MessageVersion.Soap11);
            new DXPAppServerRegistry.Controllers.LicenseAPIClient.FaultMessageInspector().AfterReceiveReply(ref fault, null);
            Assert.Equal("Session expired", MessageFault.CreateFault(fault, int.MaxValue).Reason.GetMatchingTranslation().Text);
        }
    }
}
