using System.Collections.Generic;
using System.Linq;

namespace NorvoFen.Domain.Contracts.Services
{
    /// <summary>
    /// This interface represents a service that is capable of extracting text from images.
    /// </summary>
    public interface ITextReader
    {
        /// <summary>
        /// Extracts text information from an image.
        /// </summary>
        /// <param name="img">The image that contains the text information.</param>
        /// <returns>An enumerable of texts from the image.</returns>
        IEnumerable<string> ReadText(byte[] img);
    }
}
