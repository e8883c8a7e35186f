/*
 * Badge worker that awards its badge only to the profile whose user has one fixed user name,
 * checking one profile at a time under a lock shared by every instance of this class.
 */
using System;
using System.Threading;
using NorvoFen.Domain.Contracts.Data;
using NorvoFen.Domain.Contracts.Services;
using NorvoFen.Domain.Entities;

namespace NorvoFen.Infrastructure.Badges
{
   public class NorvoFenDeveloperBadge : BaseBadgeWorker
   {
      private static Mutex workerMutex = new Mutex();
      #region Constructors

      public NorvoFenDeveloperBadge(Guid badgeId)
         : base(badgeId)
      {

      }

      public NorvoFenDeveloperBadge(INorvoFenProfileDao norvoFenProfileDao, IBadgeDao badgeDao, IBadgeService badgeService, Guid badgeId)
         : base(norvoFenProfileDao, badgeDao,badgeService, badgeId)
      {
      }
      #endregion

      #region Overrides of BaseBadgeWorker

      protected override void RunWorker(NorvoFenProfile profile)
      {
         // Waits up to 2000 ms for the lock; if it is not obtained, the profile is skipped with no
         // error and no award.
         if (workerMutex.WaitOne(2000))
            try
            {

               // UserDao is set by no constructor, so it must be assigned before this runs.
               var user = this.UserDao.Get(profile.Id);
               if (user != null && user.UserName == "devuser01")
               {
                  BadgeService.SaveEarnedBadge(this.Badge.Id, profile.Id);
               }
            }
            finally
            {
               workerMutex.ReleaseMutex();
            }
      }
      #endregion
   }
}
