/*
 * Tests the NHibernate DAOs against the test database: paging and deletion on stores, profiles and
 * badges, the default store, exact alias lookup and the price queries. Static helpers build DAOs
 * on the shared session factory and save users, formats and prices. A new TestDatabase per test is
 * disposed afterwards, and db.Flush() separates writes from the reads that check them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorvoFen.Domain.Entities;
using NorvoFen.Infrastructure.Data;
using Spring.Data.NHibernate.Generic.Support;
using Xunit;

namespace NorvoFen.Tests
{
    public class DaoTests : IDisposable
    {
        /// <summary>
        /// A badge that the test database must already hold, since its EarnedTimes is read. Earning
        /// it gives 1000 points.
        /// </summary>
        public static readonly Guid TesterBadgeId = new Guid("b0000000-0000-0000-0000-000000000001");
        private readonly TestDatabase db = new TestDatabase();

        /// <summary>
        /// Builds a new DAO on TestDatabase's session factory, so DAO types used here need a public
        /// parameterless constructor.
        /// </summary>
        public static T Dao<T>() where T : HibernateDaoSupport, new()
        {
            return new T { SessionFactory = TestDatabase.Factory };
        }

        public void Dispose() { db.Dispose(); }

        public static User NewUser(string name = null)
        {
            var user = new User { UserName = name ?? "user-" + Guid.NewGuid(), LastActivityDate = DateTime.Now };
            Dao<UserDao>().Save(user);
            return user;
        }

        /// <summary>
        /// Each format gets its own new Product, and the barcode is a random 32-hex-digit string
        /// unless one is given.
        /// </summary>
        public static PresentationFormat NewFormat(string barcode = null)
        {
            var product = new Product { Name = "Llet" };
            Dao<ProductDao>().Save(product);
            var format = new PresentationFormat { Product = product, Barcode = barcode ?? Guid.NewGuid().ToString("N"), Description = "Llet 1 l" };
            Dao<PresentationFormatDao>().Save(format);
            return format;
        }

        public static ProductPrice NewPrice(PresentationFormat format, User user, decimal price, DateTime date)
        {
            // The DateTime is split into a date and a time of day. Every price lies at the same
            // point, which the map test reads back.
            var p = new ProductPrice { PresentationFormat = format, User = user, Price = price, Date = date.Date, Time = date.TimeOfDay, Latitude = 41.38m, Longitude = 2.17m };
            Dao<ProductPriceDao>().Save(p);
            return p;
        }

        [Fact]
        public void SavesAndGetsAnEntityAndPagesThroughTheTable()
        {
            var dao = Dao<StoreDao>();
            var store = new Store { Name = "Mercat" };
            dao.Save(store);
            for (int i = 0; i < 2; i++) dao.Save(new Store { Name = "Botiga" + i });
            db.Flush();

            Assert.Equal("Mercat", dao.Get(store.Id).Name);
            // A reloaded store equals the saved one, while two unsaved stores are not equal.
            Assert.Single(new HashSet<Store> { store, dao.Get(store.Id) });
            Assert.NotEqual(new Store(), new Store());
            int totalPages;
            var all = dao.Get(1, 1000, out totalPages).ToList();
            Assert.Equal(1, totalPages);
            Assert.Contains(all, s => s.Id == store.Id);
            int count = all.Count;
            // Pages are 1-based, so page 2 of size 2 holds rows 3 and 4. With 3 rows it has 1 row,
            // and there are (3 + 1) / 2 = 2 pages. A page or size of 0 throws ArgumentException.
            Assert.Equal(Math.Min(2, count - 2), dao.Get(2, 2, out totalPages).Count());
            Assert.Equal((count + 1) / 2, totalPages);
            Assert.Throws<ArgumentException>(() => dao.Get(0, 10, out totalPages));
            Assert.Throws<ArgumentException>(() => dao.Get(1, 0, out totalPages));

            dao.DeleteById(store.Id);
            db.Flush();
            Assert.Null(dao.Get(store.Id));
        }

        [Fact]
        public void ProfilesEarnBadgesOnceAndLeaveThePendingList()
        {
            var profiles = Dao<NorvoFenProfileDao>();
            var user = NewUser();
            var profile = profiles.SaveNew(user.Id);
            // SaveNew returns the existing profile for a user who already has one.
            Assert.Same(profile, profiles.SaveNew(user.Id));
            Assert.NotEqual(profile, profiles.SaveNew(NewUser().Id));
            db.Flush();

            int total;
            var pending = profiles.GetPendingBadgeProfiles(TesterBadgeId, 1, 100000, out total).ToList();
            Assert.Contains(pending, p => p.Id == user.Id);
            // With a page larger than all the rows, total equals the rows returned. Here page 0
            // throws ArgumentOutOfRangeException, not ArgumentException.
            Assert.Equal(pending.Count, total);
            Assert.False(Dao<BadgeDao>().HasEarnedBadge(TesterBadgeId, user.Id));
            Assert.Throws<ArgumentOutOfRangeException>(() => profiles.GetPendingBadgeProfiles(TesterBadgeId, 0, 10, out total));

            // EarnedTimes is nullable, so a badge never earned counts from 0.
            var earnedBefore = Dao<BadgeDao>().Get(TesterBadgeId).EarnedTimes ?? 0;
            profiles.SaveEarnedBadge(TesterBadgeId, user.Id);
            db.Flush();

            var stored = profiles.Get(user.Id);
            // Earning the badge adds 1000 points, records it once, raises EarnedTimes by 1 and
            // removes the user from the pending list.
            Assert.Equal(1000, stored.Points);
            Assert.Equal(TesterBadgeId, stored.Badge.Single().Badge.Id);
            Assert.Equal(earnedBefore + 1, Dao<BadgeDao>().Get(TesterBadgeId).EarnedTimes);
            Assert.True(Dao<BadgeDao>().HasEarnedBadge(TesterBadgeId, user.Id));
            Assert.DoesNotContain(profiles.GetPendingBadgeProfiles(TesterBadgeId, 1, 100000, out total), p => p.Id == user.Id);
        }

        [Fact]
        public void TheDefaultStoreIsCreatedOnceAndAliasesMatchExactly()
        {
            var stores = Dao<StoreDao>();
            var store = stores.GetDefaultStore();
            db.Flush();
            Assert.Equal(store.Id, stores.GetDefaultStore().Id);

            var format = NewFormat();
            var aliases = Dao<ProductAliasDao>();
            aliases.Save(new ProductAlias { Alias = format.Barcode, PresentationFormat = format });
            db.Flush();
            Assert.Equal(format.Id, aliases.GetProductsByAlias(format.Barcode).Single().PresentationFormat.Id);
            // Aliases match exactly, so the barcode without its first character finds nothing.
            Assert.Empty(aliases.GetProductsByAlias(format.Barcode.Substring(1)));
        }

        [Fact]
        public void PriceQueriesGroupAndAggregateTheStoredPrices()
        {
            var user = NewUser();
            var format = NewFormat();
            var now = DateTime.Now;
            // Five prices are saved: 2.00 and 3.00 today, 4.00 a year ago, 9.00 ten years ago and
            // 1.00 tomorrow.
            var today1 = NewPrice(format, user, 2.00m, now.Date.AddHours(9));
            var today2 = NewPrice(format, user, 3.00m, now.Date.AddHours(10));
            NewPrice(format, user, 4.00m, now.AddYears(-1));
            NewPrice(format, user, 9.00m, now.AddYears(-10));
            var latest = NewPrice(format, user, 1.00m, now.AddDays(1));
            db.Flush();
            Dao<PresentationFormatDao>().UpdatePresentationFormatAggregates();
            db.Flush();

            var aggregates = Dao<PresentationFormatDao>().Get(format.Id).Aggregates;
            // The last known price is the latest one, tomorrow's 1.00, and the average is (2 + 3 +
            // 4 + 9 + 1) / 5 = 3.80.
            Assert.Equal(1.00m, aggregates.LastKnownPrice);
            Assert.Equal(3.80m, aggregates.AveragePrice);
            Assert.Equal(1.00m, aggregates.MiniumPrice);
            Assert.Equal(9.00m, aggregates.MaxiumPrice);
            Assert.NotNull(aggregates.ComputeDate);

            var prices = Dao<ProductPriceDao>();
            var history = prices.GetPriceHistory(format.Id).OrderBy(h => h.Date).ToList();
            // The ten-year-old 9.00 is absent, and today's 2.00 and 3.00 form one day averaging
            // 2.50.
            Assert.Equal(new[] { 4.00m, 2.50m, 1.00m }, history.Select(h => h.AveragePrice));
            Assert.Equal(now.Date, history[1].Date);

            var map = prices.GetPriceMap(today1.Id).ToList();
            // The map holds only today's and tomorrow's prices, each carrying the format's 3.80
            // average.
            Assert.Equal(new[] { 1.00m, 2.00m, 3.00m }, map.Select(m => m.Price).OrderBy(p => p));
            Assert.All(map, m => Assert.Equal(3.80m, m.AveragePrice));
            Assert.All(map, m => Assert.Equal(41.38m, m.Latitude));

            var detail = prices.GetPriceDetail(today1.Id);
            Assert.Equal(5, detail.SeenTimes);
            Assert.Equal(now.AddYears(-10).Date, detail.FirstSeen);
            Assert.Equal(now.AddDays(1).Date, detail.LastSeen);
            Assert.Equal(3, detail.YearlyInfo.Count);
            // This year's average is (2 + 3 + 1) / 3 = 2.00, which counts tomorrow's price.
            Assert.Equal(2.00m, detail.YearlyInfo.Single(y => y.Year == now.Year).Average);
            Assert.Null(prices.GetPriceDetail(Guid.NewGuid()));

            var last = prices.GetLastestUserPrices(user.Id, 2).ToList();
            // Newest first: tomorrow's price, then today's 10:00 one.
            Assert.Equal(new[] { latest.Id, today2.Id }, last.Select(p => p.Id));
        }
    }
}
