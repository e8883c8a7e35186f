using System;
using NorvoFen.Domain.Entities;

namespace NorvoFen.Domain.Contracts.Data
{
	/// <summary>
	/// Contract specific to the Store Dao.
	/// </summary>
	public interface IStoreDao : IDao<Store, Guid>
	{
        /// <summary>
        /// Gives the store used when a price names no store.
        /// </summary>
        Store GetDefaultStore();
    }
}
