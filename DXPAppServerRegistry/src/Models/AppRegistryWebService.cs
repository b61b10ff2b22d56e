/*
 * Exposes the registry as an ASMX SOAP service. Each web method builds a fresh AppRegistryManager,
 * from a session ID, from a user name and password, or with no credentials, and passes its
 * parameters to one manager call. Domain results are turned into XML transfer types, by explicit
 * casts or by ToXMLWithPlatformVersion, and lists become arrays for the SOAP contract. No state is
 * kept between calls: Login hands out the session ID that the other methods take back in, and two
 * catalog queries time themselves through the manager's LogPerformanceData.
 */
using Melnotro.NetConfiguration.Classes;
using DXPAppServerRegistry.Controllers;
using DXPAppServerRegistry.Models;
using Ionic.Zip;
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Security;
using System.Web;
using System.Web.Security;
using System.Web.Services;

namespace DXPAppServerRegistry.Models
{
    /// <summary>
    /// Conformance is set to no WS-I profile, and the namespace attribute sets the XML namespace
    /// used for every message of this service.
    /// </summary>
    [System.Web.Services.WebServiceBindingAttribute(ConformsTo = System.Web.Services.WsiProfiles.None)]
    [global::System.ComponentModel.ToolboxItemAttribute(false)]
    [System.Web.Services.WebServiceAttribute(Namespace = "http://tempuri.org/")]
    public class AppRegistryWebService : System.Web.Services.WebService
    {
        /// <summary>
        /// Each call gets its own manager built from the caller's session ID; no manager is cached
        /// on the service instance, so nothing is shared between requests.
        /// </summary>
        private DXPAppServerRegistry.Controllers.AppRegistryManager GetAppManager(String SessionID)
        {
            return new DXPAppServerRegistry.Controllers.AppRegistryManager(SessionID);
        }

        /// <summary>
        /// Credential-based manager, used only by Login; SecureLogin is passed through unchanged.
        /// </summary>
        private DXPAppServerRegistry.Controllers.AppRegistryManager GetAppManager(String UserName, String Password, bool SecureLogin)
        {
            return new DXPAppServerRegistry.Controllers.AppRegistryManager(UserName, Password, SecureLogin);
        }

        /// <summary>
        /// Manager without a session, used by the three read methods that accept an empty
        /// SessionID.
        /// </summary>
        private DXPAppServerRegistry.Controllers.AppRegistryManager GetAppManager()
        {
            return new DXPAppServerRegistry.Controllers.AppRegistryManager();
        }

        [System.Web.Services.WebMethod]
        public String Login(string Username, string Password, bool SecureLogin = false)
        {
            // Login works by constructing a manager from the credentials and reading its
            // SessionId. The caller must send that value as SessionID to the other web methods.
            DXPAppServerRegistry.Controllers.AppRegistryManager appManager = this.GetAppManager(Username, Password, SecureLogin);

            return appManager.SessionId;
        }

        [WebMethod(MessageName = "PublishNewProduct")]
        public ASR_ProductVersionXML PublishNewProduct(string SessionID, ASR_ProductXML Product, ASR_ProductVersionXML Version)
        {
            DXPAppServerRegistry.Controllers.AppRegistryManager appManager = GetAppManager(SessionID);

            // The product and a version are handed to the manager together, and the object it
            // returns is cast to the version XML type for the reply.
            return (ASR_ProductVersionXML)appManager.PublishProduct(Product, Version);
        }

        [WebMethod(MessageName = "UpdateProduct")]
        public void UpdateProduct(string SessionID, ASR_ProductXML Product)
        {
            DXPAppServerRegistry.Controllers.AppRegistryManager appManager = GetAppManager(SessionID);
            appManager.UpdateProduct(Product);
        }

        [WebMethod]
        public ASR_ProductVersionXML PublishProductNewVersion(string SessionID, ASR_ProductVersionXML Version)
        {
            DXPAppServerRegistry.Controllers.AppRegistryManager appManager = GetAppManager(SessionID);

            return (ASR_ProductVersionXML)appManager.PublishProductNewVersion(Version);
        }

        [WebMethod]
        public void UpdateProductVersion(string SessionID, ASR_ProductVersionXML Version)
        {
            DXPAppServerRegistry.Controllers.AppRegistryManager appManager = GetAppManager(SessionID);
            // SOAP callers cannot choose the second argument of UpdateProductVersion; it is always
            // false at this endpoint.
            appManager.UpdateProductVersion(Version, false);
        }

        [WebMethod]
        public ASR_ProductVersionXML[] GetProductVersions(string SessionID, string ProductGUID, ASR_PlatformVersion PlatformVersion, string LicenseCode)
        {
            DXPAppServerRegistry.Controllers.AppRegistryManager appManager = GetAppManager(SessionID);

            // The third argument is fixed to false. Each returned version is cast to
            // ASR_ProductVersionXML and the list is copied into an array, so an empty result
            // becomes an empty array.
            return appManager.GetProductVersions(ProductGUID, PlatformVersion, false, LicenseCode).ConvertAll<ASR_ProductVersionXML>(v => (ASR_ProductVersionXML)v).ToArray();
        }

        [WebMethod]
        public ASR_ProductVersionXML[] GetProductVersionsByGUIDs(string SessionID, String[] VersionGUIDs, ASR_PlatformVersion PlatformVersion, string LicenseCode)
        {
            DXPAppServerRegistry.Controllers.AppRegistryManager appManager = GetAppManager(SessionID);

            return appManager.GetProductVersionsByGUIDs(VersionGUIDs, PlatformVersion, LicenseCode).ConvertAll<ASR_ProductVersionXML>(v => (ASR_ProductVersionXML)v).ToArray();
        }
        
        [WebMethod]
        public ASR_ProductVersionXML GetProductLastVersion(string SessionID, string ProductGUID, ASR_PlatformVersion PlatformVersion, string LicenseCode)
        {
            DXPAppServerRegistry.Controllers.AppRegistryManager appManager = GetAppManager(SessionID);

            // No explicit cast is applied to this result, unlike GetProductVersionByGUID below;
            // the manager's return value is handed back directly.
            return appManager.GetProductLastVersion(ProductGUID, PlatformVersion, LicenseCode);
        }

        [WebMethod]
        public ASR_ProductVersionXML GetProductVersionByGUID(string SessionID, string VersionGUID, ASR_PlatformVersion PlatformVersion, string LicenseCode)
        {
            DXPAppServerRegistry.Controllers.AppRegistryManager appManager = GetAppManager(SessionID);

            return (ASR_ProductVersionXML)appManager.GetProductVersionByGUID(VersionGUID, PlatformVersion, LicenseCode);
        }

        [WebMethod]
        public void DeleteProductVersion(string SessionID, string VersionGUID)
        {
            DXPAppServerRegistry.Controllers.AppRegistryManager appManager = GetAppManager(SessionID);
            appManager.DeleteProductVersion(VersionGUID);
        }

        /// <summary>
        /// DeleteProductVersion and DeleteProductVersionWithData are separate manager calls; what
        /// each one removes is decided inside the manager.
        /// </summary>
        [WebMethod]
        public void DeleteProductVersionWithData(string SessionID, string VersionGUID)
        {
            DXPAppServerRegistry.Controllers.AppRegistryManager appManager = GetAppManager(SessionID);
            appManager.DeleteProductVersionWithData(VersionGUID);
        }

        [WebMethod]
        public ASR_ProductResourceXML[] GetProductVersionResources(string SessionID, string ProductVersionGUID)
        {
            // A null or empty SessionID selects the session-less manager, so resources can be
            // listed without logging in. Any non-empty ID, valid or not, goes through the session
            // constructor.
            DXPAppServerRegistry.Controllers.AppRegistryManager appManager = String.IsNullOrEmpty(SessionID) ? GetAppManager() : GetAppManager(SessionID);

            return appManager.GetProductVersionResources(ProductVersionGUID).ConvertAll<ASR_ProductResourceXML>(p => (ASR_ProductResourceXML)p).ToArray();
        }
        
        [WebMethod]
        public void DeleteProductResource(string SessionID, string ResourceGUID)
        {
            DXPAppServerRegistry.Controllers.AppRegistryManager appManager = GetAppManager(SessionID);
            appManager.DeleteProductResource(ResourceGUID);
        }

        [WebMethod]
        public ASR_ProductXML[] GetThirdPartyExtensions(String SessionID)
        {
            DXPAppServerRegistry.Controllers.AppRegistryManager appManager = GetAppManager(SessionID);

            return appManager.GetThirdPartyExtensions().ConvertAll<ASR_ProductXML>(p => (ASR_ProductXML)p).ToArray();
        }

        [WebMethod]
        public ASR_ProductXML[] GetProductsForOrganization(string SessionID, bool onlyLastVersion = true)
        {
            DXPAppServerRegistry.Controllers.AppRegistryManager appManager = GetAppManager(SessionID);

            return appManager.GetProductsForOrganization(onlyLastVersion).ConvertAll<ASR_ProductXML>(p => (ASR_ProductXML)p).ToArray();
        }

		[WebMethod]
		public ASR_ProductXML[] GetProducts(string SessionID, ASR_PlatformVersion PlatformVersions, string ProductLineGuid, string CategoryGuid, String LicenseCode)
		{
            // Environment.TickCount gives milliseconds since system start. stepTickCount is a
            // separate copy, so the ref call for the session step cannot change startTickCount,
            // from which the whole request is measured.
            int startTickCount = Environment.TickCount;

			DXPAppServerRegistry.Controllers.AppRegistryManager appManager = GetAppManager(SessionID);
            int stepTickCount = startTickCount;
            // Logs the time spent constructing the manager under "Check session".
            appManager.LogPerformanceData(ref stepTickCount, "Check session");
            ASR_ProductXML[] Result = appManager.GetProducts(PlatformVersions, ProductLineGuid, CategoryGuid, LicenseCode).ConvertAll<ASR_ProductXML>(p => (ASR_ProductXML)p).ToArray();
            // Because startTickCount is passed here, the logged span covers both manager
            // construction and the product query.
            appManager.LogPerformanceData(ref startTickCount, "Total", true);

            return Result;
        }

        [WebMethod]
        public ASR_ProductXML[] GetAvailableProducts(string SessionID, Int32 MelnotroUpdate)
        {
            int startTickCount = Environment.TickCount;

            DXPAppServerRegistry.Controllers.AppRegistryManager appManager = GetAppManager(SessionID);
            int stepTickCount = startTickCount;
            appManager.LogPerformanceData(ref stepTickCount, "Check session");
            // Unlike GetProducts, the XML form comes from ToXMLWithPlatformVersion instead of a
            // cast. Selection rests on the single integer passed to the manager's one-argument
            // GetProducts overload.
            ASR_ProductXML[] Result = appManager.GetProducts(MelnotroUpdate).ConvertAll<ASR_ProductXML>(p => p.ToXMLWithPlatformVersion()).ToArray();
            appManager.LogPerformanceData(ref startTickCount, "Total", true);

            return Result;
        }
        [WebMethod]
        public ASR_ProductXML[] GetProductsByGuids(string SessionID, string[] Guids, ASR_PlatformVersion PlatformVersions, String LicenseCode)
        {
            DXPAppServerRegistry.Controllers.AppRegistryManager appManager = GetAppManager(SessionID);

            // Guids.ToList() throws ArgumentNullException before the manager is reached when the
            // array is null; an empty array is passed on as an empty list.
            return appManager.GetProductsByGuids(Guids.ToList(), PlatformVersions, LicenseCode).ConvertAll<ASR_ProductXML>(p => (ASR_ProductXML)p).ToArray();
        }

        [WebMethod]
        public ASR_ProductXML[] GetAvailableProductsByGuids(string SessionID, string[] Guids)
        {
            DXPAppServerRegistry.Controllers.AppRegistryManager appManager = GetAppManager(SessionID);

            // Uses the overload with no platform version or license filter, and the same
            // ToXMLWithPlatformVersion conversion as GetAvailableProducts.
            return appManager.GetProductsByGuids(Guids.ToList()).ConvertAll<ASR_ProductXML>(p => p.ToXMLWithPlatformVersion()).ToArray();
        }

        [WebMethod]
        public ASR_ProductXML[] GetProductsByHrids(string SessionID, string[] Hrids, ASR_PlatformVersion PlatformVersions, String LicenseCode)
        {
            DXPAppServerRegistry.Controllers.AppRegistryManager appManager = GetAppManager(SessionID);

            // The same null rule as in GetProductsByGuids applies to Hrids, since ToList runs
            // before the manager call.
            return appManager.GetProductsByHrids(Hrids.ToList(), PlatformVersions, LicenseCode).ConvertAll<ASR_ProductXML>(p => (ASR_ProductXML)p).ToArray();
        }

        [WebMethod]
        public ASR_ProductXML GetProduct(String SessionID, String ProductGUID, ASR_PlatformVersion PlatformVersions, String LicenseCode)
        {
            DXPAppServerRegistry.Controllers.AppRegistryManager appManager = GetAppManager(SessionID);

            // The third argument is fixed to true for this endpoint, and the result is cast to
            // ASR_ProductXML.
            return (ASR_ProductXML)appManager.GetProduct(ProductGUID, PlatformVersions, true, LicenseCode);
        }

        [System.Web.Services.WebMethod]
        public ASR_ProductXML GetProductByHRID(string SessionID, string HRID)
        {
            // As with GetProductVersionResources, an empty SessionID allows a lookup by HRID
            // without logging in.
            DXPAppServerRegistry.Controllers.AppRegistryManager appManager = String.IsNullOrEmpty(SessionID) ? GetAppManager() : GetAppManager(SessionID);

            return (ASR_ProductXML)appManager.GetProductByHRID(HRID);
        }

        [System.Web.Services.WebMethod]
        public ASR_ProductXML GetUpdateProduct(string SessionID, String ProductGUID, ASR_PlatformVersion PlatformVersions, String LicenseCode)
        {
            // GetUpdateProduct follows the same rule: the session-less manager serves callers that
            // send no SessionID.
            DXPAppServerRegistry.Controllers.AppRegistryManager appManager = String.IsNullOrEmpty(SessionID) ? GetAppManager() : GetAppManager(SessionID);

            return (ASR_ProductXML)appManager.GetUpdateProduct(ProductGUID, PlatformVersions, LicenseCode);
        }

        [System.Web.Services.WebMethod]
        public System.Boolean CheckProductExists(string SessionID, String ProductId)
        {
            DXPAppServerRegistry.Controllers.AppRegistryManager appManager = GetAppManager(SessionID);

            return appManager.CheckProductExists(ProductId);
        }


        [WebMethod]
        public ASR_StateXML[] GetLifecycleStates(string SessionID)
        {
            DXPAppServerRegistry.Controllers.AppRegistryManager appManager = GetAppManager(SessionID);

            // Lifecycle states and state transitions already come back as XML arrays, so no
            // conversion step is applied.
            return appManager.GetLifecycleStates();
        }

        [WebMethod]
        public ASR_StateTransitionXML[] GetStateTransitions(string SessionID, string ProductVersionGUID)
        {
            DXPAppServerRegistry.Controllers.AppRegistryManager appManager = GetAppManager(SessionID);

            return appManager.GetStateTransitions(ProductVersionGUID);
        }

        [WebMethod]
        public void VersionStateTransit(string SessionID, string ProductVersionGUID, ASR_StateTransitionXML StateTransion, String Reason = "")
        {
            DXPAppServerRegistry.Controllers.AppRegistryManager appManager = GetAppManager(SessionID);
            
            // The transition object and Reason are forwarded as received; C# callers that omit
            // Reason send an empty reason.
            appManager.VersionStateTransit(ProductVersionGUID, StateTransion, Reason);
        }


        [WebMethod]
        public void AddLIC_ProductMap(String SessionID, LIC_ProductMapXML ProductMap)
        {
            DXPAppServerRegistry.Controllers.AppRegistryManager appManager = GetAppManager(SessionID);
            appManager.AddLIC_ProductMap(ProductMap);
        }

        [WebMethod]
        public LIC_ProductMapXML[] GetLIC_ProductMaps(string SessionID, String LIC_ProductGUID)
        {
            DXPAppServerRegistry.Controllers.AppRegistryManager appManager = GetAppManager(SessionID);

            // Product maps are looked up by license product GUID here, and by extension GUID in
            // the next two methods, for one extension or a batch.
            return appManager.GetLIC_ProductMaps(LIC_ProductGUID).ConvertAll<LIC_ProductMapXML>(p => (LIC_ProductMapXML)p).ToArray();
        }

        [WebMethod]
        public LIC_ProductMapXML[] GetLIC_ProductMapsForExtension(string SessionID, String ProductGUID)
        {
            DXPAppServerRegistry.Controllers.AppRegistryManager appManager = GetAppManager(SessionID);

            return appManager.GetLIC_ProductMapsForExtension(ProductGUID).ConvertAll<LIC_ProductMapXML>(p => (LIC_ProductMapXML)p).ToArray();
        }

        [WebMethod]
        public LIC_ProductMapXML[] GetLIC_ProductMapsForExtensions(string SessionID, String[] ProductGUIDs)
        {
            DXPAppServerRegistry.Controllers.AppRegistryManager appManager = GetAppManager(SessionID);

            return appManager.GetLIC_ProductMapsForExtensions(ProductGUIDs).ConvertAll<LIC_ProductMapXML>(p => (LIC_ProductMapXML)p).ToArray();
        }
        
        [WebMethod]
        public void DeleteLIC_ProductMap(String SessionID, String LIC_ProductGUID)
        {
            DXPAppServerRegistry.Controllers.AppRegistryManager appManager = GetAppManager(SessionID);
            appManager.DeleteLIC_ProductMap(LIC_ProductGUID);
        }

        [WebMethod]
        public void AddProductSharing(string SessionID, string ProductGUID, string OrganisationGUID)
        {
            DXPAppServerRegistry.Controllers.AppRegistryManager appManager = GetAppManager(SessionID);
            appManager.AddProductSharing(ProductGUID, OrganisationGUID);
        }

        [WebMethod]
        public ASR_CategoryXML GetCategoryByGUID(string SessionID, string CategoryGUID)
        {
            DXPAppServerRegistry.Controllers.AppRegistryManager appManager = GetAppManager(SessionID);

            return (ASR_CategoryXML)appManager.GetCategoryByGUID(CategoryGUID);
        }

        [WebMethod]
        public ASR_CategoryXML[] GetCategories(string SessionID)
        {
            DXPAppServerRegistry.Controllers.AppRegistryManager appManager = GetAppManager(SessionID);

            return appManager.GetCategories().ConvertAll<ASR_CategoryXML>(p => (ASR_CategoryXML)p).ToArray();
        }

        [WebMethod]
        public ASR_CategoryXML AddCategory(string SessionID, string CategoryName)
        {
            DXPAppServerRegistry.Controllers.AppRegistryManager appManager = GetAppManager(SessionID);

            return (ASR_CategoryXML)appManager.AddCategory(CategoryName);
        }

        [WebMethod]
        public void AddSharing(string SessionID, ASR_ACLEntryXML[] ACLEntries)
        {
            DXPAppServerRegistry.Controllers.AppRegistryManager appManager = GetAppManager(SessionID);
            // Each sharing method hands the whole ACL entry array to its matching manager call in
            // one step; the Versions variants use separate manager calls.
            appManager.AddSharing(ACLEntries);            
        }

        [WebMethod]
        public void AddVersionsSharing(string SessionID, ASR_ACLEntryXML[] ACLEntries)
        {
            DXPAppServerRegistry.Controllers.AppRegistryManager appManager = GetAppManager(SessionID);
            appManager.AddVersionsSharing(ACLEntries);
        }

        [WebMethod]
        public ASR_ACLEntryXML[] GetSharing(string SessionID, string ObjectID)
        {
            DXPAppServerRegistry.Controllers.AppRegistryManager appManager = GetAppManager(SessionID);
            // GetSharing and GetSharings return ASR_ACLEntryXML arrays straight from the manager
            // with no conversion.
            return appManager.GetSharing(ObjectID);
        }

        [WebMethod]
        public ASR_ACLEntryXML[] GetSharings(string SessionID, string[] ObjectIDs)
        {
            DXPAppServerRegistry.Controllers.AppRegistryManager appManager = GetAppManager(SessionID);
            return appManager.GetSharings(ObjectIDs);
        }

        [WebMethod]
        public void DeleteSharing(string SessionID, ASR_ACLEntryXML[] ACLEntries)
        {
            DXPAppServerRegistry.Controllers.AppRegistryManager appManager = GetAppManager(SessionID);
            appManager.DeleteSharing(ACLEntries);            
        }

        [WebMethod]
        public void DeleteVersionsSharing(string SessionID, ASR_ACLEntryXML[] ACLEntries)
        {
            DXPAppServerRegistry.Controllers.AppRegistryManager appManager = GetAppManager(SessionID);
            appManager.DeleteVersionsSharing(ACLEntries);
        }

        [WebMethod]
        public string GetVaultServiceUrl(string SessionID)
        {
            DXPAppServerRegistry.Controllers.AppRegistryManager appManager = GetAppManager(SessionID);
            // The URL comes from the manager; this method only needs a session to build one.
            return appManager.GetVaultServiceUrl();
        }

        [WebMethod]
        public void InstallationStatus(string SessionID, bool Success, string ProductVersionGUID, string Action = null)
        {
            DXPAppServerRegistry.Controllers.AppRegistryManager appManager = GetAppManager(SessionID);
            // Action defaults to null for C# callers that omit it and is forwarded with the
            // success flag and version GUID.
            appManager.InstallationStatus(Success, ProductVersionGUID, Action);
        }

        [System.Web.Services.WebMethodAttribute()]
        public void Test(string SessionID)
        {
            DXPAppServerRegistry.Controllers.AppRegistryManager appManager = GetAppManager(SessionID);

            // Takes the first product returned for the value 1 and deletes that product's first
            // version together with its data. Nothing is deleted when no product comes back.
            ASR_Product product = appManager.GetProducts(1).FirstOrDefault();
            if (product != null)
                appManager.DeleteProductVersionWithData(product.Versions.FirstOrDefault().Guid);
            }
    }
}
