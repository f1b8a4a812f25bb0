// Stand-in for the maker's shared script and style bundles, which can't be had here.
using System.Web.Optimization;

namespace Framework.Web.ContentDelivery
{
    public static class SharedContentMap
    {
        public static void RegisterBundles(BundleCollection bundles)
        {
            // The project ships no shared script or style, so there is no bundle to register.
        }
    }
}
