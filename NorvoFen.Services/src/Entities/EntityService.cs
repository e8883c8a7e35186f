/*
 * Generic base service that passes Get and SaveOrUpdate to a Dao chosen by subclasses.
 * SaveOrUpdate returns the same entity instance it received.
 */
using NorvoFen.Domain.Contracts;
using NorvoFen.Domain.Contracts.Data;
using NorvoFen.Domain.Contracts.Services;

namespace NorvoFen.Services.Entities
{
    public abstract class EntityService<T, K> : IEntityService<T, K> where T : IEntity<K>
    {
        protected IDao<T, K> Dao { get; set; }       
        
        public T Get(K id)
        {
            return this.Dao.Get(id);
        }
        
        public T SaveOrUpdate(T entity)
        {
            this.Dao.SaveOrUpdate(entity);
            return entity;
        }
    }
}
