using System;

namespace NorvoFen.Domain.Entities
{
	/// <summary>
	/// A badge earned by a profile.
	/// </summary>
	public class EarnedBadge 
	{
		/// <summary>
		/// The date when the badge was earned.
		/// </summary>
        private DateTime _EarnedAt;
		/// <summary>
		/// Points given when the badge was earned, kept apart from the badge's current Points
		/// value.
		/// </summary>
		private int _EarnedPoints;

		/// <summary>
		/// Creates an instance of an earned badge.
		/// </summary>
		public EarnedBadge() { }
		
		/// <summary>
		/// Gets the date when the badge was earned.
		/// </summary>
		public virtual DateTime EarnedAt 
		{ 
			get { return _EarnedAt; }
			set { _EarnedAt = value; }
		}
		
		/// <summary>
		/// Gets the points earned with this badge.
		/// </summary>
		public virtual int EarnedPoints 
		{ 
			get { return _EarnedPoints; }
			set { _EarnedPoints = value; }
		}
		
		/// <summary>
		/// Gets a reference to the earned badge.
		/// </summary>
		public Badge Badge 
		{ 
			get; 
			set; 
		}
		
		/// <summary>
		/// Gets a reference to the profile that earned the badge.
		/// </summary>
		public NorvoFenProfile Profile 
		{ 
			get; 
			set; 
		}
	}
}
