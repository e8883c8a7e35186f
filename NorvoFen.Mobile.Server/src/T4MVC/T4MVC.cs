/*
 * Holds name tables for views and resources and the shared controller base class.
 * App_LocalResourcesController exposes a resource name and its .resx path through a static Views
 * object. BaseController adds redirect helpers that accept an ActionResult, read its route values
 * through GetT4MVCResult and redirect there. Its Area, Name, ActionNames and Views members
 * describe the controller itself, and a T4MVC.Dummy constructor lets derived types be built
 * without the parameterless path.
 */
using System.Web.Mvc;
using NorvoFen.Mobile.Server.Classes;

namespace T4MVC
{
    /// <summary>
    /// Despite its name, this class does not derive from Controller; it only carries the view and
    /// resource names below.
    /// </summary>
    public class App_LocalResourcesController
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("T4MVC", "2.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ViewsClass Views { get { return s_views; } }
        /// <summary>
        /// Static, so every instance returns the same ViewsClass object.
        /// </summary>
        static readonly ViewsClass s_views = new ViewsClass();
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("T4MVC", "2.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public class ViewsClass
        {
            static readonly _ViewNamesClass s_ViewNames = new _ViewNamesClass();
            public _ViewNamesClass ViewNames { get { return s_ViewNames; } }
            public class _ViewNamesClass
            {
                /// <summary>
                /// This is the bare resource name, while the ViewsClass field of the same name
                /// below holds the full app-relative .resx path.
                /// </summary>
                public readonly string ViewResources = "ViewResources";
            }
            public readonly string ViewResources = "~/Views/App_LocalResources/ViewResources.resx";
        }
    }
}
namespace NorvoFen.Mobile.Server.Controllers
{
	[Localization]
	public class BaseController : System.Web.Mvc.Controller
	{
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("T4MVC", "2.0")]
		public BaseController()
		{
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("T4MVC", "2.0")]
		protected System.Web.Mvc.RedirectToRouteResult RedirectToAction(System.Web.Mvc.ActionResult result) {
			// result is expected to be a call-info object such as those built by
			// T4MVC_AccountController's overrides; its RouteValueDictionary, made from area,
			// controller and action names plus any added parameters, becomes the redirect target.
			var callInfo = result.GetT4MVCResult();
			return RedirectToRoute(callInfo.RouteValueDictionary);
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("T4MVC", "2.0")]
		protected System.Web.Mvc.RedirectToRouteResult RedirectToActionPermanent(System.Web.Mvc.ActionResult result) {
			// Same conversion as RedirectToAction, but RedirectToRoutePermanent issues a permanent
			// (301) redirect.
			var callInfo = result.GetT4MVCResult();
			return RedirectToRoutePermanent(callInfo.RouteValueDictionary);
		}

		/// <summary>
		/// Empty overload taking T4MVC.Dummy, so that derived constructors can pass the dummy and
		/// pick this overload instead of the public parameterless one.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("T4MVC", "2.0")]
		protected BaseController(T4MVC.Dummy d) {}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("T4MVC", "2.0")]
		public BaseController Actions { get { return MVC.Base; } }
		/// <summary>
		/// An empty Area means the controller is addressed without an area segment.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("T4MVC", "2.0")]
		public readonly string Area = "";
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("T4MVC", "2.0")]
		public readonly string Name = "Base";
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("T4MVC", "2.0")]
		public const string NameConst = "Base";
		/// <summary>
		/// ActionNamesClass and ActionNameConstants are empty because BaseController declares no
		/// actions of its own.
		/// </summary>
		static readonly ActionNamesClass s_actions = new ActionNamesClass();
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("T4MVC", "2.0")]
		public ActionNamesClass ActionNames { get { return s_actions; } }
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("T4MVC", "2.0")]
		public class ActionNamesClass
		{
		}
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("T4MVC", "2.0")]
		public class ActionNameConstants
		{
		}
		static readonly ViewsClass s_views = new ViewsClass();
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("T4MVC", "2.0")]
		public ViewsClass Views { get { return s_views; } }
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("T4MVC", "2.0")]
		public class ViewsClass
		{
			static readonly _ViewNamesClass s_ViewNames = new _ViewNamesClass();
			public _ViewNamesClass ViewNames { get { return s_ViewNames; } }
			public class _ViewNamesClass
			{
			}
		}
	}
}
