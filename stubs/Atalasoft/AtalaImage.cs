// Stand-in for Atalasoft DotImage's image class (Atalasoft.Imaging), which is not served here:
// it holds the picture as a System.Drawing bitmap for the barcode reader.
using System.Drawing;
using System.IO;
using Atalasoft.Imaging.Codec;

namespace Atalasoft.Imaging
{
    public class AtalaImage
    {
        internal Bitmap Bitmap { get; private set; }

        public static AtalaImage FromByteArray(byte[] data)
        {
            return new AtalaImage { Bitmap = ImageDecoder.Decode(data) };
        }
    }
}

namespace Atalasoft.Imaging.Codec
{
    /// <summary>
    /// Reads the bytes of a PNG, JPEG, GIF or BMP file into a bitmap.
    /// </summary>
    internal static class ImageDecoder
    {
        internal static Bitmap Decode(byte[] data)
        {
            using (var stream = new MemoryStream(data))
            using (var image = Image.FromStream(stream))
            {
                return new Bitmap(image);
            }
        }
    }
}
