using System;
using System.IO;
using Castle.Core.Resource;
using Castle.Windsor;
using Castle.Windsor.Configuration.Interpreters;
using NHibernate.Connection;
using NHibernate.Dialect;
using NHibernate.Driver;
using nhibernateDa;
using Xunit;

namespace vBHXH.Tests.Data
{
    /// <summary>
    /// What the data tests share: the container built from the program's castle section and handed to
    /// IoC, as Bootstrapper.InitializeContainer does, and session factories configured as
    /// Bootstrapper.InitializeNhibernate configures them, each on a temporary copy of the built database.
    /// </summary>
    public static class DataFixture
    {
        private static readonly object gate = new object();
        private static bool ready;

        /// <summary>The castle value every service gets, the key of the program's session factory.</summary>
        public const string SfPath = @"Database\RENRATIAFullData.dll";

        public static void Init()
        {
            lock (gate)
            {
                if (ready) return;
                string config = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "vBHXHSoftOfflineCheck.exe.config");
                var doc = new System.Xml.XmlDocument();
                doc.Load(config);
                string castle = doc.DocumentElement.SelectSingleNode("castle").OuterXml;
                nhibernateHlp.IoC.Initialize(new WindsorContainer(new XmlInterpreter(new StaticContentResource(castle))));
                UseDatabase(CopyDatabase());
                ready = true;
            }
        }

        public static string CopyDatabase()
        {
            string copy = Path.Combine(Path.GetTempPath(), "vbhxh-test-" + Guid.NewGuid().ToString("N") + ".db");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", "RENRATIAFullData.dll"), copy);
            AppDomain.CurrentDomain.DomainUnload += (s, e) => File.Delete(copy);
            return copy;
        }

        /// <summary>
        /// Puts a template the program ships (its Template folder) into the template folder beside the program: under
        /// the test runner, the runner's folder.
        /// </summary>
        public static void TemplateBesideProgram(string name)
        {
            string shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Template", name);
            string beside = Path.Combine(System.Windows.Forms.Application.StartupPath, "Template", name);
            Directory.CreateDirectory(Path.GetDirectoryName(beside));
            if (shipped != beside) File.Copy(shipped, beside, true);
        }

        /// <summary>Points the session factories built from now on at the given file.</summary>
        public static void UseDatabase(string file)
        {
            NHibernateSessionManager.Instance.CustomConfigureHandler = () =>
            {
                var cfg = new NHibernate.Cfg.Configuration();
                cfg.Properties.Add("connection.provider", typeof(DriverConnectionProvider).AssemblyQualifiedName);
                cfg.Properties.Add("connection.driver_class", typeof(SQLite20Driver).AssemblyQualifiedName);
                cfg.SetProperty("connection.connection_string", string.Format("Data Source={0};Version={1}", file, 3));
                cfg.SetProperty("Automappings.HbmXmlFormat", "hbm.xml");
                cfg.SetProperty("dialect", typeof(SQLiteDialect).AssemblyQualifiedName);
                cfg.SetProperty("cache.provider_class", typeof(NHibernate.Caches.SysCache.SysCacheProvider).AssemblyQualifiedName);
                cfg.SetProperty("proxyfactory.factory_class", typeof(NHibernate.ByteCode.Castle.ProxyFactoryFactory).AssemblyQualifiedName);
                cfg.SetProperty("UNRECOVERED_PROPERTY", "UNRECOVERED_VALUE");
                cfg.AddAssembly("sddata");
                return cfg;
            };
        }
    }

    [CollectionDefinition("data", DisableParallelization = true)]
    public class DataCollection { }
}
