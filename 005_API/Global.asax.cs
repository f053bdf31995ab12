using API.Core.ActionFilters;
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
        }
    }
}
