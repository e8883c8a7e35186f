/*
 * Quartz job that looks up a badge worker in the Spring context under the name held in BadgeName
 * and runs it. It logs when it starts, and it catches and logs any exception, so failures stay
 * inside the job.
 */
using System;
using Common.Logging;
using Quartz;
using NorvoFen.Domain.Contracts.Badges;
using Spring.Context.Support;
using Spring.Objects.Factory;
using Spring.Scheduling.Quartz;

namespace NorvoFen.Infrastructure.Jobs {
    public class BadgeJob : QuartzJobObject {
        private static readonly ILog log = LogManager.GetLogger<BadgeJob>();
        /// <summary>
        /// Object name passed to the Spring context lookup in GetBadgeWorker.
        /// </summary>
        public string BadgeName { get; set; }

        public BadgeJob()
        {
            log.Info("Job created");
        }

        protected override void ExecuteInternal(IJobExecutionContext context)
        {
            try {
                log.InfoFormat("Starting BadgeWorker '{0}'", BadgeName);
                // The worker is looked up again each time the job runs, not kept from the
                // constructor.
                IBadgeWorker worker = GetBadgeWorker(BadgeName);
                if (worker == null) {
                    throw new ArgumentException("BadgeWorker with name '{0}' not found in Container", "BadgeName");
                }
                worker.RunWorker();
            } catch (Exception ex) {
                log.Error(string.Format("Error executing BadgeWork '{0}'", BadgeName), ex);
            }
        }

        private IBadgeWorker GetBadgeWorker(string name)
        {
            IObjectFactory ctx = ContextRegistry.GetContext();
            return ctx.GetObject<IBadgeWorker>(name);
        }
    }
}
