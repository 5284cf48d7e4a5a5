/*
 * Reads and adds rows of the danhmuc_nganh entity through NHibernate, building on the generic
 * BaseService. Each read opens its own short-lived session from the base class's session factory,
 * runs an HQL query sorted by TenNganh, and copies the result into a list before the session is
 * disposed. Adding goes through the base class's CreateNew and CommitChanges.
 */
using NHibernate;
using System.Collections.Generic;
using System.Linq;
using nhibernateCor.IService;
using nhibernateCor.Domain;
using nhibernateDa;
using NHibernate.Criterion;
using System.Xml.Serialization;

namespace nhibernateCor.ServiceImp
{
    /// <summary>
    /// Lớp thực hiện danhmuc_nganhService
    /// </summary>
    public class danhmuc_nganhService : BaseService<danhmuc_nganh, int>, Idanhmuc_nganhService
    {
        /// <summary>
        /// Every method's using block reassigns this field and disposes the session on exit, so
        /// between calls it only refers to an already disposed session.
        /// </summary>
        private ISession mySession;
        public danhmuc_nganhService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }

        public IList<danhmuc_nganh> layTatCaNganh()
        {
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                var list = mySession.CreateQuery("from danhmuc_nganh order by TenNganh ASC").List<danhmuc_nganh>();
                return list.ToList();
            }
        }
        public danhmuc_nganh layTatCaNganh_TheoID(string ID)
        {
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                if (!string.IsNullOrEmpty(ID))
                {
                    var list = mySession.CreateQuery("from danhmuc_nganh where ID = :Id order by TenNganh ASC").SetParameter("Id", ID).List<danhmuc_nganh>();
                    if (list.Count > 0)
                    {
                        return list[0];
                    }
                }
                // A null or empty ID and an ID with no matching row both yield a fresh, empty
                // danhmuc_nganh rather than null.
                return new danhmuc_nganh();
            }
        }
        /// <summary>
        /// thêm mới ngành
        /// </summary>
        /// <param name="bv"></param>
        /// <returns></returns>
        public danhmuc_nganh AddNganh(danhmuc_nganh bv)
        {
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                // CreateNew and CommitChanges act on the base class's NHibernateSession, not on
                // the session opened above.
                var kq = this.CreateNew(bv);
                this.CommitChanges();
                return kq;
            }
        }
    }
}
