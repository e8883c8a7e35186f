/*
 * Tests the scan and profile controllers on a test database that is rolled back after each test. A
 * product registered through the shared registration service, with a fixed average price, is
 * looked up from an uploaded label image, from typed barcodes and texts, and from nothing at all.
 * When nothing is found, the scan redirects to NoResults, carrying the position and the price it
 * had. The profile test gives a new member a login, a badge and a price, then checks the profile,
 * statistics and badge pages built from them.
 */
using System;
using System.IO;
using System.Web;
using System.Web.Mvc;
using NorvoFen.Domain.Contracts.Services;
using NorvoFen.Domain.Entities;
using NorvoFen.Infrastructure.Data;
using NorvoFen.Mobile.Server.Controllers;
using NorvoFen.Mobile.Server.Models;
using Xunit;
using static NorvoFen.Tests.DaoTests;

namespace NorvoFen.Tests
{
    public class ScanProfileTests : IDisposable
    {
        /// <summary>
        /// Thirteen digits, the length an EAN-13 label encodes.
        /// </summary>
        private const string Barcode = "5901234123457";
        private readonly TestDatabase db = new TestDatabase();

        public void Dispose() { db.Dispose(); }

        /// <summary>
        /// An uploaded file holding only bytes; each read of InputStream gets a new stream at
        /// position zero, so the data can be read more than once.
        /// </summary>
        private class Upload : HttpPostedFileBase
        {
            private readonly byte[] data;
            public Upload(byte[] data) { this.data = data; }
            public override int ContentLength { get { return data.Length; } }
            public override Stream InputStream { get { return new MemoryStream(data); } }
        }

        private PresentationFormat Registered()
        {
            var request = new ProductRegistrationRequest { Barcode = Barcode, ProductName = "Galetes", BrandName = "Marca" };
            request.Metadata["Units"] = "12";
            var format = ServiceTests.RegistrationService().RegisterProduct(request);
            // Set by hand, with no stored price behind it, so the scan result has a known system
            // average of 2.75 to show.
            format.Aggregates.AveragePrice = 2.75m;
            // Flushed and cleared so the controllers load the format, with this average, from the
            // database.
            db.Flush();
            return format;
        }

        [Fact]
        public void AnUploadedLabelShowsTheRegisteredProductWithThePriceRead()
        {
            var format = Registered();
            var position = new DetailedScanModel { Latitude = 41.38m, Longitude = 2.17m };
            // The label carries the barcode and the price written with a comma, 2,49, which the
            // result model gives back as 2.49m.
            var result = (ViewResult)Web.Controller<ScanController>().Index(position, new Upload(ServiceTests.Label(Barcode, "2,49")));

            Assert.Equal("Result", result.ViewName);
            var model = (ScanResultModel)result.Model;
            Assert.Equal(format.Id, model.UniqueIdentifier);
            // The units text "12" from the registration metadata comes back as the decimal 12m,
            // and the position's latitude passes straight through.
            Assert.Equal(new object[] { Barcode, "Galetes", "Marca", "Galetes Marca 12", 12m, 2.49m, 2.75m, 41.38m }, new object[] { model.Barcode, model.ProductName, model.BrandName, model.PresentationFormat, model.UnitsInPack, model.UserPrice, model.SystemOverAllAveragePrice, model.Latitude });

            // With no upload, the action redirects to NoResults and keeps the latitude in the
            // route.
            var none = Web.Controller<ScanController>().Index(position, null);
            Assert.Equal("NoResults", Web.Route(none, "Action"));
            Assert.Equal(41.38m, Web.Route(none, "latitude"));
        }

        [Fact]
        public void TryFindsTypedBarcodesAndTextsAndSendsTheRestToNoResults()
        {
            var format = Registered();
            // Each call resolves a new controller, and latitude 1 and longitude 2 tag every scan.
            Func<string, ActionResult> tryText = text => Web.Controller<ScanController>().Try(new ScanModel { Text = text, Latitude = 1, Longitude = 2 });
            Assert.Equal(format.Id, ((ScanResultModel)((ViewResult)tryText(Barcode)).Model).UniqueIdentifier);
            // The format's description finds the product just as its barcode does.
            Assert.Equal(format.Id, ((ScanResultModel)((ViewResult)tryText("Galetes Marca 12")).Model).UniqueIdentifier);

            var unknown = tryText("0000000000000");
            // A barcode that no product has is passed on as the barcode, together with price 0m
            // and the latitude.
            Assert.Equal(new object[] { "NoResults", "0000000000000", 0m, 1m }, new object[] { Web.Route(unknown, "Action"), Web.Route(unknown, "barcode"), Web.Route(unknown, "yourprice"), Web.Route(unknown, "latitude") });

            // NoResults reads its metadata from the query string, so the price stays the raw text
            // "2.49".
            var noResults = (NoResultModel)((ViewResult)Web.Controller<ScanController>("", "barcode=0000000000000&yourprice=2.49&latitude=1&longitude=2").NoResults("0000000000000")).Model;
            Assert.Equal("0000000000000", noResults.Barcode);
            Assert.Equal("2.49", noResults.FoundMetadata["yourprice"]);
        }

        [Fact]
        public void TheProfileShowsPointsBadgesAndStatistics()
        {
            string name = "member-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Guid member = Web.NewMember(name);
            // One traced login gives the UserAccess of 1 checked below.
            TestDatabase.Container.Resolve<IProfileService>().TraceLogin(member);
            // Earning the Tester badge accounts for the profile's 1000 points.
            TestDatabase.Container.Resolve<IBadgeService>().SaveEarnedBadge(TesterBadgeId, member);
            // A price by this member on a new format, so it is the only one the statistics page
            // lists.
            NewPrice(NewFormat(), Dao<UserDao>().Get(member), 1.25m, DateTime.Now);
            db.Flush();

            var profile = (NorvoFenProfile)((ViewResult)Web.Controller<ProfileController>(name).Index()).Model;
            Assert.Equal(1000, profile.Points);
            Assert.Equal("Tester", Assert.Single(profile.Badge).Badge.Name);

            var stadistics = (ViewResult)Web.Controller<ProfileController>(name).Stadistics();
            Assert.Equal(1, ((ProfileStadistics)stadistics.Model).UserAccess);
            // The statistics page passes the member's prices through ViewBag rather than through
            // the model.
            Assert.Equal(1.25m, Assert.Single((System.Collections.Generic.IEnumerable<ProductPrice>)stadistics.ViewBag.Prices).Price);

            var badges = Web.Controller<ProfileController>(name);
            Assert.Equal("Tester", ((Badge)((ViewResult)badges.Badge(TesterBadgeId)).Model).Name);
            // An unknown badge id redirects to Home.
            Assert.Equal("Home", Web.Route(badges.Badge(Guid.NewGuid()), "Controller"));
        }
    }
}
