/*
 * Badge worker that awards its badge to every profile it is given, with a fixed title and message,
 * one profile at a time under a lock shared by all instances of this class.
 */
using System;
using System.Threading;
using NorvoFen.Domain.Contracts.Data;
using NorvoFen.Domain.Contracts.Services;
using NorvoFen.Domain.Entities;

namespace NorvoFen.Infrastructure.Badges
{
   public class TesterBadge : BaseBadgeWorker
   {
      private static Mutex workerMutex = new Mutex();
        
       #region Constructors

       public TesterBadge(Guid badgeId)
         : base(badgeId)
      {

      }

      public TesterBadge(INorvoFenProfileDao norvoFenProfileDao, IBadgeDao badgeDao, IBadgeService badgeService, Guid badgeId)
         : base(norvoFenProfileDao, badgeDao,badgeService, badgeId)
      {
      }
      #endregion

      #region Overrides of BaseBadgeWorker

      protected override void RunWorker(NorvoFenProfile profile)
      {
         // If the lock is not free within 2000 ms, the profile is skipped silently and gets no
         // badge.
         if (workerMutex.WaitOne(2000))
            try
            {

               string message = "Gràcies per ajudar a provar NorvoFen. Com agraiment, t'obsequiem amb aquest badge per valor de 1000 punts";

               // The final true is passed through to the badge service, which decides its effect.
               BadgeService.SaveEarnedBadge(this.Badge.Id, profile.Id, "Gràcies per ajudar a Norvofen!", message, true);
            }
            finally
            {
               workerMutex.ReleaseMutex();
            }
      }
      #endregion
   }
}
