/*
 * Tests TrendsController.Index on a fake HTTP context whose user is a GenericPrincipal. The cases
 * are a privileged user with and without a trend id, an unprivileged user, and a privilege check
 * that throws. Each controller starts with TempData TrendId set to "earlier", so a test can tell
 * whether Index wrote, removed or kept it. The error cases read the HTML page returned as a
 * ContentResult, and the last one also captures standard error to see the logged failure.
 */
using System;
using System.IO;
using System.Security.Principal;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using Framework.Web.Types.Resx;
using Generic.Trends.Web.Controllers;
using Xunit;

namespace Generic.SystemDataService.Tests
{
    public class TrendsControllerTests
    {
        /// <summary>
        /// The role given to the test principals so that the privilege check passes.
        /// </summary>
        private const string Privilege = "RealtimeTrend.AccessApplication";

        [Fact]
        public void PrivilegedUserWithoutIdGetsOverviewAndNoStaleTrendId()
        {
            var controller = SignedIn(new GenericPrincipal(new GenericIdentity("trends"), new[] { Privilege }));

            var result = Assert.IsType<ViewResult>(controller.Index(null));

            // An empty view name makes MVC render the action's default view, here Index.
            Assert.Equal("", result.ViewName);
            // The "earlier" id left by SignedIn must be removed so that no stale trend follows the
            // overview.
            Assert.False(controller.TempData.ContainsKey("TrendId"));
        }

        [Fact]
        public void PrivilegedUserWithIdGetsTrendPage()
        {
            var controller = SignedIn(new GenericPrincipal(new GenericIdentity("trends"), new[] { Privilege }));

            var result = Assert.IsType<ViewResult>(controller.Index("42"));

            Assert.Equal("Trend", result.ViewName);
            // The new id replaces the "earlier" value in TempData.
            Assert.Equal("42", controller.TempData["TrendId"]);
        }

        [Fact]
        public void UserWithoutPrivilegeGetsNotAuthorizedAndTempDataUntouched()
        {
            var controller = SignedIn(new GenericPrincipal(new GenericIdentity("guest"), new string[0]));

            var result = Assert.IsType<ContentResult>(controller.Index("42"));

            Assert.Contains(FrameworkResources.NotAuthorized, result.Content);
            // A denied request must leave TempData as it found it.
            Assert.Equal("earlier", controller.TempData["TrendId"]);
        }

        [Fact]
        public void FailingPrivilegeCheckIsLoggedAndGetsCouldNotLoadApplication()
        {
            // With a null principal the privilege check throws instead of returning false.
            var controller = SignedIn(null);
            var log = new StringWriter();
            var stderr = Console.Error;
            // Standard error is redirected because the logger writes there. The finally block
            // restores it even if Index throws, so later tests log normally.
            Console.SetError(log);
            ActionResult result;
            try
            {
                result = controller.Index("42");
            }
            finally
            {
                Console.SetError(stderr);
            }

            Assert.Contains(FrameworkResources.CouldNotLoadApplication, Assert.IsType<ContentResult>(result).Content);
            Assert.Contains("Could not load application", log.ToString());
        }

        // A controller as MVC hands a request to it, with a trend id left by an earlier request.
        private static TrendsController SignedIn(IPrincipal user)
        {
            var controller = new TrendsController();
            // The ControllerContext wires in the fake context, so the controller's User and
            // Request read the fake's principal and URL.
            controller.ControllerContext = new ControllerContext(new FakeHttpContext(user), new RouteData(), controller);
            // This is set after the context, as an earlier request would have left it, and the
            // tests compare against this value.
            controller.TempData["TrendId"] = "earlier";
            return controller;
        }

        private sealed class FakeHttpContext : HttpContextBase
        {
            private readonly IPrincipal user;

            public FakeHttpContext(IPrincipal user)
            {
                this.user = user;
            }

            /// <summary>
            /// The setter ignores its value, so the principal given to the constructor stays fixed.
            /// </summary>
            public override IPrincipal User { get { return user; } set { } }

            /// <summary>
            /// Only Url is overridden, which error pages use for their back link. Other request
            /// members throw NotImplementedException from HttpRequestBase.
            /// </summary>
            public override HttpRequestBase Request { get { return new FakeRequest(); } }
        }

        private sealed class FakeRequest : HttpRequestBase
        {
            public override Uri Url { get { return new Uri("http://localhost/Trends"); } }
        }
    }
}
