/*
 * Fills the declaration grid uG_TK01_959 with detail rows, either copied from another declaration
 * or loaded from an Excel sheet. SaoChep fetches the detail records for a source reference, adds
 * them to the grid's current table or to a fresh one, and then rebinds the grid. ShowDialogSaoChep
 * opens the copy dialog and leaves the follow-up to frm_Closed. NapDuLIeu merges rows read from
 * Excel, gives each new row a key in _dictionaryhsChiTiet and renumbers the grid.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public partial class TK01_TS_959 : FunctionControlHasGrid
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaoChep(int IdRef, int IdRefSaoChep, bool khongXoa)
        {
            try
            {
                DataTable table = GetTable();
                System.Collections.Generic.IList<hs_TK01TS_959_dt> dt = _hstk01Service.GetAll_hs_TK01TS_959_dt_ByIDRef(IdRefSaoChep);
                // When khongXoa is set, the records are appended to the grid's current table, so
                // existing rows stay. Otherwise the fresh table from GetTable replaces them, so
                // the IDs of saved rows are queued in IdDelete. This only happens when the source
                // has records; an empty source leaves the grid and IdDelete untouched.
                if (khongXoa)
                {
                    table = (DataTable)uG_TK01_959.DataSource;
                }
                else if (dt != null && dt.Count > 0)
                {
                    foreach (UltraGridRow row in uG_TK01_959.Rows)
                    {
                        string idrow = row.Cells["ID"].Value.ToString();
                        // An empty ID becomes -1, so only saved rows with a positive ID are
                        // queued. For example, "" gives -1 and is skipped, while "15" gives 15 and
                        // is added.
                        int id = int.Parse(string.IsNullOrEmpty(idrow) ? "-1" : idrow);
                        if (id > 0) IdDelete.Add(id);
                    }
                }
                if (dt != null && dt.Count > 0)
                {
                    foreach (hs_TK01TS_959_dt hs in dt)
                    {
                        DataRowCollection rows = table.Rows;

                        // The row is built by position, so the value order must match the column
                        // order of GetTable. Birth dates have their "CT-" markers stripped and are
                        // converted by the fixed-year or the culture converter, depending on
                        // CCNSBool. District and commune values are keys joined to their parent
                        // codes: district "001" in province "01" gives "001_01". If any part is
                        // empty, the value is DBNull.
                        object[] r = new object[]
                                         {
                                             0, 0,
                                             hs.HoTen, hs.SoDinhDanh,
                                             hs.CCNSBool
                                                 ? ConvertProcess.ConvertCCNSFixYear(hs.NgaySinh.Replace("CT-", "").Replace(@"CT-46", "").Replace(@"CT-4", "").Trim())
                                                 : ConvertProcess.ConvertCultureVNFix(hs.NgaySinh.Replace("CT-", "").Replace(@"CT-4", "").Trim()), hs.CCNSBool,
                                             string.IsNullOrEmpty(hs.GioiTinh) ? (object)DBNull.Value : int.Parse(hs.GioiTinh),
                                             hs.QuocTich, hs.MaTinh_KS,
                                             string.IsNullOrEmpty(hs.MaHuyen_KS) || string.IsNullOrEmpty(hs.MaTinh_KS) ? (object)DBNull.Value : hs.MaHuyen_KS + "_" + hs.MaTinh_KS,
                                             string.IsNullOrEmpty(hs.MaXa_KS) || string.IsNullOrEmpty(hs.MaHuyen_KS) || string.IsNullOrEmpty(hs.MaTinh_KS) ? (object)DBNull.Value : hs.MaXa_KS + "_" + hs.MaHuyen_KS + "_" + hs.MaTinh_KS,
                                             hs.CMND,
                                             hs.MaTinh_HK,
                                             string.IsNullOrEmpty(hs.MaHuyen_HK) || string.IsNullOrEmpty(hs.MaTinh_HK) ? (object)DBNull.Value : hs.MaHuyen_HK + "_" + hs.MaTinh_HK,
                                             string.IsNullOrEmpty(hs.MaXa_HK) || string.IsNullOrEmpty(hs.MaHuyen_HK) || string.IsNullOrEmpty(hs.MaTinh_HK) ? (object)DBNull.Value : hs.MaXa_HK + "_" + hs.MaHuyen_HK + "_" + hs.MaTinh_HK,
                                             hs.DiaChi_HK,
                                             hs.MaTinh_LH,
                                             string.IsNullOrEmpty(hs.MaHuyen_LH) || string.IsNullOrEmpty(hs.MaTinh_LH) ? (object)DBNull.Value : hs.MaHuyen_LH + "_" + hs.MaTinh_LH,
                                             string.IsNullOrEmpty(hs.MaXa_LH) || string.IsNullOrEmpty(hs.MaHuyen_LH) || string.IsNullOrEmpty(hs.MaTinh_LH) ? (object)DBNull.Value : hs.MaXa_LH + "_" + hs.MaHuyen_LH + "_" + hs.MaTinh_LH,
                                             hs.DiaChi_LH,
                                             hs.MaTinhBenhVien, string.IsNullOrEmpty(hs.NoiDangKCBBanDau) || string.IsNullOrEmpty(hs.MaTinhBenhVien) ? (object)DBNull.Value : hs.NoiDangKCBBanDau + "_" + hs.MaTinhBenhVien, hs.MucDong, hs.PhuongThuc, hs.NoiDung, hs.TaiLieuKemTheo, DBNull.Value, DBNull.Value, DBNull.Value, hs.MaNhanVien, false
                                         };

                        rows.Add(r);
                    }

                    // Rebinding is needed in both cases so the grid shows the extended or
                    // replacement table.
                    uG_TK01_959.DataSource = table;
                }
                else
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                // Errors are shown to the user and not rethrown, so a failed copy leaves the grid
                // as it was before the failing step.
                ex.ShowException();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowDialogSaoChep(string loai, int idref, kykekhai kyKeKhai)
        {
            FrmCopyData frm = new FrmCopyData(loai, idref, kyKeKhai);
            // The handler is attached before the modal ShowDialog, so it runs when the dialog
            // closes.
            frm.Closed += frm_Closed;
            frm.ShowDialog();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NapDuLIeu()
        {

            FrmReadExcel frm = new FrmReadExcel("Nạp excel", "");
            if (frm.ShowDialog(GetTable().Columns, 2, new[] { "ID" }) == DialogResult.OK)
            {
                try
                {
                    // Rows are merged by the "ID" key, with the inverse of the dialog's AddNew
                    // flag passed on.
                    NapDuLieuTK01(frm.Table, !frm.AddNew, uG_TK01_959, "ID");
                    foreach (UltraGridRow row in uG_TK01_959.Rows)
                    {
                        // A "#" of -1 marks a merged row without a key. Each such row gets the
                        // next _keyRow and an empty detail list; for example, with _keyRow at 5
                        // the row gets 6. Rows with an empty "#" are skipped.
                        if (!string.IsNullOrEmpty(row.Cells["#"].Value.ToString()) && int.Parse(row.Cells["#"].Value.ToString()) == -1)
                        {
                            row.Cells["#"].Value = ++_keyRow;
                            _dictionaryhsChiTiet.Add(_keyRow, new System.Collections.Generic.List<hs_TK01TS_po>());
                        }
                    }
                    // Renumbering runs after the new keys are set, so the numbering also covers
                    // the imported rows.
                    CapNhatStt(uG_TK01_959);
                }
                catch (Exception ex)
                {
                    ex.ShowException();
                }
            }
        }
    }
}
