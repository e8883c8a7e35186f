// Stand-in for Spring.NET's HibernateDaoSupport and HibernateTemplate (Spring.Data.NHibernate),
// which are not served here: the session work is handed to NHibernate's current session.
using NHibernate;
using Spring.Data.NHibernate.Generic;

namespace Spring.Data.NHibernate.Generic.Support
{
    public abstract class HibernateDaoSupport
    {
        private HibernateTemplate _HibernateTemplate;

        public ISessionFactory SessionFactory { get; set; }

        /// <summary>
        /// The session bound to the factory for the running unit of work.
        /// </summary>
        protected internal ISession Session
        {
            get { return SessionFactory.GetCurrentSession(); }
        }

        public HibernateTemplate HibernateTemplate
        {
            get { return _HibernateTemplate ?? (_HibernateTemplate = new HibernateTemplate(this)); }
        }
    }
}

namespace Spring.Data.NHibernate.Generic
{
    using Spring.Data.NHibernate.Generic.Support;

    public class HibernateTemplate
    {
        private readonly HibernateDaoSupport support;

        internal HibernateTemplate(HibernateDaoSupport support)
        {
            this.support = support;
        }

        public T Get<T>(object id)
        {
            return support.Session.Get<T>(id);
        }

        public object Save(object entity)
        {
            return support.Session.Save(entity);
        }

        public void SaveOrUpdate(object entity)
        {
            support.Session.SaveOrUpdate(entity);
        }

        public void Update(object entity)
        {
            support.Session.Update(entity);
        }

        public void Delete(object entity)
        {
            support.Session.Delete(entity);
        }
    }
}
