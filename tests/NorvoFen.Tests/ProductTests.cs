/*
 * Tests the product controller against a test database that each test opens in its constructor and
 * rolls back in Dispose. Each test stores a format's prices through Prices, which flushes them and
 * recomputes the format's aggregates, so the averages and extremes the controller reads already
 * include them. It then calls actions on a controller from Web.Controller and unwraps the view
 * model, the JSON data or the redirect's route values. xUnit makes a new instance for each test,
 * so every test gets its own user and format.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using NorvoFen.Domain.Contracts.Data;
using NorvoFen.Domain.Contracts.Services;
using NorvoFen.Domain.Entities;
using NorvoFen.Infrastructure.Data;
using NorvoFen.Mobile.Server.Controllers;
using NorvoFen.Mobile.Server.Models;
using Xunit;
using static NorvoFen.Tests.DaoTests;

namespace NorvoFen.Tests
{
    public class ProductTests : IDisposable
    {
        /// <summary>
        /// Initialized before user and format, since field initializers run in order, so creating
        /// them falls inside the unit of work this opens.
        /// </summary>
        private readonly TestDatabase db = new TestDatabase();
        private readonly User user = NewUser();
        private readonly PresentationFormat format = NewFormat();

        public void Dispose() { db.Dispose(); }

        /// <summary>
        /// Stores the prices, from the oldest to the newest, and computes the format's aggregates.
        /// </summary>
        private List<ProductPrice> Prices(params decimal[] prices)
        {
            // Index i gets a date i minus count plus one years from now: for three prices that is
            // two years ago, one year ago and now, so the last price is the newest.
            var stored = prices.Select((p, i) => NewPrice(format, user, p, DateTime.Now.AddYears(i - prices.Length + 1))).ToList();
            // The prices are flushed before the aggregate update so it can see them, then flushed
            // again with the session cleared, so later reads load the new aggregates from the
            // database.
            db.Flush();
            Dao<PresentationFormatDao>().UpdatePresentationFormatAggregates();
            db.Flush();
            return stored;
        }

        /// <summary>
        /// True only for a redirect to Home/Index; any other result type fails the cast in
        /// Web.Route and throws.
        /// </summary>
        private static bool RedirectsHome(ActionResult result)
        {
            return "Home".Equals(Web.Route(result, "Controller")) && "Index".Equals(Web.Route(result, "Action"));
        }

        [Fact]
        public void PriceEvaluatesThePriceAgainstTheFormatsAverage()
        {
            // The average of 2.00, 4.00 and 3.00 is 3.00, so the three prices fall below, above
            // and on it.
            var prices = Prices(2.00m, 4.00m, 3.00m);
            var product = Web.Controller<ProductController>();
            // Unwraps the evaluation text from the Price action's view model for a stored price.
            Func<ProductPrice, string> evaluation = p => ((PriceModel)((ViewResult)product.Price(p.Id)).Model).SystemEvaluation;
            Assert.Equal("Bon preu!", evaluation(prices[0]));
            Assert.Equal("Preu superior a la mitja", evaluation(prices[1]));
            Assert.Equal("Preu igual a la mitja", evaluation(prices[2]));
            Assert.Equal(format.Barcode, ((PriceModel)((ViewResult)product.Price(prices[0].Id)).Model).Barcode);
            // A null id and an id of no stored price both send the user home.
            Assert.True(RedirectsHome(product.Price(null)));
            Assert.True(RedirectsHome(product.Price(Guid.NewGuid())));
            // Index takes the price id as a string and redirects to the Price action with that
            // same id.
            var index = product.Index(prices[0].Id.ToString());
            Assert.Equal(new object[] { "Price", prices[0].Id.ToString() }, new[] { Web.Route(index, "Action"), Web.Route(index, "id") });
        }

        [Fact]
        public void PriceDetailGivesTheYearsAndTheirTrend()
        {
            // Stored two years ago, last year and this year; the yearly details come newest first,
            // so this year's 2.50 after 2.00 is Up, last year's 2.00 after 3.00 is Down, and the
            // oldest, with nothing before it, is Unknown.
            var prices = Prices(3.00m, 2.00m, 2.50m);
            var product = Web.Controller<ProductController>();
            var detail = (PriceDetailModel)((ViewResult)product.PriceDetail(prices[0].Id.ToString())).Model;
            // All three stored prices of the format are counted, though the detail is asked for
            // through the oldest one.
            Assert.Equal(3, detail.SeenTimes);
            Assert.Equal(new[] { PriceTrendEnum.Up, PriceTrendEnum.Down, PriceTrendEnum.Unknown }, detail.YearlyPriceDetail.Select(y => y.Trend).ToArray());
            Assert.Equal(DateTime.Now.Year, detail.YearlyPriceDetail[0].Year);
            Assert.True(RedirectsHome(product.PriceDetail("")));
            Assert.True(RedirectsHome(product.PriceDetail(Guid.NewGuid().ToString())));
        }

        [Fact]
        public void PriceGraphMapAndGetPriceAnswerJsonFromTheStoredPrices()
        {
            // 4.00 last year and 2.00 now.
            var prices = Prices(4.00m, 2.00m);
            var product = Web.Controller<ProductController>();

            var graph = (JsonResult)product.PriceGraph(prices[1].Id.ToString());
            Assert.Equal(JsonRequestBehavior.AllowGet, graph.JsonRequestBehavior);
            // Each point is a Unix time and a price; sorting by time puts the older 4.00 first.
            var points = ((List<object[]>)graph.Data).OrderBy(p => (long)p[0]).ToList();
            Assert.Equal(new[] { 4.0, 2.0 }, points.Select(p => (double)p[1]));
            Assert.Equal(prices[1].Date.Value.UnixTicks(), points[1][0]);

            // With a position, the map gives the one latest price and the format's average of
            // 3.00; with no latitude it gives nothing.
            var map = (List<PriceMapModel>)((JsonResult)product.PriceMap(prices[1].Id.ToString(), 41.38, 2.17)).Data;
            Assert.Equal(2.00m, map.Single().Price);
            Assert.Equal(3.00m, map.Single().AveragePrice);
            Assert.Empty((List<PriceMapModel>)((JsonResult)product.PriceMap(prices[1].Id.ToString(), null, 2.17)).Data);

            var figures = (JsonResult)product.GetPrice(format.Id.ToString());
            Assert.Equal(JsonRequestBehavior.AllowGet, figures.JsonRequestBehavior);
            var description = (PriceDescriptionModel)figures.Data;
            // Latest, average, highest and lowest of 4.00 then 2.00: 2.00, 3.00, 4.00 and 2.00.
            Assert.Equal(new[] { 2.00m, 3.00m, 4.00m, 2.00m }, new[] { description.LastKnownPrice, description.AveragePrice, description.MaxiumPrice, description.MiniumPrice });
            Assert.True(RedirectsHome(product.GetPrice(Guid.NewGuid().ToString())));
        }

        [Fact]
        public void PictureShowsOneOfTheProductsPictures()
        {
            // Saved and also added to the loaded product's collection; no flush or clear follows,
            // so the product the session already holds would otherwise keep its old collection.
            var picture = new ProductPicture { Product = format.Product };
            db.Session.Save(picture);
            format.Product.ProductPictures.Add(picture);
            var product = Web.Controller<ProductController>();
            var model = (PictureModel)((ViewResult)product.Picture(format.Id.ToString(), 0)).Model;
            // Index 0 picks the only picture; its URL is built from the picture's id, and its alt
            // text is the format's description.
            Assert.Equal("~/Content/images/" + picture.Id + ".jpg", model.Url);
            Assert.Equal(format.Description, model.Alt);
            // Index 1 is past the single picture, so the action redirects home.
            Assert.True(RedirectsHome(product.Picture(format.Id.ToString(), 1)));
        }

        [Fact]
        public void RegisterStoresTheProductItsPriceAndTheSendersStatistics()
        {
            // A random eight-character suffix makes the member name differ from run to run.
            string name = "member-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Guid member = Web.NewMember(name);
            TestDatabase.Container.Resolve<IProfileService>().TraceLogin(member);
            string barcode = Guid.NewGuid().ToString("N");

            // The GET form echoes the barcode, price and position into the model that the POST
            // then receives once the test fills in the remaining fields.
            var form = (RegisterProductModel)((ViewResult)Web.Controller<ProductController>(name).Register(barcode, 2.49m, 41.38m, 2.17m)).Model;
            Assert.Equal(new object[] { barcode, 2.49m, 41.38m, 2.17m }, new object[] { form.ProductBarcode, form.YourPrice, form.Latitude, form.Longitude });

            form.ProductName = "Galetes";
            form.BrandName = "Marca";
            form.Units = 12;
            Assert.Equal("Registered", ((ViewResult)Web.Controller<ProductController>(name).Register(form)).ViewName);
            db.Flush();

            var alias = Dao<ProductAliasDao>().GetProductsByAlias(barcode).Single();
            // The description joins the product name, brand and units: Galetes, Marca and 12 give
            // Galetes Marca 12.
            Assert.Equal("Galetes Marca 12", alias.PresentationFormat.Description);
            // The controller runs as the member named in the request, so the price is found under
            // the member's Guid.
            Assert.Equal(2.49m, Dao<ProductPriceDao>().GetLastestUserPrices(member, 1).Single().Price);
            var stadistics = Dao<NorvoFenProfileDao>().Get(member).Stadistics;
            // One price sent and no bad evaluation counted.
            Assert.Equal(1, stadistics.SentPrices);
            Assert.Equal(0, stadistics.BadPriceEvaluation);
        }
    }
}
