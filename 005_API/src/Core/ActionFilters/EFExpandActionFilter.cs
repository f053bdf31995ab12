/*
 * Reads a comma-separated $expand query parameter after a Web API action has run. When the action
 * returned an IQueryable, the filter calls that query's Include(string) method once for each name
 * and puts the extended query back as the response content. Responses without $expand, without
 * content, or whose content has no such method pass through unchanged.
 */
using System;
using System.Data.Entity;
using System.Dynamic;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Http.Filters;

namespace API.Core.ActionFilters
{
    public class EFExpandActionFilter : ActionFilterAttribute
    {
        public override void OnActionExecuted(HttpActionExecutedContext actionExecutedContext)
        {
            var nvc = HttpUtility.ParseQueryString(actionExecutedContext.Request.RequestUri.Query);
            var expand = nvc["$expand"];
            if (string.IsNullOrWhiteSpace(expand) || actionExecutedContext.Response == null)
                return;

            object content;
            actionExecutedContext.Response.TryGetContentValue<object>(out content);
            var query = content as IQueryable;
            if (query == null)
                return;

            // Include is looked up by reflection on the runtime type, so queryables that lack a
            // public Include(string) are left as they are.
            var method = query.GetType().GetMethod("Include", new[] { typeof(string) });
            if (method == null)
                return;
            var includes = expand.Split(new[] { ',' }).Select(s => s.Trim()).ToList();
            // Each Include returns a new query, which is fed into the next call. For example, " a,
            // b " becomes Include("a") followed by Include("b").
            includes.ForEach(e => query = method.Invoke(query, new object[] { e }) as IQueryable);
            ((ObjectContent)actionExecutedContext.Response.Content).Value = query;
        }
    }
}
