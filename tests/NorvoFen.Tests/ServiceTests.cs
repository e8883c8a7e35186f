/*
 * Tests the services directly, each wired by hand with its DAOs or with a mail recorder, on a test
 * database rolled back after each test. Label draws a product label image that this file and the
 * scan tests both read back, and RegistrationService builds the registration service they share.
 * The tests find a registered product from strings and evaluate a price before and after the
 * aggregates are recomputed. They also grant a badge and check its points and mail, and send a
 * real message to the shared SMTP sink.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net.Mail;
using NorvoFen.Domain.Contracts.Services;
using NorvoFen.Domain.Entities;
using NorvoFen.Domain.Model;
using NorvoFen.Infrastructure.Data;
using NorvoFen.Services;
using NorvoFen.Services.DataProcessing;
using NorvoFen.Services.Entities;
using Xunit;
using static NorvoFen.Tests.DaoTests;

namespace NorvoFen.Tests
{
    public class ServiceTests : IDisposable
    {
        private readonly TestDatabase db = new TestDatabase();

        public void Dispose() { db.Dispose(); }

        /// <summary>
        /// A PNG of a product label: an EAN-13 barcode above a printed price.
        /// </summary>
        public static byte[] Label(string barcode, string price)
        {
            // The barcode is drawn at 400 by 150 pixels, and the 600 by 400 canvas leaves room for
            // the price below it.
            var writer = new ZXing.BarcodeWriter { Format = ZXing.BarcodeFormat.EAN_13, Options = { Width = 400, Height = 150 } };
            using (var label = new Bitmap(600, 400))
            using (var g = Graphics.FromImage(label))
            using (var font = new Font(FontFamily.GenericSansSerif, 60))
            using (var png = new MemoryStream())
            {
                // A white background, then the barcode at (100, 20), ending near y 170, then the
                // price at (180, 230) below it, in 60-point black.
                g.Clear(Color.White);
                g.DrawImage(writer.Write(barcode), 100, 20);
                g.DrawString(price, font, Brushes.Black, 180, 230);
                label.Save(png, ImageFormat.Png);
                // The bytes are copied out before the using blocks dispose the stream.
                return png.ToArray();
            }
        }

        public static ProductRegistrationService RegistrationService()
        {
            // Sets seven DAOs, each obtained through Dao, so this file and the scan tests register
            // products in the same way.
            return new ProductRegistrationService
            {
                ProductDao = Dao<ProductDao>(), ProductCategoryDao = Dao<ProductCategoryDao>(), ProductAliasDao = Dao<ProductAliasDao>(),
                PresentationFormatDao = Dao<PresentationFormatDao>(), UserDao = Dao<UserDao>(),
                ProductPriceDao = Dao<ProductPriceDao>(), StoreDao = Dao<StoreDao>()
            };
        }

        [Fact]
        public void APictureGivesItsBarcodeAndItsPrice()
        {
            // The one engine reads both barcodes and text.
            var engine = new AtalasoftORCEngine();
            var service = new PictureEvaluationService { BarcodeReader = engine, TextReader = engine };
            // The zeros are the position passed to the evaluation.
            var texts = service.EvaluatePicture(Label("5901234123457", "2,49"), 0, 0);

            Assert.Contains(texts, t => t.Type == PictureText.TextType.BARCODE && t.Text == "5901234123457");
            Assert.Contains(texts, t => t.Type == PictureText.TextType.PRICE && t.Text == "2,49");
        }

        [Fact]
        public void ARegisteredProductIsFoundAndItsPricesEvaluated()
        {
            var request = new ProductRegistrationRequest { Barcode = Guid.NewGuid().ToString("N"), ProductName = "Galetes", BrandName = "Marca" };
            request.Metadata["Units"] = "12";
            var format = RegistrationService().RegisterProduct(request);
            db.Flush();

            var pictures = new PictureEvaluationService { ProductAliasDao = Dao<ProductAliasDao>() };
            // Of the two strings only the barcode finds the product, so exactly one result comes
            // back.
            Assert.Equal(format.Id, pictures.EvaluateStrings(new List<string> { "x", request.Barcode }, 0, 0).Single().ProductId);
            // The description built from the name, brand and units also finds the product.
            Assert.Equal(format.Id, pictures.EvaluateStrings(new List<string> { "Galetes Marca 12" }, 0, 0).Single().ProductId);

            var user = NewUser();
            // Registered at 2.00, then joined by a 4.00 price stored directly, for an average of
            // 3.00 once the aggregates are computed.
            var price = RegistrationService().RegisterPrice(new PriceRegistrationRequest { UserId = user.Id, PresentationFormatId = format.Id, Price = 2.00m, Latitude = 1, Longitude = 2 });
            NewPrice(Dao<PresentationFormatDao>().Get(format.Id), user, 4.00m, DateTime.Now);
            db.Flush();
            var evaluation = new PriceEvaluationService { ProductPriceDao = Dao<ProductPriceDao>() };
            // The aggregates are not yet computed, so the evaluation is UNKNOWN; an id that
            // matches no price gives null.
            Assert.Equal(PriceEvaluationResult.EvaluationType.UNKNOWN, evaluation.EvaluatePrice(price.Id, 2.00m, 0, 0).SystemEvaluation);
            Assert.Null(evaluation.EvaluatePrice(Guid.NewGuid(), 2.00m, 0, 0));
            // Recomputing the aggregates sets the format's average to that of 2.00 and 4.00, which
            // is 3.00.
            Dao<PresentationFormatDao>().UpdatePresentationFormatAggregates();
            db.Flush();

            var stored = Dao<ProductPriceDao>().Get(price.Id);
            // The registration stored the price under the Default store, since the request named
            // none.
            Assert.Equal(new object[] { user.Id, "Default", format.Id, 2.00m }, new object[] { stored.User.Id, stored.Store.Name, stored.PresentationFormat.Id, stored.Price });
            // Against the average of 3.00, 2.99 is GOOD, 3.00 is REGULAR and 3.01 is BAD.
            Assert.Equal(PriceEvaluationResult.EvaluationType.GOOD, evaluation.EvaluatePrice(price.Id, 2.99m, 0, 0).SystemEvaluation);
            Assert.Equal(PriceEvaluationResult.EvaluationType.REGULAR, evaluation.EvaluatePrice(price.Id, 3.00m, 0, 0).SystemEvaluation);
            Assert.Equal(PriceEvaluationResult.EvaluationType.BAD, evaluation.EvaluatePrice(price.Id, 3.01m, 0, 0).SystemEvaluation);
            Assert.Equal(3.00m, evaluation.EvaluatePrice(price.Id, 3.01m, 0, 0).SystemGlobalAveragePrice);
        }

        /// <summary>
        /// Records each mail as its recipient and subject joined by a colon, instead of sending it.
        /// </summary>
        private class SentMail : IEmailService
        {
            public List<string> Sent = new List<string>();
            public void SendMail(MailMessage email) { Sent.Add(email.To + ":" + email.Subject); }
            public void SendMail(string to, string subject, string message, bool isBodyHtml = true) { Sent.Add(to + ":" + subject); }
            public void SendMail(string from, string to, string subject, string message, bool isBodyHtml = true) { Sent.Add(to + ":" + subject); }
        }

        [Fact]
        public void AnEarnedBadgeAddsItsPointsAndIsMailed()
        {
            var user = NewUser();
            Dao<MembershipDao>().Save(new Membership { Id = user.Id, Email = "guanyador@mail.example" });
            var profiles = new ProfileService { NorvoFenProfileDao = Dao<NorvoFenProfileDao>() };
            // Two logins, each flushed, count as two accesses.
            profiles.TraceLogin(user.Id);
            db.Flush();
            profiles.TraceLogin(user.Id);
            db.Flush();
            Assert.Equal(2, profiles.Get(user.Id).Stadistics.UserAccess);

            var mail = new SentMail();
            var badges = new BadgeService { NorvoFenProfileDao = Dao<NorvoFenProfileDao>(), MembershipDao = Dao<MembershipDao>(), BadgeDao = Dao<BadgeDao>(), EmailService = mail };
            // Earning the badge adds its points to the profile and sends a mail, through the
            // recorder, to the address stored in the membership.
            badges.SaveEarnedBadge(TesterBadgeId, user.Id);
            db.Flush();

            var profile = profiles.Get(user.Id);
            Assert.Equal(1000, profile.Points);
            Assert.Equal(TesterBadgeId, profile.Badge.Single().Badge.Id);
            // The subject names the badge that was earned.
            Assert.Equal("guanyador@mail.example:Has guanyat el badge 'Tester'!", mail.Sent.Single());
        }

        [Fact]
        public void EmailServiceDeliversToTheSmtpServer()
        {
            // Drains mail left by earlier tests, since one sink serves the whole run.
            while (TestDatabase.Smtp.Messages.TryTake(out _)) { }
            var service = new EmailService("127.0.0.1", TestDatabase.Smtp.Port, false) { DefaultSender = "norvofen@mail.example" };
            service.SendMail("usuari@mail.example", "Hola", "Missatge de prova", false);

            string message;
            // Delivery reaches the sink on its own thread, so the test waits up to 10000
            // milliseconds.
            Assert.True(TestDatabase.Smtp.Messages.TryTake(out message, 10000));
            Assert.Contains("To: usuari@mail.example", message);
            Assert.Contains("Missatge de prova", message);
        }
    }
}
