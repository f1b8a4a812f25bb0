// Stand-in for the maker's web logger, which can't be had here: timestamped lines on standard
// error, which the FastCGI server prints.
using System;

namespace Framework.Web.Types
{
    public static class WebLogger
    {
        public static void LogError(object source, string message, Exception ex)
        {
            Write("ERROR " + message + " " + ex);
        }

        internal static void Write(string line)
        {
            Console.Error.WriteLine(DateTime.UtcNow.ToString("o") + " " + line);
        }
    }
}
