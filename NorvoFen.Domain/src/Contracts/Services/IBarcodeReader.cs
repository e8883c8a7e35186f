using System.Collections.Generic;
using System.Linq;

namespace NorvoFen.Domain.Contracts.Services
{
    /// <summary>
    /// This interface represents a service that is capable of extracting barcode strings from images.
    /// </summary>
    public interface IBarcodeReader
    {
        /// <summary>
        /// Extracts all the barcodes on an image.
        /// </summary>
        /// <param name="img">The image that contains the barcode information.</param>
        /// <returns>An enumerable of barcode's text.</returns>
        IEnumerable<string> ReadBarcodes(byte[] img);
    }
}
