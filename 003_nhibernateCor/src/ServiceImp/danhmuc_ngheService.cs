/*
 * Reads and adds danhmuc_nghe rows through NHibernate on top of the generic BaseService. Each read
 * opens a separate session from the base class's session factory, runs an HQL query ordered by
 * TenNghe, and copies the rows into a list before the session closes. Rows can be looked up by ID
 * or filtered by the MaNganh column. Inserts go through the base class's CreateNew followed by
 * CommitChanges.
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
    /// Lớp thực hiện danhmuc_ngheService
    /// </summary>
    public class danhmuc_ngheService : BaseService<danhmuc_nghe, int>,Idanhmuc_ngheService
    {
        /// <summary>
        /// Every method's using block reassigns this field and disposes that session on exit, so
        /// between calls it holds no usable session.
        /// </summary>
        private ISession mySession;
        public danhmuc_ngheService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }

        /// <summary>
        /// lấy tất cả nghề
        /// </summary>
        /// <returns></returns>
        public IList<danhmuc_nghe> layTatCaNghe()
        {
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                var list = mySession.CreateQuery("from danhmuc_nghe order by TenNghe ASC").List<danhmuc_nghe>();
                return list.ToList();
            }
        }
        /// <summary>
        /// lấy tất cả nghe theo ID
        /// </summary>
        /// <param name="ID">ID nghe</param>
        /// <returns></returns>
        public danhmuc_nghe layTatCaNghe_TheoID(string ID)
        {
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                if (!string.IsNullOrEmpty(ID))
                {
                    var list = mySession.CreateQuery("from danhmuc_nghe where ID = :Id order by TenNghe ASC").SetParameter("Id", ID).List<danhmuc_nghe>();
                    if (list.Count > 0)
                    {
                        return list[0];
                    }
                }
                // An empty ID or no match returns a new empty danhmuc_nghe instead of null, so
                // callers must check its fields rather than test for null.
                return new danhmuc_nghe();
            }
        }
        /// <summary>
        /// Lấy nghề theo mã ngành
        /// </summary>
        /// <param name="Manganh"></param>
        /// <returns></returns>
        public IList<danhmuc_nghe> GetNgheByIDNganh(string Manganh)
        {
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                // Manganh is bound as a named parameter; a value that matches no row gives an
                // empty list.
                var list = mySession.CreateQuery("from danhmuc_nghe where MaNganh =:Manganh order by TenNghe ASC").SetParameter("Manganh", Manganh).List<danhmuc_nghe>();
                return list.ToList();
            }
        }
        /// <summary>
        /// thêm mới nghề
        /// </summary>
        /// <param name="bv"></param>
        /// <returns></returns>
        public danhmuc_nghe AddNghe(danhmuc_nghe bv)
        {
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                // The new entity is saved and committed through the base class's session, not the
                // one opened here.
                var kq = this.CreateNew(bv);
                this.CommitChanges();
                return kq;
            }
        }
    }
}
