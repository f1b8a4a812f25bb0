// Stand-in for the maker's controller base class, which can't be had here: privileges are the
// signed-in principal's roles, and errors are a plain HTML page.
using System;
using System.Web;
using System.Web.Mvc;

namespace Framework.Web.Base
{
    public abstract class WebControllerPageBase : Controller
    {
        private readonly string applicationName;

        protected WebControllerPageBase(string applicationName)
        {
            this.applicationName = applicationName;
        }

        protected bool CurrentUserHasPrivilege(string privilege)
        {
            return User.IsInRole(privilege);
        }

        protected ActionResult CreateErrorActionResult(string title, string message, Uri url)
        {
            var pageTitle = HttpUtility.HtmlEncode(applicationName + " - " + title);
            return Content("<!DOCTYPE html><html><head><title>" + pageTitle + "</title></head><body><h1>" + pageTitle
                + "</h1><p>" + HttpUtility.HtmlEncode(message) + "</p><p><a href=\"" + HttpUtility.HtmlAttributeEncode(Convert.ToString(url))
                + "\">Back</a></p></body></html>", "text/html");
        }
    }
}
