// Stand-in for Spring.NET's ContextRegistry and object factory (Spring.Core), which are not
// served here: the objects are resolved from the Castle Windsor container that the start fills.
using Castle.Windsor;
using Spring.Objects.Factory;

namespace Spring.Objects.Factory
{
    public interface IObjectFactory
    {
        T GetObject<T>(string name);
        T GetObject<T>();
    }
}

namespace Spring.Context.Support
{
    /// <summary>
    /// Holds the application's object factory for the code that looks objects up by itself.
    /// </summary>
    public static class ContextRegistry
    {
        private static IObjectFactory context;

        public static void RegisterContext(IWindsorContainer container)
        {
            context = new WindsorObjectFactory(container);
        }

        public static IObjectFactory GetContext()
        {
            return context;
        }

        private class WindsorObjectFactory : IObjectFactory
        {
            private readonly IWindsorContainer container;

            public WindsorObjectFactory(IWindsorContainer container)
            {
                this.container = container;
            }

            public T GetObject<T>(string name)
            {
                return container.Resolve<T>(name);
            }

            public T GetObject<T>()
            {
                return container.Resolve<T>();
            }
        }
    }
}
