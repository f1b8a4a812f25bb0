/*
 * Serves the Trends page. After a privilege check, it shows the default view when no id is given,
 * or the "Trend" view with the id passed along through TempData.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Web;
using System.Web.Mvc;
using Framework.Web.Base;
using Framework.Web.Types;

namespace Generic.Trends.Web.Controllers
{
    [RoutePrefix("Trends")]
    public class TrendsController : WebControllerPageBase
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="TrendsController"/> class.
        /// </summary>
        public TrendsController() : base("Trends Application")
        {
        }
        #endregion

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public ActionResult Index(string id)
        {
            // Read before the try so both error results can include the request URL.
            var url = ControllerContext.HttpContext.Request.Url;

            try
            {
                // Users without this privilege get a not-authorized error result and never reach
                // either view.
                if (!CurrentUserHasPrivilege("RealtimeTrend.AccessApplication"))
                {
                    return CreateErrorActionResult(Framework.Web.Types.Resx.FrameworkResources.UnableToProcessRequestTitle, Framework.Web.Types.Resx.FrameworkResources.NotAuthorized, url);
                }

                // Clearing first keeps an id from an earlier request from reaching the view, and
                // keeps TempData.Add from throwing on a duplicate key.
                TempData.Remove("TrendId");

                if (string.IsNullOrEmpty(id))
                {
                    return View();
                }
                TempData.Add("TrendId", id);
                return View("Trend");
            }
            catch (Exception ex)
            {
                // Any failure is logged and turned into a could-not-load error result.
                WebLogger.LogError(null, "Could not load application: " + ex.Message, ex);
                return CreateErrorActionResult(Framework.Web.Types.Resx.FrameworkResources.UnableToProcessRequestTitle, Framework.Web.Types.Resx.FrameworkResources.CouldNotLoadApplication, url);
            }
        }
    }
}
