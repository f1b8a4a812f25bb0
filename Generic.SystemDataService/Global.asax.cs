/*
 * Sets up the ASP.NET MVC application when it starts and forwards per-request pipeline events to
 * WebEnvironment. At startup it registers areas, routes, global filters and content bundles,
 * installs a JSON model binder, and then calls WebEnvironment's startup hook. ASP.NET raises
 * BeginRequest, then AuthenticateRequest, for each request, and EndRequest when it finishes.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Web.Optimization;
using System.Web.Routing;
using Framework.Web.Types.Environment.WebEnvironmentSupport;

namespace Generic.SystemDataService
{
	public class MvcApplication : System.Web.HttpApplication
	{
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification = "Method cannot be static.")]
		protected void Application_Start()
		{
			AreaRegistration.RegisterAllAreas();

			RouteConfig.RegisterRoutes(RouteTable.Routes);

			global::Framework.Web.Filters.MvcFilterConfig.RegisterGlobalFilters(GlobalFilters.Filters);
			global::Framework.Web.ContentDelivery.SharedContentMap.RegisterBundles(BundleTable.Bundles);
			// Replacing DefaultBinder sends every action parameter that has no binder of its own
			// through this JSON binder.
			ModelBinders.Binders.DefaultBinder = new global::Framework.Web.JsonModelBinder();

			// Runs after all of the MVC registration above.
			WebEnvironment.SystemDataService_ApplicationStart();
		}
	
		protected void Application_AuthenticateRequest(object sender, EventArgs e)
		{
			WebEnvironment.SystemDataService_AuthenticateRequest(sender, e);
		}

		protected void Application_BeginRequest(object sender, EventArgs e)
		{
			WebEnvironment.SystemDataService_StartRequest(sender, e);
		}

		protected void Application_EndRequest(object sender, EventArgs e)
		{
			WebEnvironment.SystemDataService_EndRequest(sender, e);
		}


	}
}
