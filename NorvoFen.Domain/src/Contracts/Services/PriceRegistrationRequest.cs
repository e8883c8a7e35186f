using System;

namespace NorvoFen.Domain.Contracts.Services
{
    /// <summary>
    /// Input for registering a price a user saw for a presentation format at a position.
    /// </summary>
    public class PriceRegistrationRequest
    {
        public Guid UserId { get; set; }
        public Guid PresentationFormatId { get; set; }
        public decimal Latitude { get; set; }
        public decimal Longitude { get; set; }
        public decimal Price { get; set; }
        public bool Sale { get; set; }
    }
}
