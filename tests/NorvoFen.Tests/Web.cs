using System;
using System.IO;
using System.Security.Principal;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.Security;

namespace NorvoFen.Tests
{
    /// <summary>
    /// Runs controllers from the program's container outside the web server, in a request of a
    /// given user and query string.
    /// </summary>
    public static class Web
    {
        public static T Controller<T>(string userName = "", string query = "") where T : Controller
        {
            // Mono reads its settings through the current request's web application, which a test
            // has not: they are read before the request is made, and TestDatabase ends it.
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            FormsAuthentication.Initialize();
            var controller = TestDatabase.Container.Resolve<T>();
            HttpContext.Current = new HttpContext(new HttpRequest("", "http://127.0.0.1/", query), new HttpResponse(TextWriter.Null))
            {
                User = new GenericPrincipal(new GenericIdentity(userName), new string[0])
            };
            controller.ControllerContext = new ControllerContext(new HttpContextWrapper(HttpContext.Current), new RouteData(), controller);
            return controller;
        }

        /// <summary>
        /// Registers a member with password "secret1" and gives its Guid.
        /// </summary>
        public static Guid NewMember(string name)
        {
            MembershipCreateStatus status;
            return (Guid)Membership.CreateUser(name, "secret1", name + "@mail.example", null, null, true, null, out status).ProviderUserKey;
        }

        public static object Route(ActionResult result, string key)
        {
            return ((RedirectToRouteResult)result).RouteValues[key];
        }
    }
}
