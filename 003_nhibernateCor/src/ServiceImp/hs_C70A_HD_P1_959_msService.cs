/*
 * Reads and writes hs_C70A_HD_P1_959_ms records through NHibernate, found by IdRef. Each method
 * opens its own session from NHibernateSession.SessionFactory, works on it, calls the inherited
 * CommitChanges, then flushes and disposes it. No method here opens an explicit transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using nhibernateCor.Domain;
using System.Collections;
using nhibernateCor.IService;
using NHibernate;
using nhibernateDa;

namespace nhibernateCor.ServiceImp
{
    public class hs_C70A_HD_P1_959_msService : BaseService<hs_C70A_HD_P1_959_ms, Int32>, Ihs_C70A_HD_P1_959_msService
    {
        /// <summary>
        /// Replaced by a new session in each method and disposed on return, so it holds nothing
        /// between calls.
        /// </summary>
        private ISession mySession;
        #region "Custum Function"
        public hs_C70A_HD_P1_959_msService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }

        /// <summary>
        /// Returns the NHibernate result list as is, which is empty rather than null when no record
        /// has this IdRef.
        /// </summary>
        public IList<hs_C70A_HD_P1_959_ms> GetAll_C70aP1_959_ByIDRef(int Idref)
        {

            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var hql = "from hs_C70A_HD_P1_959_ms where IdRef =:idRef";
                var query = mySession.CreateQuery(hql).SetParameter("idRef", Idref);
                var lst = query.List<hs_C70A_HD_P1_959_ms>();
                return lst;
            }
        }

        /// <summary>
        /// The record is stored by the inherited CreateNew. Its return value is not used, and the
        /// session opened here is only flushed and disposed.
        /// </summary>
        public void Add_C70aP1_959(hs_C70A_HD_P1_959_ms hs)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var tempt = base.CreateNew(hs);
                CommitChanges();
                mySession.Flush();
            }
        }
        public void Update_C70aP1_959(hs_C70A_HD_P1_959_ms hs)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                mySession.Update(hs);
                CommitChanges();
                mySession.Flush();
            }
        }
        /// <summary>
        /// Bulk-deletes every record with this IdRef, run directly at ExecuteUpdate; DeleteAll
        /// below does the same and returns true.
        /// </summary>
        public void Delete_C70aP1_959(int Idref)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                int FowardEform = mySession.CreateQuery("Delete from hs_C70A_HD_P1_959_ms where IdRef =:id").SetParameter("id", Idref).ExecuteUpdate();
                CommitChanges();
                mySession.Flush();
            }
        }
        /// <summary>
        /// Filters on IdRef and takes a
        /// string. With no match it returns a new blank entity rather than null, and with several
        /// matches only the first is returned.
        /// </summary>
        public hs_C70A_HD_P1_959_ms Get(string idRef)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var list = mySession.CreateQuery("from hs_C70A_HD_P1_959_ms e where e.IdRef = :id_Ref").SetParameter("id_Ref", idRef).List<hs_C70A_HD_P1_959_ms>();
                if (list.Count > 0)
                {
                    return list[0];
                }
                else
                {
                    return new hs_C70A_HD_P1_959_ms();
                }
            }
        }
        /// <summary>
        /// Replaces the base Update with one that attaches the entity to a fresh session and writes
        /// it at Flush. It returns the same instance it was given.
        /// </summary>
        public override hs_C70A_HD_P1_959_ms Update(hs_C70A_HD_P1_959_ms entity)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                mySession.Update(entity);
                CommitChanges();
                mySession.Flush();
            }
            return entity;
        }
        public bool DeleteAll(int idRef)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                mySession.CreateQuery("Delete from hs_C70A_HD_P1_959_ms where IdRef =:id").SetParameter("id", idRef).ExecuteUpdate();
                CommitChanges();
                mySession.Flush();
                return true;
            }
        }
        #endregion
    }
}
