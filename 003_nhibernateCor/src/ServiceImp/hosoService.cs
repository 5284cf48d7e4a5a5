/*
 * Lists hoso form records by the prefix of their LoaiVanBan type code. Each method opens a session
 * from the base session's factory, runs one HQL LIKE query and closes the session. The lists with
 * a fixed prefix leave out rows with Isdelete 1, while the lists that take a caller's pattern
 * apply no deletion filter. GetAll_TheoLoai instead loads the base Query into memory and filters
 * there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using nhibernateCor.Domain;
using nhibernateDa;
using NHibernate.Criterion;
using nhibernateCor.IService;

namespace nhibernateCor.ServiceImp
{
    public class hosoService : BaseService<hoso, int>, IhosoService
    {
        /// <summary>
        /// Each method reassigns this field in its using statement, so it points only to the latest
        /// call's session, which is disposed when that call ends.
        /// </summary>
        private ISession mySession;

        public hosoService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        { }

        /// <summary>
        /// phiếu yêu cầu xác nhận đóng
        /// </summary>
        public IList<hoso> layTatCaHoSo_XacNhanDong_301()
        {
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                // LIKE '301%' matches form types whose code starts with 301, the confirmation forms,
                // not the 101 registration forms the list below returns.
                var hoso = mySession.CreateQuery("from hoso c where c.Isdelete != 1 and c.LoaiVanBan like '301%'")
                                      .List<hoso>();
                return hoso;
            }


        }
        /// <summary>
        /// phiếu yêu cầu đăng ký BHXH
        /// </summary>
        public IList<hoso> layTatCaHoSo_DKBHXH_101()
        {
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                // Matches type codes that start with 01, such as 0101; a code such as 101 does not
                // match.
                var hoso = mySession.CreateQuery("from hoso c where c.Isdelete != 1 and c.LoaiVanBan like '01%'")
                                      .List<hoso>();
                return hoso;
            }


        }

        /// <summary>
        /// phiếu yêu cầu thu BHXH
        /// </summary>
        public IList<hoso> layTatCaHoSo_ThuBHXH_103()
        {
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                var hoso = mySession.CreateQuery("from hoso c where c.Isdelete != 1 and c.LoaiVanBan like '03%'")
                                      .List<hoso>();
                return hoso;
            }


        }

        /// <summary>
        /// phiếu yêu cầu thu BHXH học sinh sinh viên
        /// </summary>
        public IList<hoso> layTatCaHoSo_ThuBHYT_HSSV_104()
        {
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                var hoso = mySession.CreateQuery("from hoso c where c.Isdelete != 1 and c.LoaiVanBan like '04%'")
                                      .List<hoso>();
                return hoso;
            }


        }

        /// <summary>
        /// phiếu yêu cầu cấp sổ/thẻ
        /// </summary>
        public IList<hoso> layTatCaHoSo_TraThe_105()
        {
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                // Only non-deleted forms whose type code starts with 05 are returned.
                var hoso = mySession.CreateQuery("from hoso c where c.Isdelete != 1 and c.LoaiVanBan like '05%'")
                                      .List<hoso>();
                return hoso;
            }


        }

        /// <summary>
        /// phiếu yêu cầu thu BHXH học sinh sinh viên
        /// </summary>
        public IList<hoso> layTatCaHoSo_ThuBHYT_HSSV_104_2()
        {
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                // This is the same query as in layTatCaHoSo_ThuBHYT_HSSV_104, so both methods
                // return the same rows.
                var hoso = mySession.CreateQuery("from hoso c where c.Isdelete != 1 and c.LoaiVanBan like '04%'")
                                      .List<hoso>();
                return hoso;
            }

        }

        /// <summary>
        /// phiếu yêu cầu 
        /// </summary>
        public IList<hoso> layTatCaHoSo_TheoLoai(string loai)
        {
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                // loai is the whole LIKE pattern, so the caller supplies any wildcards: "03%"
                // returns every code starting with 03, while "03" alone matches only the code 03.
                // Deleted rows are included.
                var hoso = mySession.CreateQuery("from hoso c where c.LoaiVanBan like :loai")
                                      .SetParameter<string>("loai", loai)
                                      .List<hoso>();
                return hoso;
            }


        }

        public IList<hoso> layTatCaHoSo(string loai)
        {
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                // The same pattern rule as in layTatCaHoSo_TheoLoai applies; here the value is
                // bound with SetString, and deleted rows are included.
                var hoso = mySession.CreateQuery("from hoso c where c.LoaiVanBan like :loai")
                                      .SetString("loai", loai)
                                      .List<hoso>();
                return hoso;
            }


        }

        public IList<hoso> layTatCa_DinhKem(int loai)
        {
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                // The pattern is bound from an int, so it carries no wildcard characters.
                var hoso = mySession.CreateQuery("from hoso c where c.LoaiVanBan like :loai")
                                      .SetParameter<int>("loai", loai)
                                      .List<hoso>();
                return hoso;
            }


        }

        public IList<hoso> GetAll_TheoLoai(string loai)
        {
            string sLocDs = loai;

            // The whole Query is materialised first, then filtered in memory with a
            // culture-sensitive StartsWith and sorted by ThuTu ascending; no deletion filter
            // applies. With loai "03", a code of 0301 is kept and 1030 is dropped.
            return Query.ToList().Where(c => c.LoaiVanBan.ToString().StartsWith(sLocDs)).OrderBy(x=>x.ThuTu).ToList();
        }
    }
}
