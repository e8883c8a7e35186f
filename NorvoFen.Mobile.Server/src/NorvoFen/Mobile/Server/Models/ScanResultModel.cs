/*
 * Carries one scanned product's description, a unit cost and user price with a coordinate pair,
 * and overall and regional average prices. Each labelled property names a key in ScanResources
 * through its Display attribute, so its label comes from that resource class rather than from the
 * property name.
 */
namespace NorvoFen.Mobile.Server.Models {
    using System.ComponentModel.DataAnnotations;
    
    public class ScanResultModel {
               
        #region Prodcut info        
        /// <summary>
        /// Typed as object and given no Display attribute, so it has no localized label and can
        /// hold any kind of identifier.
        /// </summary>
        public object UniqueIdentifier { get; set; }

        [Display(ResourceType = typeof(Models.App_LocalResources.ScanResources), Name = "Barcode")]
        public string Barcode { get; set; }

        [Display(ResourceType = typeof(Models.App_LocalResources.ScanResources), Name = "ProductName")]
        public string ProductName { get; set; }

        /// <summary>
        /// The resource key here is Marca, not the property name, so renaming BrandName leaves its
        /// label unchanged.
        /// </summary>
        [Display(ResourceType = typeof(Models.App_LocalResources.ScanResources), Name = "Marca")]
        public string BrandName { get; set; }

        [Display(ResourceType = typeof(Models.App_LocalResources.ScanResources), Name = "PresentationFormat")]
        public string PresentationFormat { get; set; }

        [Display(ResourceType = typeof(Models.App_LocalResources.ScanResources), Name = "UnitOfMeasure")]
        public string UnitOfMeasure { get; set; }

        /// <summary>
        /// Numeric fields are decimals, so an unset value reads as 0 and cannot be told apart from
        /// a real zero.
        /// </summary>
        [Display(ResourceType = typeof(Models.App_LocalResources.ScanResources), Name = "Measure")]
        public decimal Measure { get; set; }

        [Display(ResourceType = typeof(Models.App_LocalResources.ScanResources), Name = "UnitsInPack")]
        public decimal UnitsInPack { get; set; }
        #endregion

        #region Lowest price at nearest specs

        [Display(ResourceType = typeof(Models.App_LocalResources.ScanResources), Name = "UnitCost")]
        public decimal UnitCost { get; set; }

        [Display(ResourceType = typeof(Models.App_LocalResources.ScanResources), Name = "UserPrice")]
        public decimal UserPrice { get; set; }

        /// <summary>
        /// The coordinates carry no Display attribute, so they get no localized label.
        /// </summary>
        public decimal Latitude { get; set; }
        public decimal Longitude { get; set; }
        #endregion

        #region System Statistics per user's location preferences 

        [Display(ResourceType=typeof(Models.App_LocalResources.ScanResources),Name="SystemOverAllAveragePrice")]
        public decimal SystemOverAllAveragePrice { get; set; }

        [Display(ResourceType = typeof(Models.App_LocalResources.ScanResources), Name = "SystemRegionAveragePrice")]
        public decimal SystemRegionAveragePrice { get; set; }

        #endregion

    }
}
