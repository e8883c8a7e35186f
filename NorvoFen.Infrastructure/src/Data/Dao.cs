/*
 * Generic NHibernate data access base: single-entity reads and writes go through Spring's
 * HibernateTemplate, while paging queries the session directly with LINQ. Concrete DAOs fix the
 * entity and key types and add their own queries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using NHibernate.Linq;
using NorvoFen.Domain.Contracts;
using NorvoFen.Domain.Entities;
using Spring.Data.NHibernate.Generic.Support;

namespace NorvoFen.Infrastructure.Data
{
   public abstract class Dao<T,K> : HibernateDaoSupport,IDao<T,K> where T:IEntity<K>
   {
      #region IDao<T,K> Members

      public virtual T Get(K id)
      {
         return HibernateTemplate.Get<T>(id);
      }

      public IEnumerable<T> Get(int page, int pageSize, out int totalPages)
      {
         if (page < 1) throw new ArgumentException("page should be greater than 0", "page");
         if (pageSize < 1) throw new ArgumentException("pageSize should be greater than 0", "pageSize");

         // All rows are counted first, in a separate query, to size the page range.
         var totalCount = Session.Query<T>().Count<T>();
         if (totalCount > 0)
         {
            // Ceiling division: 250 rows at 100 per page gives (250 + 99) / 100 = 3 pages.
            totalPages = (totalCount + pageSize - 1) / pageSize;


            // Page 3 at 100 per page skips 200 rows. The query is returned unexecuted and runs
            // when enumerated; a page past the end yields no items.
            return Session.Query<T>().Skip<T>((page - 1) * pageSize).Take<T>(pageSize);
         }
         totalPages = 0;

         return new List<T>();
      }

      public virtual void SaveOrUpdate(T entity)
      {
         HibernateTemplate.SaveOrUpdate(entity);
      }

      public virtual void Save(T entity)
      {
         HibernateTemplate.Save(entity);
      }

      public virtual void Update(T entity)
      {
         HibernateTemplate.Update(entity);
      }

      public virtual void Delete(T entity)
      {
         HibernateTemplate.Delete(entity);
      }

      public virtual void DeleteById(K id)
      {
         var entity = Get(id);
         // An id with no stored entity is ignored.
         if (entity != null) Delete(entity);
      }
      #endregion
   }
}
