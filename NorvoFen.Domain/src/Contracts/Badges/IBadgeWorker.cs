/*
 * Runs a badge worker, either with no arguments or for one user id.
 */
using System;
namespace NorvoFen.Domain.Contracts.Badges
{
    public interface IBadgeWorker
    {
        void RunWorker();
        void RunWorker(Guid UserId);
    }
}
