/*
 * Finds a user whose UserName equals the argument exactly, through NHibernate LINQ. It returns
 * null when nothing matches.
 */
using System;
using System.Linq;
using NHibernate.Linq;
using NorvoFen.Domain.Contracts.Data;
using NorvoFen.Domain.Entities;

namespace NorvoFen.Infrastructure.Data {
    public class UserDao : Dao<User, Guid>, IUserDao {
        public User GetByUserName(string userName)
        {
            return Session.Query<User>().FirstOrDefault(x => x.UserName == userName);
        }
    }
}
