using NorvoFen.Domain.Contracts;

namespace NorvoFen.Domain.Contracts.Services
{
    /// <summary>
    /// The root of all entity services, this interface provides 
    /// generic guidlines for CRUDN operations.
    /// </summary>
    /// <typeparam name="T">Type of the service's unit of work.</typeparam>
    /// <typeparam name="K">Type of the entity's unique identifier.</typeparam>
    public interface IEntityService<T, K> where T : IEntity<K>
    {
        /// <summary>
        /// Services give back the saved entity, not void as IDao does.
        /// </summary>
        T Get(K id);
        T SaveOrUpdate(T entity);
    }
}
