/*
 * Serves product price pages and JSON price feeds to signed-in users. Prices and presentation
 * formats come from the data-access properties, and the evaluation service rates a price against
 * averages; results are mapped into view models or JSON. An unknown or unreadable id sends the
 * page actions and GetPrice back to the home page, while PriceGraph and PriceMap answer with an
 * empty JSON array. Register runs as a GET that prefills the form and a POST that stores the
 * product, then the price, then updates the member's profile counters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Common.Logging;
using NorvoFen.Domain.Contracts.Data;
using NorvoFen.Domain.Contracts.Services;
using NorvoFen.Domain.Entities;
using NorvoFen.Domain.Model;
using NorvoFen.Mobile.Server.Models;
using System.Web.Security;
using T4MVC;

namespace NorvoFen.Mobile.Server.Controllers
{
    [Authorize]
    public partial class ProductController : BaseController
    {
        /// <summary>
        /// The actions dereference these settable dependencies without null checks, so each must be
        /// assigned before any action runs.
        /// </summary>
        public IProductRegistrationService ProductRegistrationService { get; set; }

        public IProductPriceDao ProductPriceDao { get; set; }

        public IPresentationFormatDao PresentationFormatDao { get; set; }

        public IPriceEvaluationService PriceEvaluationService { get; set; }

        public IProfileService ProfileService { get; set; }

        [HttpGet]
        public virtual ActionResult Index(string id)
        {
            // Forwards the raw id to Price, which binds it as a nullable Guid. An id that does not
            // parse reaches Price as null and ends on the home page.
            return RedirectToAction(ActionNames.Price, new { id });
        }

        /// <summary>
        /// GET /Product/Price/{Id}
        /// </summary>
        /// <param name="id">Price Id</param>
        /// <returns>Price Information</returns>
        [HttpGet]
        public virtual ActionResult Price(Guid? id)
        {
            // Missing id and unknown price both redirect home rather than returning an error
            // status.
            if (!id.HasValue)
            {
                return RedirectToAction(MVC.Home.Index());
            }

            ProductPrice productPrice = ProductPriceDao.Get(id.Value);
            if (productPrice == null)
            {
                return RedirectToAction(MVC.Home.Index());
            }

            // Brand name and category both come from the product behind the price's presentation
            // format, not from the price itself.
            MetaProduct metaProduct = new MetaProduct(productPrice.PresentationFormat.Product);
            // Only the first category is used, so with several categories the choice depends on
            // the collection's order. With none, ProductFamily becomes an empty string.
            ProductCategory productCategory = productPrice.PresentationFormat.Product.ProductCategories.FirstOrDefault();

            // The price's own amount and coordinates are passed so the service can compare it with
            // prices around that point.
            PriceEvaluationResult evaluationResult = this.PriceEvaluationService.EvaluatePrice(productPrice.Id,
                productPrice.Price, productPrice.Latitude, productPrice.Longitude);

            var priceModel = new PriceModel()
            {
                Id = productPrice.Id.ToString(),
                PresentationFormat = productPrice.PresentationFormat.Id,
                ProductName = productPrice.PresentationFormat.Description,
                Barcode = productPrice.PresentationFormat.Barcode,
                BrandName = metaProduct.BrandName,
                ProductFamily = productCategory == null ? string.Empty : productCategory.Id.ToString(),
                UnitOfMeasure = productPrice.PresentationFormat.MeasureUnit,
                Units = productPrice.PresentationFormat.Quantity,
                YourPrice = productPrice.Price,
                ProductImageUrl = string.Empty
            };


            // A null result leaves the two average prices and SystemEvaluation at their defaults,
            // and the view still renders.
            if (evaluationResult != null)
            {
                priceModel.LocalAveragePrice = evaluationResult.SystemZoneAveragePrice;
                priceModel.RegionAvergePrice = evaluationResult.SystemGlobalAveragePrice;
                // These are user-facing messages. An evaluation value outside these four cases
                // leaves SystemEvaluation unset.
                switch (evaluationResult.SystemEvaluation)
                {
                    case PriceEvaluationResult.EvaluationType.BAD:
                        priceModel.SystemEvaluation = "Preu superior a la mitja";
                        break;
                    case PriceEvaluationResult.EvaluationType.UNKNOWN:
                        priceModel.SystemEvaluation = "No es pot evaluar";
                        break;
                    case PriceEvaluationResult.EvaluationType.REGULAR:
                        priceModel.SystemEvaluation = "Preu igual a la mitja";
                        break;
                    case PriceEvaluationResult.EvaluationType.GOOD:
                        priceModel.SystemEvaluation = "Bon preu!";
                        break;
                }
            }

            return View(priceModel);
        }

        /// <summary>
        /// Retrieve the price detail. 
        /// </summary>
        /// <param name="id">Price Id</param>
        /// <returns>Price Detail</returns>
        [HttpGet]
        public virtual ActionResult PriceDetail(string id)
        {
            // Null or empty ids go home before parsing; a non-empty id that is not a Guid reaches
            // the redirect at the end of the method.
            if (string.IsNullOrEmpty(id)) 
            {
                return RedirectToAction(MVC.Home.Index());
            }

            Guid priceId;
            if (Guid.TryParse(id, out priceId)) 
            {
                PriceDetail priceDetail = ProductPriceDao.GetPriceDetail(priceId);
                if (priceDetail == null) 
                {
                    return RedirectToAction(MVC.Home.Index());
                }
                // The product name comes from the presentation format named by the detail, not
                // from the price record.
                PresentationFormat presentationFormat = this.PresentationFormatDao.Get(priceDetail.PresentationFormatId);
                var viewModel = new PriceDetailModel()
                {
                    Id = priceDetail.PriceId,
                    PresentationFormatId = presentationFormat.Id,
                    ProductName = presentationFormat.Description,
                    FirstSeen = priceDetail.FirstSeen,
                    LastSeen = priceDetail.LastSeen,
                    SeenTimes = priceDetail.SeenTimes
                };
                // The contribution list always holds this one fixed entry, whatever the price's
                // data.
                viewModel.Contributions.Add(new CountryContribution()
                {
                    Country = "Spain",
                    Percentage = 1
                });

                // Years are listed newest first, and the view receives them in that order.
                foreach (var yearlyInfo in priceDetail.YearlyInfo.OrderByDescending(x => x.Year))
                {
                    int year = yearlyInfo.Year;
                    // Finds the nearest earlier year that has data, even across gaps. For example,
                    // with 2013, 2011 and 2010, 2013 is compared with 2011.
                    var previousYear = priceDetail.YearlyInfo.OrderByDescending(x => x.Year).FirstOrDefault(x => x.Year < year);

                    var yearlyPriceDetail = new YearlyPriceDetail()
                    {
                        Year = year,
                        Average = yearlyInfo.Average,
                        Trend = PriceTrendEnum.Unknown
                    };

                    // The oldest year has no earlier year, so its trend stays Unknown.
                    if (previousYear != null)
                    {
                        // Down only when the earlier average is strictly higher. Equal averages
                        // count as Up: 2012 at 10 after 2011 at 12 is Down, and 10 after 10 is Up.
                        yearlyPriceDetail.Trend = previousYear.Average > yearlyInfo.Average ? PriceTrendEnum.Down : PriceTrendEnum.Up;
                    }
                    viewModel.YearlyPriceDetail.Add(yearlyPriceDetail);
                }
                return View(viewModel);
            }

            return RedirectToAction(MVC.Home.Index());
        }



        /// <summary>
        /// Retrieve the Product Historical Price
        /// </summary>
        /// <param name="id">Price Id</param>
        /// <returns>Return a collection with daily prices from the last five years.</returns>
        [HttpGet]
        [Authorize]
        public virtual ActionResult PriceGraph(string id)
        {
            var jsonResult = new List<object[]>();
            Guid priceId;
            ProductPrice price;
            // The short-circuit means the price is looked up only when the id parses. The
            // assignment inside the condition keeps the found price for the lines below.
            if (Guid.TryParse(id, out priceId) && (price = ProductPriceDao.Get(priceId)) != null)
            {
                // The history covers the last five years of this price's presentation format.
                var priceHistory = ProductPriceDao.GetPriceHistory(price.PresentationFormat.Id, 5);

                // The history is materialized once before the loop builds the response.
                var items = priceHistory.ToList();

                foreach (var q in items) 
                {
                    // The decimal average becomes a double so each point serializes as a JSON
                    // number.
                    var obj = ToJsonObject(q.Date, Convert.ToDouble(q.AveragePrice));
                    jsonResult.Add(obj);
                }

            }
            // AllowGet is needed because MVC refuses JSON responses to GET requests by default. An
            // id that does not parse, or names no price, yields an empty array.
            return this.Json(jsonResult, JsonRequestBehavior.AllowGet);
        }

        private object[] ToJsonObject(DateTime date, double price)
        {
            // Each point is a two-element array holding the converted date first and the price
            // second, so the client gets an array of pairs rather than named fields.
            return new object[2] { date.UnixTicks(), price };
        }


        /// <summary>
        /// Retrieve the Product historical Price with nearby values
        /// </summary>
        /// <param name="id">Product Price Id</param>
        /// <returns>PriceMapModel, with price information location and average, maxium and minium prices.</returns>
        [Authorize]
        [HttpGet]
        public virtual ActionResult PriceMap(string id, double? latitud, double? longitud, int zoomLevel = 10)
        {
            var priceBoard = new List<PriceMapModel>();
            // Missing coordinates give the same empty array as a missing id, so the client never
            // has to handle a redirect here.
            if (string.IsNullOrEmpty(id) || !latitud.HasValue || !longitud.HasValue) 
            {
                return this.Json(priceBoard, JsonRequestBehavior.AllowGet);
            }

            Guid priceId;
            if (Guid.TryParse(id, out priceId)) 
            {
                // The map covers the last twelve months for this price. ToList runs the query once
                // before projecting.
                var priceMap = ProductPriceDao.GetPriceMap(priceId, pastMonths: 12).ToList();

                // A plain field-by-field copy, with no filtering or conversion.
                priceBoard.AddRange(priceMap.Select(
                    x => new PriceMapModel()
                    {
                        Price = x.Price,
                        Latitude = x.Latitude,
                        Longitude = x.Longitude,
                        AveragePrice = x.AveragePrice,
                        MaxiumPrice = x.MaxiumPrice,
                        MiniumPrice = x.MiniumPrice
                    }
                ));
            }

            return this.Json(priceBoard, JsonRequestBehavior.AllowGet);
        }


        [Authorize]
        [HttpGet]
        public virtual ActionResult GetPrice(string id, int latitude = 0, int longitude = 0, string type = null)
        {
            Guid formatId;
            // An unparsable id yields a null format without hitting the data layer.
            PresentationFormat format = Guid.TryParse(id, out formatId) ? this.PresentationFormatDao.Get(formatId) : null;
            if (format == null)
            {
                // Unlike the other JSON actions, an unknown format here answers with a redirect,
                // not JSON.
                return RedirectToAction(MVC.Home.Index());
            }
            // Unit prices are whole prices, as PriceEvaluationService takes them.
            var priceDescription = new PriceDescriptionModel()
            {
                LastKnownPrice = format.Aggregates.LastKnownPrice ?? 0,
                AveragePrice = format.Aggregates.AveragePrice ?? 0,
                MaxiumPrice = format.Aggregates.MaxiumPrice ?? 0,
                MiniumPrice = format.Aggregates.MiniumPrice ?? 0,
                UnitPrice = format.Aggregates.AveragePrice ?? 0
            };

            return this.Json(priceDescription, JsonRequestBehavior.AllowGet);
        }


        [HttpGet]
        [Authorize]
        public virtual ActionResult Picture(string id, int number)
        {
            // Picture number `number` of the product of presentation format `id`.
            Guid formatId;
            // Parsing and lookup follow the same pattern as GetPrice.
            PresentationFormat format = Guid.TryParse(id, out formatId) ? this.PresentationFormatDao.Get(formatId) : null;
            // ElementAtOrDefault returns null for a negative number or one past the last picture,
            // and that null leads to the home redirect. For example, number 3 with two pictures
            // redirects.
            ProductPicture picture = format == null ? null : format.Product.ProductPictures.ElementAtOrDefault(number);
            if (picture == null)
            {
                return RedirectToAction(MVC.Home.Index());
            }
            var vm = new PictureModel();
            // The image is expected under the content folder, named by the picture's id with a jpg
            // extension. The path is app-relative and resolved by the view.
            vm.Url = "~/Content/images/" + picture.Id + ".jpg";
            // The format's description serves as the image's alternative text.
            vm.Alt = format.Description;

            return View(vm);
        }



        [HttpGet]
        [Authorize]
        public virtual ActionResult Register(string barcode, decimal yourprice,
            decimal latitude, decimal longitude)
        {
            // Only the scanned barcode, price and position are prefilled; the user supplies the
            // product details on the form.
            var productInfo = new RegisterProductModel()
            {
                ProductBarcode = barcode,
                YourPrice = yourprice,
                Latitude = latitude,
                Longitude = longitude
            };
            
            // The view name is given explicitly, so this overload and the POST share the same form
            // view.
            return View("Register", productInfo);
        }

        [HttpPost]
        [Authorize]
        public virtual ActionResult Register(RegisterProductModel productInfo)
        {
            // The product must be registered first, because the price request below needs the
            // returned presentation format's id.
            var requestProduct = new ProductRegistrationRequest()
            {
                Barcode = productInfo.ProductBarcode,
                BrandName = productInfo.BrandName,
                ProductName = productInfo.ProductName
            };
            // Missing units are stored as an empty string rather than left out of the metadata.
            requestProduct.Metadata["Units"] = productInfo.Units.HasValue ?
                productInfo.Units.ToString() : string.Empty;
            requestProduct.Metadata["UnitOfMeasure"] = productInfo.UnitOfMeasure;

            PresentationFormat presentationFormat = this.ProductRegistrationService.RegisterProduct(requestProduct);

            //userid
            MembershipUser membershipUser = System.Web.Security.Membership.GetUser();
            // The cast assumes the membership provider keys users by Guid. Registered prices are
            // always marked as not on sale.
            var priceRequest = new PriceRegistrationRequest()
            {
                UserId = ((Guid)membershipUser.ProviderUserKey),
                PresentationFormatId = presentationFormat.Id,
                Latitude = productInfo.Latitude,
                Longitude = productInfo.Longitude,
                Price = productInfo.YourPrice,
                Sale = false
            };
            // The stored price, not the form input, feeds the evaluation below, so the counters
            // reflect what was saved.
            ProductPrice price = this.ProductRegistrationService.RegisterPrice(priceRequest);

            // The user's statistics count the price and its evaluation.
            ProfileStadistics stadistics = this.ProfileService.Get(priceRequest.UserId).Stadistics;
            // Every registration counts as a sent price, whatever its evaluation.
            stadistics.SentPrices += 1;
            // UNKNOWN or any other evaluation matches no case, so only SentPrices grows.
            switch (this.PriceEvaluationService.EvaluatePrice(price.Id, price.Price, price.Latitude, price.Longitude).SystemEvaluation)
            {
                case PriceEvaluationResult.EvaluationType.GOOD:
                    stadistics.GoodPriceEvaluations += 1;
                    break;
                case PriceEvaluationResult.EvaluationType.REGULAR:
                    stadistics.RegularPriceEvaluations += 1;
                    break;
                case PriceEvaluationResult.EvaluationType.BAD:
                    stadistics.BadPriceEvaluation += 1;
                    break;
            }

            // The confirmation view gets no model, so it cannot show details of the stored price.
            return View("Registered");
        }
    }
}
