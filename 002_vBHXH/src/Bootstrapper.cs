/*
 * Starts the Castle Windsor container, then registers how NHibernate should be configured against
 * a local SQLite database. InitializeContainer reads the XML section "castle" and passes the
 * container to nhibernateHlp.IoC, so later IoC.Resolve calls depend on it running first. The two
 * NHibernate methods only store a delegate on the NHibernateSessionManager singleton; the session
 * manager invokes it later to build its Configuration. InitializeNhibernateV320 first closes the
 * session factory for CONST.Database, then registers the same configuration.
 */
using Castle.Windsor;
using System;
using System.IO;
using System.Windows.Forms;
using NHibernate;
using Castle.Windsor.Configuration;
using Castle.Windsor.Configuration.Interpreters;
using Castle.Core.Resource;
using vBHXH.Frm;
using NHibernate.Driver;
using NHibernate.Dialect;
using NHibernate.ByteCode.Castle;
using NHibernate.Caches.SysCache;
using NHibernate.Cfg;
using System.Data.SQLite;
using log4net;
using vBHXH.Utils;
using nhibernateDa;
using NHibernate.Connection;
using Configuration = NHibernate.Cfg.Configuration;

namespace vBHXH
{
    public class Bootstrapper
    {
        static readonly ILog log = LogManager.GetLogger(
             typeof(Bootstrapper));
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void InitializeContainer()
        {
            // Any failure while reading the "castle" section or building the container lands in
            // the catch below.
            try
            {
                // Khởi tạo Windosor Container
                container = new WindsorContainer(
                    new XmlInterpreter(new ConfigResource("castle")));

                // Hands the container to the shared IoC helper; services resolved from it later,
                // as in Program.Main, come from this container.
                nhibernateHlp.IoC.Initialize(container);
            }
            catch (Exception ex)
            {
                log.Error("Có lỗi xảy ra khi tạo kết nối ", ex);
                // After an error execution continues, and the container field keeps its previous
                // value, which is null on a first call.
                FormatProcess.ShowException(ex);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void InitializeNhibernate()
        {
            // The try guards only the assignment of the delegate: the lambda body runs later, when
            // the session manager calls it, so errors thrown inside it are not caught here.
            try
            {
                // Đăng ký config hbm
                NHibernateSessionManager.Instance.CustomConfigureHandler =
                                () =>
                                {
                                    NHibernate.Cfg.Configuration cfg = new NHibernate.Cfg.Configuration();

                                    cfg.Properties.Add("connection.provider", typeof(DriverConnectionProvider).AssemblyQualifiedName);
                                    cfg.Properties.Add("connection.driver_class", typeof(SQLite20Driver).AssemblyQualifiedName);

                                    // The path is built from the executable's folder rather than
                                    // the current working directory, so the database is found
                                    // however the program is started.
                                    string sConnect = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), @"Database\RENRATIAFullData.dll");
                                    // The result reads "Data Source=<exe
                                    // folder>\Database\RENRATIAFullData.dll;Version=3", where
                                    // Version=3 selects the SQLite 3 file format in
                                    // System.Data.SQLite.
                                    cfg.SetProperty("connection.connection_string", string.Format("Data Source={0};Version={1}", sConnect, 3));
                                    cfg.SetProperty("Automappings.HbmXmlFormat", "hbm.xml");
                                    cfg.SetProperty("dialect", typeof(SQLiteDialect).AssemblyQualifiedName);

                                    // Second-level caching uses the ASP.NET-cache-based SysCache
                                    // provider, and lazy-loading proxies come from the Castle
                                    // proxy factory.
                                    cfg.SetProperty("cache.provider_class", typeof(SysCacheProvider).AssemblyQualifiedName);
                                    cfg.SetProperty("proxyfactory.factory_class", typeof(ProxyFactoryFactory).AssemblyQualifiedName);
                                    cfg.SetProperty("UNRECOVERED_PROPERTY", "UNRECOVERED_VALUE");

                                    // Entity mappings are loaded from the "sddata" assembly, the
                                    // same one Program.Main loads by name to restore backups.
                                    cfg.AddAssembly("sddata");

                                    return cfg;

                                };

            }
            catch (Exception ex)
            {
                log.Error("Có lỗi xảy ra khi tạo kết nối ", ex);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void InitializeNhibernateV320()
        {
            try
            {
                // Đóng kết nối CSDL
                NHibernateSessionManager.Instance.CloseSessionFactoryOn(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), CONST.Database));

                // Đăng ký config hbm
                NHibernateSessionManager.Instance.CustomConfigureHandler =
                                () =>
                                {
                                    NHibernate.Cfg.Configuration cfg = new NHibernate.Cfg.Configuration();

                                    cfg.Properties.Add("connection.provider", typeof(DriverConnectionProvider).AssemblyQualifiedName);
                                    cfg.Properties.Add("connection.driver_class", typeof(SQLite20Driver).AssemblyQualifiedName);

                                    string sConnect = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), @"Database\RENRATIAFullData.dll");
                                    cfg.SetProperty("connection.connection_string", string.Format("Data Source={0};Version={1}", sConnect, 3));

                                    cfg.SetProperty("Automappings.HbmXmlFormat", "hbm.xml");
                                    cfg.SetProperty("dialect", typeof(SQLiteDialect).AssemblyQualifiedName);
                                    cfg.SetProperty("cache.provider_class", typeof(SysCacheProvider).AssemblyQualifiedName);
                                    cfg.SetProperty("proxyfactory.factory_class", typeof(ProxyFactoryFactory).AssemblyQualifiedName);
                                    cfg.SetProperty("UNRECOVERED_PROPERTY", "UNRECOVERED_VALUE");

                                    cfg.AddAssembly("sddata");
                                    return cfg;

                                };
            }
            catch (Exception ex)
            {
                log.Error("Có lỗi xảy ra khi tạo kết nối ", ex);
            }

        }
        /// <summary>
        /// Set only by InitializeContainer; it stays null if container construction throws.
        /// </summary>
        static IWindsorContainer container;
    }
}
