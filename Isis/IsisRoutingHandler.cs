/*
 * Serves an HTML view of the application state, picked by route values. Each request gets a new
 * IsisHttpHandler over its own route values. ProcessRequest either lists every key with its type
 * and value, or shows one key's value with its readable properties and, for an enumerable value, a
 * row per item. Anything else gets a plain 404. Every key, type name and value shown on the page
 * passes through Encode.
 */
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Web;
using System.Web.Routing;

namespace Isis.Handlers
{
    /// <summary>
    /// Shows the application's state (HttpApplicationState) by the route values controller, action
    /// and parameter: /isis and /isis/application list every value, /isis/application/show/{key}
    /// shows one with its properties.
    /// </summary>
    public class IsisRoutingHandler : IRouteHandler
    {
        public IHttpHandler GetHttpHandler(RequestContext requestContext) => new IsisHttpHandler(requestContext.RouteData.Values);

        private class IsisHttpHandler : IHttpHandler
        {
            private readonly RouteValueDictionary values;

            public IsisHttpHandler(RouteValueDictionary values) { this.values = values; }

            /// <summary>
            /// False, so ASP.NET does not reuse this instance, which holds one request's route
            /// values.
            /// </summary>
            public bool IsReusable => false;

            public void ProcessRequest(HttpContext context)
            {
                HttpApplicationState application = context.Application;
                // A missing controller counts as application; any other controller ends in the 404
                // branch.
                string controller = values["controller"] as string ?? "application";
                string action = values["action"] as string;
                string key = values["parameter"] as string;
                StringBuilder html = new StringBuilder("<html><head><title>Isis</title></head><body>");
                if (controller == "application" && action == null)
                {
                    html.Append("<h1>Application</h1><table><tr><th>Key</th><th>Type</th><th>Value</th></tr>");
                    // The link base is resolved against the application root, and each key is
                    // escaped by EscapeDataString so that spaces and similar characters stay
                    // within one path segment.
                    string show = VirtualPathUtility.ToAbsolute("~/isis/application/show/");
                    foreach (string name in application.AllKeys)
                    {
                        object value = application[name];
                        html.Append($"<tr><td><a href=\"{show}{Uri.EscapeDataString(name)}\">{Encode(name)}</a></td>");
                        // A null value gives two empty cells: value?. yields a null type name, and
                        // Encode turns null into an empty string.
                        html.Append(Cells(value?.GetType().FullName, value)).Append("</tr>");
                    }
                }
                else if (controller == "application" && action == "show" && key != null && application[key] != null)
                {
                    // Null or absent values already went to the 404 branch, so GetType cannot meet
                    // null here.
                    object value = application[key];
                    html.Append($"<h1>{Encode(key)}</h1><p>{Encode(value.GetType().FullName)}: {Encode(value)}</p>");
                    html.Append("<table><tr><th>Property</th><th>Value</th></tr>");
                    foreach (PropertyInfo property in Readable(value.GetType()))
                        html.Append("<tr>").Append(Cells(property.Name, property.GetValue(value))).Append("</tr>");
                    // Strings are left out so that a string value is not listed character by
                    // character.
                    if (value is IEnumerable items && !(value is string))
                    {
                        foreach (object item in items)
                        {
                            html.Append("<tr>").Append(Cells(item.GetType().FullName));
                            foreach (PropertyInfo property in Readable(item.GetType()))
                                html.Append(Cells(property.Name + " = " + property.GetValue(item)));
                            html.Append("</tr>");
                        }
                    }
                }
                else
                {
                    // Returns before ContentType is set, so only this plain text is sent.
                    context.Response.StatusCode = 404;
                    context.Response.Write("Not found: no such Isis page or application value.");
                    return;
                }
                context.Response.ContentType = "text/html";
                context.Response.Write(html.Append("</table></body></html>").ToString());
            }

            /// <summary>
            /// Indexers are dropped because GetValue without index arguments would throw for them.
            /// </summary>
            private static PropertyInfo[] Readable(Type type) =>
                type.GetProperties().Where(p => p.CanRead && p.GetIndexParameters().Length == 0).ToArray();

            private static string Encode(object value) => HttpUtility.HtmlEncode(Convert.ToString(value));

            private static string Cells(params object[] cells) => string.Concat(cells.Select(c => "<td>" + Encode(c) + "</td>"));
        }
    }
}
