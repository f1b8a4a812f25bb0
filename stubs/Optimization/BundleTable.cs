// Stand-in for System.Web.Optimization (Microsoft.AspNet.Web.Optimization is not served here):
// only the bundle table that Application_Start hands to SharedContentMap.
namespace System.Web.Optimization
{
    public static class BundleTable
    {
        public static BundleCollection Bundles { get; } = new BundleCollection();
    }

    public class BundleCollection
    {
    }
}
