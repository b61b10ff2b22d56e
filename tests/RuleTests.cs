/*
 * Checks, through the running service, the rules its jobs rest on: a platform lower bound on
 * listing, a break version capping the updates offered, when shared versions reach another
 * organisation, and how sharing reaches new revisions and linked revisions. It also checks who may
 * publish or add versions. Each test publishes under fresh names from Jobs.NewName.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using Xunit;
using static Backend.Tests.Registry;

namespace Backend.Tests
{
    /// <summary>The rules the web service's jobs rest on, through the running service.</summary>
    public class RuleTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test logs in afresh.
        /// </summary>
        private readonly string admin = Login();

        [Fact]
        public void PlatformLowerBoundDecidesWhichVersionsAreListed()
        {
            var version = Jobs.PublishPublic(admin, Jobs.NewName(), "1.0.0.0", false, "DXP", "2.0.0.0");
            string productGuid = version.Guid("ProductGuid");
            Assert.Empty(Jobs.Listed(admin, productGuid, "DXP", "1.5.0.0"));
            Assert.Single(Jobs.Listed(admin, productGuid, "DXP", "2.0.0.0"));
            Assert.Single(Jobs.Listed(admin, productGuid));
        }

        [Fact]
        public void BreakVersionCapsTheUpdateVersionsOffered()
        {
            var first = Jobs.Publish(admin, Jobs.NewName("Update"), "2.0.0.0", true);
            string productGuid = first.Guid("ProductGuid");
            Jobs.Upload(admin, first.Guid(), Jobs.UpdatePackage());
            foreach (string number in new[] { "3.0.0.0", "4.0.0.0" })
            {
                var next = Call("PublishProductNewVersion", "SessionID", admin, "Version", Jobs.Version(number, true, productGuid));
                Jobs.Upload(admin, next.Guid(), Jobs.UpdatePackage());
                if (number == "3.0.0.0")
                {
                    next = Call("GetProductVersionByGUID", "SessionID", admin, "VersionGUID", next.Guid(), "PlatformVersion", Jobs.Platform());
                    next.Element(Ns + "IsBreak").Value = "true";
                    Call("UpdateProductVersion", "SessionID", admin, "Version", next.Elements().ToArray());
                }
            }
            // Lists the version numbers offered to a caller whose installed version is passed as
            // the platform record named Product. They are sorted as strings, which orders these
            // single-digit majors correctly.
            string[] Offered(string product) => Call("GetProductVersions", "SessionID", admin, "ProductGUID", productGuid, "PlatformVersion", Jobs.Platform("Product", product))
                .Elements().Select(v => v.Element(Ns + "Version").Value).OrderBy(v => v).ToArray();

            Assert.Equal(new[] { "2.0.0.0" }, Offered("1.0.0.0"));
            Assert.Equal(new[] { "4.0.0.0" }, Offered("3.0.0.0"));

            // another product's break leaves this product's download links alone
            string other = Jobs.PublishPublic(admin, Jobs.NewName(), "3.0.0.0").Guid("ProductGuid");
            var update = Call("GetUpdateProduct", "SessionID", admin, "ProductGUID", other, "PlatformVersions", Jobs.Platform());
            Assert.Contains("RevisionGUID=", update.Element(Ns + "Versions").Elements().Single().Element(Ns + "URL").Value);
        }

        [Fact]
        public void OtherOrganisationsSeeSharedVersionsOnlyOnceBetaOrPublic()
        {
            string other = Login("admin2", "admin2");
            var version = Jobs.Publish(admin, Jobs.NewName());
            string productGuid = version.Guid("ProductGuid");
            Jobs.Upload(admin, version.Guid(), new byte[] { 1 });
            Call("AddSharing", "SessionID", admin, "ACLEntries", Jobs.Share(Jobs.ItemOf(admin, productGuid), "aclOrganization", Seed.OtherAccount));

            // The owner lists the Planned version once it has a package. The organisation it is
            // shared with sees it only after the version reaches Beta.
            Assert.Single(Jobs.Listed(admin, productGuid));
            Assert.Empty(Jobs.Listed(other, productGuid));
            Jobs.Transit(admin, version.Guid(), "Submit", "Review", "Set Beta");
            Assert.Single(Jobs.Listed(other, productGuid));
        }

        [Fact]
        public void ANewRevisionTakesTheSharingOfItsItem()
        {
            string other = Login("admin2", "admin2");
            var first = Jobs.Publish(admin, Jobs.NewName());
            string productGuid = first.Guid("ProductGuid");
            Call("AddSharing", "SessionID", admin, "ACLEntries", Jobs.Share(Jobs.ItemOf(admin, productGuid), "aclOrganization", Seed.OtherAccount));
            var second = Call("PublishProductNewVersion", "SessionID", admin, "Version", Jobs.Version("2.0.0.0", false, productGuid));
            Jobs.Upload(admin, second.Guid(), new byte[] { 2 });
            Jobs.Transit(admin, second.Guid(), "Submit", "Review", "Set Beta", "Set Public");

            // The second version took the item's sharing and is Public. The first never left
            // Planned, so it is not listed.
            Assert.Equal(new[] { second.Guid() }, Jobs.Listed(other, productGuid));
        }

        [Fact]
        public void SharingAnUpdateProductReachesTheRevisionsItsPackageLinks()
        {
            // This revision GUID becomes a file id in the update's installer, which links the
            // revision to the update product.
            string linked = Jobs.Publish(admin, Jobs.NewName()).Guid("RevisionGuid");
            var update = Jobs.Publish(admin, Jobs.NewName("Update"), "1.0.0.0", true);
            Assert.Equal(update.Guid(), Jobs.Upload(admin, update.Guid(), Jobs.UpdatePackage(linked)));

            string item = Jobs.ItemOf(admin, update.Guid("ProductGuid"));
            Call("AddSharing", "SessionID", admin, "ACLEntries", Jobs.Share(item, "aclOrganization", Seed.OtherAccount));
            // Sharing the update's item adds the same organisation entry on the linked revision,
            // and deleting that sharing removes the entry there too.
            Assert.Contains(Call("GetSharings", "SessionID", admin, "ObjectIDs", new[] { linked }).Elements(), e => e.Element(Ns + "UserScope").Value == Seed.OtherAccount);
            Call("DeleteSharing", "SessionID", admin, "ACLEntries", Jobs.Share(item, "aclOrganization", Seed.OtherAccount));
            Assert.DoesNotContain(Call("GetSharings", "SessionID", admin, "ObjectIDs", new[] { linked }).Elements(), e => e.Element(Ns + "UserScope").Value == Seed.OtherAccount);
        }

        [Fact]
        public void OnlyAdminsPublishAndOnlyOwnersAddVersionsOrPackages()
        {
            string user = Login("user", "user");
            string other = Login("admin2", "admin2");
            // A plain user's publish faults with text containing dmin, which matches either Admin
            // or admin.
            Assert.Contains("dmin", Assert.Throws<SoapFault>(() => Jobs.Publish(user, Jobs.NewName())).Message);

            var version = Jobs.Publish(admin, Jobs.NewName());
            string productGuid = version.Guid("ProductGuid");
            var owner = Assert.Throws<SoapFault>(() => Call("PublishProductNewVersion", "SessionID", other, "Version", Jobs.Version("2.0.0.0", false, productGuid))).Message;
            // A non-owner admin's new version is refused with a message naming the product GUID.
            // Their upload gets that same message back as reply text rather than as a fault.
            Assert.Contains(productGuid, owner);
            Assert.Equal(owner, Jobs.Upload(other, version.Guid(), new byte[] { 1 }));
            Assert.Contains("cannot be empty", Assert.Throws<SoapFault>(() => Jobs.Publish(admin, "")).Message);
        }
    }
}
