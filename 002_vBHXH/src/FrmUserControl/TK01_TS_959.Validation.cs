/*
 * Validates and loads the TK01 detail grid on this control, which is a partial class deriving from
 * FunctionControlHasGrid. LoadDetail reads the detail records for IdRef, removes some records
 * whose name holds a double quote inside one stateless NHibernate transaction, reloads them and
 * fills the table from GetTable into the grid. ValidateData then checks that grid through the
 * highlight helper and KiemTraRong. KiemTraTrungNhau is a separate pairwise duplicate check over a
 * DataTable column, which marks the clashing cells.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using NHibernate;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using qualaza;
using sdenum;
using static vBHXH.Frm.DangNhap;
using vBHXH.Utils;
using vBHXH.Base;


#endregion

namespace vBHXH.FrmUserControl
{
    public partial class TK01_TS_959 : FunctionControlHasGrid
    {
        #region"Methods"

        /// <summary>
        /// A true result flags a problem. An empty grid also returns true, and a non-empty grid
        /// returns true as soon as KiemTraRong finds a row without an ID, whatever the highlight
        /// check said.
        /// </summary>
        public override bool ValidateData()
        {
            int dem = uG_TK01_959.Rows.Count();
            bool bError = false;

            // The highlight pass runs before the emptiness checks, so cells are marked even when
            // an early return follows.
            if (InputValidate != null)
            {
                bool validate = ValidateHighlight.UltraGridError(uG_TK01_959, InputValidate);
                if (validate) bError = true;
            }
            if (dem > 0)
            {
                if (KiemTraRong(uG_TK01_959))
                {
                    return true;
                }
            }
            else return true;

            return bError;
        }

        /// <summary>
        /// Returns true if any two rows share the same non-empty text in column value, and marks
        /// both cells.
        /// </summary>
        public bool KiemTraTrungNhau(DataTable dt, string value)
        {
            bool bError = false;
            if (dt.Rows.Count > 1)
            {
                // Clears old marks on this column, for rows from index 1 onward only.
                for (int k = 1; k < dt.Rows.Count; k++)
                    dt.Rows[k].HighlightColumnInColumnClear(dt.Rows[k].Table.Columns[value]);
                // For each row i, the inner loop stops at the first later match j. The outer loop
                // still goes on, so all rows in a group get marked: for values A, B, A, A, the
                // pairs (0,2) and (2,3) are found.
                for (int i = 0; i < dt.Rows.Count - 1; i++)
                {
                    for (int j = i + 1; j < dt.Rows.Count; j++)
                    {
                        // Values are compared by their string form. Empty text never counts as a
                        // duplicate.
                        if (dt.Rows[i][value].ToString() == dt.Rows[j][value].ToString() && dt.Rows[i][value].ToString().StrNotNullOrEmpty())
                        {
                            bError = true;
                            dt.Rows[i].HighlightColumnInRowGet(dt.Columns[value], "ViValidateControl");
                            dt.Rows[j].HighlightColumnInRowGet(dt.Columns[value], "ViValidateControl");
                            break;
                        }
                    }
                }
            }
            return bError;
        }

        /// <summary>
        /// Returns true at the first row whose ID cell, turned into a string, is null or empty.
        /// </summary>
        public bool KiemTraRong(UltraGrid dt)
        {
            bool bError = false;
            foreach (var dr in dt.Rows)
            {
                if (string.IsNullOrEmpty(dr.Cells[nameof(has_IdentityInt.ID)].ToString()))
                {
                    bError = true;
                    break;
                }
            }
            return bError;
        }

        /// <summary>
        /// Builds the detail rows for the current IdRef. Any exception, such as a non-numeric
        /// IdRef, is caught at the end and shown rather than thrown.
        /// </summary>
        protected override void LoadDetail()
        {
            // The delete list is reset on every load, before the IdRef check.
            IdDelete = new List<int>();
            var tableTs = GetTable();
            try
            {
                var i = 1;
                // With no IdRef the method returns here, so the grid's DataSource is not set.
                if (IdRef == null) return;

                var dtSource = _hstk01Service.GetAll_hs_TK01TS_959_dt_ByIDRef(int.Parse(IdRef));
                if (dtSource.Count > 0)
                {
                    bool deleted = false;
                    var listHoSoNs = _nsHosonhansuSrv.Get_Alls(ThongTinCongTy.ID);
                 
                    // Matches any name that contains a double-quote character.
                    Regex matchName = new Regex(@"""");
                    // The deletions run in one stateless session and one transaction, so they
                    // commit together or roll back together.
                    using (IStatelessSession state = _hstk01Service.SessonFactory.OpenStatelessSession())
                    using (ITransaction transaction = state.BeginTransaction())
                    {
                        try
                        {
                            if (dtSource != null)
                            {
                                var listMaPheDuyetHoSoNS = _nsHosonhansuSrv.GetListID(ThongTinCongTy.ID);
                                foreach (hs_TK01TS_959_dt item in dtSource)
                                {
                                    if (!string.IsNullOrEmpty(item.HoTen))
                                    {
                                        string TenMatchName = item.HoTen;
                                        if (matchName.IsMatch(item.HoTen))
                                        {
                                            // The flag is only recomputed when the company's ID
                                            // list has entries. Otherwise it keeps the value it
                                            // had from the previous item.
                                            if (listMaPheDuyetHoSoNS != null && listMaPheDuyetHoSoNS.Count > 0)
                                            {
                                                deleted = listMaPheDuyetHoSoNS.Contains(item.HoTen);
                                            }
                                            // A quoted name that is not found in the list is
                                            // passed to DeleteByMa as its key.
                                            if (!deleted)
                                            {
                                                _hstk01Service.DeleteByMa(state, item.HoTen);
                                            }

                                        }
                                    }
                                }
                                // Records are fetched again after the commit, so the grid does not
                                // show deleted entries.
                                transaction.Commit();
                                dtSource = _hstk01Service.GetAll_hs_TK01TS_959_dt_ByIDRef(int.Parse(IdRef));

                            }
                        }
                        catch (Exception ex)
                        {
                            // The deletes are undone before the exception is passed to the outer
                            // catch.
                            transaction.Rollback();

                            throw ex;
                        }



                    }

                    if (_dshsTk01TsDT != null)
                    {
                        _dtTk01Ts = ConvertTk01TsToDatatable(_dshsTk01TsDT, true);
                    }

                    // Keeps the loaded records as a list, in addition to the grid table.
                    listBackUp = dtSource.ToList();
                    foreach (var iData in dtSource)

                    {
                        // Row numbers start at 1 in load order. A district code is kept only if
                        // its province is set, and a commune code only if both district and
                        // province are set. Otherwise DBNull is stored. An empty gender becomes
                        // DBNull, and an empty amount becomes 0.
                        tableTs.Rows.Add(
                            iData.ID,
                            i,
                            iData.HoTen,
                            iData.SoDinhDanh,
                            iData.CCNSBool ?
                            iData.NgaySinh.Replace("/", "").Replace(".", "").Replace(",", "").Trim().ConvertCCNSYear() :
                            iData.NgaySinh.Trim().ConvertCultureVNFix(),
                            iData.CCNSBool,
                            string.IsNullOrEmpty(iData.GioiTinh) ? DBNull.Value : (object)int.Parse(iData.GioiTinh),
                            iData.QuocTich,
                            iData.MaTinh_KS,
                            !string.IsNullOrEmpty(iData.MaHuyen_KS) && !string.IsNullOrEmpty(iData.MaTinh_KS) ? iData.MaHuyen_KS : (object)DBNull.Value,
                            !string.IsNullOrEmpty(iData.MaXa_KS) && !string.IsNullOrEmpty(iData.MaHuyen_KS) && !string.IsNullOrEmpty(iData.MaTinh_KS) ? iData.MaXa_KS : (object)DBNull.Value,
                            iData.CMND,
                            iData.MaTinh_HK,
                            !string.IsNullOrEmpty(iData.MaHuyen_HK) && !string.IsNullOrEmpty(iData.MaTinh_HK) ? iData.MaHuyen_HK : (object)DBNull.Value,
                            !string.IsNullOrEmpty(iData.MaXa_HK) && !string.IsNullOrEmpty(iData.MaHuyen_HK) && !string.IsNullOrEmpty(iData.MaTinh_HK) ? iData.MaXa_HK : (object)DBNull.Value,
                            iData.DiaChi_HK,
                            iData.MaTinh_LH,
                            !string.IsNullOrEmpty(iData.MaHuyen_LH) && !string.IsNullOrEmpty(iData.MaTinh_LH) ? iData.MaHuyen_LH : (object)DBNull.Value,
                            !string.IsNullOrEmpty(iData.MaXa_LH) && !string.IsNullOrEmpty(iData.MaHuyen_LH) && !string.IsNullOrEmpty(iData.MaTinh_LH) ? iData.MaXa_LH : (object)DBNull.Value,
                            iData.DiaChi_LH,
                            iData.MaTinhBenhVien,
                            !string.IsNullOrEmpty(iData.NoiDangKCBBanDau) && !string.IsNullOrEmpty(iData.MaTinhBenhVien) ? iData.NoiDangKCBBanDau : (object)DBNull.Value,
                            string.IsNullOrEmpty(iData.MucDong) ? 0 : double.Parse(iData.MucDong),
                            iData.PhuongThuc,
                            iData.NoiDung,
                            iData.TaiLieuKemTheo,
                            iData.IDD02,
                            iData.MapDK05,
                            iData.MapDK04,
                            false
                        );
                        // Records the IDD02 value of each row that is added.
                        _lsthsTk01Saved.Add(iData.IDD02);
                        i++;
                    }
                }

                // Runs even when no records were found, so an empty table is still bound.
                LocDuLieu();
                uG_TK01_959.DataSource = tableTs;
            }
            catch (Exception ex)
            {
                // Parse and database errors from the whole load end up here.
                ex.ShowException();
            }
        }

        #endregion
    }
}
