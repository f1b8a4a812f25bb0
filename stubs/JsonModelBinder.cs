// Stand-in for the maker's JSON model binder, which can't be had here.
using System.Web.Mvc;

namespace Framework.Web
{
    // MVC 5 already reads JSON request bodies through its default JsonValueProviderFactory, so
    // the default binder does the work and nothing is overridden.
    public class JsonModelBinder : DefaultModelBinder
    {
    }
}
