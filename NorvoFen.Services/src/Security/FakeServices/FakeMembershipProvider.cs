/*
 * In-memory MembershipProvider. MembershipUser objects are kept by username in one dictionary and
 * clear-text passwords by username in another. Three demo users are seeded on the first access to
 * Users. Every operation first checks the username in Users before touching a stored password.
 * Policy properties return fixed values, and ResetPassword uses two of them to generate passwords.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Security;
using NorvoFen.Domain.Contracts.Services;

namespace NorvoFen.Services.Security.FakeServices
{
    public class FakeMembershipProvider : MembershipProvider
    {
        
        /// <summary>
        /// Default name, replaceable through ApplicationName.
        /// </summary>
        private string _ApplicationName = "NorvoFen Mobile Platform";

        private void GenerateFakeUsers()
        {
            MembershipCreateStatus status;
            // Each seed user has a password equal to its username. The arguments are username,
            // password, email, question, answer, approval and key.
            this.CreateUser("demouser", "demouser", "demouser@mail.example", "Example","Example",true,"demouser", out status);
            this.CreateUser("user1", "user1", "user1@mail.example", "Example", "Example", true, "user1", out status);
            this.CreateUser("user2", "user2", "user2@mail.example", "Example", "Example", true, "user1", out status);

        }


        /// <summary>
        /// Null until Users is first read.
        /// </summary>
        private IDictionary<string, MembershipUser> _Users;

        /// <summary>
        /// Created with the instance and filled only by CreateUser, ChangePassword and
        /// ResetPassword.
        /// </summary>
        private readonly IDictionary<string, string> _Passwords = new Dictionary<string, string>();

        public IDictionary<string, MembershipUser> Users
        {
            get
            {
                if (this._Users == null)
                {
                    // The dictionary must be assigned before seeding, because CreateUser reads
                    // Users. Without that, seeding would enter this null branch again and recurse.
                    this._Users = new Dictionary<string, MembershipUser>();
                    this.GenerateFakeUsers();
                }
                    
                return this._Users;
            }
        }

        public override string ApplicationName
        {
            get { return this._ApplicationName; }
            set { this._ApplicationName = value; }
        }

        public override bool ChangePassword(string username, string oldPassword, string newPassword)
        {
            // Returns false both for an unknown user and for a wrong old password.
            if (this.Users.ContainsKey(username))
            {
                // The password is compared with, and changed in, the one this store keeps.
                if (this._Passwords[username] == oldPassword)
                {
                    this._Passwords[username] = newPassword;
                    return true;
                }
                return false;
            }
            return false;
        }

        public override bool ChangePasswordQuestionAndAnswer(string username, string password, string newPasswordQuestion, string newPasswordAnswer)
        {
            if (this.Users.ContainsKey(username))
            {
                var user = this.Users[username];
                // Only after the stored password matches is the change passed to the
                // MembershipUser object.
                if (this._Passwords[username] == password)
                {
                    user.ChangePasswordQuestionAndAnswer(password, newPasswordQuestion, newPasswordAnswer);
                    return true;
                }
                return false;
            }
            return false;
        }

        public override MembershipUser CreateUser(string username, string password, string email, string passwordQuestion, string passwordAnswer, bool isApproved, object providerUserKey, out MembershipCreateStatus status)
        {
            // A duplicate username is refused with DuplicateUserName and null.
            if (this.Users.ContainsKey(username))
            {
                status = MembershipCreateStatus.DuplicateUserName;
                return null;
            }
            // Emails are unique (RequiresUniqueEmail), so a taken one is refused too.
            if (this.Users.Values.Any(x => x.Email == email))
            {
                status = MembershipCreateStatus.DuplicateEmail;
                return null;
            }
            
            // The password is kept in this store; the answer and approval flag passed in are not.
            // The username is used as the provider key, and the user is created unapproved and not
            // locked.
            var newUser = new MembershipUser("DefaultMembershipProvider", username,username,email,passwordQuestion,"",false,false,DateTime.Now,DateTime.Now,DateTime.Now,DateTime.Now,new DateTime());
            // Both keys are the username, so GetUser by name and GetUser by provider key find the
            // same entry.
            this.Users.Add(username, newUser);
            this._Passwords[username] = password;
            status = MembershipCreateStatus.Success;
            return newUser;

        }

        public override bool DeleteUser(string username, bool deleteAllRelatedData)
        {
            // Only the Users entry is removed. The password entry stays until a later CreateUser
            // for the same name overwrites it.
            return this.Users.ContainsKey(username) && this.Users.Remove(username);
        }

        public override bool EnablePasswordReset
        {
            get { return true; }
        }

        public override bool EnablePasswordRetrieval
        {
            get { return true; }
        }

        public override MembershipUserCollection FindUsersByEmail(string emailToMatch, int pageIndex, int pageSize, out int totalRecords)
        {
            try
            {
                // Matching is a case-sensitive substring test; a user with a null email never
                // matches, and a null search string returns null with a count of 0.
                var res = this.Users.Where(x => x.Value.Email != null && x.Value.Email.Contains(emailToMatch));
                // Count and the loop below each run the Where query. Paging arguments do not limit
                // the result.
                totalRecords = res.Count();
                var coleccion = new MembershipUserCollection();
                foreach (var pair in res)
                {
                    coleccion.Add(pair.Value);
                }
                return coleccion;
            }
            catch (Exception e)
            {
                // Any exception, such as Contains given null, yields null with a count of 0.
                totalRecords = 0;
                return null;
            }
        }

        public override MembershipUserCollection FindUsersByName(string usernameToMatch, int pageIndex, int pageSize, out int totalRecords)
        {
            try
            {
                // Case-sensitive substring test. With the seed users, "user" matches demouser,
                // user1 and user2.
                var res = this.Users.Where(x => x.Value.UserName.Contains(usernameToMatch));
                totalRecords = res.Count();
                var coleccion = new MembershipUserCollection();
                foreach (var pair in res)
                {
                    coleccion.Add(pair.Value);
                }
                return coleccion;
            }
            catch (Exception e)
            {
                totalRecords = 0;
                return null;
            }

        }

        public override MembershipUserCollection GetAllUsers(int pageIndex, int pageSize, out int totalRecords)
        {

            var coleccion = new MembershipUserCollection();
            // The count and the collection both cover every stored user.
            totalRecords = this.Users.Count;
            foreach (var pair in this.Users)
            {
                coleccion.Add(pair.Value);
            }
            return coleccion;

        }

        public override int GetNumberOfUsersOnline()
        {
            // MembershipUser.IsOnline depends on LastActivityDate, which the GetUser overloads
            // refresh when userIsOnline is true.
            return this.Users.Count(x => x.Value.IsOnline);
        }

        /// <summary>
        /// The answer is not checked. An unknown user gets an empty string, and a known one gets
        /// its stored password.
        /// </summary>
        public override string GetPassword(string username, string answer)
        {
            MembershipUser user;
            this.Users.TryGetValue(username, out user);
            if (user == null)
            {
                return string.Empty;
            }
            return this._Passwords[username];
        }

        public override MembershipUser GetUser(string username, bool userIsOnline)
        {
            MembershipUser user;
            this.Users.TryGetValue(username, out user);
            if (user == null)
            {
                return null;
            }

            // The flag marks the user as active now; it does not filter.
            if (userIsOnline)
            {
                user.LastActivityDate = DateTime.Now;
            }
            
            return user;

        }

        public override MembershipUser GetUser(object providerUserKey, bool userIsOnline)
        {
            MembershipUser user;
            // ToString matches the username keys set by CreateUser. A null key throws before the
            // lookup.
            this.Users.TryGetValue(providerUserKey.ToString(), out user);
            if (user == null)
            {
                return null;
            }

            if (userIsOnline)
            {
                user.LastActivityDate = DateTime.Now;
            }

            return user; 
        }

        public override string GetUserNameByEmail(string email)
        {
            var user = this.Users.FirstOrDefault(x => x.Value.Email == email);
            // When no email matches, FirstOrDefault returns a default pair whose Value is null,
            // and that pair is what this test catches.
            if (user.Value == null)
            {
                return string.Empty;
            }

            return user.Value.UserName;

        }

        public override int MaxInvalidPasswordAttempts
        {
            get { return 3; }
        }

        public override int MinRequiredNonAlphanumericCharacters
        {
            get { return 2; }
        }

        public override int MinRequiredPasswordLength
        {
            get { return 6; }
        }

        public override int PasswordAttemptWindow
        {
            get { return 10; }
        }

        public override MembershipPasswordFormat PasswordFormat
        {
            // Clear agrees with the plain strings kept in the password dictionary.
            get { return MembershipPasswordFormat.Clear; }
        }

        public override string PasswordStrengthRegularExpression
        {
            get { return string.Empty; }
        }

        public override bool RequiresQuestionAndAnswer
        {
            get { return false; }
        }

        public override bool RequiresUniqueEmail
        {
            get { return true; }
        }

        /// <summary>
        /// The answer is not checked. The generated password is MinRequiredPasswordLength (6)
        /// characters long with at least MinRequiredNonAlphanumericCharacters (2) non-alphanumeric
        /// ones.
        /// </summary>
        public override string ResetPassword(string username, string answer)
        {
            if (this.Users.ContainsKey(username))
            {
                // A new password is generated and kept; unknown users get an empty string instead.
                return this._Passwords[username] = Membership.GeneratePassword(MinRequiredPasswordLength, MinRequiredNonAlphanumericCharacters);
            }
            return string.Empty;
        }

        public override bool UnlockUser(string userName)
        {
            // Delegates to the stored MembershipUser. An unknown name gives false.
            return Users.ContainsKey(userName) && Users[userName].UnlockUser();
        }

        /// <summary>
        /// Replaces the stored object for a known username and ignores unknown ones. Passwords are
        /// untouched.
        /// </summary>
        public override void UpdateUser(MembershipUser user)
        {
            if (Users.ContainsKey(user.UserName))
            {
                this.Users.Remove(user.UserName);
                this.Users.Add(user.UserName,user);
            }
        }

        public override bool ValidateUser(string username, string password)
        {
            // False for an unknown user; otherwise the password this store keeps must equal the
            // given one.
            return Users.ContainsKey(username) && this._Passwords[username] == password;
            
        }
    }
}
