using System;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Context;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NorvoFen.Tests
{
    /// <summary>
    /// The test database (norvofen_test, made by db.sh), and one unit of work a test, rolled back at
    /// its end.
    /// </summary>
    public sealed class TestDatabase : IDisposable
    {
        public const string ConnectionString = "Host=127.0.0.1;Port=5432;Database=norvofen_test;Username=norvofen;Password=norvofen";
        public static readonly ISessionFactory Factory = Build();
        public ISession Session { get; private set; }
        private readonly ITransaction transaction;

        public TestDatabase()
        {
            Session = Factory.OpenSession();
            transaction = Session.BeginTransaction();
            CurrentSessionContext.Bind(Session);
        }

        /// <summary>
        /// Sends the pending changes and forgets the loaded entities, so the next reads come from
        /// the database.
        /// </summary>
        public void Flush()
        {
            Session.Flush();
            Session.Clear();
        }

        public void Dispose()
        {
            CurrentSessionContext.Unbind(Factory);
            transaction.Rollback();
            Session.Dispose();
        }

        private static ISessionFactory Build()
        {
            var cfg = new Configuration();
            cfg.DataBaseIntegration(db =>
            {
                db.ConnectionString = ConnectionString;
                db.Dialect<NHibernate.Dialect.PostgreSQL83Dialect>();
                db.Driver<NHibernate.Driver.NpgsqlDriver>();
            });
            cfg.CurrentSessionContext<ThreadStaticSessionContext>();
            cfg.AddAssembly("NorvoFen.Infrastructure");
            return cfg.BuildSessionFactory();
        }
    }
}
