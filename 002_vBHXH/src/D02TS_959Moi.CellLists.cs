/*
 * Keeps the address and hospital drop-downs of the ugDanhSach grid consistent, and reloads
 * personnel data for the form. Choosing a parent value (province, district or MA_TINH) in a row
 * blanks the child cells below it. Activating a child cell later rebuilds its value list from the
 * cached catalogues in CaseClass, filtered by the parent cell's text, and stores the filtered rows
 * in the form's dmHuyen, dmXa or dmBenhVien fields. The save button refreshes cached data in a
 * fixed order. CreateChucVu adds a position by name through the service while keeping the cached
 * lstChucVu list in step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using System.ServiceModel;
using CertCheckInfo;
using nhibernateCor.IService;
using nhibernateDa;
using vBHXH.Base;
using vBHXH.Utils;
namespace vBHXH
{
    public partial class D02TS_959Moi : vBHXH.Base.FunctionControlHasGrid
    {
        /// <summary>
        /// sự kiện khi chọn 1 giá trị trong danh sách của ô trên lưới
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ugDanhSach_CellListSelect(object sender, CellEventArgs e)
        {
            // The column key picks which dependent cells to blank; columns not listed in the
            // switch leave the row unchanged.
            string key = e.Cell.Column.Key;
            ValueList vl = new ValueList();
            switch (key)
            {
                // A new province for the hospital clears MA_BV, so a hospital from the old
                // province cannot stay in the row; the MA_BV list is rebuilt from the new MA_TINH
                // when that cell is next activated.
                case "MA_TINH":
                    {
                        e.Cell.Row.Cells[_mapName.NameProperty(p => p.MA_BV)].Value = "";
                        break;
                    }
                // A province change clears both district and ward, because both lists are filtered
                // from the level above; the same pattern repeats for the HOKHAU and DIACHI address
                // groups.
                case "NOIKHAITINH":
                    {
                        e.Cell.Row.Cells[_mapName.NameProperty(p => p.NOIKHAIQUANHUYEN)].Value = "";
                        e.Cell.Row.Cells[_mapName.NameProperty(p => p.NOIKHAIPHUONGXA)].Value = "";
                        break;
                    }
                case "HOKHAUTINH":
                    {
                        e.Cell.Row.Cells[_mapName.NameProperty(p => p.HOKHAUQUANHUYEN)].Value = "";
                        e.Cell.Row.Cells[_mapName.NameProperty(p => p.HOKHAUPHUONGXA)].Value = "";
                        break;
                    }
                case "DIACHITINH":
                    {
                        e.Cell.Row.Cells[_mapName.NameProperty(p => p.DIACHIQUANHUYEN)].Value = "";
                        e.Cell.Row.Cells[_mapName.NameProperty(p => p.DIACHIPHUONGXA)].Value = "";
                        break;
                    }
                // A district change clears only the ward; the province is left as it is.
                case "NOIKHAIQUANHUYEN":
                    {
                        e.Cell.Row.Cells[_mapName.NameProperty(p => p.NOIKHAIPHUONGXA)].Value = "";
                        break;
                    }
                case "HOKHAUQUANHUYEN":
                    {
                        e.Cell.Row.Cells[_mapName.NameProperty(p => p.HOKHAUPHUONGXA)].Value = "";
                        break;
                    }
                case "DIACHIQUANHUYEN":
                    {
                        e.Cell.Row.Cells[_mapName.NameProperty(p => p.DIACHIPHUONGXA)].Value = "";
                        break;
                    }
            }
        }

        /// <summary>
        /// sự kiện khi tick chọn 1 ô select trên lưới
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ugDanhSach_AfterCellActivate(object sender, EventArgs e)
        {
            // The list is rebuilt on every activation rather than once, so it always reflects the
            // parent cell's current text, including after the parent was changed and its children
            // blanked in CellListSelect.
            string key = ugDanhSach.ActiveCell.Column.Key;
            ValueList vl = new ValueList();

            switch (key)
            {
                case "NOIKHAIQUANHUYEN":
                    {
                        // With no province chosen, the district cell gets an empty value list,
                        // leaving nothing to pick.
                        if (ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(p => p.NOIKHAITINH)].Text.ToString() == "")
                        {
                            ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(p => p.NOIKHAIQUANHUYEN)].ValueList = vl;
                        }
                        else
                        {
                            // Filtering uses substring matching: a province text of "01" keeps
                            // every district whose MA contains "01" anywhere, for example both
                            // "001" and "010". The result is kept in the dmHuyen field, which is
                            // overwritten on each activation.
                            dmHuyen = Base.CaseClass.Lstdm_huyens.Where(hu =>
                                hu.MA.Contains(ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(p => p.NOIKHAITINH)].Text)).ToList();
                            ugDanhSach.ActiveCell.Row.Cells["NOIKHAIQUANHUYEN"].ValueList = CaseClass.LoadValueListForCellHuyenCelect(dmHuyen);
                        }
                        break;
                    }
                case "NOIKHAIPHUONGXA":
                    {
                        if (
                            ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(p => p.NOIKHAIQUANHUYEN)].Text
                                .ToString() == "")
                        {
                            ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(p => p.NOIKHAIPHUONGXA)].ValueList = vl;
                        }
                        else
                        {
                            // Wards are matched by HUYEN_MA containing the district cell's text,
                            // with the same substring rule as districts; dmXa holds the last
                            // filtered set.
                            dmXa =
                                Base.CaseClass.Lstdm_xas.Where(
                                    xa =>
                                        xa.HUYEN_MA.Contains(
                                            ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(p => p.NOIKHAIQUANHUYEN)].Text))
                                    .ToList();
                            ugDanhSach.ActiveCell.Row.Cells["NOIKHAIPHUONGXA"].ValueList = CaseClass.LoadValueListForCellXaCelect(dmXa);

                        }
                        break;
                    }
                case "HOKHAUQUANHUYEN":
                    {
                        // The HOKHAU and DIACHI cases below repeat the NOIKHAI logic against their
                        // own province and district columns.
                        if (ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(p => p.HOKHAUTINH)].Text.ToString() == "")
                        {
                            ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(p => p.HOKHAUQUANHUYEN)].ValueList = vl;
                        }
                        else
                        {
                            dmHuyen = Base.CaseClass.Lstdm_huyens.Where(hu =>
                                hu.MA.Contains(ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(p => p.HOKHAUTINH)].Text)).ToList();
                            ugDanhSach.ActiveCell.Row.Cells["HOKHAUQUANHUYEN"].ValueList = CaseClass.LoadValueListForCellHuyenCelect(dmHuyen);
                        }
                        break;
                    }
                case "HOKHAUPHUONGXA":
                    {
                        if (
                            ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(p => p.HOKHAUQUANHUYEN)].Text
                                .ToString() == "")
                        {
                            ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(p => p.HOKHAUPHUONGXA)].ValueList = vl;
                        }
                        else
                        {
                            dmXa =
                                Base.CaseClass.Lstdm_xas.Where(
                                    xa =>
                                        xa.HUYEN_MA.Contains(
                                            ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(p => p.HOKHAUQUANHUYEN)].Text))
                                    .ToList();
                            ugDanhSach.ActiveCell.Row.Cells["HOKHAUPHUONGXA"].ValueList = CaseClass.LoadValueListForCellXaCelect(dmXa);

                        }
                        break;
                    }
                case "DIACHIQUANHUYEN":
                    {
                        if (ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(p => p.DIACHITINH)].Text.ToString() == "")
                        {
                            ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(p => p.DIACHIQUANHUYEN)].ValueList = vl;
                        }
                        else
                        {
                            dmHuyen = Base.CaseClass.Lstdm_huyens.Where(hu =>
                                hu.MA.Contains(ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(p => p.DIACHITINH)].Text)).ToList();
                            ugDanhSach.ActiveCell.Row.Cells["DIACHIQUANHUYEN"].ValueList = CaseClass.LoadValueListForCellHuyenCelect(dmHuyen);
                        }
                        break;
                    }
                case "DIACHIPHUONGXA":
                    {
                        if (
                            ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(p => p.DIACHIQUANHUYEN)].Text
                                .ToString() == "")
                        {
                            ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(p => p.DIACHIPHUONGXA)].ValueList = vl;
                        }
                        else
                        {
                            dmXa =
                                Base.CaseClass.Lstdm_xas.Where(
                                    xa =>
                                        xa.HUYEN_MA.Contains(
                                            ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(p => p.DIACHIQUANHUYEN)].Text))
                                    .ToList();
                            ugDanhSach.ActiveCell.Row.Cells["DIACHIPHUONGXA"].ValueList = CaseClass.LoadValueListForCellXaCelect(dmXa);

                        }
                        break;
                    }
                case "MA_BV":
                    {
                        if (ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(p => p.MA_TINH)].Text.ToString() == "")
                        {
                            ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(p => p.MA_BV)].ValueList = vl;
                        }
                        else
                        {
                            // Only hospitals with a null MAHUYEN whose MATINH contains the MA_TINH
                            // text are offered, so hospitals tied to a district never appear in
                            // this list.
                            dmBenhVien =
                                Base.CaseClass.Lstdm_benhviens.Where(
                                    bv =>
                                        bv.MATINH.Contains(
                                            ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(p => p.MA_TINH)].Text) && bv.MAHUYEN == null)
                                    .ToList();
                            ugDanhSach.ActiveCell.Row.Cells["MA_BV"].ValueList = CaseClass.LoadValueListForCellBenhVienCelect(dmBenhVien);
                        }
                        break;
                    }
            }
        }

        #region ADD VALUELIST NHÂN SỰ

        /// <summary>
        /// The steps run in order: converted data is written to the grid, the personnel records are
        /// reloaded, their value lists are added, and finally the department cache is refreshed.
        /// </summary>
        private void btnluuHSNS_Click(object sender, EventArgs e)
        {
            // lưu ds chuyển đổi dữ liệu gán vào lưới
            ChuyenDuLieu();

            // Hồ sơ nhân sự
            GetDataNhanSu();

            // AddValueListNhanSu runs after GetDataNhanSu, so _lstNhanSus has already been
            // reloaded by then; the department cache set next falls back to an empty list when the
            // service returns null, so LstPhongBan is never null after this handler.
            AddValueListNhanSu();

            // phòng ban
            vBHXH.Base.CaseClass.LstPhongBan = _PhongBanSrv.Get_All(Frm.DangNhap.ThongTinCongTy.ID) ?? new List<ns_phongban>();
        }
        /// <summary>
        /// lấy dữ liệu hồ sơ nhân sự
        /// </summary>
        private void GetDataNhanSu()
        {
            try
            {
                // Records are fetched for the logged-in company only. A null result keeps the
                // previous _lstNhanSus instead of clearing it.
                var lstDataNhanSu = _nsHosonhansuSrv.Get_Alls(Frm.DangNhap.ThongTinCongTy.ID);
                if (lstDataNhanSu != null)
                {
                    _lstNhanSus = lstDataNhanSu.ToList();
                }
            }
            catch (Exception ex)
            {
                // Errors are shown to the user and swallowed, so the caller carries on with
                // whatever _lstNhanSus held before.
                ex.ShowException(false);
            }
        }
        /// <summary>
        /// insert chức vụ
        /// </summary>
        /// <param name="tenCV"></param>
        /// <returns></returns>
        private bool CreateChucVu(string tenCV)
        {
            try
            {
                // The service is queried before any check, so an exception here also ends in the
                // catch block and a false result.
                var dssChucVus = _iNsChucvuService.GetAll();
                // lstChucVu is created on first use, so the name checks below never run on a null
                // list.
                if (lstChucVu == null)
                {
                    lstChucVu = new List<ns_chucvu>();
                }
                ns_chucvu cv = new ns_chucvu();

                // A null or empty name creates nothing and returns false.
                if (string.IsNullOrEmpty(tenCV) == false)
                {
                    // The duplicate check is an exact, case-sensitive match against the cached
                    // list only, not against the service.
                    if (!lstChucVu.Exists(s => s.Ten == tenCV))
                    {
                        cv.Ten = tenCV;
                        // The new position is added to the cached list once it is saved, so a
                        // repeat call with the same name takes the existing-name branch.
                        bool saved = _iNsChucvuService.Add_chucvu(cv);
                        if (saved)
                        {
                            lstChucVu.Add(cv);
                        }
                        return saved;
                    }
                    else
                    {
                        // Reaching here means Exists found a match, so the list is non-empty and
                        // this branch returns true: an existing name counts as success without
                        // another save.
                        var cvu = lstChucVu.FirstOrDefault();
                        if (cvu != null)
                        {
                            return true;
                        }
                        else
                            return false;
                    }


                }
                else
                    return false;

            }
            catch (Exception ex)
            {
                // Any exception is shown and reported as false, so the caller cannot tell it apart
                // from an empty name or a failed save.
                ex.ShowException(false);
                return false;
            }
        }
        #endregion
    }
}
