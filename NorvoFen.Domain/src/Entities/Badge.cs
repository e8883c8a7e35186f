using System;
using System.Collections.Generic;

namespace NorvoFen.Domain.Entities
{
	/// <summary>
	/// A badge that profiles can earn, worth a number of points.
	/// </summary>
	public class Badge : Entity<Guid>
	{
		
		private string _Name;
		private string _Description;
		private int _Points;
		/// <summary>
		/// Nullable, so a badge can exist without a count of how often it was earned.
		/// </summary>
		private int? _EarnedTimes;
		private IList<EarnedBadge> _Profile;

		/// <summary>
		/// Creates an instance of a badge.
		/// </summary>
		public Badge()
		{
			// Starts empty; each entry links this badge to one profile that earned it.
			_Profile = new List<EarnedBadge>();
		}
		
		/// <summary>
		/// Gets the name of this badge.
		/// </summary>
		public virtual string Name
		{ 
			get { return _Name; } 
			set { _Name = value; }
		}
		
		/// <summary>
		/// Gets the description for this badge.
		/// </summary>
		public virtual string Description
		{ 
			get { return _Description; } 
			set { _Description = value; }
		}
		
		/// <summary>
		/// Gets the points of this badge.
		/// </summary>
		public virtual int Points
		{ 
			get { return _Points; } 
			set { _Points = value; }
		}
		
		/// <summary>
		/// Gets the number of times this badge has been earned.
		/// </summary>
		public virtual int? EarnedTimes
		{ 
			get { return _EarnedTimes; } 
			set { _EarnedTimes = value; }
		}

		/// <summary>
		/// The earned-badge records for this badge, one per earning profile.
		/// </summary>
		public virtual IList<EarnedBadge> Profile
		{
			get { return _Profile; } 
			set { _Profile = value; }
		}
	}
}
