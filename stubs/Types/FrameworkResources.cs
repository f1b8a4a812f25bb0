// Stand-in for the maker's shared framework strings, which can't be had here.
namespace Framework.Web.Types.Resx
{
    public static class FrameworkResources
    {
        public static string UnableToProcessRequestTitle { get { return "Unable to process request"; } }

        public static string NotAuthorized { get { return "Not authorized"; } }

        public static string CouldNotLoadApplication { get { return "The application could not be loaded."; } }
    }
}
