using System;
using System.Collections.Specialized;
using System.Linq;
using System.Web.Mvc;
using System.Web.Security;
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Context;
using NHibernate.Dialect;
using NHibernate.Driver;
using NorvoFen.Domain.Contracts.Badges;
using NorvoFen.Domain.Contracts.Data;
using NorvoFen.Domain.Contracts.Services;
using NorvoFen.Infrastructure.AOP;
using NorvoFen.Infrastructure.Badges;
using NorvoFen.Infrastructure.Data;
using NorvoFen.Mobile.Server.Controllers;
using NorvoFen.Services;
using NorvoFen.Services.DataProcessing;
using NorvoFen.Services.Security;
using Spring.Context.Support;

namespace NorvoFen.Mobile.Server
{
    /// <summary>
    /// Creates the program's objects: the session factory, the DAOs, the services (under
    /// LoggingAroundAdvice), the badge workers and the controllers, from the connection string and
    /// the application settings.
    /// </summary>
    public static class ContainerConfig
    {
        public static ISessionFactory BuildSessionFactory(string connectionString)
        {
            var configuration = new Configuration();
            configuration.DataBaseIntegration(db =>
            {
                db.ConnectionString = connectionString;
                db.Dialect<PostgreSQL83Dialect>();
                db.Driver<NpgsqlDriver>();
            });
            configuration.CurrentSessionContext<ThreadStaticSessionContext>();
            configuration.AddAssembly(typeof(Dao<,>).Assembly);
            return configuration.BuildSessionFactory();
        }

        public static IWindsorContainer Create(string connectionString, NameValueCollection settings)
        {
            var container = new WindsorContainer();
            container.Register(
                Component.For<ISessionFactory>().Instance(BuildSessionFactory(connectionString)),
                Castle.MicroKernel.Registration.Classes.FromAssemblyContaining(typeof(Dao<,>)).InSameNamespaceAs(typeof(Dao<,>)).WithServiceAllInterfaces(),
                Component.For<LoggingAroundAdvice>().DependsOn(Dependency.OnValue("logExecuteTime", bool.Parse(settings["LogExecuteTime"]))),
                Castle.MicroKernel.Registration.Classes.FromAssemblyContaining<BadgeService>().Where(t => t.GetInterfaces().Any() && t != typeof(EmailService))
                    .WithServiceAllInterfaces().Configure(c => c.Interceptors<LoggingAroundAdvice>()),
                Component.For<IEmailService>().ImplementedBy<EmailService>().Interceptors<LoggingAroundAdvice>()
                    .DependsOn(Dependency.OnValue("host", settings["SmtpHost"]), Dependency.OnValue("port", int.Parse(settings["SmtpPort"])),
                               Dependency.OnValue("enableSSL", bool.Parse(settings["SmtpEnableSsl"])), Dependency.OnValue("DefaultSender", settings["MailFrom"])),
                Component.For<IBadgeWorker>().ImplementedBy<TesterBadge>().Named("TesterBadge").LifestyleTransient()
                    .DependsOn(Dependency.OnValue("badgeId", Guid.Parse(settings["TesterBadgeId"]))),
                Component.For<IBadgeWorker>().ImplementedBy<NorvoFenDeveloperBadge>().Named("NorvoFenDeveloperBadge").LifestyleTransient()
                    .DependsOn(Dependency.OnValue("badgeId", Guid.Parse(settings["NorvoFenDeveloperBadgeId"]))),
                Castle.MicroKernel.Registration.Classes.FromAssemblyContaining<HomeController>().BasedOn<IController>().LifestyleTransient());

            ContextRegistry.RegisterContext(container);
            var membership = (NorvoFenMembershipProvider)Membership.Provider;
            membership.UserDao = container.Resolve<IUserDao>();
            membership.MembershipDao = container.Resolve<IMembershipDao>();
            return container;
        }
    }
}
