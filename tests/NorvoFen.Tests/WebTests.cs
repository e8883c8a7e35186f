/*
 * Integration tests run against a test database opened by each TestDatabase scope and resolved
 * through its container. They check that the container injects controller dependencies, badge
 * workers and interception proxies. They also check that the Quartz jobs from JobConfig award a
 * badge and fill price aggregates, polling until both appear. Castle interceptors count DAO calls
 * to check paging, and add a pause to check the timing that LoggingAroundAdvice logs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Castle.DynamicProxy;
using Common.Logging;
using Common.Logging.Simple;
using NorvoFen.Domain.Contracts.Badges;
using NorvoFen.Domain.Contracts.Data;
using NorvoFen.Domain.Contracts.Services;
using NorvoFen.Domain.Entities;
using NorvoFen.Infrastructure.AOP;
using NorvoFen.Infrastructure.Badges;
using NorvoFen.Infrastructure.Data;
using NorvoFen.Mobile.Server;
using NorvoFen.Mobile.Server.Classes;
using NorvoFen.Mobile.Server.Controllers;
using NorvoFen.Services.Entities;
using Quartz;
using Spring.Context.Support;
using Xunit;
using static NorvoFen.Tests.DaoTests;

namespace NorvoFen.Tests
{
    public class WebTests
    {
        [Fact]
        public void TheWiringFillsControllersWorkersAndLoggedServices()
        {
            using (new TestDatabase())
            {
                var product = TestDatabase.Container.Resolve<ProductController>();
                Assert.All(new object[] { product.ProductRegistrationService, product.ProductPriceDao, product.PresentationFormatDao, product.PriceEvaluationService, product.ProfileService }, Assert.NotNull);
                // The price evaluation service must come back wrapped in a proxy, which is how the
                // advice gets around its calls.
                Assert.True(ProxyUtil.IsProxy(product.PriceEvaluationService));

                // Workers are looked up by object name in the Spring context, and the cast fails
                // if a name maps to another type.
                var tester = (TesterBadge)ContextRegistry.GetContext().GetObject<IBadgeWorker>("TesterBadge");
                Assert.Equal(TesterBadgeId, tester.BadgeId);
                var developer = (NorvoFenDeveloperBadge)ContextRegistry.GetContext().GetObject<IBadgeWorker>("NorvoFenDeveloperBadge");
                // The developer badge id comes from settings, while the tester badge id is
                // compared with the TesterBadgeId constant.
                Assert.Equal(new Guid(TestDatabase.Settings["NorvoFenDeveloperBadgeId"]), developer.BadgeId);
                Assert.NotNull(developer.UserDao);
                Assert.NotNull(developer.BadgeService);
            }
        }

        [Fact]
        public async Task TheJobsAwardBadgesAndComputeAggregatesInTheirOwnUnitOfWork()
        {
            // A unique name keeps reruns apart and lets the mail check below match only this
            // user's message.
            string name = "job-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Guid user, format;
            // Test data is written in its own unit of work and ended before the scheduler starts,
            // so the jobs can read it.
            UnitOfWork.Begin(TestDatabase.Factory);
            user = Web.NewMember(name);
            Dao<NorvoFenProfileDao>().SaveNew(user);
            var presentation = NewFormat();
            format = presentation.Id;
            // Two prices an hour apart, 1.00 then 2.00, should give an average of (1.00 + 2.00) /
            // 2 = 1.50 and a last known price of 2.00.
            NewPrice(presentation, Dao<UserDao>().Get(user), 1.00m, DateTime.Now.AddHours(-1));
            NewPrice(presentation, Dao<UserDao>().Get(user), 2.00m, DateTime.Now);
            UnitOfWork.End(TestDatabase.Factory, true);

            IScheduler scheduler = JobConfig.Start(TestDatabase.Factory, TestDatabase.Settings);
            bool done = false;
            try
            {
                // TriggerJob runs the jobs at once on scheduler threads, so the test has to poll
                // for their results.
                await scheduler.TriggerJob(new JobKey("TesterBadge"));
                await scheduler.TriggerJob(new JobKey("UpdatePresentationFormatAggregates"));
                // Polls at most 60 times, 500 ms apart, which is about 30 seconds, opening a fresh
                // scope for each read.
                for (int i = 0; i < 60 && !done; i++)
                {
                    await Task.Delay(500);
                    using (new TestDatabase())
                    {
                        done = Dao<NorvoFenProfileDao>().Get(user).Points == 1000 && Dao<PresentationFormatDao>().Get(format).Aggregates.AveragePrice != null;
                    }
                }
            }
            finally
            {
                // Shutdown(true) waits for running jobs, and it sits in finally so the scheduler
                // threads stop even if polling throws.
                await scheduler.Shutdown(true);
            }
            Assert.True(done);
            Assert.Contains(TestDatabase.Smtp.Messages.ToArray(), m => m.Contains("To: " + name + "@mail.example"));

            using (new TestDatabase())
            {
                // Single also asserts that the profile got exactly one badge.
                Assert.Equal(TesterBadgeId, Dao<NorvoFenProfileDao>().Get(user).Badge.Single().Badge.Id);
                Assert.Equal(1.50m, Dao<PresentationFormatDao>().Get(format).Aggregates.AveragePrice);
                Assert.Equal(2.00m, Dao<PresentationFormatDao>().Get(format).Aggregates.LastKnownPrice);
            }
        }

        [Fact]
        public void AWorkerAsksForEachPageOfPendingProfilesOnce()
        {
            using (new TestDatabase())
            {
                var badgeId = new Guid(TestDatabase.Settings["NorvoFenDeveloperBadgeId"]);
                for (int i = 0; i < 3; i++) Dao<NorvoFenProfileDao>().SaveNew(NewUser().Id);
                int total;
                // Counts the pending profiles before the worker runs, asking for page 1 with a
                // page size of 100.
                Dao<NorvoFenProfileDao>().GetPendingBadgeProfiles(badgeId, 1, 100, out total);
                var pages = new Calls();
                // The interceptor counts every call made through the DAO interface, so the
                // assertion holds only if the worker uses it just for page fetches.
                var dao = new ProxyGenerator().CreateInterfaceProxyWithTarget<INorvoFenProfileDao>(Dao<NorvoFenProfileDao>(), pages);
                new NorvoFenDeveloperBadge(dao, Dao<BadgeDao>(), TestDatabase.Container.Resolve<IBadgeService>(), badgeId) { UserDao = Dao<UserDao>() }.RunWorker();
                // Ceiling division, so a total of 3 gives (3 + 99) / 100 = 1 page and a total of
                // 250 gives 3 pages.
                Assert.Equal((total + 99) / 100, pages.Count);
            }
        }

        [Fact]
        public void LoggingAroundAdviceWritesEachServiceCall()
        {
            // The log adapter is global, so it is swapped for a capturing one and restored in
            // finally.
            var previous = LogManager.Adapter;
            var log = new CapturingLoggerFactoryAdapter();
            LogManager.Adapter = log;
            try
            {
                using (new TestDatabase())
                {
                    TestDatabase.Container.Resolve<IPictureEvaluationService>().EvaluateStrings(new List<string> { "res" }, 1, 2);
                    Assert.Contains(log.LoggerEvents, e => e.RenderedMessage == "Invoke NorvoFen.Services.DataProcessing.PictureEvaluationService.EvaluateStrings(System.Collections.Generic.List`1[System.String],1,2)");

                    var id = Guid.NewGuid();
                    // The timed service calls a timed DAO through the same advice, after a pause of 200 ms.
                    var advice = new LoggingAroundAdvice(true);
                    var dao = new ProxyGenerator().CreateInterfaceProxyWithTarget<INorvoFenProfileDao>(Dao<NorvoFenProfileDao>(), advice);
                    // The advice comes before Pause, so the 200 ms sleep falls inside the timed
                    // span; the same advice also wraps the DAO.
                    var timed = new ProxyGenerator().CreateInterfaceProxyWithTarget<IProfileService>(new ProfileService { NorvoFenProfileDao = dao }, advice, new Pause());
                    timed.Get(id);
                    // The DAO call ends, and is logged, inside the service call, so the last event
                    // is the service's own "Invoke ...;milliseconds" line.
                    var elapsed = Regex.Match(log.LastEvent.RenderedMessage, "^Invoke NorvoFen.Services.Entities.ProfileService.Get\\(" + id + "\\);(\\d+)$");
                    Assert.True(elapsed.Success);
                    Assert.InRange(int.Parse(elapsed.Groups[1].Value), 200, int.MaxValue);

                    // Without a DAO, Get throws; the advice logs at Error level and lets the
                    // exception through.
                    var failing = new ProxyGenerator().CreateInterfaceProxyWithTarget<IProfileService>(new ProfileService(), new LoggingAroundAdvice());
                    Assert.Throws<NullReferenceException>(() => failing.Get(id));
                    Assert.Equal(LogLevel.Error, log.LastEvent.Level);
                    Assert.Equal("Error at Invoke NorvoFen.Services.Entities.ProfileService.Get(" + id + ")", log.LastEvent.RenderedMessage);
                }
            }
            finally
            {
                LogManager.Adapter = previous;
            }
        }

        private class Calls : IInterceptor
        {
            public int Count;
            /// <summary>
            /// Proceed forwards the call to the real target once it has been counted.
            /// </summary>
            public void Intercept(IInvocation invocation) { Count++; invocation.Proceed(); }
        }

        private class Pause : IInterceptor
        {
            public void Intercept(IInvocation invocation) { Thread.Sleep(200); invocation.Proceed(); }
        }
    }
}
