/*
 * Loads, inserts, updates and deletes hs_A01aTS_ms rows through NHibernate, extending the generic
 * BaseService with an int key and overriding its Update. Each method opens its own session from
 * NHibernateSession.SessionFactory into mySession and disposes it in finally. Lookups and deletes
 * match on IdRef: Get returns one entity, while GetAll_A01aTS_ByIDRef returns every match.
 */
using System.Collections.Generic;
using NHibernate;
using NHibernate.Criterion;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;

namespace nhibernateCor.ServiceImp
{
    public class hs_A01aTS_msService : BaseService<hs_A01aTS_ms, int>, Ihs_A01aTS_msService
    {
        #region Private members
        /// <summary>
        /// Each method reassigns this and disposes it before returning.
        /// </summary>
        private ISession mySession;

        #endregion



        #region Constructor
        public hs_A01aTS_msService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }
        #endregion

        public IList<hs_A01aTS_ms> GetAll_A01aTS_ByIDRef(int Idref)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // Returns the loaded IList directly; it is empty when nothing matches.
                var hsRekeyData = mySession.CreateQuery("FROM hs_A01aTS_ms t WHERE t.IdRef = :id ")
                                                 .SetParameter("id", Idref)
                                                 .List<hs_A01aTS_ms>();
                return hsRekeyData;
            }
            finally
            {
                mySession?.Dispose();
            }
        }

        public void Add_A01aTS(hs_A01aTS_ms hs)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // The insert goes through the inherited CreateNew rather than mySession;
                // CommitChanges and a Flush of the local session follow.
                var hs1 = CreateNew(hs);
                CommitChanges();
                mySession.Flush();
            }
            finally
            {
                mySession?.Dispose();
            }
        }

        public void Update_A01aTS(hs_A01aTS_ms hs)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                mySession.Update(hs);
                CommitChanges();
                mySession.Flush();
            }
            finally
            {
                mySession?.Dispose();
            }
        }

        /// <summary>
        /// Replaces the base Update for this entity: it attaches the entity to a new session,
        /// commits and flushes, then returns the same instance it was given.
        /// </summary>
        public override hs_A01aTS_ms Update(hs_A01aTS_ms entity)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                mySession.Update(entity);
                CommitChanges();
                mySession.Flush();
            }
            finally
            {
                mySession?.Dispose();
            }
            return entity;
        }

        public void Delete_A01aTS(int Idref)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // Bulk DELETE on IdRef removes every matching row; the affected-row count is
                // discarded.
                var record = mySession.CreateQuery("DELETE FROM hs_A01aTS_ms t WHERE t.IdRef = :id ").SetParameter("id", Idref).ExecuteUpdate();
                CommitChanges();
                mySession.Flush();
            }
            finally
            {
                mySession?.Dispose();
            }
        }

        /// <summary>
        /// idRef is matched against IdRef. When several rows match, only the first in
        /// query order is returned. The result is null when none match.
        /// </summary>
        public hs_A01aTS_ms Get(string idRef)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // All matching rows are loaded before the first is taken, so a value shared by
                // many rows still loads them all.
                var hsRekeyData = mySession.CreateQuery("FROM hs_A01aTS_ms t WHERE t.IdRef = :idref ")
                                                 .SetParameter("idref", idRef)
                                                 .List<hs_A01aTS_ms>();
                if (hsRekeyData.Count > 0)
                {
                    return hsRekeyData[0];
                }
                return null;
            }
            finally
            {
                mySession?.Dispose();
            }
        }
    }
}
