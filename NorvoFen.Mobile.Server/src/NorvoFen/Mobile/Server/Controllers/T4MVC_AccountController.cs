/*
 * Stands in for AccountController so that calling an action method builds a description of that
 * action instead of running it. Each override creates a T4MVC_System_Web_Mvc_ActionResult from the
 * inherited Area, Name and the matching ActionNames entry. Overloads that take arguments also add
 * those arguments to its RouteValueDictionary, one entry per parameter under the parameter's name.
 * The overloads of Login, Register, ChangePassword, ChangeEmail and RecoverPassword share one
 * action name and differ only in these route values.
 */
namespace NorvoFen.Mobile.Server.Controllers
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("T4MVC", "2.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public class T4MVC_AccountController : NorvoFen.Mobile.Server.Controllers.AccountController
    {
        /// <summary>
        /// Passes T4MVC.Dummy.Instance so that the base constructor overload taking that type is
        /// chosen rather than the parameterless one.
        /// </summary>
        public T4MVC_AccountController() : base(T4MVC.Dummy.Instance) { }

        public override System.Web.Mvc.ActionResult Index()
        {
            var callInfo = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.Index);
            return callInfo;
        }

        public override System.Web.Mvc.ActionResult Login()
        {
            var callInfo = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.Login);
            return callInfo;
        }

        /// <summary>
        /// Uses the same Login action name as the parameterless overload; only the two added route
        /// values tell the calls apart.
        /// </summary>
        public override System.Web.Mvc.ActionResult Login(NorvoFen.Mobile.Server.Models.LoginModel model, string returnUrl)
        {
            var callInfo = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.Login);
            // The model goes in under the key "model"; how its properties become route values is
            // left to ModelUnbinderHelpers.
            System.Web.Mvc.ModelUnbinderHelpers.AddRouteValues(callInfo.RouteValueDictionary,"model", model);
            // returnUrl is added under its own key after the model entries, so a null returnUrl
            // still leaves the model values in place.
            System.Web.Mvc.ModelUnbinderHelpers.AddRouteValues(callInfo.RouteValueDictionary,"returnUrl", returnUrl);
            return callInfo;
        }

        public override System.Web.Mvc.ActionResult LogOff()
        {
            var callInfo = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.LogOff);
            return callInfo;
        }

        public override System.Web.Mvc.ActionResult Register()
        {
            var callInfo = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.Register);
            return callInfo;
        }

        /// <summary>
        /// Like the other model-taking overloads, this adds a single "model" entry and keeps the
        /// action name of its parameterless twin.
        /// </summary>
        public override System.Web.Mvc.ActionResult Register(NorvoFen.Mobile.Server.Models.RegisterModel model)
        {
            var callInfo = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.Register);
            System.Web.Mvc.ModelUnbinderHelpers.AddRouteValues(callInfo.RouteValueDictionary,"model", model);
            return callInfo;
        }

        public override System.Web.Mvc.ActionResult ChangePassword()
        {
            var callInfo = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.ChangePassword);
            return callInfo;
        }

        public override System.Web.Mvc.ActionResult ChangePassword(NorvoFen.Mobile.Server.Models.ChangePasswordModel model)
        {
            var callInfo = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.ChangePassword);
            System.Web.Mvc.ModelUnbinderHelpers.AddRouteValues(callInfo.RouteValueDictionary,"model", model);
            return callInfo;
        }

        /// <summary>
        /// ChangePasswordSuccess has no parameters, so its result carries only area, controller
        /// name and action name.
        /// </summary>
        public override System.Web.Mvc.ActionResult ChangePasswordSuccess()
        {
            var callInfo = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.ChangePasswordSuccess);
            return callInfo;
        }

        public override System.Web.Mvc.ActionResult ChangeEmail()
        {
            var callInfo = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.ChangeEmail);
            return callInfo;
        }

        public override System.Web.Mvc.ActionResult ChangeEmail(NorvoFen.Mobile.Server.Models.ChangeEmailModel model)
        {
            var callInfo = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.ChangeEmail);
            System.Web.Mvc.ModelUnbinderHelpers.AddRouteValues(callInfo.RouteValueDictionary,"model", model);
            return callInfo;
        }

        public override System.Web.Mvc.ActionResult RecoverPassword()
        {
            var callInfo = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.RecoverPassword);
            return callInfo;
        }

        public override System.Web.Mvc.ActionResult RecoverPassword(NorvoFen.Mobile.Server.Models.ResetPasswordModel model)
        {
            var callInfo = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.RecoverPassword);
            System.Web.Mvc.ModelUnbinderHelpers.AddRouteValues(callInfo.RouteValueDictionary,"model", model);
            return callInfo;
        }
    }
}
