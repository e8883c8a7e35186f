/*
 * Input for registering a product by barcode, name and brand, with free-form string metadata.
 */
using System.Collections.Generic;

namespace NorvoFen.Domain.Contracts.Services
{
    public class ProductRegistrationRequest
    {
        public ProductRegistrationRequest()
        {
            // Metadata starts as an empty dictionary, so callers can add keys without a null
            // check.
            Metadata = new Dictionary<string, string>();
        }
        public string Barcode { get; set; }
        public string ProductName { get; set; }
        public string BrandName { get; set; }

        public IDictionary<string, string> Metadata { get; set; }
    }
}
