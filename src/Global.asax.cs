/*
 * Starts the application. It registers the areas and sends the empty path to the Admin area's
 * Home/Login. It puts the precompiled view engine first, so views come from classes compiled into
 * this assembly.
 */
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.WebPages;
using RazorGenerator.Mvc;
using Tickets.Areas.Admin.Controllers;

namespace ASP
{
    public class global_asax : HttpApplication
    {
        protected void Application_Start()
        {
            AreaRegistration.RegisterAllAreas();
            // The namespace limits controller lookup to the Admin controllers; the area token
            // makes views resolve under the Admin area.
            RouteTable.Routes.MapRoute("Root", "", new { controller = "Home", action = "Login" },
                new[] { typeof(HomeController).Namespace }).DataTokens["area"] = "Admin";

            var engine = new PrecompiledMvcEngine(typeof(global_asax).Assembly);
            ViewEngines.Engines.Insert(0, engine);
            VirtualPathFactoryManager.RegisterVirtualPathFactory(engine);
        }
    }
}
