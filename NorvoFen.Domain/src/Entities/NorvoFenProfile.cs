using System;
using System.Collections.Generic;

namespace NorvoFen.Domain.Entities
{
	/// <summary>
	/// Profile of a user holding its points, statistics and earned badges.
	/// </summary>
	public class NorvoFenProfile : Entity<Guid>
	{
		private Guid _Id;
		private int _Points;
		private ProfileStadistics _Stadistics;
		private DateTime _LastUpdate;
		private IList<EarnedBadge> _Badge;

		public NorvoFenProfile() 
		{
			// Statistics and badges start out non-null and empty, so new profiles can be counted
			// at once.
			_Stadistics = new ProfileStadistics();
			_Badge = new List<EarnedBadge>();
		}

		/// <summary>
		/// This Id has its own backing field; it overrides the Id in Entity, so Equals reads it.
		/// </summary>
		public override Guid Id
		{
			get { return _Id; }
			set { _Id = value; }
		}
		public virtual int Points
		{
			get { return _Points; }
			set { _Points = value; }
		}
		public virtual ProfileStadistics Stadistics
		{
			get { return _Stadistics; }
			set { _Stadistics = value; }
		}
		public virtual DateTime LastUpdate
		{
			get { return _LastUpdate; }
			set { _LastUpdate = value; }
		}
		/// <summary>
		/// The badges this profile has earned, one record each.
		/// </summary>
		public virtual IList<EarnedBadge> Badge
		{
			get { return _Badge; }
			set { _Badge = value; }
		}
	}
}
