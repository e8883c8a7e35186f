/*
 * Runs NHibernate LINQ queries over ProductPrice rows through the Session inherited from Dao,
 * filtered by presentation format, by user, or by a date window. The results are a per-date price
 * histogram, up to 1000 map points, a detail summary with per-year averages, and a user's newest
 * prices. GetPriceHistory, GetPriceMap and GetLastestUserPrices return unexecuted queries that run
 * only when enumerated, so the session must still be open then. GetPriceDetail runs its queries
 * before it returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate.Linq;
using NorvoFen.Domain.Entities;
using NorvoFen.Domain.Contracts.Data;
using System.Linq.Expressions;

namespace NorvoFen.Infrastructure.Data
{
    public class ProductPriceDao : Dao<ProductPrice, Guid>, IProductPriceDao
    {
        public IEnumerable<PriceHistogram> GetPriceHistory(Guid idPresentationFormat, int pastYears = 5)
        {
            // The window starts on January 1 of the year pastYears back. With the default of 5, it
            // starts on January 1 of the current year minus 5. The filter below uses a strict >,
            // so prices dated exactly on that January 1 are left out.
            int minYear = DateTime.Now.Year - pastYears;
            DateTime minDate = new DateTime(minYear, 1, 1);

            // Grouping is by the exact Date value, so each distinct date gives one histogram point
            // averaging every price reported on it.
            return Session.Query<ProductPrice>()
                    .Where(p => p.PresentationFormat.Id == idPresentationFormat && p.Date > minDate)
                    .GroupBy(p => p.Date)
                    .Select(priceGroup => new PriceHistogram { 
                                                Id = idPresentationFormat, 
                                                Date = priceGroup.Key.Value,
                                                AveragePrice = priceGroup.Average(x => x.Price)
                                            });
        }

        public IEnumerable<PriceMap> GetPriceMap(Guid priceId, int pastMonths = 12)
        {
            // Unlike GetPriceHistory, this window is measured back from the current moment, not
            // from the start of a year.
            DateTime minDate = DateTime.Now.AddMonths(-pastMonths);
            // The base price is needed only to find its presentation format. An unknown priceId
            // gives null here, and the next line then throws instead of returning null.
            var basePrice = Session.Get<ProductPrice>(priceId);
            Guid presentationFormatId = basePrice.PresentationFormat.Id;

            // Every point carries the base priceId as its Id. Each point also repeats the
            // format-level aggregates, with 0 used when an aggregate is null.
            var data = Session.Query<ProductPrice>()
                    .Where(p => p.PresentationFormat.Id == presentationFormatId && p.Date > minDate)
                    .Select(p => new PriceMap
                                            {
                                                Id = priceId,
                                                Price = p.Price,
                                                Latitude = p.Latitude,
                                                Longitude = p.Longitude,
                                                AveragePrice = p.PresentationFormat.Aggregates.AveragePrice ?? 0,
                                                MiniumPrice = p.PresentationFormat.Aggregates.MiniumPrice ?? 0,
                                                MaxiumPrice = p.PresentationFormat.Aggregates.MaxiumPrice ?? 0
                                            });

            // No ordering is applied, so when more than 1000 rows match, which rows are returned
            // is not defined.
            return data.Take(1000);
        }
        
        /// <summary>
        /// Retrieves interesting aggregated information for a given price. 
        /// </summary>
        /// <returns>Null if price does not exist. PriceDetails otherwise</returns>
        public PriceDetail GetPriceDetail(Guid priceId)
        {
            var price = Session.Get<ProductPrice>(priceId);
            if (price == null) return null;

            // Only rows with a Date count, so FirstSeen and LastSeen come from dated reports.
            // ToList runs the query, and FirstOrDefault gives null when no dated rows exist for
            // the format.
            var queryAggregates = Session.Query<ProductPrice>()
                    .Where(p => p.PresentationFormat.Id == price.PresentationFormat.Id && p.Date != null)
                    .GroupBy(p => p.PresentationFormat.Id)
                    .Select(g => new
                          {
                            FirstSeen = g.Min(x => x.Date),
                            LastSeen = g.Max(x => x.Date),
                            SeenTimes = g.Count()
                          }
                    ).ToList().FirstOrDefault();

            if (queryAggregates == null)
                return null;

            // Grouping by calendar year gives one average per year. The query runs when AddRange
            // enumerates it below.
            var data = Session.Query<ProductPrice>()
                    .Where(p => p.PresentationFormat.Id == price.PresentationFormat.Id && p.Date != null)
                    .GroupBy(p => p.Date.Value.Year)
                    .Select(g => new { Year = g.Key, AveragePrice = g.Average(x => x.Price) });

            var detail = new PriceDetail
            {
                PriceId = price.Id,
                PresentationFormatId = price.PresentationFormat.Id,
                FirstSeen = queryAggregates.FirstSeen.Value,
                LastSeen = queryAggregates.LastSeen.Value,
                SeenTimes = queryAggregates.SeenTimes
            };

            detail.YearlyInfo.AddRange(
                data.Select(x => new YearlyInfo { 
                    Year = x.Year,
                    Average = x.AveragePrice
                })
            );

            return detail;
        }

        /// <summary>
        /// Retrieves the latest prices reported by a given user, newest first.
        /// </summary>
        public IEnumerable<ProductPrice> GetLastestUserPrices(Guid userId, int take)
        {
            // Larger requests are cut to 1000. Zero or negative values pass through unchanged.
            const int Limit = 1000;
            if (take > Limit) take = Limit;

            // Date sorts first and Time breaks ties, so same-day reports also come out newest
            // first.
            return Session.Query<ProductPrice>()
                    .Where(x => x.User.Id == userId)
                    .OrderByDescending(x => x.Date)
                    .ThenByDescending(x => x.Time)
                    .Take(take);
        }
    }
}
