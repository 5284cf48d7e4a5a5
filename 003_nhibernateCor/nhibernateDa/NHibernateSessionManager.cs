using System;
using System.Collections.Generic;
using System.IO;
using NHibernate;
using NHibernate.Cfg;

namespace nhibernateDa
{
    /// <summary>
    /// Builds the NHibernate configuration of a session factory.
    /// </summary>
    public delegate Configuration ConfigureHandler();

    /// <summary>
    /// Keeps one session factory per config path (the database file) and one session per thread and
    /// path. Paths are compared as full paths, relative ones taken from the program's folder, ignoring case.
    /// </summary>
    public sealed class NHibernateSessionManager
    {
        private static readonly NHibernateSessionManager instance = new NHibernateSessionManager();
        private readonly Dictionary<string, ISessionFactory> sessionFactories = new Dictionary<string, ISessionFactory>(StringComparer.OrdinalIgnoreCase);

        [ThreadStatic]
        private static Dictionary<string, ISession> threadSessions;

        private NHibernateSessionManager() { }

        public static NHibernateSessionManager Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Builds the configuration of every factory opened after it is set; without it the path is
        /// read as an NHibernate configuration file.
        /// </summary>
        public ConfigureHandler CustomConfigureHandler { get; set; }

        private static string Key(string sessionFactoryConfigPath)
        {
            return Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
                sessionFactoryConfigPath.Replace('\\', Path.DirectorySeparatorChar)));
        }

        public ISessionFactory GetSessionFactoryFor(string sessionFactoryConfigPath)
        {
            string key = Key(sessionFactoryConfigPath);
            lock (sessionFactories)
            {
                ISessionFactory factory;
                if (!sessionFactories.TryGetValue(key, out factory))
                {
                    Configuration cfg = CustomConfigureHandler != null
                        ? CustomConfigureHandler()
                        : new Configuration().Configure(sessionFactoryConfigPath);
                    factory = cfg.BuildSessionFactory();
                    sessionFactories.Add(key, factory);
                }
                return factory;
            }
        }

        public ISession GetSessionFrom(string sessionFactoryConfigPath)
        {
            if (threadSessions == null)
                threadSessions = new Dictionary<string, ISession>(StringComparer.OrdinalIgnoreCase);
            string key = Key(sessionFactoryConfigPath);
            ISession session;
            if (!threadSessions.TryGetValue(key, out session) || !session.IsOpen || session.SessionFactory.IsClosed)
            {
                session = GetSessionFactoryFor(sessionFactoryConfigPath).OpenSession();
                threadSessions[key] = session;
            }
            return session;
        }

        /// <summary>
        /// Closes the factory of that path (its sessions with it), so that the next use builds a new
        /// one from the handler then set, e.g. after the database file was swapped.
        /// </summary>
        public void CloseSessionFactoryOn(string sessionFactoryConfigPath)
        {
            string key = Key(sessionFactoryConfigPath);
            lock (sessionFactories)
            {
                ISessionFactory factory;
                if (sessionFactories.TryGetValue(key, out factory))
                {
                    factory.Close();
                    sessionFactories.Remove(key);
                }
            }
        }
    }
}
