using System;
using System.Linq;
using NHibernate.Linq;
using NorvoFen.Domain.Contracts.Data;
using NorvoFen.Domain.Entities;

namespace NorvoFen.Infrastructure.Data {
    public class BadgeDao : Dao<Badge, Guid>, IBadgeDao {
        public bool HasEarnedBadge(Guid id, Guid user)
        {
            return Session.Query<NorvoFenProfile>().Any(p => p.Id == user && p.Badge.Any(b => b.Badge.Id == id));
        }
    }
}
