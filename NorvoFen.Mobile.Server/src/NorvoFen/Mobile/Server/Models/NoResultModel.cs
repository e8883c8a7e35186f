/*
 * Carries a scanned barcode that matched nothing, together with other strings and key-value
 * metadata gathered for it.
 */
namespace NorvoFen.Mobile.Server.Models {
    using System.Collections.Generic;

    public class NoResultModel {
        public NoResultModel() {
            OtherStrings = new List<string>();
            FoundMetadata = new Dictionary<string, string>();
        }
        /// <summary>
        /// Chaining to this() creates both collections first, so neither starts out null.
        /// </summary>
        public NoResultModel(string barcode):this() {
            Barcode = barcode; 
        }
        public string Barcode { get; set; }
        public IList<string> OtherStrings { get; set; }
        public IDictionary<string, string> FoundMetadata { get; set; }
    }
}
