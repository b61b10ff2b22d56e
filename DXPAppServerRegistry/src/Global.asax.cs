/*
 * Hooks the ASP.NET application lifecycle. At start it registers routes, configures NLog and
 * disables Entity Framework database initialization. On each request it funnels traffic to the
 * SOAP endpoint, and it logs unhandled errors and shutdown.
 */
using System;
using System.Data.Entity;
using System.Net;
using System.Web;
using System.Web.Routing;
using Melnotro.NetConfiguration.Classes;
using DXPAppServerRegistry.Models;

namespace DXPAppServerRegistry
{
    public class WebApiApplication : System.Web.HttpApplication
    {
        protected void Application_Start()
        {
            RouteConfig.RegisterRoutes(RouteTable.Routes);
            NLogHelper.ConfigurateLogger("AppRegistry");
            NLogHelper.Info("Webservice started");
            ServicePointManager.Expect100Continue = false;
            // A null initializer stops Entity Framework from creating or checking the schema for
            // Entities, so the existing database is used as it stands.
            Database.SetInitializer<Entities>(null);
        }

        protected void Application_BeginRequest(object sender, EventArgs e)
        {
            // Any path outside these two prefixes is redirected, e.g. ~/default.aspx goes to
            // ~/AppRegistryWebService.asmx. The prefix match is case-sensitive.
            if (!Request.AppRelativeCurrentExecutionFilePath.StartsWith("~/AppRegistryWebService.asmx") && !Request.AppRelativeCurrentExecutionFilePath.StartsWith("~/FileTransfer"))
            {
                Response.Redirect("~/AppRegistryWebService.asmx");
            }
        }

        protected void Application_Error(object sender, EventArgs e)
        {
            NLogHelper.Error(Server.GetLastError());
        }

        protected void Application_End(object sender, EventArgs e)
        {
            NLogHelper.Info("Webservice stopped");
        }
    }
}
