using System.Web.Mvc;

namespace NorvoFen.Mobile.Server.Controllers
{
    public partial class HomeController : BaseController
    {
        /// <summary>
        /// The home page, with links to scanning, product registration, the profile and the account.
        /// </summary>
        public virtual ActionResult Index()
        {
            return View();
        }
    }
}
