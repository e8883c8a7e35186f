using System.Collections.Generic;
using Atalasoft.Imaging;
using Atalasoft.Barcoding.Reading;
using Atalasoft.Imaging.Codec;
using NorvoFen.Domain.Contracts.Services;

namespace NorvoFen.Services.DataProcessing
{
    public class AtalasoftORCEngine : ITextReader, IBarcodeReader
    {
        /// <summary>
        /// Always returns an empty list, so callers get no text from this reader.
        /// </summary>
        public IEnumerable<string> ReadText(byte[] img)
        {
            List<string> lstBarCodes = new List<string>();
            return lstBarCodes;
        }

        public IEnumerable<string> ReadBarcodes(byte[] img)
        {
            AtalaImage image = AtalaImage.FromByteArray(img);
            BarCodeReader r = new BarCodeReader(image);
            ReadOpts opt = new ReadOpts();
            // Only horizontal reads and the two diagonals are tried, so a barcode photographed
            // vertically may not be found.
            opt.Direction = Directions.AllHorizontal |
                            Directions.UpLeftToBottomRight | Directions.BottomLeftToUpRight;
            // Only UPC and EAN symbols are read; other barcode types in the image are ignored.
            opt.Symbology = Symbologies.UPCEAN;

            BarCode[] codes = r.ReadBars(opt);

            List<string> lstBarCodes = new List<string>();

            // Codes come back in the order the reader reports them, including repeats if a code is
            // read more than once.
            foreach (BarCode code in codes)
            {
                lstBarCodes.Add(code.DataString);                
            }

            return lstBarCodes;

        }


    }
}
