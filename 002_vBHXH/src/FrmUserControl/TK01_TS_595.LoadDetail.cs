/*
 * Rebuilds the grid's detail table for the record identified by IdRef. The detail rows are read,
 * and inside one stateless-session transaction each row whose HoTen fails the plain-name pattern
 * and is not a known staff code is deleted by that value. The transaction is committed and the
 * rows are read again. The remaining rows are copied into the grid's DataTable with a running STT
 * and a "valid" mark. Finally the filter runs, the table is bound, the member list is reloaded and
 * the form is flagged as saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Data;
using nhibernateCor;
using vBHXH.Utils;
using nhibernateCor.Domain;
using Infragistics.Win.UltraWinGrid;
using System.Linq.Expressions;

using nhibernateCor.IService;
using PerpetuumSoft.Reporting.Parameters;
using Infragistics.Win.UltraWinTabControl;
using NHibernate;
using PerpetuumSoft.Reporting.DOM;
namespace vBHXH.FrmUserControl
{
    public partial class TK01_TS_595 : vBHXH.Base.FunctionControlHasGrid
    {
        protected override void LoadDetail()
        {
            IdDelete = new List<int>();
            // The table already bound to the grid is reused so its columns stay as they are; Clear
            // only drops the rows.
            DataTable ds = ugDanhSach.DataSource != null ? (DataTable)ugDanhSach.DataSource : GetTable();
            ds.Clear();
            try
            {

                int stt = 1;
                // This return comes after Clear, so an already bound grid is left empty, and
                // issaved and listThanhVien are not updated.
                if (IdRef == null) return;
                // A non-numeric IdRef makes int.Parse throw; the outer catch shows the error.
                IList<hs_TK01TS_595_dt> lisths = _hstk01Service.GetAll_hs_TK01TS_595_dt_ByIDRef(int.Parse(IdRef));
                if (lisths.Count > 0)
                {
                    bool laydanhsach = false;
                    IList<ns_hosonhansu> listhsd = _nsHosonhansuSrv.Get_Alls(Frm.DangNhap.ThongTinCongTy.ID);
                    Regex r = new Regex(@"^(?!\p{P})(?!\p{S})(?:[^\p{Cc}\p{Cs}\p{Cn}]|[\x20\t])+(?<!\x20)$");
                    // The deletes run through a stateless session, so they happen in one
                    // transaction that is either committed or rolled back as a whole.
                    using (IStatelessSession statelessSessionX = _hstk01Service.SessonFactory.OpenStatelessSession())
                    {
                        using (ITransaction transactionX = statelessSessionX.BeginTransaction())
                        {
                            try
                            {
                                if (lisths != null)
                                {

                                    var listid = _nsHosonhansuSrv.GetListID(Frm.DangNhap.ThongTinCongTy.ID);
                                    foreach (var item in lisths)
                                    {
                                        if (!string.IsNullOrEmpty(item.HoTen))
                                        {
                                            string hovaten = item.HoTen;
                                            // A plain name (no leading punctuation or symbol, no
                                            // control, surrogate or unassigned characters, no
                                            // trailing space) is kept; any other value is a code
                                            // and is checked against the staff codes.
                                            if (!r.IsMatch(item.HoTen))
                                            {
                                                if (listid != null && listid.Count > 0)
                                                {
                                                    // When listid is null or empty, laydanhsach stays
                                                    // false, so every such code is deleted.
                                                    laydanhsach = listid.Contains(item.HoTen);
                                                }
                                                if (!laydanhsach)
                                                {

                                                    _hstk01Service.DeleteByMa(statelessSessionX, item.HoTen);

                                                }
                                            }
                                        }

                                    }
                                    transactionX.Commit();
                                    // The rows are read again after the commit, so rows deleted
                                    // above are not copied into the grid.
                                    lisths = _hstk01Service.GetAll_hs_TK01TS_595_dt_ByIDRef(int.Parse(IdRef));
                                }
                            }
                            catch (Exception ex)
                            {
                                // Rollback undoes any deletes already issued before the rethrown
                                // exception reaches the outer handler.
                                transactionX.Rollback();
                                throw ex;
                            }
                        }
                    }
                    foreach (hs_TK01TS_595_dt entity in lisths)
                    {
                        DataRow dr = ds.CreateRow(entity);
                        // A missing Id is stored as 0.
                        dr[_mapName.NameProperty(t => t.Id)] = (entity.Id.IsNullOrEmpty()) ? 0 : entity.Id;
                        if (!ConvertProcess.IsNullOrEmpty(entity.MaTinh_BV) && !ConvertProcess.IsNullOrEmpty(entity.Ma_BV))
                        {
                            // The hospital list holds "code_name" (GetVlstdm_benhvienAlls2): the stored code takes its name.
                            dr[_mapName.NameProperty(t => t.Ma_BV)] = entity.Ma_BV + "_" + vBHXH.Base.CaseClass.GetTenBenhVienTheoDM(entity.Ma_BV, entity.MaTinh_BV);
                        }
                        // Every row loaded here is marked valid.
                        dr["XacDinh"] = "Hợp lệ";
                        // STT numbers the rows 1, 2, 3… in the order the service returned them.
                        dr["STT"] = stt;
                        stt++;
                        ds.Rows.Add(dr);
                    }
                }

                // LocDuLieu runs before the table is rebound to the grid.
                LocDuLieu();

                // InitCombobox runs only on the first binding; later loads just rebind the
                // refilled table.
                if (ugDanhSach.DataSource == null)
                {
                    ugDanhSach.DataSource = ds;
                    InitCombobox();
                }
                else
                {
                    ugDanhSach.DataSource = ds;
                }
                listThanhVien = thanhvienSrv.GetListByIdRef(int.Parse(IdRef));
                // After a successful load the form starts in the saved state.
                issaved = true;
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
    }
}
