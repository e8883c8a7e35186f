using System;
using NorvoFen.Domain.Entities;

namespace NorvoFen.Domain.Contracts.Data
{
    public interface IUserDao : IDao<User, Guid>
    {
        /// <summary>
        /// Gives the user with this name, or null.
        /// </summary>
        User GetByUserName(string userName);
    }
}
