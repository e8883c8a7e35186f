/*
 * Implements ASP.NET membership on two DAOs, which must be set before any call. Every lookup by
 * name goes from UserDao to MembershipDao using the same Id. Each check rehashes the candidate
 * password with the salt stored beside the hash. Updates such as the last login date and the
 * e-mail are made on the loaded entities, and no Save is called for them here.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Web.Security;
using Membership = NorvoFen.Domain.Entities.Membership;
using NorvoFen.Domain.Contracts.Data;
using NorvoFen.Domain.Entities;

namespace NorvoFen.Services.Security
{
    /// <summary>
    /// Membership in the database: a User holds the name and a Membership, under the same Guid,
    /// the e-mail and the password's salted hash. ProviderUserKey is that Guid.
    /// </summary>
    public class NorvoFenMembershipProvider : MembershipProvider
    {
        public IUserDao UserDao { get; set; }

        public IMembershipDao MembershipDao { get; set; }

        public override string ApplicationName { get; set; }

        public override bool EnablePasswordReset { get { return true; } }

        public override bool EnablePasswordRetrieval { get { return false; } }

        public override int MaxInvalidPasswordAttempts { get { return 5; } }

        public override int MinRequiredNonAlphanumericCharacters { get { return 0; } }

        /// <summary>
        /// CreateUser and ChangePassword both check against this 6, and RegisterModel and
        /// ChangePasswordModel ask for the same minimum.
        /// </summary>
        public override int MinRequiredPasswordLength { get { return 6; } }

        public override int PasswordAttemptWindow { get { return 10; } }

        /// <summary>
        /// Passwords are only stored hashed, so none can be read back: retrieval is reported as off
        /// and GetPassword throws.
        /// </summary>
        public override MembershipPasswordFormat PasswordFormat { get { return MembershipPasswordFormat.Hashed; } }

        public override string PasswordStrengthRegularExpression { get { return string.Empty; } }

        public override bool RequiresQuestionAndAnswer { get { return false; } }

        public override bool RequiresUniqueEmail { get { return false; } }

        public override MembershipUser CreateUser(string username, string password, string email, string passwordQuestion, string passwordAnswer, bool isApproved, object providerUserKey, out MembershipCreateStatus status)
        {
            // A null or empty name never reaches the DAO. The status line tests the name again to
            // choose InvalidUserName over DuplicateUserName.
            if (string.IsNullOrEmpty(username) || UserDao.GetByUserName(username) != null)
            {
                status = string.IsNullOrEmpty(username) ? MembershipCreateStatus.InvalidUserName : MembershipCreateStatus.DuplicateUserName;
                return null;
            }
            // The name is checked first, so a taken name with a 5-character password reports
            // DuplicateUserName, not InvalidPassword.
            if (password == null || password.Length < MinRequiredPasswordLength)
            {
                status = MembershipCreateStatus.InvalidPassword;
                return null;
            }
            var user = new User { UserName = username, LastActivityDate = DateTime.Now };
            // A providerUserKey that isn't a Guid, null included, is ignored.
            if (providerUserKey is Guid) user.Id = (Guid)providerUserKey;
            UserDao.Save(user);
            // The Membership is built only after the User's save and copies user.Id, so the second
            // save uses the key the first one settled.
            var membership = new Membership { Id = user.Id, Email = email, CreationDate = DateTime.Now, LastLoginDate = DateTime.Now };
            SetPassword(membership, password);
            MembershipDao.Save(membership);
            status = MembershipCreateStatus.Success;
            return ToMembershipUser(user, membership);
        }

        public override bool ValidateUser(string username, string password)
        {
            // An unknown name gives a null membership, which Matches turns into false. The hash
            // covers the exact characters, so case matters. Only a successful check moves
            // LastLoginDate.
            var membership = FindMembership(username);
            if (!Matches(membership, password)) return false;
            membership.LastLoginDate = DateTime.Now;
            return true;
        }

        public override MembershipUser GetUser(string username, bool userIsOnline)
        {
            return GetUser(UserDao.GetByUserName(username), userIsOnline);
        }

        public override MembershipUser GetUser(object providerUserKey, bool userIsOnline)
        {
            return GetUser(UserDao.Get((Guid)providerUserKey), userIsOnline);
        }

        private MembershipUser GetUser(User user, bool userIsOnline)
        {
            if (user == null) return null;
            if (userIsOnline) user.LastActivityDate = DateTime.Now;
            return ToMembershipUser(user, MembershipDao.Get(user.Id));
        }

        public override void UpdateUser(MembershipUser user)
        {
            // Only the e-mail is copied from the MembershipUser; its other values are not read.
            MembershipDao.Get((Guid)user.ProviderUserKey).Email = user.Email;
        }

        public override bool ChangePassword(string username, string oldPassword, string newPassword)
        {
            var membership = FindMembership(username);
            // The new password's length is checked before the old password is matched, and an
            // unknown user fails in Matches. In either case the stored hash is left unchanged.
            if (newPassword == null || newPassword.Length < MinRequiredPasswordLength || !Matches(membership, oldPassword)) return false;
            SetPassword(membership, newPassword);
            return true;
        }

        /// <summary>
        /// Gives the user a new random password and returns it.
        /// </summary>
        public override string ResetPassword(string username, string answer)
        {
            var membership = FindMembership(username);
            if (membership == null) throw new MembershipPasswordException("Unknown user " + username);
            // A Guid in N format is 32 hex digits, and the first 10 become the password, above the
            // 6-character minimum. The answer argument is not read.
            string password = Guid.NewGuid().ToString("N").Substring(0, 10);
            SetPassword(membership, password);
            return password;
        }

        private Membership FindMembership(string username)
        {
            var user = UserDao.GetByUserName(username);
            return user == null ? null : MembershipDao.Get(user.Id);
        }

        private static bool Matches(Membership membership, string password)
        {
            // The candidate is hashed with the salt stored beside the hash. A null password
            // concatenates as an empty string.
            return membership != null && membership.Password == Hash(password, membership.PasswordSalt);
        }

        private MembershipUser ToMembershipUser(User user, Membership membership)
        {
            // The member is always reported as approved and not locked out. CreationDate also
            // stands in as the last password change, and the lockout date is DateTime.MinValue.
            return new MembershipUser(Name, user.UserName, user.Id, membership.Email, null, null, true, false,
                membership.CreationDate, membership.LastLoginDate, user.LastActivityDate, membership.CreationDate, DateTime.MinValue);
        }

        private static void SetPassword(Membership membership, string password)
        {
            // A new 16-byte salt is made on every call, so setting the same password twice stores
            // two different hashes. The salt is kept as 24 Base64 characters.
            var salt = new byte[16];
            using (var random = RandomNumberGenerator.Create()) random.GetBytes(salt);
            membership.PasswordSalt = Convert.ToBase64String(salt);
            membership.Password = Hash(password, membership.PasswordSalt);
        }

        private static string Hash(string password, string salt)
        {
            using (var sha = SHA256.Create())
            {
                // The hash input is the UTF-8 bytes of the salt string followed by the password,
                // and the 32-byte digest becomes 44 Base64 characters.
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(salt + password)));
            }
        }

        /// <summary>
        /// This and every operation below throws NotSupportedException, so no deletion, search,
        /// online count, password retrieval or unlock goes through this provider.
        /// </summary>
        public override bool ChangePasswordQuestionAndAnswer(string username, string password, string newPasswordQuestion, string newPasswordAnswer) { throw new NotSupportedException(); }

        public override bool DeleteUser(string username, bool deleteAllRelatedData) { throw new NotSupportedException(); }

        public override MembershipUserCollection FindUsersByEmail(string emailToMatch, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }

        public override MembershipUserCollection FindUsersByName(string usernameToMatch, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }

        public override MembershipUserCollection GetAllUsers(int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }

        public override int GetNumberOfUsersOnline() { throw new NotSupportedException(); }

        public override string GetPassword(string username, string answer) { throw new NotSupportedException(); }

        public override string GetUserNameByEmail(string email) { throw new NotSupportedException(); }

        public override bool UnlockUser(string userName) { throw new NotSupportedException(); }
    }
}
