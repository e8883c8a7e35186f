// Stand-in for Spring.NET's QuartzJobObject (Spring.Scheduling.Quartz), which is not served here:
// a Quartz 3 job whose properties are set from its job data before ExecuteInternal runs.
using System.Threading.Tasks;
using Quartz;

namespace Spring.Scheduling.Quartz
{
    public abstract class QuartzJobObject : IJob
    {
        public Task Execute(IJobExecutionContext context)
        {
            foreach (var entry in context.MergedJobDataMap)
            {
                var property = GetType().GetProperty(entry.Key);
                if (property != null && property.CanWrite)
                {
                    property.SetValue(this, entry.Value);
                }
            }
            ExecuteInternal(context);
            return Task.CompletedTask;
        }

        protected abstract void ExecuteInternal(IJobExecutionContext context);
    }
}
