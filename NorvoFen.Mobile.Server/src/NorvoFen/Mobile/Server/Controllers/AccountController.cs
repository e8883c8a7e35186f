using System;
using System.Web.Mvc;
using System.Web.Security;
using NorvoFen.Domain.Contracts.Services;
using NorvoFen.Mobile.Server.Models;

namespace NorvoFen.Mobile.Server.Controllers
{
    public partial class AccountController : BaseController
    {
        public IProfileService ProfileService { get; set; }

        public IEmailService EmailService { get; set; }

        [Authorize]
        public virtual ActionResult Index()
        {
            return View(Membership.GetUser());
        }

        [HttpGet]
        public virtual ActionResult Login()
        {
            return View();
        }

        [HttpPost]
        public virtual ActionResult Login(LoginModel model, string returnUrl)
        {
            if (ModelState.IsValid && Membership.ValidateUser(model.UserName, model.Password))
            {
                SignIn(model.UserName, model.RememberMe);
                if (!string.IsNullOrEmpty(returnUrl) && Url.IsLocalUrl(returnUrl))
                {
                    return Redirect(returnUrl);
                }
                return RedirectToAction(MVC.Home.Index());
            }
            ModelState.AddModelError("", "L'usuari o la contrasenya no són correctes.");
            return View(model);
        }

        public virtual ActionResult LogOff()
        {
            FormsAuthentication.SignOut();
            return RedirectToAction(MVC.Home.Index());
        }

        [HttpGet]
        public virtual ActionResult Register()
        {
            return View();
        }

        [HttpPost]
        public virtual ActionResult Register(RegisterModel model)
        {
            if (ModelState.IsValid)
            {
                MembershipCreateStatus status;
                Membership.CreateUser(model.UserName, model.Password, model.Email, null, null, true, null, out status);
                if (status == MembershipCreateStatus.Success)
                {
                    SignIn(model.UserName, false);
                    return RedirectToAction(MVC.Home.Index());
                }
                ModelState.AddModelError("", status == MembershipCreateStatus.DuplicateUserName ? "Aquest nom d'usuari ja existeix." : "No s'ha pogut crear l'usuari: " + status);
            }
            return View(model);
        }

        [Authorize]
        [HttpGet]
        public virtual ActionResult ChangePassword()
        {
            return View();
        }

        [Authorize]
        [HttpPost]
        public virtual ActionResult ChangePassword(ChangePasswordModel model)
        {
            if (ModelState.IsValid && Membership.Provider.ChangePassword(User.Identity.Name, model.OldPassword, model.NewPassword))
            {
                return RedirectToAction(MVC.Account.ChangePasswordSuccess());
            }
            ModelState.AddModelError("", "La contrasenya actual no és correcta o la nova no és vàlida.");
            return View(model);
        }

        public virtual ActionResult ChangePasswordSuccess()
        {
            return View();
        }

        [Authorize]
        [HttpGet]
        public virtual ActionResult ChangeEmail()
        {
            return View();
        }

        [Authorize]
        [HttpPost]
        public virtual ActionResult ChangeEmail(ChangeEmailModel model)
        {
            if (ModelState.IsValid)
            {
                MembershipUser user = Membership.GetUser(User.Identity.Name);
                user.Email = model.Email;
                Membership.UpdateUser(user);
                ViewBag.Message = "S'ha canviat el correu electrònic.";
            }
            return View(model);
        }

        [HttpGet]
        public virtual ActionResult RecoverPassword()
        {
            return View();
        }

        /// <summary>
        /// Gives the account a new password and mails it to the account's e-mail.
        /// </summary>
        [HttpPost]
        public virtual ActionResult RecoverPassword(ResetPasswordModel model)
        {
            MembershipUser user = ModelState.IsValid ? Membership.GetUser(model.UserName) : null;
            if (user == null)
            {
                ModelState.AddModelError("", "Aquest usuari no existeix.");
                return View(model);
            }
            string password = Membership.Provider.ResetPassword(user.UserName, null);
            EmailService.SendMail(user.Email, "NorvoFen: contrasenya nova", "La teva contrasenya nova és: " + password, false);
            ViewBag.Message = "T'hem enviat la contrasenya nova per correu electrònic.";
            return View(model);
        }

        /// <summary>
        /// Signs the user in with forms authentication and records the login in the profile.
        /// </summary>
        private void SignIn(string userName, bool remember)
        {
            FormsAuthentication.SetAuthCookie(userName, remember);
            ProfileService.TraceLogin((Guid)Membership.GetUser(userName).ProviderUserKey);
        }
    }
}
