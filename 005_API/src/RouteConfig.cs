/*
 * Configures Web API error details, formatters and two API routes, plus the default MVC route. The
 * action-style API route matches only when NotConstraint finds, by reflection, an ApiController in
 * this assembly whose name and one of whose public methods fit the URL. Other API requests fall
 * through to the id-style route.
 */
using API.Core.MediaTypeFormatter;
using System;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.Http;
using System.Web.Mvc;
using System.Web.Routing;

namespace API
{
    public class RouteConfig
    {
        public static void RegisterRoutes(RouteCollection routes)
        {
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");
            var config = GlobalConfiguration.Configuration;
            // Error details are sent only to requests from the local machine.
            config.IncludeErrorDetailPolicy = System.Web.Http.IncludeErrorDetailPolicy.LocalOnly;
            config.Formatters.Add(new CommerceMLFormatter());
            config.Formatters.Add(new MultiFormDataMediaTypeFormatter());
            // Registered first, so api/{controller}/{action}/{id} wins whenever its constraint
            // accepts the action segment.
            routes.MapHttpRoute(
                name: "DefaultApiExt",
                routeTemplate: "api/{controller}/{action}/{id}",
                defaults: new { id = RouteParameter.Optional },
                constraints: new { action = new NotConstraint() }
                );
            routes.MapHttpRoute(
             name: "DefaultApi",
             routeTemplate: "api/{controller}/{id}",
             defaults: new { id = RouteParameter.Optional }
             );


            // Route to the default view throughout the application
            routes.MapRoute(
                name: "Default",
                url: "{controller}/{action}/{id}",
                defaults: new { controller = "Home", action = "Index", id = UrlParameter.Optional }
            );
        }
    }

    public class NotConstraint : IRouteConstraint
    {

        public bool Match(HttpContextBase httpContext, Route route, string parameterName, RouteValueDictionary values, RouteDirection routeDirection)
        {
            // For example, the route value "orders" becomes "ordersController", which is compared
            // to type names ignoring case.
            var controllerName = values["controller"].ToString() + "Controller";
            var actionName = values["action"];
            var method = httpContext.Request.RequestType;

            var controllers = Assembly.GetExecutingAssembly().GetTypes().Where(r => typeof(ApiController).IsAssignableFrom(r)).Where(r => r.Name.Equals(controllerName, StringComparison.InvariantCultureIgnoreCase));

            if (controllers.Any())
            {

                if (actionName == null)
                {
                    // With no action, the HTTP verb stands in as the method name, so a GET request
                    // needs a public method named Get.
                    return controllers.SingleOrDefault().GetMethods().Any(r => r.Name.Equals(method, StringComparison.InvariantCultureIgnoreCase));
                }
                else
                {
                    // For api/orders/export/5, the controller needs a public method named Export,
                    // inherited methods included. Two controllers with the same name make
                    // SingleOrDefault throw.
                    return controllers.SingleOrDefault().GetMethods().Any(r => r.Name.Equals(actionName.ToString(), StringComparison.InvariantCultureIgnoreCase));
                }
            }
            return false;
        }
    }
}
