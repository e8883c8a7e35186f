using System;
using NorvoFen.Domain.Contracts.Data;
using NorvoFen.Domain.Contracts.Services;
using NorvoFen.Domain.Entities;

namespace NorvoFen.Services.Entities
{
    public class ProfileService : EntityService<NorvoFenProfile, Guid>, IProfileService
    {
        /// <summary>
        /// Reading this returns null if the Dao was set to a type that is not an
        /// INorvoFenProfileDao.
        /// </summary>
        public INorvoFenProfileDao NorvoFenProfileDao
        {
            get { return this.Dao as INorvoFenProfileDao;}
            set { this.Dao = value;}
        }


        /// <summary>
        /// Creates a profile on the first login, then updates last seen and adds one to the access
        /// count.
        /// </summary>
        public void TraceLogin(Guid uid)
        {
            var profile = this.Get(uid);
            if (profile == null)
            {
                profile = this.NorvoFenProfileDao.SaveNew(uid);
            }
            // The counter is only changed in memory here; nothing in this method saves the
            // profile.
            profile.Stadistics.LastSeen = DateTime.Now;
            profile.Stadistics.UserAccess += 1;
        }
    }
}
