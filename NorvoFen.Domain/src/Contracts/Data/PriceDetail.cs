/*
 * Result shapes for price queries. PriceDetail sums up one price with its first and last sighting,
 * its sighting count and per-year averages. PriceHistogram holds one dated average price.
 */
using System;
using System.Collections.Generic;

namespace NorvoFen.Domain.Contracts.Data
{
	public class PriceDetail
    {
        public PriceDetail()
        {
            // The yearly list starts empty rather than null, so callers can add entries directly.
            YearlyInfo = new List<YearlyInfo>();
        }

        public Guid PriceId { get; set; }
        public Guid PresentationFormatId { get; set; }
        public DateTime FirstSeen { get; set; }
        public DateTime LastSeen { get; set; }
        public int SeenTimes { get; set; }

        public List<YearlyInfo> YearlyInfo { get; set; }
    }

	public class YearlyInfo
	{
		public int Year { get; set; }
		public decimal Average { get; set; }
	}

    public class PriceHistogram
    {
        public Guid Id { get; set; }
        public DateTime Date { get; set; }
        public decimal AveragePrice { get; set; }
    }
}
