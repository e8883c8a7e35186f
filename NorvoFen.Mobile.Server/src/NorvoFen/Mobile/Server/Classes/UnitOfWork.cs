using NHibernate;
using NHibernate.Context;

namespace NorvoFen.Mobile.Server.Classes
{
    /// <summary>
    /// One NHibernate session for a web request or a job run, bound as the factory's current
    /// session, committed at its end or rolled back on an error.
    /// </summary>
    public static class UnitOfWork
    {
        public static void Begin(ISessionFactory factory)
        {
            ISession session = factory.OpenSession();
            session.BeginTransaction();
            CurrentSessionContext.Bind(session);
        }

        public static void End(ISessionFactory factory, bool commit)
        {
            ISession session = CurrentSessionContext.Unbind(factory);
            if (session == null) return;
            using (session)
            {
                if (commit) session.Transaction.Commit();
                else session.Transaction.Rollback();
            }
        }
    }
}
