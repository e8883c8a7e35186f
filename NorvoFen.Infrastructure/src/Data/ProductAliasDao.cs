using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate.Linq;
using NorvoFen.Domain.Contracts.Data;
using NorvoFen.Domain.Entities;

namespace NorvoFen.Infrastructure.Data {
    public class ProductAliasDao : Dao<ProductAlias, Guid>, IProductAliasDao {
        public IEnumerable<ProductAlias> GetProductsByAlias(string alias)
        {
            return Session.Query<ProductAlias>().Where(x => x.Alias == alias).ToList();
        }
    }
}
