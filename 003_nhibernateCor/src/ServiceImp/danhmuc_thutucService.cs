/*
 * Loads and stores danhmuc_thutuc rows that belong to one TTDangKyChungThuSoID value. Each method
 * opens its own session from the base class's session factory. Saving runs all inserts and updates
 * of a list inside one transaction on that session.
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
    /// Lớp thực hiện danhmuc_thutucService
    /// </summary>
    public class danhmuc_thutucService : BaseService<danhmuc_thutuc,int>, Idanhmuc_thutucService
    {
        private ISession _mySession;
        public danhmuc_thutucService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }
        /// <summary>
        /// Lấy Tất cả danh mục thủ tục theo TTDangKyChungThuSoID
        /// </summary>
        /// <returns></returns>
        public  List<danhmuc_thutuc> GetAll_ByTTDangKyChungThuSoID(int TTDangKyChungThuSoID)
        {
            using (_mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                if (!string.IsNullOrEmpty(TTDangKyChungThuSoID.ToString()))
                {
                    var list = _mySession.CreateQuery("from danhmuc_thutuc  where TTDangKyChungThuSoID = :Id").SetParameter("Id", TTDangKyChungThuSoID).List<danhmuc_thutuc>();
                    if (list!= null&& list.Count>0)
                        return list.ToList();
                }
                // Callers get null when no row matches, not an empty list.
                return null;
            }
        }
        public void SaveOrUpdate(List<danhmuc_thutuc> listdanhmuc_thutuc)
        {
            
            using (_mySession = this.NHibernateSession.SessionFactory.OpenSession())
            using (ITransaction tx = _mySession.BeginTransaction())
            {
                foreach (danhmuc_thutuc item in listdanhmuc_thutuc)
                {
                    // An ID of zero or below marks a new row to insert; any positive ID updates
                    // the existing row.
                    if (item.ID <=0)
                    {
                        _mySession.Save(item);
                    }
                    else
                        _mySession.Update(item);
                }
                // The session is flushed before tx.Commit, so the queued saves and updates are
                // written inside the transaction; CommitChanges acts on the base class's session.
                this.CommitChanges();
                _mySession.Flush();
                tx.Commit();
            }
        }
    }
}
