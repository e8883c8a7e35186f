using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using NorvoFen.Domain.Contracts.Data;
using NorvoFen.Domain.Contracts.Services;
using NorvoFen.Domain.Entities;
using NorvoFen.Domain.Model;
using NorvoFen.Mobile.Server.Models;

namespace NorvoFen.Mobile.Server.Controllers
{
    [Authorize]
    public partial class ScanController : BaseController
    {
        public IPictureEvaluationService PictureEvaluationService { get; set; }

        public IPresentationFormatDao PresentationFormatDao { get; set; }

        [HttpGet]
        public virtual ActionResult Index(DetailedScanModel model)
        {
            return View(model);
        }

        /// <summary>
        /// Reads the uploaded picture and shows the first product its texts match.
        /// </summary>
        [HttpPost]
        public virtual ActionResult Index(DetailedScanModel model, HttpPostedFileBase file)
        {
            if (file == null || file.ContentLength == 0)
            {
                return NoMatch(null, null, model.Latitude, model.Longitude);
            }
            var picture = new MemoryStream();
            file.InputStream.CopyTo(picture);
            List<PictureText> texts = PictureEvaluationService.EvaluatePicture(picture.ToArray(), model.Latitude, model.Longitude);
            string barcode = texts.Where(x => x.Type == PictureText.TextType.BARCODE).Select(x => x.Text).FirstOrDefault();
            // A label holds other numbers, such as the barcode's digits: a price with cents comes first.
            string price = texts.Where(x => x.Type == PictureText.TextType.PRICE).Select(x => x.Text).OrderBy(x => x.Contains(",") ? 0 : 1).FirstOrDefault();
            return ShowMatch(texts.Select(x => x.Text).ToList(), barcode, price, model.Latitude, model.Longitude);
        }

        /// <summary>
        /// Nothing matched: links to the registration of the product, with what the scan read.
        /// </summary>
        public virtual ActionResult NoResults(string barcode)
        {
            var model = new NoResultModel(barcode);
            foreach (var key in new[] { "yourprice", "latitude", "longitude" })
            {
                model.FoundMetadata[key] = Request.QueryString[key] ?? "0";
            }
            return View(model);
        }

        [HttpGet]
        public virtual ActionResult Try()
        {
            return View(new ScanModel());
        }

        [HttpPost]
        public virtual ActionResult Try(ScanModel model)
        {
            return ShowMatch(new List<string> { model.Text ?? string.Empty }, model.Text, null, model.Latitude, model.Longitude);
        }

        private ActionResult ShowMatch(List<string> texts, string barcode, string price, decimal latitude, decimal longitude)
        {
            PictureEvaluationResult match = PictureEvaluationService.EvaluateStrings(texts, latitude, longitude).FirstOrDefault();
            decimal userPrice = ToDecimal(price);
            if (match == null)
            {
                return NoMatch(barcode, userPrice, latitude, longitude);
            }
            PresentationFormat format = PresentationFormatDao.Get(match.ProductId);
            var metaProduct = new MetaProduct(format.Product);
            var result = new ScanResultModel
            {
                UniqueIdentifier = format.Id,
                Barcode = format.Barcode,
                ProductName = format.Product.Name,
                BrandName = metaProduct.BrandName,
                PresentationFormat = format.Description,
                UnitOfMeasure = format.MeasureUnit,
                Measure = ToDecimal(format.Quantity),
                UnitsInPack = ToDecimal(metaProduct.Units),
                UserPrice = userPrice,
                SystemOverAllAveragePrice = format.Aggregates.AveragePrice ?? 0,
                SystemRegionAveragePrice = format.Aggregates.AveragePrice ?? 0,
                Latitude = latitude,
                Longitude = longitude
            };
            return View("Result", result);
        }

        private ActionResult NoMatch(string barcode, decimal? price, decimal latitude, decimal longitude)
        {
            var redirect = RedirectToAction(MVC.Scan.NoResults(barcode));
            redirect.RouteValues["yourprice"] = price ?? 0;
            redirect.RouteValues["latitude"] = latitude;
            redirect.RouteValues["longitude"] = longitude;
            return redirect;
        }

        /// <summary>
        /// Reads a price or a quantity as written here, with a decimal comma or point; 0 when there
        /// is none.
        /// </summary>
        private static decimal ToDecimal(string text)
        {
            decimal value;
            return decimal.TryParse((text ?? string.Empty).Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out value) ? value : 0;
        }
    }
}
