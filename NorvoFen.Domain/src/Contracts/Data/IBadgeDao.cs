/*
 * Data access for badges, adding a check of whether a user has earned a given badge.
 */
using System;
using NorvoFen.Domain.Entities;

namespace NorvoFen.Domain.Contracts.Data
{
    public interface IBadgeDao : IDao<Badge, Guid>
    {
		  bool HasEarnedBadge(Guid id, Guid user);
    }
}
