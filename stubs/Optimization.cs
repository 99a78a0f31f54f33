// Stand-in for Microsoft.AspNet.Web.Optimization, which NuGet does not serve here: the dashboard view
// imports System.Web.Optimization and calls none of it, so the namespace is all it needs.
namespace System.Web.Optimization
{
}
