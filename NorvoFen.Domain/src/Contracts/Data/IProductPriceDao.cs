/*
 * Data access for product prices, with history, map, detail and latest-per-user queries. By
 * default the history covers five past years and the map twelve past months.
 */
using System;
using System.Collections.Generic;
using NorvoFen.Domain.Entities;

namespace NorvoFen.Domain.Contracts.Data
{
    public interface IProductPriceDao : IDao<ProductPrice, Guid>
    {
        IEnumerable<PriceHistogram> GetPriceHistory(Guid idPresentationFormat, int pastYears = 5);
        IEnumerable<PriceMap> GetPriceMap(Guid priceId, int pastMonths = 12);
        PriceDetail GetPriceDetail(Guid priceId);
        IEnumerable<ProductPrice> GetLastestUserPrices(Guid userId, int take);
    }
}
