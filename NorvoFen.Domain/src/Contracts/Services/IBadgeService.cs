/*
 * Records that a user earned a badge, optionally with a message subject and body, treated as HTML
 * by default.
 */
using System;
namespace NorvoFen.Domain.Contracts.Services{

    public interface IBadgeService
    {
        void SaveEarnedBadge(Guid id, Guid user);
        void SaveEarnedBadge(Guid id, Guid user, string subject, string body, bool isBodyHtml = true);
    }

}
