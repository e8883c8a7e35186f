namespace NorvoFen.Mobile.Server.Models {
    /// <summary>
    /// What the upload form sends beside the picture: the user's position.
    /// </summary>
    public class DetailedScanModel {
        public decimal Latitude { get; set; }
        public decimal Longitude { get; set; }
    }

    /// <summary>
    /// What the Try form sends: a typed barcode or text, and the user's position.
    /// </summary>
    public class ScanModel {
        public string Text { get; set; }
        public decimal Latitude { get; set; }
        public decimal Longitude { get; set; }
    }
}
