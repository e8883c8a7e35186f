/*
 * Reads text and UPC/EAN barcodes from the raw bytes of one image. Text comes from an external
 * tesseract process fed through its standard streams, and barcodes come from the Atalasoft barcode
 * reader. Each method returns plain strings and keeps no state between calls.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Atalasoft.Imaging;
using Atalasoft.Barcoding.Reading;
using Atalasoft.Imaging.Codec;
using NorvoFen.Domain.Contracts.Services;

namespace NorvoFen.Services.DataProcessing
{
    public class AtalasoftORCEngine : ITextReader, IBarcodeReader
    {
        /// <summary>
        /// Gives the lines of text that Tesseract reads in the picture.
        /// </summary>
        public IEnumerable<string> ReadText(byte[] img)
        {
            // The "stdin stdout" arguments make tesseract take the image from standard input and
            // print the text to standard output. Redirecting those streams requires
            // UseShellExecute to be false.
            var start = new ProcessStartInfo("tesseract", "stdin stdout")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            };
            using (Process tesseract = Process.Start(start))
            {
                tesseract.StandardInput.BaseStream.Write(img, 0, img.Length);
                // Closing input gives tesseract end-of-file, and it only starts producing output
                // once it has the whole image.
                tesseract.StandardInput.Close();
                // Output is read to the end before WaitForExit, so the child cannot block on a
                // full output pipe while this thread waits for it to exit.
                string text = tesseract.StandardOutput.ReadToEnd();
                tesseract.WaitForExit();
                // Trim also strips the '\r' of Windows line ends. For example, "12,50\r\n\r\n"
                // becomes just ["12,50"], because blank lines are dropped.
                return text.Split('\n').Select(x => x.Trim()).Where(x => x.Length > 0).ToList();
            }
        }

        public IEnumerable<string> ReadBarcodes(byte[] img)
        {
            AtalaImage image = AtalaImage.FromByteArray(img);
            BarCodeReader r = new BarCodeReader(image);
            ReadOpts opt = new ReadOpts();
            // Horizontal and both diagonal directions are scanned, and only UPC/EAN symbols are
            // looked for.
            opt.Direction = Directions.AllHorizontal |
                            Directions.UpLeftToBottomRight | Directions.BottomLeftToUpRight;
            opt.Symbology = Symbologies.UPCEAN;

            BarCode[] codes = r.ReadBars(opt);

            List<string> lstBarCodes = new List<string>();

            foreach (BarCode code in codes)
            {
                // Each decoded value is added in the order the reader returns it. An image with no
                // codes gives an empty list.
                lstBarCodes.Add(code.DataString);                
            }

            return lstBarCodes;

        }


    }
}
