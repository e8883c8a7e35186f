// Stand-in for AopAlliance's IMethodInvocation and Spring.NET's AbstractLoggingAdvice
// (Spring.Aop), which are not served here: the proxying is handed to Castle DynamicProxy, whose
// interceptor this advice is.
using System;
using System.Reflection;
using Castle.DynamicProxy;
using Common.Logging;

namespace AopAlliance.Intercept
{
    /// <summary>
    /// One call that an advice intercepts.
    /// </summary>
    public interface IMethodInvocation
    {
        Type TargetType { get; }
        object[] Arguments { get; }
        MethodInfo Method { get; }
        /// <summary>
        /// Runs the intercepted method and gives its result.
        /// </summary>
        object Proceed();
    }
}

namespace Spring.Aspects.Logging
{
    using AopAlliance.Intercept;

    public abstract class AbstractLoggingAdvice : IInterceptor
    {
        public void Intercept(IInvocation invocation)
        {
            var log = LogManager.GetLogger(invocation.TargetType ?? invocation.Method.DeclaringType);
            if (IsLogEnabled(log))
            {
                invocation.ReturnValue = InvokeUnderLog(new MethodInvocation(invocation), log);
            }
            else
            {
                invocation.Proceed();
            }
        }

        protected abstract object InvokeUnderLog(IMethodInvocation invocation, ILog log);

        protected virtual bool IsLogEnabled(ILog log)
        {
            return log.IsTraceEnabled;
        }

        private class MethodInvocation : IMethodInvocation
        {
            private readonly IInvocation invocation;

            public MethodInvocation(IInvocation invocation)
            {
                this.invocation = invocation;
            }

            public Type TargetType { get { return invocation.TargetType; } }
            public object[] Arguments { get { return invocation.Arguments; } }
            public MethodInfo Method { get { return invocation.Method; } }

            public object Proceed()
            {
                invocation.Proceed();
                return invocation.ReturnValue;
            }
        }
    }
}
