/*
 * Lists, checks and saves DanhSachHoSoC12 records, opening a fresh NHibernate session into the
 * shared _mySession field for each call. Lookups filter on MaDonVi and, for the existence check,
 * on Thang and Nam as well. GetID reads every row ordered by ID to find the largest one. Save
 * relies on the base CreateNew followed by CommitChanges.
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
    public class DanhSachHoSoC12Service : BaseService<DanhSachHoSoC12, int>, IDanhSachHoSoC12Service
    {
        private ISession _mySession;
        //Hàm khởi tạo
        public DanhSachHoSoC12Service(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }
        #region cac phuong thuc them sua xoa luu du lieu
        public IList<nhibernateCor.Domain.DanhSachHoSoC12> GetAll(string MaDonVi)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<nhibernateCor.Domain.DanhSachHoSoC12> list = _mySession.CreateQuery(@"From DanhSachHoSoC12 Where MaDonVi = :MaDonVi ")
                    .SetParameter("MaDonVi", MaDonVi).List<DanhSachHoSoC12>();
                // The results are materialised into a List before the using block disposes the
                // session.
                return list.ToList();
            }
        }
        public bool KiemTraHs_ByThangNam(int thang, int nam, string MaDonVi)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<nhibernateCor.Domain.DanhSachHoSoC12> list = _mySession.CreateQuery(@"From DanhSachHoSoC12 Where Thang = :thang And Nam = :nam And MaDonVi = :MaDonVi ").SetParameter("thang", thang).SetParameter("nam", nam).SetParameter("MaDonVi", MaDonVi).List<DanhSachHoSoC12>();

                // Only whether the list is empty matters: any matching row for this Thang, Nam and
                // MaDonVi gives true.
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
                IList<nhibernateCor.Domain.DanhSachHoSoC12> list = _mySession.CreateQuery(@"From DanhSachHoSoC12 Order By ID").List<DanhSachHoSoC12>();
                // An empty table returns 0; rows with IDs 2, 5 and 9 give 9.
                if (list != null && list.Count > 0)
                {
                    // Rows are ordered by ID, so the last element holds the largest ID.
                    var lastItem = list[list.Count - 1].ID;
                    return lastItem;
                }
                else
                    return 0;
            }
        }

        public void Save(nhibernateCor.Domain.DanhSachHoSoC12 hsC12)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // The record goes to the base CreateNew, and CommitChanges follows before the
                // local session is flushed.
                var hs = CreateNew(hsC12);
                CommitChanges();
                _mySession.Flush();
            }
        }
        #endregion
    }
}
