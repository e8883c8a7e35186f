/*
 * Exercises membership against the test database in three ways: the database provider directly,
 * the in-memory FakeMembershipProvider, and AccountController's login, register, recovery and
 * change actions. Each test gets its own TestDatabase, disposed afterwards, and its own user name.
 * db.Flush() comes between the writes and the reads that check them.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using NorvoFen.Domain.Contracts.Services;
using NorvoFen.Mobile.Server.Controllers;
using NorvoFen.Mobile.Server.Models;
using NorvoFen.Services.Security.FakeServices;
using Xunit;

namespace NorvoFen.Tests
{
    public class AccountTests : IDisposable
    {
        private readonly TestDatabase db = new TestDatabase();
        /// <summary>
        /// The name is "user-" plus 8 hex digits of a new Guid, 13 characters in all, so no test
        /// finds another test's member.
        /// </summary>
        private readonly string name = "user-" + Guid.NewGuid().ToString("N").Substring(0, 8);

        public void Dispose() { db.Dispose(); }

        /// <summary>
        /// Flushes pending writes first, then reads how many accesses the member's profile has
        /// counted.
        /// </summary>
        private int Logins(Guid user)
        {
            db.Flush();
            return TestDatabase.Container.Resolve<IProfileService>().Get(user).Stadistics.UserAccess;
        }

        [Fact]
        public void TheProviderKeepsMembersAndTheirPasswordsInTheDatabase()
        {
            var provider = Membership.Provider;
            MembershipCreateStatus status;
            // A null key lets the provider choose the Id, which the next lines read back as a
            // Guid.
            var member = provider.CreateUser(name, "secret1", "a@mail.example", null, null, true, null, out status);
            Assert.Equal(MembershipCreateStatus.Success, status);
            db.Flush();
            Assert.Equal(name, provider.GetUser(Assert.IsType<Guid>(member.ProviderUserKey), false).UserName);
            Assert.Null(provider.CreateUser(name, "secret1", "b@mail.example", null, null, true, null, out status));
            Assert.Equal(MembershipCreateStatus.DuplicateUserName, status);
            // A fresh name is used so that the name check passes and the 5-character password is
            // what fails.
            Assert.Null(provider.CreateUser(name + "x", "short", "b@mail.example", null, null, true, null, out status));
            Assert.Equal(MembershipCreateStatus.InvalidPassword, status);

            Assert.True(provider.ValidateUser(name, "secret1"));
            // Case matters, and an unknown name fails rather than throwing.
            Assert.False(provider.ValidateUser(name, "Secret1"));
            Assert.False(provider.ValidateUser(name + "x", "secret1"));

            Assert.False(provider.ChangePassword(name, "wrong1", "secret2"));
            Assert.True(provider.ChangePassword(name, "secret1", "secret2"));
            // The reset replaces secret2, and afterwards only the returned password validates.
            string reset = provider.ResetPassword(name, null);
            db.Flush();
            Assert.False(provider.ValidateUser(name, "secret2"));
            Assert.True(provider.ValidateUser(name, reset));

            member.Email = "c@mail.example";
            provider.UpdateUser(member);
            db.Flush();
            Assert.Equal("c@mail.example", provider.GetUser(name, false).Email);
        }

        [Fact]
        public void TheInMemoryProviderKeepsPasswordsAndFindsOfflineMembers()
        {
            var provider = new FakeMembershipProvider();
            MembershipCreateStatus status;
            provider.CreateUser(name, "secret1", name + "@mail.example", null, null, true, null, out status);
            Assert.True(provider.ValidateUser(name, "secret1"));
            Assert.True(provider.ChangePassword(name, "secret1", "secret2"));
            Assert.True(provider.ValidateUser(name, "secret2"));
            Assert.Equal(name, provider.GetUser(name, true).UserName);
            // The fake also accepts the user name as the object key.
            Assert.Equal(name, provider.GetUser((object)name, true).UserName);
        }

        [Fact]
        public void LoginSignsInAndRecordsTheLoginInTheProfile()
        {
            Guid user = Web.NewMember(name);
            var account = Web.Controller<AccountController>();
            // A wrong password re-shows the form with a model error. The next attempt uses a fresh
            // controller.
            Assert.IsType<ViewResult>(account.Login(new LoginModel { UserName = name, Password = "wrong1" }, null));
            Assert.False(account.ModelState.IsValid);

            var result = Web.Controller<AccountController>().Login(new LoginModel { UserName = name, Password = "secret1" }, null);
            // A successful login redirects to Home, sets the forms-authentication cookie and
            // counts exactly one login in the profile.
            Assert.Equal("Home", Web.Route(result, "Controller"));
            Assert.NotNull(HttpContext.Current.Response.Cookies[FormsAuthentication.FormsCookieName]);
            Assert.Equal(1, Logins(user));
        }

        [Fact]
        public void RegisterSignsTheNewMemberInAndRefusesATakenName()
        {
            var model = new RegisterModel { UserName = name, Email = name + "@mail.example", Password = "secret1", ConfirmPassword = "secret1" };
            Assert.IsType<RedirectToRouteResult>(Web.Controller<AccountController>().Register(model));
            // Registering signs the member in, so the new profile already counts one access.
            Assert.Equal(1, Logins((Guid)Membership.GetUser(name).ProviderUserKey));

            var again = Web.Controller<AccountController>();
            // Sending the same model again fails because the name is now taken.
            Assert.IsType<ViewResult>(again.Register(model));
            Assert.False(again.ModelState.IsValid);
        }

        [Fact]
        public void ARecoveredPasswordIsMailedAndWorks()
        {
            Web.NewMember(name);
            // Earlier messages are drained so that the one taken below belongs to this recovery.
            while (TestDatabase.Smtp.Messages.TryTake(out _)) { }
            Web.Controller<AccountController>().RecoverPassword(new ResetPasswordModel { UserName = name });

            string mail;
            // Waits up to 10000 ms for the mail to arrive.
            Assert.True(TestDatabase.Smtp.Messages.TryTake(out mail, 10000));
            Assert.Contains("To: " + name + "@mail.example", mail);
            // The body is the mail's last line, Base64 of UTF-8 text, and the password is whatever
            // follows its last ": ".
            string body = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(mail.Trim().Split('\n').Last()));
            string password = body.Split(new[] { ": " }, StringSplitOptions.None).Last();
            db.Flush();
            Assert.True(Membership.ValidateUser(name, password));
        }

        [Fact]
        public void AMemberChangesThePasswordAndTheEmail()
        {
            Web.NewMember(name);
            // A wrong old password re-shows the form, while the right one redirects and sets
            // secret2.
            Assert.IsType<ViewResult>(Web.Controller<AccountController>(name).ChangePassword(new ChangePasswordModel { OldPassword = "wrong1", NewPassword = "secret2" }));
            Assert.IsType<RedirectToRouteResult>(Web.Controller<AccountController>(name).ChangePassword(new ChangePasswordModel { OldPassword = "secret1", NewPassword = "secret2" }));
            Web.Controller<AccountController>(name).ChangeEmail(new ChangeEmailModel { Email = "nou@mail.example" });
            db.Flush();
            Assert.True(Membership.ValidateUser(name, "secret2"));
            Assert.Equal("nou@mail.example", Membership.GetUser(name).Email);
        }
    }
}
