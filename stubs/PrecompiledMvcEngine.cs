// Stand-in for RazorGenerator.Mvc's PrecompiledMvcEngine (the package is not served here): a view engine
// that serves the Razor views compiled into an assembly, found by their [PageVirtualPath], and the
// IVirtualPathFactory that lets a compiled page be created by its virtual path.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web.Mvc;
using System.Web.WebPages;

namespace RazorGenerator.Mvc
{
    public class PrecompiledMvcEngine : VirtualPathProviderViewEngine, IVirtualPathFactory
    {
        private readonly IDictionary<string, Type> _views;

        public PrecompiledMvcEngine(Assembly assembly)
        {
            _views = assembly.GetTypes()
                .Select(type => new { type, attribute = type.GetCustomAttribute<PageVirtualPathAttribute>() })
                .Where(view => view.attribute != null)
                .ToDictionary(view => view.attribute.VirtualPath, view => view.type, StringComparer.OrdinalIgnoreCase);
            AreaViewLocationFormats = AreaMasterLocationFormats = AreaPartialViewLocationFormats =
                new[] { "~/Areas/{2}/Views/{1}/{0}.cshtml", "~/Areas/{2}/Views/Shared/{0}.cshtml" };
            ViewLocationFormats = MasterLocationFormats = PartialViewLocationFormats =
                new[] { "~/Views/{1}/{0}.cshtml", "~/Views/Shared/{0}.cshtml" };
        }

        protected override bool FileExists(ControllerContext controllerContext, string virtualPath)
        {
            return Exists(virtualPath);
        }

        protected override IView CreatePartialView(ControllerContext controllerContext, string partialPath)
        {
            return new PrecompiledView(this, partialPath);
        }

        /// <summary>
        /// The master path is ignored in this stub, so no master page is applied; RazorGenerator's
        /// engine passes the master path on to the view it creates.
        /// </summary>
        protected override IView CreateView(ControllerContext controllerContext, string viewPath, string masterPath)
        {
            return new PrecompiledView(this, viewPath);
        }

        public bool Exists(string virtualPath)
        {
            return _views.ContainsKey(virtualPath);
        }

        public object CreateInstance(string virtualPath)
        {
            return Activator.CreateInstance(_views[virtualPath]);
        }

        private class PrecompiledView : IView
        {
            private readonly PrecompiledMvcEngine _engine;
            private readonly string _virtualPath;

            public PrecompiledView(PrecompiledMvcEngine engine, string virtualPath)
            {
                _engine = engine;
                _virtualPath = virtualPath;
            }

            public void Render(ViewContext viewContext, TextWriter writer)
            {
                var page = (WebViewPage)_engine.CreateInstance(_virtualPath);
                page.VirtualPath = _virtualPath;
                page.ViewContext = viewContext;
                page.ViewData = viewContext.ViewData;
                page.InitHelpers();
                page.ExecutePageHierarchy(new WebPageContext(viewContext.HttpContext, null, null), writer, null);
            }
        }
    }
}
