/*
 * Turns a picture into tagged text and maps strings to products. Barcodes and OCR lines come from
 * the injected readers. OCR lines are cleaned and tested against RegexDictionary, whose patterns
 * tag matching fragments with a type. Separately, EvaluateStrings looks up product aliases for
 * each string and turns each alias into a full-confidence result.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using NorvoFen.Domain.Contracts.Data;
using NorvoFen.Domain.Contracts.Services;
using NorvoFen.Domain.Model;
using NorvoFen.Domain.Entities;

namespace NorvoFen.Services.DataProcessing
{
    public class PictureEvaluationService:IPictureEvaluationService
    {
        public IProductAliasDao ProductAliasDao { get; set; }

        public IBarcodeReader BarcodeReader { get; set; }

        public ITextReader TextReader { get; set; }

        /// <summary>
        /// Filling RegexDictionary here means it is ready before any evaluation. A caller can still
        /// replace it through its setter.
        /// </summary>
        public PictureEvaluationService()
        {
            InitRegex();
        }

        private void InitRegex()
        {
            // Each key is a pattern and each value is the type given to the text it matches. The
            // price pattern takes digits with an optional comma and one or two decimals, so
            // "Oferta 12,50€" yields "12,50".
            RegexDictionary = new Dictionary<string, PictureText.TextType>();
            //Preu
            RegexDictionary.Add(@"\d+(?:,\d{1,2})?", PictureText.TextType.PRICE);
        }

        public List<PictureText> EvaluatePicture(byte[] picture, decimal latitude, decimal longitude)
        {
            List<PictureText> lstResults = new List<PictureText>();

            List<string> codes = this.BarcodeReader.ReadBarcodes(picture).ToList();

            foreach (string b in codes)
            {
                // Every decoded barcode is tagged BARCODE without further checks.
                lstResults.Add(new PictureText(b,PictureText.TextType.BARCODE));
            }

            // Both readers get the same bytes. Union then drops entries that PictureText's default
            // equality treats as equal, keeping barcode entries ahead of text entries.
            IEnumerable<string> strings = this.TextReader.ReadText(picture);

            //Regex match
            lstResults = lstResults.Union(RegexEvaluation(strings)).ToList();

            return lstResults;
        }

        /// <summary>
        /// Yields, for each non-empty line, the first match of every pattern followed by the
        /// cleaned line itself.
        /// </summary>
        private IEnumerable<PictureText> RegexEvaluation(IEnumerable<string> texts)
        {
            List<PictureText> lstTexts = new List<PictureText>();
            foreach (string s in texts)
            {
                if (!string.IsNullOrEmpty(s))
                {
                   // Keeps only ASCII letters, digits, comma, period, euro sign and space. For
                   // example, "Preu: 3,99 €!" becomes "Preu 3,99 €", and accented letters are
                   // removed.
                   string cleanString = Regex.Replace(s,@"[^A-Za-z0-9,.€ ]+", "");

                    foreach (KeyValuePair<string, PictureText.TextType> regexMap in this.RegexDictionary)
                    {
                        if (Regex.IsMatch(cleanString, regexMap.Key))
                        {
                            // Only the first match counts. For "2 x 1,50" the price pattern yields
                            // "2", not "1,50".
                            Match matchSearch = Regex.Match(cleanString, regexMap.Key);
                            lstTexts.Add(new PictureText(matchSearch.Value, regexMap.Value));
                        }                        
                    }

                    // The cleaned line is also always added as UNKNOWN, even when a pattern
                    // matched.
                    lstTexts.Add(new PictureText(cleanString, PictureText.TextType.UNKNOWN));
                }

            }
            return lstTexts;
        }

        public IDictionary<string, PictureText.TextType> RegexDictionary{ get; set; }

        /// <summary>
        /// Each string gets one DAO lookup. The aliases are combined with Union, so an alias
        /// returned for several strings is kept once, as default equality decides.
        /// </summary>
        public List<PictureEvaluationResult> EvaluateStrings(List<string> information, decimal latitude, decimal longitude)
        {
            IEnumerable<ProductAlias> aliasList = new List<ProductAlias>();
            foreach (string s in information)
            {
               IEnumerable<ProductAlias> alias = ProductAliasDao.GetProductsByAlias(s);
               aliasList = aliasList.Union(alias.ToList());
            }
            return GetResultFromAlias(aliasList);
        }

        private List<PictureEvaluationResult> GetResultFromAlias(IEnumerable<ProductAlias> alias)
        {
            List<PictureEvaluationResult> result = new List<PictureEvaluationResult>();
            foreach (ProductAlias a in alias)
            {
                // Null aliases are skipped. Every other alias becomes a result with its
                // presentation format id and a fixed match of 100.
                if (a != null)
                {
                    result.Add(new PictureEvaluationResult()
                    {
                        ProductId = a.PresentationFormat.Id,
                        ResultMatch = 100
                    });
                }
            }

            return result;
        }
    }
}
