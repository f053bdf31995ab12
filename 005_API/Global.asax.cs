using API.Core.ActionFilters;
using System;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Http;
using System.Web.Mvc;
using System.Web.Routing;

namespace API
{
    public class MvcApplication : System.Web.HttpApplication
    {
        protected void Application_Start()
        {
            FilterConfig.RegisterGlobalFilters(GlobalFilters.Filters);
            RouteConfig.RegisterRoutes(RouteTable.Routes);
            GlobalConfiguration.Configuration.Filters.Add(new EFExpandActionFilter());
            ViewEngines.Engines.Insert(0, new CaseInsensitiveRazorViewEngine());
        }
    }

    /// <summary>
    /// Views are found by the controller and action names as the URL spells them (/security/index
    /// gives ~/Views/security/index.cshtml); file names are case-sensitive here, unlike on Windows,
    /// so view paths are matched to the files without regard to case.
    /// </summary>
    public class CaseInsensitiveRazorViewEngine : RazorViewEngine
    {
        protected override bool FileExists(ControllerContext controllerContext, string virtualPath)
        {
            return RealPath(virtualPath) != null;
        }

        protected override IView CreateView(ControllerContext controllerContext, string viewPath, string masterPath)
        {
            return base.CreateView(controllerContext, RealPath(viewPath), masterPath);
        }

        private static string RealPath(string virtualPath)
        {
            string dir = HttpRuntime.AppDomainAppPath;
            string path = "~";
            foreach (string name in virtualPath.TrimStart('~', '/').Split('/'))
            {
                string found = Directory.Exists(dir) ? Directory.GetFileSystemEntries(dir).Select(Path.GetFileName)
                    .FirstOrDefault(r => string.Equals(r, name, StringComparison.OrdinalIgnoreCase)) : null;
                if (found == null) return null;
                dir = Path.Combine(dir, found);
                path += "/" + found;
            }
            return path;
        }
    }
}
