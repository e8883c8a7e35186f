using System.Web.Mvc;
using log4net;

namespace NorvoFen.Mobile.Server.Classes
{
    /// <summary>
    /// Logs the action's exception with log4net before MVC's error handling shows the error page.
    /// </summary>
    public class Log4NetHandleErrorAttribute : HandleErrorAttribute
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(Log4NetHandleErrorAttribute));

        public override void OnException(ExceptionContext filterContext)
        {
            log.Error(filterContext.Exception.Message, filterContext.Exception);
            base.OnException(filterContext);
        }
    }
}
