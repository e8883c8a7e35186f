using NorvoFen.Domain.Entities;

namespace NorvoFen.Domain.Contracts.Services
{
    /// <summary>
    /// This service is used to register new products and have them automatically stored in the system and available to be used.
    /// </summary>
    public interface IProductRegistrationService
    {
        /// <summary>
        /// Registers a new product in the system by its barcode.
        /// </summary>
        /// <param name="request">Request containing information about the new product.</param>
        PresentationFormat RegisterProduct(ProductRegistrationRequest request);

        /// <summary>
        /// Registers a price for an existin product in the system.
        /// </summary>
        /// <param name="request">Request containing information about the price register.</param>
        ProductPrice RegisterPrice(PriceRegistrationRequest request);
    }
}
