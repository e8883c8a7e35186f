/*
 * Returns the store named "Default". If no such store exists, it creates and saves one first, so
 * the caller gets a store either way.
 */
using System;
using System.Linq;
using NHibernate;
using NHibernate.Linq;
using NorvoFen.Domain.Contracts.Data;
using NorvoFen.Domain.Entities;

namespace NorvoFen.Infrastructure.Data {
    public class StoreDao : Dao<Store, Guid>, IStoreDao {
        public Store GetDefaultStore()
        {
            Store s = Session.Query<Store>().FirstOrDefault(x => x.Name == "Default");
            if (s == null) {
                s = new Store
                    {
                        Name = "Default"
                    };
                Session.Save(s);
            }
            return s;
        }
    }
}
