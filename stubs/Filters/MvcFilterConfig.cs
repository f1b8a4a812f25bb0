// Stand-in for the maker's shared global MVC filters, which can't be had here.
using System.Web.Mvc;

namespace Framework.Web.Filters
{
    public static class MvcFilterConfig
    {
        public static void RegisterGlobalFilters(GlobalFilterCollection filters)
        {
            filters.Add(new HandleErrorAttribute());
        }
    }
}
