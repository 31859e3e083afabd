/*
 * On startup, the application maps every URL under "isis" to one shared routing handler. It also
 * fills application state with sample values of several types, so there is data to inspect.
 */
using System;
using System.Web;
using System.Web.Routing;
using Isis.Handlers;

namespace Sample.Web.NonMVC
{
    public class Global : System.Web.HttpApplication
    {
        void Application_Start(object sender, EventArgs e)
        {
            // Code that runs on application startup
            RegisterRoutes(RouteTable.Routes);
            AddApplicationValuesForTestingPurposes();
        }

        /// <summary>
        /// The four routes let "isis" take zero to three path segments; for example,
        /// "isis/home/index/5" fills controller, action and parameter, and all four go to the same
        /// handler instance.
        /// </summary>
        public static void RegisterRoutes(RouteCollection routes)
        {
            IsisRoutingHandler isisHandler = new IsisRoutingHandler();

            routes.Add(new Route("isis", isisHandler));
            routes.Add(new Route("isis/{controller}", isisHandler));
            routes.Add(new Route("isis/{controller}/{action}", isisHandler));
            routes.Add(new Route("isis/{controller}/{action}/{parameter}", isisHandler));
        }

        /// <summary>
        /// The values use a DateTime, a string, an int and the route collection itself, and the key
        /// names give each type.
        /// </summary>
        private void AddApplicationValuesForTestingPurposes() {
            Application["StartTime (DateTime)"] = DateTime.Now;
            Application["Name (String)"] = "Isis Sample";
            Application["Meaning Of Life, The Universe, and Everything (int)"] = 42;
            Application["Complex Data Type (Routes)"] = RouteTable.Routes;
        }
    }
}
