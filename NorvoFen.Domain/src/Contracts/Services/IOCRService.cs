using System.Collections.Generic;
using System.Linq;

namespace NorvoFen.Domain.Contracts.Services
{
    /// <summary>
    /// This interface represents a service that is capable of extracting price and product strings from images.
    /// </summary>
    public interface IOCRService
    {
        /// <summary>
        /// Extracts all the texts from a given image.
        /// </summary>
        /// <param name="data">The image to read the text from.</param>
        /// <returns>An enumerable of texts from this image.</returns>
        IEnumerable<string> ProcessImage(byte[] data);
    }
}
