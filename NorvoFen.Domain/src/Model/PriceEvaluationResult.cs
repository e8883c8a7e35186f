/*
 * Result of rating a user's price: the user's price, unit price and location, the system's global
 * and zone averages, and the rating that follows from them.
 */
using System;

namespace NorvoFen.Domain.Model
{
    public class PriceEvaluationResult
    {
        public enum EvaluationType
        {
            /// <summary>
            /// BAD is negative and UNKNOWN is zero, so a result with no evaluation set reads as
            /// UNKNOWN.
            /// </summary>
            BAD = -1,
            UNKNOWN = 0,
            REGULAR = 1,
            GOOD = 2
        }
        public Guid UniqueIdentifier { get; set; }
        public decimal UserPrice { get; set; }
        public decimal UserUnitPrice { get; set; }
        public decimal UserLatitude { get; set; }
        public decimal UserLongitude { get; set; }
        public decimal SystemGlobalAveragePrice { get; set; }
        public decimal SystemGlobalAverageUnitPrice { get; set; }
        public decimal SystemZoneAveragePrice { get; set; }
        public decimal SystemZoneAverageUnitPrice { get; set; }
        public EvaluationType SystemEvaluation { get; set; }


    }
}
