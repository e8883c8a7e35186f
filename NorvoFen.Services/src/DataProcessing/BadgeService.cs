/*
 * Records that a user earned a badge through the profile DAO, then emails the user at the address
 * the membership DAO holds for them. The short overload builds a default HTML subject and body
 * that name the badge.
 */
using NorvoFen.Domain.Entities;
using NorvoFen.Domain.Contracts.Data;
using NorvoFen.Domain.Contracts.Services;

namespace NorvoFen.Services.DataProcessing
{
    public class BadgeService : IBadgeService
    {

        public INorvoFenProfileDao NorvoFenProfileDao { get; set; }
        public IEmailService EmailService { get; set; }
        public IMembershipDao MembershipDao { get; set; }
        public IBadgeDao BadgeDao { get; set; }

        public void SaveEarnedBadge(System.Guid id, System.Guid user)
        {
            // Looks up the badge only to put its Name into the default texts.
            var badge = this.BadgeDao.Get(id);
            string subject = string.Format("Has guanyat el badge '{0}'!", badge.Name);
            string body = string.Format("Has guanyat el badge <b>{0}</b>, enhorabona!", badge.Name);
            this.SaveEarnedBadge(id, user, subject, body, true);
        }

        public void SaveEarnedBadge(System.Guid id, System.Guid user, string subject, string body, bool isBodyHtml = true)
        {

            // The badge is saved before the mail goes out, so a failed send still leaves it
            // recorded.
            NorvoFenProfileDao.SaveEarnedBadge(id, user);

            Membership member = this.MembershipDao.Get(user);
            this.EmailService.SendMail(member.Email, subject, body, isBodyHtml);
        }



              

    }
}
