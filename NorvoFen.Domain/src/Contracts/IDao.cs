using System.Collections.Generic;

namespace NorvoFen.Domain.Contracts
{
	/// <summary>
	/// Base contract that all daos must implement.
	/// </summary>
	/// <typeparam name="T">Type of the entity that represents this dao.</typeparam>
	/// <typeparam name="K">Type of the entity's unique identifier.</typeparam>
	public interface IDao<T, K> where T : IEntity<K>
	{
		/// <summary>
		/// Gets an instance of the entity T by its unique identifier.
		/// </summary>
		T Get(K id);
		/// <summary>
		/// Gets a list of entities, using paging.  This function uses the LINQ extentions 
		/// to get the number of total pages based on a pageSize filter.
		/// </summary>
		/// <param name="page">Page number to retrieve records for.  Starts on zero (0).</param>
		/// <param name="pageSize">Number of records to fetch per page.</param>
		/// <param name="totalPages">Number of total pages, given the pageSize.</param>
		IEnumerable<T> Get(int page, int pageSize, out int totalPages);
        /// <summary>
        /// Saves an instance of a domain entity.
        /// </summary>
        void Save(T entity);
        /// <summary>
        /// Saves the entity whether it is new or already stored.
        /// </summary>
        void SaveOrUpdate(T entity);
		/// <summary>
		/// Updates the entity instance.
		/// </summary>
		/// <param name="entity">Entity instance to update.</param>
		void Update(T entity);
        /// <summary>
        /// Deletes the given entity instance.
        /// </summary>
        void Delete(T entity);
		/// <summary>
		/// Deletes an entity by id.
		/// </summary>
        void DeleteById(K id);
	}
}
