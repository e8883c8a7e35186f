using System;
using NorvoFen.Domain.Contracts.Data;
using NorvoFen.Domain.Entities;

namespace NorvoFen.Infrastructure.Data {
    /// <summary>
    /// Uses only the generic data access inherited from the base class.
    /// </summary>
    public class UserDao : Dao<User, Guid>, IUserDao {
    }
}
