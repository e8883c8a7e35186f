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
        public PriceEvaluationResult EvaluatePrice(Guid productUUID, decimal userPrice, decimal latitude, decimal longitude)
        {
            ProductPrice prod = this.ProductPriceDao.Get(productUUID);

            PresentationFormat presentationf = prod != null ? prod.PresentationFormat : null;
            if (presentationf == null)
            {
                // An error ocurred, there is no format for the given product. We cant evaluate the price
                return null;
            }

            PriceEvaluationResult result = new PriceEvaluationResult()
            {
                UniqueIdentifier = productUUID,
                UserPrice = userPrice,
                UserUnitPrice = userPrice,
                SystemEvaluation = presentationf.Aggregates.AveragePrice == null ? PriceEvaluationResult.EvaluationType.UNKNOWN : userPrice < presentationf.Aggregates.AveragePrice ? PriceEvaluationResult.EvaluationType.GOOD : userPrice == presentationf.Aggregates.AveragePrice ? PriceEvaluationResult.EvaluationType.REGULAR : PriceEvaluationResult.EvaluationType.BAD,
                SystemGlobalAveragePrice = presentationf.Aggregates.AveragePrice ?? 0,
                SystemGlobalAverageUnitPrice = presentationf.Aggregates.AveragePrice ?? 0,
                SystemZoneAveragePrice = presentationf.Aggregates.AveragePrice ?? 0,
                SystemZoneAverageUnitPrice = presentationf.Aggregates.AveragePrice ?? 0,
                UserLatitude  = latitude,
                UserLongitude = longitude

            };
            return result;
        }

    }
}
