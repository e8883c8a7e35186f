// Stand-in for Atalasoft DotImage's barcode reader (Atalasoft.Barcoding.Reading), which is not
// served here: the decoding is handed to ZXing.Net, limited to the symbologies the options ask for.
using System;
using System.Collections.Generic;
using System.Linq;
using Atalasoft.Imaging;
using ZXing;

namespace Atalasoft.Barcoding.Reading
{
    /// <summary>
    /// The directions to scan in. ZXing.Net scans rows, so the horizontal directions are read;
    /// the diagonal ones are kept but add no scan.
    /// </summary>
    [Flags]
    public enum Directions
    {
        None = 0,
        LeftToRight = 1,
        RightToLeft = 2,
        AllHorizontal = LeftToRight | RightToLeft,
        UpLeftToBottomRight = 4,
        BottomLeftToUpRight = 8
    }

    [Flags]
    public enum Symbologies
    {
        None = 0,
        UPCEAN = 1
    }

    public class ReadOpts
    {
        public Directions Direction { get; set; }
        public Symbologies Symbology { get; set; }
    }

    public class BarCode
    {
        public string DataString { get; set; }
    }

    public class BarCodeReader
    {
        private readonly AtalaImage image;

        public BarCodeReader(AtalaImage image)
        {
            this.image = image;
        }

        public BarCode[] ReadBars(ReadOpts options)
        {
            var formats = new List<BarcodeFormat>();
            if ((options.Symbology & Symbologies.UPCEAN) != 0)
            {
                formats.AddRange(new[] { BarcodeFormat.EAN_13, BarcodeFormat.EAN_8, BarcodeFormat.UPC_A, BarcodeFormat.UPC_E });
            }
            if (formats.Count == 0 || (options.Direction & Directions.AllHorizontal) == 0)
            {
                return new BarCode[0];
            }
            var reader = new BarcodeReader();
            reader.Options.PossibleFormats = formats;
            reader.Options.TryHarder = true;
            var results = reader.DecodeMultiple(image.Bitmap) ?? new Result[0];
            return results.Select(r => new BarCode { DataString = r.Text }).ToArray();
        }
    }
}
