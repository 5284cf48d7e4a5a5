/*
 * Reads, inserts, updates and deletes hs_D02TS_959_ms rows, mostly selected by their IdRef value,
 * on top of the generic BaseService. Each public method except DeleteAll opens its own NHibernate
 * session from NHibernateSession.SessionFactory and stores it in the mySession field. It then runs
 * one HQL query or entity call and disposes the session in a finally block, so no returned entity
 * stays attached to a session. Writes call the inherited CreateNew or mySession.Update, then the
 * inherited CommitChanges, then flush mySession. DeleteAll works on a stateless session the caller
 * supplies and leaves that session's lifetime and commit to the caller.
 */
using nhibernateCor;
using System.Collections.Generic;
using System.Linq;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using nhibernateDa;
using NHibernate.Exceptions;
using NHibernate.Linq;
using NHibernate;
using System.Linq.Expressions;
using NHibernate.Criterion;
using NHibernate.Cfg;

namespace nhibernateCor.ServiceImp
{
    public class hs_D02TS_959_msService : BaseService<hs_D02TS_959_ms, int>, Ihs_D02TS_959_msService
    {
        /// <summary>
        /// The mySession
        /// </summary>
        private ISession mySession;
        #region CRUD
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="sessionFactoryConfigPath"></param>
        public hs_D02TS_959_msService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath){}
        /// <summary>
        /// </summary>
        /// <param name="Idref"></param>
        /// <returns></returns>
        public IList<hs_D02TS_959_ms> GetAll_D02TS959_ByIDRef(int Idref)
        {
            // mySession is overwritten at the start of every method, so it only ever refers to the
            // session of the latest call; no state is carried from one call's session to the next.
            mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // Returns every row whose IdRef equals Idref as the list NHibernate builds; when
                // nothing matches, the result is an empty list, not null.
                return mySession.CreateQuery("from hs_D02TS_959_ms where IdRef = :id").
                SetParameter("id", Idref).List<hs_D02TS_959_ms>();
            }
            finally
            {
                // Disposing here closes the session whether the query succeeded or threw, so the
                // returned entities are no longer attached to any session.
                if (mySession != null)
                    mySession.Dispose();
            }
        }

        /// <summary>
        /// </summary>
        /// <param name="hs"></param>
        public void Add_D02TS959(hs_D02TS_959_ms hs)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // Insertion goes through the inherited CreateNew, and the session opened above is
                // not passed to it; that session is only flushed after CommitChanges and then
                // disposed.
                hs_D02TS_959_ms hLine = CreateNew(hs);
                CommitChanges();
                mySession.Flush();
            }
            finally
            {
                if (mySession != null)
                    mySession.Dispose();
            }
        }

        /// <summary>
        /// </summary>
        /// <param name="hs"></param>
        public void Update_D02TS959(hs_D02TS_959_ms hs)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // Update attaches the passed, detached entity to the fresh session and marks it
                // for an UPDATE. The statement is issued when the session flushes, at the latest
                // by the Flush below.
                mySession.Update(hs);
                CommitChanges();
                mySession.Flush();
            }
            finally
            {
                if (mySession != null)
                    mySession.Dispose();
            }
        }

        /// <summary>
        /// </summary>
        /// <param name="Idref"></param>
        public void Delete_D02TS959(int Idref)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // A bulk HQL delete runs straight against the database, bypassing the session
                // cache and any mapped cascades. result holds the number of rows removed for
                // Idref, 0 when none matched, and is not returned to the caller.
                int result = mySession.CreateQuery("delete from hs_D02TS_959_ms where IdRef = :id").
                SetParameter("id", Idref).ExecuteUpdate();
                CommitChanges();
                mySession.Flush();
            }
            finally
            {
                if (mySession != null)
                    mySession.Dispose();
            }
        }

        /// <summary>
        /// </summary>
        /// <param name="idRef"> </param>
        /// <returns></returns>
        public hs_D02TS_959_ms Get(string idRef)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // Here IdRef is bound from a string, whereas GetAll_D02TS959_ByIDRef and GetDot
                // bind an int.
                IList<hs_D02TS_959_ms> list = mySession.CreateQuery("from hs_D02TS_959_ms where IdRef=:idRef")
                    .SetParameter("idRef", idRef).List<hs_D02TS_959_ms>();
                // Only the first row is returned. The query has no order by, so with several rows
                // for one IdRef, which row comes first is up to the database. No match returns
                // null.
                if (list.Count > 0)
                {
                    return list[0];
                }
                return null;
            }
            finally
            {
                if (mySession != null)
                    mySession.Dispose();
            }
        }
        #endregion

        /// <summary>
        /// </summary>
        /// <param name="entity"> </param>
        /// <returns></returns>
        public override hs_D02TS_959_ms Update(hs_D02TS_959_ms entity)
        {
            // Overrides the base Update with the same steps as Update_D02TS959. It hands back the
            // very instance that was passed in, which is detached once the session is disposed.
            mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                mySession.Update(entity);
                CommitChanges();
                mySession.Flush();
            }
            finally
            {
                if (mySession != null)
                    mySession.Dispose();
            }
            return entity;
        }

        /// <summary>
        /// </summary>
        /// <param name="session"> </param>
        /// <param name="idRef"></param>
        /// <returns></returns>
        public bool DeleteAll(IStatelessSession session, int idRef)
        {
            // Runs on the caller's stateless session, with no commit, flush or dispose here, so
            // any transaction around it is the caller's to open and finish. The row count is
            // dropped, and true is returned whenever no exception is thrown, even when nothing
            // matched.
            session.CreateQuery("delete from hs_D02TS_959_ms where IdRef = :id").SetParameter("id", idRef)
                .ExecuteUpdate();
            return true;
        }

        /// <summary>
        /// </summary>
        /// <param name="thang"></param>
        /// <param name="nam"></param>
        /// <param name="Idref"> </param>
        /// <returns></returns>
        public hs_D02TS_959_ms GetDot(string thang, string nam, int Idref)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // All three values must match: Thang and Nam are bound as strings and IdRef as an
                // int.
                IList<hs_D02TS_959_ms> list =
                    mySession.CreateQuery("from hs_D02TS_959_ms where Thang=:thang and Nam=:nam and IdRef =:idref ")
                    .SetParameter("thang", thang)
                    .SetParameter("nam", nam)
                    .SetParameter( "idref",Idref)
                    .List<hs_D02TS_959_ms>();
                // The first matching row is returned, or null when there is none; with no order
                // by, the choice among duplicates is the database's.
                if (list.Count > 0)
                {
                    return list[0];
                }
                return null;
            }
            finally
            {
                if (mySession != null)
                    mySession.Dispose();
            }
        }
    }
}
