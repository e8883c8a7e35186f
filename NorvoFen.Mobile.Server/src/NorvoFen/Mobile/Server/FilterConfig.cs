/*
 * Registers two global error filters, Log4NetHandleErrorAttribute first and then
 * HandleErrorAttribute, for every controller action.
 */
using System.Web;
using System.Web.Mvc;
using NorvoFen.Mobile.Server.Classes;

namespace NorvoFen.Mobile.Server
{
    public class FilterConfig
    {
        public static void RegisterGlobalFilters(GlobalFilterCollection filters)
        {
            filters.Add(new Log4NetHandleErrorAttribute());
            filters.Add(new HandleErrorAttribute());
        }
    }
}
