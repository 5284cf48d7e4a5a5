using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using NHibernate;
using NHibernate.Engine;
using NHibernate.Linq;
using NHibernate.Persister.Entity;

namespace nhibernateDa
{
    /// <summary>
    /// Base of every service: T is the mapped entity, TId its identifier. The one constructor argument,
    /// handed in by Windsor, names the session factory (the database) the service works on.
    /// </summary>
    public abstract class BaseService<T, TId> : IBaseService<T, TId> where T : class
    {
        private readonly string sessionFactoryConfigPath;

        protected BaseService(string sessionFactoryConfigPath)
        {
            this.sessionFactoryConfigPath = sessionFactoryConfigPath;
        }

        /// <summary>
        /// The session of the current thread for this service's database.
        /// </summary>
        protected ISession NHibernateSession
        {
            get { return NHibernateSessionManager.Instance.GetSessionFrom(sessionFactoryConfigPath); }
        }

        /// <summary>
        /// The thread's session emptied for a read, so that rows other sessions wrote since it first
        /// loaded them are read as stored, not handed back as first loaded.
        /// </summary>
        private ISession ReadSession
        {
            get { ISession session = NHibernateSession; session.Clear(); return session; }
        }

        public ISessionFactory SessonFactory
        {
            get { return NHibernateSessionManager.Instance.GetSessionFactoryFor(sessionFactoryConfigPath); }
        }

        public IQueryable<T> Query
        {
            get { return ReadSession.Query<T>(); }
        }

        public List<T> GetAll()
        {
            return new List<T>(ReadSession.CreateCriteria(typeof(T)).List<T>());
        }

        public T Get(System.Linq.Expressions.Expression<System.Func<T, bool>> predicate)
        {
            return Query.FirstOrDefault(predicate);
        }

        public T Getbykey(TId id)
        {
            return ReadSession.Get<T>(id);
        }

        public T CreateNew(T entity)
        {
            NHibernateSession.Save(entity);
            CommitChanges();
            return entity;
        }

        public T Save(T entity)
        {
            NHibernateSession.SaveOrUpdate(entity);
            CommitChanges();
            return entity;
        }

        /// <summary>
        /// Merges, because callers pass instances other than the one the session holds.
        /// </summary>
        public virtual T Update(T entity)
        {
            NHibernateSession.Merge(entity);
            CommitChanges();
            return entity;
        }

        /// <summary>
        /// Commits the transaction open on the thread's session, or else flushes it; then clears it so
        /// later reads see what other sessions wrote.
        /// </summary>
        public void CommitChanges()
        {
            ISession session = NHibernateSession;
            if (session.Transaction != null && session.Transaction.IsActive)
                session.Transaction.Commit();
            else
                session.Flush();
            session.Clear();
        }

        /// <summary>
        /// Restore from a backup: writes the items with the ids they carry, so that rows referring to
        /// them by id still do, in one transaction; a stored row with the same id is replaced when
        /// replace is set, else kept. Reports the progress to the worker.
        /// </summary>
        public virtual bool Import(IList items, bool replace, BackgroundWorker worker)
        {
            var persister = (AbstractEntityPersister)SessonFactory.GetClassMetadata(typeof(T));
            var columns = new List<string>(persister.IdentifierColumnNames);
            for (int i = 0; i < persister.PropertyNames.Length; i++)
                columns.AddRange(persister.GetPropertyColumnNames(i));
            string sql = string.Format("insert or {0} into {1} ({2}) values ({3})", replace ? "replace" : "ignore",
                persister.TableName, string.Join(", ", columns), string.Join(", ", columns.Select((c, i) => "@p" + i)));

            using (ISession session = SessonFactory.OpenSession())
            using (ITransaction tx = session.BeginTransaction())
            {
                ISessionImplementor impl = session.GetSessionImplementation();
                for (int n = 0; n < items.Count; n++)
                {
                    using (IDbCommand cmd = session.Connection.CreateCommand())
                    {
                        tx.Enlist(cmd);
                        cmd.CommandText = sql;
                        for (int i = 0; i < columns.Count; i++)
                        {
                            IDbDataParameter parameter = cmd.CreateParameter();
                            parameter.ParameterName = "@p" + i;
                            cmd.Parameters.Add(parameter);
                        }
                        persister.IdentifierType.NullSafeSet(cmd, persister.GetIdentifier(items[n], EntityMode.Poco), 0, impl);
                        object[] values = persister.GetPropertyValues(items[n], EntityMode.Poco);
                        for (int i = 0; i < values.Length; i++)
                            persister.PropertyTypes[i].NullSafeSet(cmd, values[i], i + 1, impl);
                        cmd.ExecuteNonQuery();
                    }
                    if (worker != null && worker.WorkerReportsProgress)
                        worker.ReportProgress((n + 1) * 100 / items.Count);
                }
                tx.Commit();
            }
            return true;
        }
    }
}
