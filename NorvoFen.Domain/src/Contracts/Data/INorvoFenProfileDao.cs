using System;
using System.Collections.Generic;
using NorvoFen.Domain.Entities;

namespace NorvoFen.Domain.Contracts.Data
{
	/// <summary>
	/// Contract specific to the Profile Dao.
	/// </summary>
	public interface INorvoFenProfileDao : IDao<NorvoFenProfile, Guid>
	{
		/// <summary>
		/// Saves a new profile instance to the database.
		/// </summary>
		/// <param name="id"></param>
		NorvoFenProfile SaveNew(Guid id);
		/// <summary>
		/// Records that profile user earned badge id.
		/// </summary>
		void SaveEarnedBadge(Guid id, Guid user);
		/// <summary>
		/// Pages the profiles that have not yet earned the badge, and total gives their number.
		/// </summary>
		IEnumerable<NorvoFenProfile> GetPendingBadgeProfiles(Guid badgeId, int page, int pageSize, out int total);
	}
}
