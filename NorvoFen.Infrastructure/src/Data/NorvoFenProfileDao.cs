/*
 * Keeps gamification profiles in NHibernate: it creates a profile when one is missing, records a
 * badge a profile has earned together with its points, and pages through the profiles that lack a
 * given badge. The methods use the Get, SaveOrUpdate and Session members inherited from Dao.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using NHibernate.Linq;
using NorvoFen.Domain.Contracts.Data;
using NorvoFen.Domain.Entities;

namespace NorvoFen.Infrastructure.Data {
    public class NorvoFenProfileDao : Dao<NorvoFenProfile, Guid>, INorvoFenProfileDao {
        public NorvoFenProfile SaveNew(Guid id)
        {
            // An existing profile comes back unchanged. Only an unknown id gets a new profile with
            // empty statistics.
            var p = Get(id);
            if (p == null) {
                p = new NorvoFenProfile
                    {
                        Id = id,
                        LastUpdate = DateTime.Now,
                        Stadistics = new ProfileStadistics()
                    };
                SaveOrUpdate(p);
            }
            return p;
        }

        public void SaveEarnedBadge(Guid id, Guid user)
        {
            Badge b = Session.Get<Badge>(id);
            NorvoFenProfile p = Session.Get<NorvoFenProfile>(user);
            var eb = new EarnedBadge
                {
                    EarnedAt = DateTime.Now,
                    EarnedPoints = b.Points,
                    Badge = b,
                    Profile = p
                };
            // If EarnedTimes is null, null + 1 stays null and ?? yields 1. A value of 4 becomes 5.
            b.EarnedTimes = b.EarnedTimes + 1 ?? 1;
            p.Badge.Add(eb);
            // The same badge points go to the EarnedBadge record and to the profile's running
            // total.
            p.Points += b.Points;
            Session.SaveOrUpdate(p);
        }

        public IEnumerable<NorvoFenProfile> GetPendingBadgeProfiles(Guid badgeId, int page, int pageSize, out int total)
        {
            if (page < 1)
                throw new ArgumentOutOfRangeException("page", "page should be greather than 0");
            if(pageSize < 1)
                throw new ArgumentOutOfRangeException("pageSize", "pageSize should be greather than 0");
            var b = Session.Get<Badge>(badgeId);
            // The ids of profiles that already hold the badge are loaded into memory so that the
            // query can exclude them.
            var earnedProfiles = b.Profile.Select(x => x.Profile.Id).ToList();
            var pending = Session.Query<NorvoFenProfile>().Where(x => !earnedProfiles.Contains(x.Id));
            total = pending.Count();
            // For example, page 3 with pageSize 10 skips 20 rows and takes 10. The total counts
            // every pending profile before paging.
            return pending.Skip((page - 1) * pageSize).Take(pageSize);
        }
    }
}
