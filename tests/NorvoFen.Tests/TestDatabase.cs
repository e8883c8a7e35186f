using System;
using System.Collections.Specialized;
using System.Reflection;
using System.Web.Security;
using Castle.Windsor;
using NHibernate;
using NorvoFen.Mobile.Server;
using NorvoFen.Mobile.Server.Classes;
using NorvoFen.Services.Security;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NorvoFen.Tests
{
    /// <summary>
    /// The program's objects on the test database (norvofen_test, made by db.sh), mailing to
    /// Smtp, and one unit of work a test, rolled back at its end.
    /// </summary>
    public sealed class TestDatabase : IDisposable
    {
        public const string ConnectionString = "Host=127.0.0.1;Port=5432;Database=norvofen_test;Username=norvofen;Password=norvofen";
        public static readonly SmtpSink Smtp = new SmtpSink();
        public static readonly NameValueCollection Settings = new NameValueCollection
        {
            { "SmtpHost", "127.0.0.1" }, { "SmtpPort", Smtp.Port.ToString() }, { "SmtpEnableSsl", "false" },
            { "MailFrom", "norvofen@mail.example" }, { "LogExecuteTime", "false" },
            { "TesterBadgeId", "b0000000-0000-0000-0000-000000000001" }, { "NorvoFenDeveloperBadgeId", "b0000000-0000-0000-0000-000000000002" },
            { "BadgeJobSchedule", "0 0 0 1 1 ? 2099" }, { "UpdatePresentationFormatAggregatesJobSchedule", "0 0 0 1 1 ? 2099" }
        };
        public static readonly IWindsorContainer Container = CreateProgram();
        public static readonly ISessionFactory Factory = Container.Resolve<ISessionFactory>();
        public ISession Session { get { return Factory.GetCurrentSession(); } }

        /// <summary>
        /// Mono reads the membership settings of a web application only, so the provider that
        /// Web.config names is put in place here before the start hands it its DAOs.
        /// </summary>
        private static IWindsorContainer CreateProgram()
        {
            var provider = new NorvoFenMembershipProvider();
            provider.Initialize("NorvoFenMembershipProvider", new NameValueCollection());
            var providers = new MembershipProviderCollection { provider };
            providers.SetReadOnly();
            typeof(Membership).GetField("providers", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, providers);
            typeof(Membership).GetField("provider", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, provider);
            return ContainerConfig.Create(ConnectionString, Settings);
        }

        public TestDatabase()
        {
            UnitOfWork.Begin(Factory);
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
            System.Web.HttpContext.Current = null;
            UnitOfWork.End(Factory, false);
        }
    }
}
