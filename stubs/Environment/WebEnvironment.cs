// Stand-in for the maker's shared web environment layer, which can't be had here. It is no real
// sign-in service: it checks HTTP Basic credentials against the users in Web.config's appSettings
// and logs each request through WebLogger.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Linq;
using System.Security.Principal;
using System.Text;
using System.Web;

namespace Framework.Web.Types.Environment.WebEnvironmentSupport
{
    public static class WebEnvironment
    {
        // appSettings key "User:<name>", value "<password>;<privilege>;<privilege>..."
        private const string UserKeyPrefix = "User:";
        private const string RequestStartKey = "WebEnvironment.RequestStart";

        private static Dictionary<string, string[]> users = new Dictionary<string, string[]>();

        public static void SystemDataService_ApplicationStart()
        {
            var settings = ConfigurationManager.AppSettings;
            users = settings.AllKeys
                .Where(key => key.StartsWith(UserKeyPrefix, StringComparison.Ordinal))
                .ToDictionary(key => key.Substring(UserKeyPrefix.Length), key => settings[key].Split(';'));
        }

        public static void SystemDataService_AuthenticateRequest(object sender, EventArgs e)
        {
            var application = (HttpApplication)sender;
            var credentials = ReadBasicCredentials(application.Request.Headers["Authorization"]);
            string[] user;
            if (credentials != null && users.TryGetValue(credentials[0], out user) && user[0] == credentials[1])
            {
                application.Context.User = new GenericPrincipal(new GenericIdentity(credentials[0], "Basic"), user.Skip(1).ToArray());
                return;
            }

            application.Response.StatusCode = 401;
            application.Response.AddHeader("WWW-Authenticate", "Basic realm=\"SystemDataService\"");
            application.CompleteRequest();
        }

        public static void SystemDataService_StartRequest(object sender, EventArgs e)
        {
            ((HttpApplication)sender).Context.Items[RequestStartKey] = Stopwatch.StartNew();
        }

        public static void SystemDataService_EndRequest(object sender, EventArgs e)
        {
            var context = ((HttpApplication)sender).Context;
            var started = context.Items[RequestStartKey] as Stopwatch;
            WebLogger.Write(string.Format("{0} {1} {2} {3} ms", context.Request.HttpMethod, context.Request.Path,
                context.Response.StatusCode, started == null ? "?" : started.ElapsedMilliseconds.ToString()));
        }

        // Returns { name, password }, or null when the header holds no Basic credentials.
        private static string[] ReadBasicCredentials(string header)
        {
            const string scheme = "Basic ";
            if (header == null || !header.StartsWith(scheme, StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }

            try
            {
                var pair = Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(scheme.Length).Trim())).Split(new[] { ':' }, 2);
                return pair.Length == 2 ? pair : null;
            }
            catch (FormatException)
            {
                return null;
            }
        }
    }
}
