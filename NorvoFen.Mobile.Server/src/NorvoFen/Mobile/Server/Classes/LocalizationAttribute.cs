/*
 * Runs before each action it is applied to and sets the culture on the current thread, so
 * formatting and resource lookups in the action and its view use it.
 */
using System.Globalization;
using System.Threading;
using System.Web.Mvc;

namespace NorvoFen.Mobile.Server.Classes
{
    /// <summary>
    /// Sets the request's culture and UI culture from the browser's first language, ca-ES when it
    /// sends none.
    /// </summary>
    public class LocalizationAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            var languages = filterContext.HttpContext.Request.UserLanguages;
            // A header entry such as "en-US;q=0.8" keeps only "en-US", since the weight after the
            // semicolon is cut off.
            string language = languages != null && languages.Length > 0 ? languages[0].Split(';')[0] : "ca-ES";
            CultureInfo culture;
            try
            {
                culture = CultureInfo.CreateSpecificCulture(language);
            }
            catch (CultureNotFoundException)
            {
                // An unrecognised language name falls back to the same ca-ES default as a missing
                // header.
                culture = CultureInfo.CreateSpecificCulture("ca-ES");
            }
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;
        }
    }
}
