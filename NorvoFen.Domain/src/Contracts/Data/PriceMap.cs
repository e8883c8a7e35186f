using System;

namespace NorvoFen.Domain.Contracts.Data
{
    /// <summary>
    /// One price seen near a position, with the figures of its presentation format.
    /// </summary>
    public class PriceMap
    {
        public Guid Id { get; set; }
        public decimal Price { get; set; }
        public decimal Latitude { get; set; }
        public decimal Longitude { get; set; }
        public decimal AveragePrice { get; set; }
        public decimal MiniumPrice { get; set; }
        public decimal MaxiumPrice { get; set; }
    }
}
