/*
 * Activity statistics of a profile: prices sent, access count, counts of good, regular and bad
 * price evaluations, and the last time it was seen. It has no Id of its own, and NorvoFenProfile
 * creates one in its constructor.
 */
using System;

namespace NorvoFen.Domain.Entities
{
	/// <summary>
	/// Activity statistics of a profile.
	/// </summary>
	public class ProfileStadistics
	{
		/// <summary>
		/// In a new instance every counter starts at zero until it is set.
		/// </summary>
		private int _SentPrices;
		private int _UserAccess;
		private int _GoodPriceEvaluations;
		private int _RegularPriceEvaluations;
		private int _BadPriceEvaluation;
		/// <summary>
		/// LastSeen is DateTime.MinValue until it is assigned.
		/// </summary>
		private DateTime _LastSeen;

        public ProfileStadistics()
        {
        }

		public virtual int SentPrices
		{
			get { return _SentPrices; }
			set { _SentPrices = value; }
		}
		public virtual int UserAccess
		{
			get { return _UserAccess; }
			set { _UserAccess = value; }
		}
		public virtual int GoodPriceEvaluations
		{
			get { return _GoodPriceEvaluations; }
			set { _GoodPriceEvaluations = value; }
		}
		public virtual int RegularPriceEvaluations
		{
			get { return _RegularPriceEvaluations; }
			set { _RegularPriceEvaluations = value; }
		}
		public virtual int BadPriceEvaluation
		{
			get { return _BadPriceEvaluation; }
			set { _BadPriceEvaluation = value; }
		}
		public virtual DateTime LastSeen
		{
			get { return _LastSeen; }
			set { _LastSeen = value; }
		}
	}
}
