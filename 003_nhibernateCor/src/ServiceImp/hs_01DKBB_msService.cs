using System.Collections.Generic;
using nhibernateCor.IService;
using nhibernateCor.Domain;
using System.Linq;
using NHibernate;
namespace nhibernateCor.ServiceImp
{
    /// <summary>
    /// Data access for the registration form; every method opens its own session and disposes it
    /// before returning, so returned entities are detached.
    /// </summary>
    public class hs_01DKBB_msService : nhibernateDa.BaseService<hs_01DKBB_ms, int>, Ihs_01DKBB_msService
    {
        private ISession mySession;
        public hs_01DKBB_ms tt_dk_hs_bh;
        public hs_01DKBB_msService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath)
        {
        }

        /// <summary>
        /// Returns the saved form for IDref if one exists; otherwise builds an unsaved form
        /// pre-filled from the company record and its insurance office.
        /// </summary>
        public hs_01DKBB_ms Load_DangKi_BaoHiem(string IdCongTy, string IDref)
        {
            using (ISession session = mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                tt_dk_hs_bh = new hs_01DKBB_ms();
                //Kiểm ta nếu id ref tồn tại thì lấy gán giá trị sang viewmodel
                var regisexists = mySession.CreateQuery("SELECT tt FROM hs_01DKBB_ms as tt WHERE tt.IdRef = :id_ref").SetParameter("id_ref", IDref).List<hs_01DKBB_ms>();
                // Only the first match is used when several rows share the same IdRef.
                if (regisexists.Count > 0)
                {
                    tt_dk_hs_bh = regisexists[0];
                    return tt_dk_hs_bh;
                }
                //Lấy thông tin cty đăng ký bảo hiểm
                var congtyregis = mySession.CreateQuery("SELECT ctin from thongtincongty as ctin where congtyId = :congtyid").SetParameter("congtyid", IdCongTy).List<thongtincongty>();
                //Lấy thông tin bên dưới khi biết mã cty
                var bhxh = mySession.CreateQuery("SELECT djbhxh from ttgdBHXH as djbhxh where djbhxh.CongTyId = :congty").SetParameter("congty", IdCongTy).List<ttgdBHXH>();
                // When the company has no ttgdBHXH row, KinhGui is left unset rather than failing.
                if (bhxh != null && bhxh.Count > 0)
                {
                    //Lay co quan quan ly bhxh
                    var ttbhxh = bhxh.FirstOrDefault();
                    if(ttbhxh != null)
                    {
                        var coquanbhxh = mySession.CreateQuery("SELECT cqbhxh from danhmuc_cqquanlyBHXH as cqbhxh where cqbhxh.ID = :idcoquanquanly").SetParameter("idcoquanquanly", ttbhxh.CoQuanQuanLyId).List<danhmuc_cqquanlyBHXH>();
                        // The count is taken on a copy, but the value is read from the query
                        // result; both hold the same rows.
                        var lisbhxh = coquanbhxh.ToList();
                        if (lisbhxh.Count > 0)
                            tt_dk_hs_bh.KinhGui = coquanbhxh[0].Ten;
                    }
                }
                thongtincongty _ttcongty = new thongtincongty();
                // Throws when no company matches IdCongTy, so callers must pass an existing
                // company id.
                _ttcongty = congtyregis[0];
                tt_dk_hs_bh.TenDV = _ttcongty.TenCongTy;
                tt_dk_hs_bh.DiaChi = _ttcongty.DiaChi;
                tt_dk_hs_bh.DienThoai = _ttcongty.DienThoai;
                tt_dk_hs_bh.Email = _ttcongty.Email;
                tt_dk_hs_bh.LHDV = _ttcongty.MaLHinhDN;
                tt_dk_hs_bh.MST = _ttcongty.MaSoThue;
                return tt_dk_hs_bh;
            }
        }
        /// <summary>
        /// get đăng ký bảo hiểm theo id ref
        /// </summary>
        /// <param name="IDref"></param>
        /// <returns></returns>
        public hs_01DKBB_ms Get_DangKi_BaoHiem_ByIDref(string IDref)
        {
            // Unlike Load_DangKi_BaoHiem, a missing IdRef yields an empty new form with no
            // pre-filled company data.
            using (ISession session = mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                //Kiểm ta nếu id ref tồn tại thì lấy gán giá trị sang viewmodel
                var regisexists = mySession.CreateQuery("SELECT tt FROM hs_01DKBB_ms as tt WHERE tt.IdRef = :id_ref").SetParameter("id_ref", IDref).List<hs_01DKBB_ms>();
                if (regisexists.Count > 0)
                {
                    return regisexists[0];
                }
                return new hs_01DKBB_ms();
            }
        }
        /// <summary>
        /// update Đăng ký bảo hiểm
        /// </summary>
        /// <param name="ttdk"></param>
        public void UpDate_DangKi_Bao_Hiem(hs_01DKBB_ms ttdk)
        {
            using (ISession session = mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // ttdk must carry an existing ID; Update attaches it to this new session as
                // persistent.
                session.Update(ttdk);
                CommitChanges();
                // Ensure all commands have been executed
                mySession.Flush();
            }
        }
        /// <summary>
        /// Tạo mới đăng ký bảo hiểm
        /// </summary>
        /// <param name="ttdk"></param>
        public void Add_DangKi_Bao_Hiem(hs_01DKBB_ms ttdk)
        {
            using (ISession session = mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // CreateNew and CommitChanges come from the base service, which may use its own
                // session rather than the one opened here.
                CreateNew(ttdk);
                CommitChanges();
                // Ensure all commands have been executed
                mySession.Flush();
            }
        }
        /// <summary>
        /// Xóa đăng ký bảo hiểm
        /// </summary>
        /// <param name="ID"></param>
        public void Delete_DangKi_Bao_Hiem(int ID)
        {
            using (ISession session = mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Bulk HQL delete runs straight against the database, bypassing cascades and the
                // session cache; the affected row count is ignored.
                int t = mySession.CreateQuery("delete from hs_01DKBB_ms as ms where ms.ID = :id ").SetParameter("id", ID).ExecuteUpdate();
                CommitChanges();
                mySession.Flush();
            }
        }
        /// <summary>
        /// Xóa đăng ký bảo hiểm
        /// </summary>
        public void DeleteIDref(int idref)
        {
            using (ISession session = mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                int t = mySession.CreateQuery("delete from hs_01DKBB_ms as ms where ms.IdRef = :idref ").SetParameter("idref", idref).ExecuteUpdate();
                CommitChanges();
                mySession.Flush();
            }
        }
    }
}
