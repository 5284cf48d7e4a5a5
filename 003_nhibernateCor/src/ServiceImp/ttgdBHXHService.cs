/*
 * Adds, updates and looks up ttgdBHXH records by CongTyId. Through a second service resolved from
 * IoC, it also returns the dm_cqBHXH record that a ttgdBHXH row points to through CoQuanQuanLyId.
 * Adds go through the base CreateNew and updates through a fresh session, each followed by the
 * base CommitChanges. Both lookups use only the first row for a CongTyId and return null when
 * there is none.
 */
namespace nhibernateCor.ServiceImp
{
    using System.Collections.Generic;
    using NHibernate;
    using System.Linq;
    using nhibernateDa;
    using nhibernateCor.Domain;
    using nhibernateCor.IService;
    using nhibernateHlp;
    using System.Security.Cryptography;

    /// <summary>
    /// Insurance-office record for a facility, looked up by CongTyId.
    /// </summary>
    public class ttgdBHXHService : BaseService<ttgdBHXH, int>, IttgdBHXHService
    {
        public ttgdBHXHService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath)
        {
        }
        /// <summary>
        /// Returns whatever the base CreateNew returns for ttct, once CommitChanges has run.
        /// </summary>
        public ttgdBHXH AddBhxh(ttgdBHXH ttct)
        {
            using (var s = NHibernateSession.SessionFactory.OpenSession())
            {
                var result = CreateNew(ttct);
                this.CommitChanges();
                return result;
            }
        }
        /// <summary>
        /// Update runs on the local session s, then CommitChanges and Flush. The method returns
        /// true whenever none of these throws.
        /// </summary>
        public bool UpdateBhxh(ttgdBHXH ttct)
        {
            using (var s = NHibernateSession.SessionFactory.OpenSession())
            {
                s.Update(ttct);
                this.CommitChanges();
                s.Flush();
                return true;
            }
        }
        public ttgdBHXH GetTTByCongTyId(string CongTyId)
        {
            // A stateless session has no first-level cache, so the entity it returns is not
            // tracked and is detached once the session is disposed.
            using (var session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                IList<ttgdBHXH> result = session.CreateQuery("from ttgdBHXH where CongTyId = :CongTyId").
                                 SetParameter("CongTyId", CongTyId).List<ttgdBHXH>();
                // If several rows share the CongTyId, only the first is used. A null list, an
                // empty list or a null first entry all give null.
                if (result != null && result.Count > 0 && result[0] != null)
                {
                    return result[0];
                }
                return null;
            }
        }
        public dm_cqBHXH GetCQQLByCongTyId(string CongTyId)
        {
            // The related dm_cqBHXH is fetched by ID through this resolved service rather than by
            // a join in the HQL. If resolving fails, it throws before any session is opened.
            Idm_cqBHXHService cqbhxhser = IoC.Resolve<Idm_cqBHXHService>();
            using (var session = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<ttgdBHXH> result = session.CreateQuery("from ttgdBHXH where CongTyId = :CongTyId").
                                 SetParameter("CongTyId", CongTyId).List<ttgdBHXH>();
                if (result != null && result.Count > 0 && result[0] != null)
                {
                    return cqbhxhser.Get_dm_cqBHXH_ID(result[0].CoQuanQuanLyId);
                }
                return null;
            }
        }
    }
}
