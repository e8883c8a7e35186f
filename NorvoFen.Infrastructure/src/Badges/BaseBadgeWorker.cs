/*
 * Base for badge workers that load one badge by id and award it by passing candidate profiles to a
 * subclass's per-profile RunWorker. Profiles come either in pages of 100 pending for the badge, or
 * singly by user id. The DAOs and badge service must be set, through the constructor or
 * properties, before either entry point runs.
 */
using System;
using NorvoFen.Domain.Contracts.Badges;
using NorvoFen.Domain.Contracts.Data;
using NorvoFen.Domain.Contracts.Services;
using NorvoFen.Domain.Entities;

namespace NorvoFen.Infrastructure.Badges
{
   public abstract class BaseBadgeWorker : IBadgeWorker
   {
      #region IBadgeWorker Members
      public BaseBadgeWorker(Guid badgeId)
      {
         BadgeId = badgeId;
      }

      public BaseBadgeWorker(INorvoFenProfileDao norvoFenProfileDao, IBadgeDao badgeDao, IBadgeService badgeService,Guid badgeId) : this(badgeId)
      {
         BadgeDao = badgeDao;
         NorvoFenProfileDao = norvoFenProfileDao;
         BadgeService = badgeService;

         // Assigning BadgeDao above already loads Badge through its setter; this repeats the
         // lookup and overwrites it.
         this.Badge = BadgeDao.Get(badgeId);
      }
      protected Badge Badge { get; set; }

      private IBadgeDao _BadgeDao;
      /// <remarks>
      /// When the BadgeDao property is set and Badge == null
      /// the Badge property is automatically retrieved.
      /// </remarks>
      public IBadgeDao BadgeDao
      {
         get { return _BadgeDao; }
         set
         {
            _BadgeDao = value;
            if (value != null && Badge == null) this.Badge = BadgeDao.Get(this.BadgeId);
         }
      }

      public IBadgeService BadgeService { get; set; }

      public INorvoFenProfileDao NorvoFenProfileDao { get; set; }

      public IUserDao UserDao { get; set; }

      public virtual void RunWorker()
      {
         // With no badge loaded, no profile is processed and the exception names the missing id.
         if (Badge != null)
         {
            int currentPage = 1;
            int total = 0;
            // With 250 pending profiles, pages 1 to 3 are read; after page 3 the check is 300 <
            // 250, so the loop ends. With none, one empty page is read.
            do
            {
               
               // total receives the count of pending profiles, refreshed on every page request;
               // the loop stops once the pages read hold them all, right after the last page.
               var profiles = NorvoFenProfileDao.GetPendingBadgeProfiles(Badge.Id, currentPage, 100, out total);
               foreach (var profile in profiles)
               {
                  RunWorker(profile);
               }
               currentPage++;
            } while ((currentPage - 1) * 100 < total);
         }
         else throw new ArgumentNullException(string.Format("No badge with id '{0}' has been found", BadgeId));
      }


      public Guid BadgeId { get; set; }

      protected abstract void RunWorker(NorvoFenProfile profile);

      /// <summary>
      /// Looks the profile up directly rather than through the pending query; an unknown id throws.
      /// </summary>
      public virtual void RunWorker(Guid UserId)
      {
         var profile = NorvoFenProfileDao.Get(UserId);
         if (profile != null)
         {
            RunWorker(profile);
         }
         else throw new ArgumentNullException(string.Format("No profile with id '{0}' has been found", UserId));
      }
      #endregion
   }
}
