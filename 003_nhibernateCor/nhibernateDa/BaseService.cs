using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using NHibernate;
using NHibernate.Linq;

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

        public ISessionFactory SessonFactory
        {
            get { return NHibernateSessionManager.Instance.GetSessionFactoryFor(sessionFactoryConfigPath); }
        }

        public IQueryable<T> Query
        {
            get { return NHibernateSession.Query<T>(); }
        }

        public List<T> GetAll()
        {
            return new List<T>(NHibernateSession.CreateCriteria(typeof(T)).List<T>());
        }

        public T Getbykey(TId id)
        {
            return NHibernateSession.Get<T>(id);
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
        /// Restore from a backup: stores the items in one transaction (merged over the stored rows when replace is set,
        /// else added as new rows) and reports the progress to the worker.
        /// </summary>
        public virtual bool Import(IList items, bool replace, BackgroundWorker worker)
        {
            using (ISession session = SessonFactory.OpenSession())
            using (ITransaction tx = session.BeginTransaction())
            {
                for (int i = 0; i < items.Count; i++)
                {
                    if (replace)
                        session.Merge(items[i]);
                    else
                        session.Save(items[i]);
                    if (worker != null && worker.WorkerReportsProgress)
                        worker.ReportProgress((i + 1) * 100 / items.Count);
                }
                tx.Commit();
            }
            return true;
        }
    }
}
