using System;
using System.Diagnostics;
using AopAlliance.Intercept;
using Common.Logging;
using NorvoFen.Domain.Contracts.Services;
using Spring.Aspects.Logging;

namespace NorvoFen.Infrastructure.AOP
{
   /// <summary>
   /// A simple logging advice for around advices.
   /// </summary>
   /// 
   /// <remarks>It uses Common Logging and writes each invocation to the log
   /// at the configured log level.
   /// 
   /// <para>The class name used when logging is the full name of the target type:
   /// <c>"targetType.Namespace.targetType.Name"</c>.</para>
   /// 
   /// <para>In addition to method entry logging, you can also specify to track
   /// the execution time (time taken, in milliseconds) of the method on the
   /// target type and write that information to the log. Turning on the execution
   /// time information affects the performance of the invoked method and returns,
   /// since the time taken is calculated using the <code>System.Diagnostics.StopWatch</code>
   /// </para>
   /// 
   /// </remarks>
   public class LoggingAroundAdvice : AbstractLoggingAdvice
   {
      #region Constructors

      /// <summary>
      /// Default No-Arg constructor.
      /// </summary>
      public LoggingAroundAdvice()
      {
         // Trace is the default level, so entry messages appear only where the log has trace
         // enabled.
         Initialize();
      }

      /// <summary>
      /// Chains to the default constructor so LogLevel is set before time tracking is configured.
      /// </summary>
      public LoggingAroundAdvice(bool logExecuteTime) : this()
      {
         this.LogExecuteTime = logExecuteTime;
      }
      #endregion Constructors

      #region Fields

      private bool _LogExecuteTime;
      /// <summary>Controls whether to track and write execution time of
      /// the invoked method and return to the log</summary>
      public bool LogExecuteTime
      {
         get { return _LogExecuteTime; }
         set { _LogExecuteTime = value; }
      }
      #endregion Fields

      /// <summary>
      /// The level at which messages are written to the log.
      /// </summary>
      protected LogLevel LogLevel { get; set; }

      #region Methods

      private void Initialize()
      {
         LogLevel = LogLevel.Trace;
      }
      protected override object InvokeUnderLog(IMethodInvocation invocation, ILog log)
      {
         try
         {
            // With time tracking on, no separate entry message is written. One message with the
            // elapsed time is logged after the call, even when the call throws.
            if (LogExecuteTime)
            {
               return InvokeUnderLogWithTimeTrack(invocation, log);
            }
            else
            {
               var message = GetCallingInformation(invocation);
               WriteLog(log, message);
               return invocation.Proceed();
            }
         }
         #region Instrumentation
         catch(Exception ex)
         {
            // Failures are always logged at Error, whatever LogLevel is configured.
            var message = GetCallingInformation(invocation);
            log.Error(string.Format("Error at {0}", message), ex);
            throw;
         }
         #endregion
      }

      /// <summary>
      /// Write given message to the log at the configured LogLevel.
      /// </summary>
      /// <param name="log"></param>
      /// <param name="message"></param>
      protected virtual void WriteLog(ILog log, string message)
      {
         // All writes at Trace, Off writes nothing, and any other value falls back to Info.
         switch (LogLevel)
         {
            case LogLevel.All:
               log.Trace(message);
               break;
            case LogLevel.Debug:
               log.Debug(message);
               break;
            case LogLevel.Error:
               log.Error(message);
               break;
            case LogLevel.Fatal:
               log.Fatal(message);
               break;
            case LogLevel.Info:
               log.Info(message);
               break;
            case LogLevel.Trace:
               log.Trace(message);
               break;
            case LogLevel.Warn:
               log.Warn(message);
               break;
            case LogLevel.Off:
               break;
            default:
               log.Info(message);
               break;
         }
      }

      protected virtual void WriteLog(ILog log, string message, Exception ex)
      {
         switch (LogLevel)
         {
            case LogLevel.All:
               log.Trace(message, ex);
               break;
            case LogLevel.Debug:
               log.Debug(message, ex);
               break;
            case LogLevel.Error:
               log.Error(message, ex);
               break;
            case LogLevel.Fatal:
               log.Fatal(message, ex);
               break;
            case LogLevel.Info:
               log.Info(message, ex);
               break;
            case LogLevel.Trace:
               log.Trace(message, ex);
               break;
            case LogLevel.Warn:
               log.Warn(message, ex);
               break;
            case LogLevel.Off:
               break;
            default:
               log.Info(message, ex);
               break;
         }
      }

      /// <summary>
      /// Must agree with WriteLog. All checks the trace switch, while Off and unknown levels report
      /// logging as disabled.
      /// </summary>
      protected override bool IsLogEnabled(ILog log)
      {
         switch (LogLevel)
         {
            case LogLevel.All:
            case LogLevel.Trace:
               return log.IsTraceEnabled;
            case LogLevel.Debug:
               return log.IsDebugEnabled;
            case LogLevel.Error:
               return log.IsErrorEnabled;
            case LogLevel.Fatal:
               return log.IsFatalEnabled;
            case LogLevel.Info:
               return log.IsInfoEnabled;
            case LogLevel.Warn:
               return log.IsWarnEnabled;
            case LogLevel.Off:
            default:
               return false;
         }
      }
      /// <summary>
      /// Performs the actual invocation as per interface contract.
      /// </summary>
      protected virtual object InvokeUnderLogWithTimeTrack(IMethodInvocation invocation, ILog log)
      {
         //Time track enabled, on this call's own stopwatch, so nested and concurrent
         //calls keep their own times
         var sw = Stopwatch.StartNew();
         try
         {
            //call the actual method
            return invocation.Proceed();
         }
         finally
         {
            // The stopwatch is stopped before writing, so time spent logging is not counted.
            sw.Stop();
            WriteTimeInformation(invocation, log, sw);
         }
      }

      protected virtual string GetCallingInformation(IMethodInvocation invocation)
      {
         var targetName = invocation.TargetType.FullName;
         // Null arguments give empty parentheses, e.g. "Invoke My.Ns.Service.Get()". Otherwise the
         // arguments are comma-joined: "Get(42,abc)".
         var args = invocation.Arguments != null
                       ? string.Join(",", invocation.Arguments)
                       : string.Empty;
         return string.Format("Invoke {0}.{1}({2})", targetName, invocation.Method.Name, args);
      }

      protected virtual void WriteTimeInformation(IMethodInvocation invocation, ILog log, Stopwatch swLocal)
      {
         // The elapsed milliseconds follow a semicolon, e.g. "Invoke My.Ns.Service.Get(42);15".
         var message = string.Join(";", GetCallingInformation(invocation), swLocal.ElapsedMilliseconds);
         WriteLog(log, message);
      }
      #endregion
   }
}
