using System;
using NorvoFen.Domain.Contracts.Services;
using NorvoFen.Domain.Entities;
using NorvoFen.Domain.Contracts.Data;
using NorvoFen.Domain.Model;
using NorvoFen.Domain.Contracts;

namespace NorvoFen.Services.DataProcessing
{
    public class PriceEvaluationService:IPriceEvaluationService
    {
        public IProductPriceDao ProductPriceDao { get; set; }

        /// <summary>
        /// Returns null when no price is stored under the id or it has no presentation format;
        /// callers must handle a null result.
        /// </summary>
        public PriceEvaluationResult EvaluatePrice(Guid priceId, decimal userPrice, decimal latitude, decimal longitude)
        {
            ProductPrice price = this.ProductPriceDao.Get(priceId);

            PresentationFormat presentationFormat = price != null ? price.PresentationFormat : null;
            if (presentationFormat == null)
            {
                // An error ocurred, there is no format for the given product. We cant evaluate the price
                return null;
            }

            return new PriceEvaluationResult()
            {
                UniqueIdentifier = priceId,
                UserPrice = userPrice,
                UserUnitPrice = userPrice,
                SystemEvaluation = presentationFormat.Aggregates.AveragePrice == null ? PriceEvaluationResult.EvaluationType.UNKNOWN : userPrice < presentationFormat.Aggregates.AveragePrice ? PriceEvaluationResult.EvaluationType.GOOD : userPrice == presentationFormat.Aggregates.AveragePrice ? PriceEvaluationResult.EvaluationType.REGULAR : PriceEvaluationResult.EvaluationType.BAD,
                SystemGlobalAveragePrice = presentationFormat.Aggregates.AveragePrice ?? 0,
                SystemGlobalAverageUnitPrice = presentationFormat.Aggregates.AveragePrice ?? 0,
                SystemZoneAveragePrice = presentationFormat.Aggregates.AveragePrice ?? 0,
                SystemZoneAverageUnitPrice = presentationFormat.Aggregates.AveragePrice ?? 0,
                UserLatitude  = latitude,
                UserLongitude = longitude

            };
        }

    }
}
