/*
 * Pre-computed price aggregates of a presentation format: last known, average, minimum and maximum
 * price, plus when they were computed. Every value is nullable, so an aggregate that was never set
 * reads as null rather than zero. The class has no Id of its own and is held by
 * PresentationFormat, which replaces a null assignment with a fresh empty instance.
 */
using System;

namespace NorvoFen.Domain.Entities
{
	/// <summary>
	/// Pre-computed price aggregates of a presentation format.
	/// </summary>
	public class ComputedAggregates
	{
        private decimal? _LastKnownPrice;
        private decimal? _AveragePrice;
        private decimal? _MiniumPrice;
        private decimal? _MaxiumPrice;
        /// <summary>
        /// Time of the computation that produced these values, or null when none has been recorded.
        /// </summary>
        private DateTime? _ComputeDate;
		
        public ComputedAggregates()
        {
        }

        public virtual decimal? LastKnownPrice
        {
            get { return _LastKnownPrice; }
            set { _LastKnownPrice = value; }
        }
		
        public virtual decimal? AveragePrice
        {
            get { return _AveragePrice; }
            set { _AveragePrice = value; }
        }
		
        public virtual decimal? MiniumPrice
        {
            get { return _MiniumPrice; }
            set { _MiniumPrice = value; }
        }
		
        public virtual decimal? MaxiumPrice
        {
            get { return _MaxiumPrice; }
            set { _MaxiumPrice = value; }
        }
		
        public virtual DateTime? ComputeDate
        {
            get { return _ComputeDate; }
            set { _ComputeDate = value; }
        }
	}
}
