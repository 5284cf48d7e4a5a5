/*
 * Adds, updates and looks up ttgdQLLD records by CongTyId. It has the same add, update and
 * first-match lookup shape as ttgdBHXHService, but no lookup of a related office record. Each
 * method opens its own session from NHibernateSession.SessionFactory.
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
    /// Labour-office record for a facility, looked up by CongTyId.
    /// </summary>
    public class ttgdQLLDService : BaseService<ttgdQLLD, int>, IttgdQLLDService
    {
        public ttgdQLLDService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath)
        {
        }
        /// <summary>
        /// Returns the base CreateNew result for ttct once CommitChanges has run.
        /// </summary>
        public ttgdQLLD AddQlld(ttgdQLLD ttct)
        {
            using (var s = NHibernateSession.SessionFactory.OpenSession())
            {
                var result = CreateNew(ttct);
                this.CommitChanges();
                return result;
            }
        }
        /// <summary>
        /// Returns true whenever Update, CommitChanges and Flush all complete without throwing.
        /// </summary>
        public bool UpdateQlld(ttgdQLLD ttct)
        {
            using (var s = NHibernateSession.SessionFactory.OpenSession())
            {
                s.Update(ttct);
                this.CommitChanges();
                s.Flush();
                return true;
            }
        }
        public ttgdQLLD GetTTByCongTyId(string CongTyId)
        {
            // Unlike GetTTByCongTyId in ttgdBHXHService, this opens a regular session, which is
            // disposed on return. It gives the first matching row, or null when there is no row or
            // the first entry is null.
            using (var session = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<ttgdQLLD> result = session.CreateQuery("from ttgdQLLD where CongTyId = :CongTyId").
                                 SetParameter("CongTyId", CongTyId).List<ttgdQLLD>();
                if (result != null && result.Count > 0 && result[0] != null) return result[0];
                return null;
            }
        }
    }
}
