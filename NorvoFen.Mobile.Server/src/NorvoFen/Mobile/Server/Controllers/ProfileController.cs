using System;
using System.Web.Mvc;
using NorvoFen.Domain.Contracts.Data;
using NorvoFen.Domain.Contracts.Services;
using NorvoFen.Domain.Entities;

namespace NorvoFen.Mobile.Server.Controllers
{
    [Authorize]
    public partial class ProfileController : BaseController
    {
        public IProfileService ProfileService { get; set; }

        public IBadgeDao BadgeDao { get; set; }

        public IProductPriceDao ProductPriceDao { get; set; }

        /// <summary>
        /// The logged-in user's points and earned badges.
        /// </summary>
        public virtual ActionResult Index()
        {
            return View(CurrentProfile());
        }

        public virtual ActionResult Badge(Guid id)
        {
            Badge badge = BadgeDao.Get(id);
            if (badge == null)
            {
                return RedirectToAction(MVC.Home.Index());
            }
            return View(badge);
        }

        /// <summary>
        /// The profile's statistics and the user's latest prices.
        /// </summary>
        public virtual ActionResult Stadistics()
        {
            NorvoFenProfile profile = CurrentProfile();
            ViewBag.Prices = ProductPriceDao.GetLastestUserPrices(profile.Id, 10);
            return View(profile.Stadistics);
        }

        private NorvoFenProfile CurrentProfile()
        {
            var userId = (Guid)System.Web.Security.Membership.GetUser().ProviderUserKey;
            return ProfileService.Get(userId) ?? new NorvoFenProfile { Id = userId };
        }
    }
}
