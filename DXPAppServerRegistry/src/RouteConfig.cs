using System.Web.Mvc;
using System.Web.Routing;

namespace DXPAppServerRegistry
{
    public class RouteConfig
    {
        /// <summary>
        /// File uploads reach FileTransferController's actions at FileTransfer/{action}.
        /// </summary>
        public static void RegisterRoutes(RouteCollection routes)
        {
            routes.MapRoute("FileTransfer", "FileTransfer/{action}", new { controller = "FileTransfer" });
        }
    }
}
