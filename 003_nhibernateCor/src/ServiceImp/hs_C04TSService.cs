/*
 * Loads, creates, updates and deletes hs_C04TS records. It also assembles an unsaved hs_C04TS
 * prefilled with party details taken from a thongtincongty row and its related BHXH management
 * office. Each method opens its own session into mySession within a using block. Writes call the
 * base CommitChanges before flushing or clearing that session. Load_Hopdong_Bh also leaves its
 * result in the public hd_bh field, the only state kept between calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace nhibernateCor.ServiceImp
{
    using nhibernateDa;
    using nhibernateCor.Domain;
    using nhibernateCor.IService;
    using System.Collections.Generic;
    using System.Linq;
    using NHibernate;
    using NHibernate.SqlCommand;
    using NHibernate.Criterion;

    public class hs_C04TSService : BaseService<hs_C04TS, Int32>, Ihs_C04TSService
    {
        private ISession mySession;

        public hs_C04TSService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }

        /// <summary>
        /// Returns the records of one IdRef ordered by ID as a List, empty rather than null when
        /// none match.
        /// </summary>
        public List<hs_C04TS> GetList(string idRef)
        {
            using (this.mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                IList<hs_C04TS> List =
                      this.mySession.CreateQuery("from hs_C04TS where IdRef = :id order by ID").SetParameter("id", idRef).List<hs_C04TS>();
                if (List.Count > 0)
                {
                    return List.ToList();
                }
                else
                {
                    return new List<hs_C04TS>();
                }
            }
        }

        /// <summary>
        /// Overwritten by each Load_Hopdong_Bh call: first reset to a new blank instance, then
        /// replaced by the match if one exists.
        /// </summary>
        public hs_C04TS hd_bh;
        /// <summary>
        /// Despite the parameter name, the query matches on ID, so it loads one record by primary
        /// key; with no match, the blank instance is returned.
        /// </summary>
        public hs_C04TS Load_Hopdong_Bh(int IDRef)
        {
            using (this.mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                hd_bh = new hs_C04TS();

                IList<hs_C04TS> List = this.mySession.CreateQuery("from hs_C04TS where ID = :IDRef").SetParameter("IDRef", IDRef).List<hs_C04TS>();
                if (List.Count > 0)
                {
                    hd_bh = List[0];
                }
                return hd_bh;
            }
        }

        /// <summary>
        /// Builds the record in three steps. First it loads the company row by ID, and indexing [0]
        /// fails when no row matches. Next it takes the first THONGTINCHUNG ttgdBHXH entry whose
        /// idRef equals that same ID, and its CoQuanQuanLyId selects the office whose Ten fills
        /// BenA. BenA keeps its default when either lookup finds nothing. Last, it copies the
        /// company fields into the B side, with NguoiKyToKhai filling both DaiDien_B and OngBa_NDD.
        /// </summary>
        public hs_C04TS Load_ThongTin_CongTy(string ID)
        {
            using (this.mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                hs_C04TS hopdong = new hs_C04TS();
                thongtincongty Ttcongty = new thongtincongty();

                IList<thongtincongty> ThongTinCongTy = this.mySession.CreateQuery("from thongtincongty where ID = :ID").SetParameter("ID", ID).List<thongtincongty>();
                Ttcongty = ThongTinCongTy[0];

                IList<ttgdBHXH> listBhxh = this.mySession.CreateQuery("from ttgdBHXH where idRef = :IDRef and ValueType='THONGTINCHUNG'")
                    .SetParameter("IDRef", ID).List<ttgdBHXH>();
                if (listBhxh != null && listBhxh.Count > 0)
                {
                    var item = listBhxh.FirstOrDefault();
                    if (item != null)
                    {
                        IList<danhmuc_cqquanlyBHXH> listCoquan = this.mySession.CreateQuery("from danhmuc_cqquanlyBHXH where ID = :ID")
                            .SetParameter("ID", item.CoQuanQuanLyId).List<danhmuc_cqquanlyBHXH>();
                        if (listCoquan.ToList().Count > 0)
                            hopdong.BenA = listCoquan[0].Ten;
                    }
                }
                hopdong.BenB = Ttcongty.TenCongTy;
                hopdong.DiaChi_B = Ttcongty.DiaChi;
                hopdong.DaiDien_B = Ttcongty.NguoiKyToKhai;
                hopdong.OngBa_NDD = Ttcongty.NguoiKyToKhai;
                return hopdong;
            }

        }

        /// <summary>
        /// Inserts through the base CreateNew; the session opened here is only flushed afterwards.
        /// </summary>
        public void Add_HopDong_BaoHiem(hs_C04TS hdbh)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                hs_C04TS hopdong_new = CreateNew(hdbh);
                CommitChanges();
                mySession.Flush();
            }
        }

        public void Update_HopDong_BaoHiem(hs_C04TS hdbh)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                mySession.Update(hdbh);
                CommitChanges();
                mySession.Flush();
            }
        }

        /// <summary>
        /// Bulk-deletes by primary key, then clears rather than flushes the session before
        /// disposal.
        /// </summary>
        public void Xoa_HopDong_BaoHiem(int id)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                int k = mySession.CreateQuery("Delete from hs_C04TS where ID = :id").SetParameter("id", id).ExecuteUpdate();
                CommitChanges();
                mySession.Clear();
            }
        }
    }
}
