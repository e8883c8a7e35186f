/*
 * Plain data carriers for the price views: a scanned price with local and regional averages, and a
 * product's price detail with yearly averages and per-country shares. There are also map points,
 * price summaries, picture links and the form for registering a product. DateTimeExtensions turns
 * a DateTime into milliseconds since the Unix epoch.
 */
namespace NorvoFen.Mobile.Server.Models {
    using System;
    using System.Collections.Generic;

    public class PriceModel {
        public string Id { get; set; }
        public Guid PresentationFormat { get; set; }
        public string ProductName { get; set; }
        public string Barcode { get; set; }
        public string BrandName { get; set; }
        public string ProductFamily { get; set; }
        public string UnitOfMeasure { get; set; }
        public string Units { get; set; }
        public decimal YourPrice { get; set; }
        public string ProductImageUrl { get; set; }
        public decimal LocalAveragePrice { get; set; }
        public decimal RegionAvergePrice { get; set; }
        public string SystemEvaluation { get; set; }
    }

    public class PriceDetailModel {
        /// <summary>
        /// Both lists start empty, so a new PriceDetailModel can be filled with Add without a null
        /// check.
        /// </summary>
        public PriceDetailModel() {
            Contributions = new List<CountryContribution>();
            YearlyPriceDetail = new List<YearlyPriceDetail>();
        }
        public Guid Id { get; set; }
        public Guid PresentationFormatId { get; set; }
        public string ProductName { get; set; }
        public DateTime FirstSeen { get; set; }
        public DateTime LastSeen { get; set; }
        public int SeenTimes { get; set; }
        public List<CountryContribution> Contributions { get; set; }
        public List<YearlyPriceDetail> YearlyPriceDetail { get; set; }
    }

    public class CountryContribution {
        public string Country { get; set; }
        public decimal Percentage { get; set; }
    }

    public class YearlyPriceDetail {
        public int Year { get; set; }
        public decimal Average { get; set; }
        public PriceTrendEnum Trend { get; set; }
    }

    /// <summary>
    /// Unknown is the first member, with value 0, so a YearlyPriceDetail whose Trend is never set
    /// reads as Unknown.
    /// </summary>
    public enum PriceTrendEnum {
        Unknown,
        Up,
        Down
    }

    public class PriceMapModel {
        public decimal Price { get; set; }
        public decimal Latitude { get; set; }
        public decimal Longitude { get; set; }
        public decimal AveragePrice { get; set; }
        public decimal MaxiumPrice { get; set; }
        public decimal MiniumPrice { get; set; }
    }

    public class PriceDescriptionModel {
        public decimal LastKnownPrice { get; set; }
        public decimal AveragePrice { get; set; }
        public decimal MaxiumPrice { get; set; }
        public decimal MiniumPrice { get; set; }
        public decimal UnitPrice { get; set; }
    }

    public class PictureModel {
        public string Url { get; set; }
        public string Alt { get; set; }
    }

    public class RegisterProductModel {
        public string ProductBarcode { get; set; }
        public string ProductName { get; set; }
        public string BrandName { get; set; }
        /// <summary>
        /// Units is nullable, so a form that leaves it out binds as null rather than 0. YourPrice,
        /// Latitude and Longitude default to 0 instead.
        /// </summary>
        public int? Units { get; set; }
        public string UnitOfMeasure { get; set; }
        public decimal YourPrice { get; set; }
        public decimal Latitude { get; set; }
        public decimal Longitude { get; set; }
    }

    public static class DateTimeExtensions {
        /// <summary>
        /// Kind Utc matters, because the subtraction below is made against a UTC instant after the
        /// argument has been converted to UTC.
        /// </summary>
        private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Milliseconds since 1970-01-01 UTC, as chart libraries take them.
        /// </summary>
        public static long UnixTicks(this DateTime date) {
            // ToUniversalTime treats a Local or Unspecified value as local time, and the cast
            // drops the fractional part of the milliseconds. For 1970-01-02 00:00 UTC the result
            // is 86400000.
            return (long)(date.ToUniversalTime() - Epoch).TotalMilliseconds;
        }
    }
}
