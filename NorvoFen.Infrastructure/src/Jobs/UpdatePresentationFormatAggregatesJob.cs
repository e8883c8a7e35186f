using System;
using Common.Logging;
using Quartz;
using NorvoFen.Domain.Contracts.Data;
using Spring.Context.Support;
using Spring.Scheduling.Quartz;

namespace NorvoFen.Infrastructure.Jobs
{
    /// <summary>
    /// Job to automatically update all presentation format aggregates by calling <see cref="IPresentationFormatDao.UpdatePresentationFormatAggregates"/>
    /// </summary>
    public class UpdatePresentationFormatAggregatesJob : QuartzJobObject
    {
        private static readonly ILog log = LogManager.GetLogger<UpdatePresentationFormatAggregatesJob>();

        /// <summary>
        /// Constructor.
        /// Immediately, the IPresentationFormatDao instance is obtained from the spring context, so no service locator is needed afterwards.
        /// </summary>
        public UpdatePresentationFormatAggregatesJob()
        {
            // Runs once per job instance; if the context lacks an IPresentationFormatDao,
            // construction fails before any run.
            PresentationFormatDao = ContextRegistry.GetContext().GetObject<IPresentationFormatDao>();
        }

        /// <summary>
        /// The instance of IPresentationFormatDao that will be called to execute the aggregates.
        /// </summary>
        public IPresentationFormatDao PresentationFormatDao { get; set; }

        /// <summary>
        /// This method will be executed when the trigger matches and calls the UpdatePresentationFormatAggregates method of IPresentationFormatDao
        /// </summary>
        /// <param name="context"></param>
        protected override void ExecuteInternal(IJobExecutionContext context)
        {
            log.Info("Launching job");
            try
            {
                // The property is publicly settable, so it is checked again at each run.
                if (PresentationFormatDao == null)
                {
                    throw new ArgumentNullException("No PresentationFormatDao has been set");
                }
                PresentationFormatDao.UpdatePresentationFormatAggregates();
            }
            catch (Exception ex)
            {
                // Errors are logged, not rethrown, so the scheduler keeps the job on its trigger.
                log.Error("Background job failed", ex);
            }
        }
    }
}
