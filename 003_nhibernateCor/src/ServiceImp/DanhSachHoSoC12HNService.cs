/*
 * Queries and stores DanhSachHoSoC12HN records, each call opening its own NHibernate session into
 * the shared _mySession field. Reads filter by MaDonVi, optionally with Thang and Nam, to list
 * records or test whether one exists. GetID returns the largest stored ID. Save hands the record
 * to the base CreateNew and then calls CommitChanges.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using NHibernate.Linq;
using System.Linq.Expressions;
using System.Data.Common;
using nhibernateHlp;
using nhibernateDa;
using nhibernateCor.Domain;
using nhibernateCor.IService;

namespace nhibernateCor.ServiceImp
{
    public class DanhSachHoSoC12HNService : BaseService<DanhSachHoSoC12HN, int>, IDanhSachHoSoC12HNService
    {
        private ISession _mySession;
        //Hàm khởi tạo
        public DanhSachHoSoC12HNService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }
        #region cac phuong thuc them sua xoa luu du lieu
        public IList<nhibernateCor.Domain.DanhSachHoSoC12HN> GetAll(string MaDonVi)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<nhibernateCor.Domain.DanhSachHoSoC12HN> list = _mySession.CreateQuery(@"From DanhSachHoSoC12HN Where MaDonVi = :MaDonVi").SetParameter("MaDonVi", MaDonVi).List<DanhSachHoSoC12HN>();
                // ToList copies the results into a new List while the session is still open.
                return list.ToList();
            }
        }
        public bool KiemTraHs_ByThangNam(int thang, int nam,string MaDonVi)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<nhibernateCor.Domain.DanhSachHoSoC12HN> list = _mySession.CreateQuery(@"From DanhSachHoSoC12HN Where Thang = :thang And Nam = :nam And MaDonVi = :MaDonVi ").SetParameter("thang", thang).SetParameter("nam", nam).SetParameter("MaDonVi", MaDonVi).List<DanhSachHoSoC12HN>();
               
                // Every matching row is loaded just to test the count: two matching rows give
                // true, and none give false.
                if (list.Count > 0)
                {
                    return true;
                }
                else
                    return false;
            }
        }

        //get ID
        public int GetID()
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<nhibernateCor.Domain.DanhSachHoSoC12HN> list = _mySession.CreateQuery(@"From DanhSachHoSoC12HN Order By ID").List<DanhSachHoSoC12HN>();
                // With IDs 3, 7 and 12 stored the result is 12; with no rows it is 0.
                if (list != null && list.Count > 0)
                {
                    // The query orders by ID, so the last row holds the highest ID.
                    var lastItem = list[list.Count - 1].ID;
                    return lastItem;
                }
                else
                    return 0;
            }
        }

        public void Save(nhibernateCor.Domain.DanhSachHoSoC12HN hsC12)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // The entity is stored through the base CreateNew, then CommitChanges runs before
                // this session is flushed.
                var hs = CreateNew(hsC12);
                CommitChanges();
                _mySession.Flush();
            }
        }
        #endregion
    }
}
