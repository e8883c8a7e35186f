using System.Collections.Specialized;
using System.Threading;
using System.Threading.Tasks;
using NHibernate;
using NorvoFen.Infrastructure.Jobs;
using NorvoFen.Mobile.Server.Classes;
using Quartz;
using Quartz.Impl;
using Quartz.Impl.Matchers;

namespace NorvoFen.Mobile.Server
{
    /// <summary>
    /// Schedules one BadgeJob for each badge worker and UpdatePresentationFormatAggregatesJob, on
    /// the cron schedules of the settings; each run is one unit of work. The jobs run one at a
    /// time, so two badge jobs never add points to the same profile at once.
    /// </summary>
    public static class JobConfig
    {
        public static readonly string[] BadgeWorkers = { "TesterBadge", "NorvoFenDeveloperBadge" };

        public static IScheduler Start(ISessionFactory sessionFactory, NameValueCollection settings)
        {
            IScheduler scheduler = new StdSchedulerFactory(new NameValueCollection { { "quartz.threadPool.threadCount", "1" } }).GetScheduler().Result;
            scheduler.ListenerManager.AddJobListener(new UnitOfWorkJobListener(sessionFactory), GroupMatcher<JobKey>.AnyGroup());
            foreach (string worker in BadgeWorkers)
            {
                Schedule(scheduler, JobBuilder.Create<BadgeJob>().WithIdentity(worker).UsingJobData("BadgeName", worker).Build(), settings["BadgeJobSchedule"]);
            }
            Schedule(scheduler, JobBuilder.Create<UpdatePresentationFormatAggregatesJob>().WithIdentity("UpdatePresentationFormatAggregates").Build(), settings["UpdatePresentationFormatAggregatesJobSchedule"]);
            scheduler.Start().Wait();
            return scheduler;
        }

        private static void Schedule(IScheduler scheduler, IJobDetail job, string cron)
        {
            scheduler.ScheduleJob(job, TriggerBuilder.Create().WithCronSchedule(cron).Build()).Wait();
        }

        private class UnitOfWorkJobListener : IJobListener
        {
            private readonly ISessionFactory sessionFactory;

            public UnitOfWorkJobListener(ISessionFactory sessionFactory)
            {
                this.sessionFactory = sessionFactory;
            }

            public string Name { get { return "UnitOfWork"; } }

            public Task JobToBeExecuted(IJobExecutionContext context, CancellationToken cancellationToken = default(CancellationToken))
            {
                UnitOfWork.Begin(sessionFactory);
                return Task.CompletedTask;
            }

            public Task JobExecutionVetoed(IJobExecutionContext context, CancellationToken cancellationToken = default(CancellationToken))
            {
                return Task.CompletedTask;
            }

            public Task JobWasExecuted(IJobExecutionContext context, JobExecutionException jobException, CancellationToken cancellationToken = default(CancellationToken))
            {
                UnitOfWork.End(sessionFactory, jobException == null);
                return Task.CompletedTask;
            }
        }
    }
}
