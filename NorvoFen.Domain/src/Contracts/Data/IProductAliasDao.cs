using System;
using System.Collections.Generic;
using NorvoFen.Domain.Entities;

namespace NorvoFen.Domain.Contracts.Data
{
	/// <summary>
	/// Contract specific to the ProductAlias Dao.
	/// </summary>
	public interface IProductAliasDao : IDao<ProductAlias, Guid>
	{
        /// <summary>
        /// Gets a collection of products by their alias
        /// </summary>
        IEnumerable<ProductAlias> GetProductsByAlias(string alias);
    }
}
