using Castle.Windsor;

namespace nhibernateHlp
{
    /// <summary>
    /// The program's service locator over the Windsor container that Bootstrapper builds.
    /// </summary>
    public static class IoC
    {
        private static IWindsorContainer container;

        public static void Initialize(IWindsorContainer windsorContainer)
        {
            container = windsorContainer;
        }

        public static T Resolve<T>()
        {
            return container.Resolve<T>();
        }
    }
}
