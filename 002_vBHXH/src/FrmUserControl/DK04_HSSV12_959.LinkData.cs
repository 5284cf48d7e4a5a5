/*
 * Part of a grid-based user control that fills the uG_DK04_959 grid with rows taken from the
 * _nhansu personnel list, keeps a contribution amount in step with each row's salary level, and
 * ties each row's hospital drop-down to the province it holds. Rows come from btnlinkdata_Click,
 * which shows a picker dialog and hands it to linkdata. linkdata copies the chosen records and the
 * dialog's shared values into the grid's DataTable, then recomputes every row. Edit events
 * recompute the same figures and refresh lists for a single row. LoadValueListToRow is shared by
 * these paths, and _dic_ListBenhVien_Cache lets hospital lists built for a province code be reused
 * across rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using log4net;
using System.Xml.Serialization;
using PerpetuumSoft.Reporting.DOM;
using System.Security.Cryptography.X509Certificates;
using SD.Ivan.Signning;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
namespace vBHXH.FrmUserControl
{
    public partial class DK04_HSSV12_959 : FunctionControlHasGrid
    {
        private void AddValueListNhanSu()
        {
            // Columns are configured on band 0 only. When _nhansu is null or empty, hssv_ten_id is
            // left without a value list.
            UltraGridBand mainBand = uG_DK04_959.DisplayLayout.Bands[0];
            if (_nhansu != null && _nhansu.Count > 0)
            {
                Dictionary<string, ItemCombo> displaylayout = new Dictionary<string, ItemCombo>();
                // Only the "id" column gets an explicit layout entry: it stays visible with the
                // caption NS_id. The combo shows ho_va_ten and stores id as the cell value.
                displaylayout.Add("id", new ItemCombo() { Hidden = false, Caption = "NS_id" });
                UltraCombo combo = CaseClass.CreateComboValueList(this, _nhansu, "ho_va_ten", "id", displaylayout);
                mainBand.Columns["hssv_ten_id"].ValueList = combo;
                mainBand.Columns["hssv_ten_id"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
                mainBand.Columns["hssv_ten_id"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

            } 
        }
        void frm_Closed(object sender, EventArgs e)
        {
            try
            {
                FrmCopyData f = ((FrmCopyData)sender);
                // SaoChep runs only when the dialog set isSaoChep. A sender that is not
                // FrmCopyData fails the cast, and that error is shown through the catch below.
                if (!string.IsNullOrEmpty(f.IdrefSaoChep.ToString()) && !string.IsNullOrEmpty(f.khongXoa.ToString()) && f.isSaoChep == true)
                {
                    SaoChep(f.IdRef, f.IdrefSaoChep, f.khongXoa);
                }

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }

        }

        

        private void uG_DK04_959_AfterCellUpdate(object sender, CellEventArgs e)
        {
            try
            {
                // Only an edit to the salary-level column recomputes hssv_so_tien_dong_bhxh. The
                // result is written to the active row as a number, while linkdata stores it as
                // text.
                if (e.Cell.Column.Key == "hssv_muc_luong_id" && !string.IsNullOrEmpty(e.Cell.Value.ToString()))
                {
                    // Contribution is salary level × base wage × 0.045 × (100 − support rate) ×
                    // 0.01, the same as linkdata. E.g. level 2, base 1,490,000, support rate 0
                    // → 134,100 here.
                    uG_DK04_959.ActiveCell.Row.Cells["hssv_so_tien_dong_bhxh"].Value = (Int32.Parse(uG_DK04_959.ActiveCell.Row.Cells["hssv_muc_luong_id"].Value.ToString()) * luongcb * 0.045 * (100 - tylekduochotro) * 0.01);
                }
                else if (e.Cell.Column.Key == "hssv_muc_luong_id" && string.IsNullOrEmpty(e.Cell.Value.ToString()))
                {
                    // Clearing the salary level also clears the amount, so no figure is left over
                    // from an old level.
                    uG_DK04_959.ActiveCell.Row.Cells["hssv_so_tien_dong_bhxh"].Value = "";
                }
                // Any cell edit sets hssv_ma_ngo to true when it holds false. An empty or DBNull
                // value is left unchanged, and the cast needs the cell to hold a bool.
                if (e.Cell != null && !string.IsNullOrEmpty(e.Cell.Row.Cells["hssv_ma_ngo"].Value.ToString()) && !(bool)e.Cell.Row.Cells["hssv_ma_ngo"].Value)
                {
                    e.Cell.Row.Cells["hssv_ma_ngo"].Value = true;
                }
                LoadValueListToRow(e.Cell.Column.Key, e.Cell.Row);
            }
            catch (Exception)
            {
                throw;
            }
        }

        // load gia tri seleted value cua cot hien tai vao 1 row
        void LoadValueListToRow(string CollumName, UltraGridRow ultraRow)
        {
            // Only the key hssv_ty_benh_vien_kcb_id triggers any work; every other key leaves the
            // row untouched.
            if (CollumName == "hssv_ty_benh_vien_kcb_id")
            {
                string collumnListTinhKCB = _mapName.NameProperty(c => c.MaTinhKCB);
                string collumnListBenhVien = _mapName.NameProperty(c => c.MaBenhVienKCB);

                string active_TinhKCB = ultraRow.Cells[collumnListTinhKCB].Value.ToString();
                string active_ID_BenhVienKCB = ultraRow.Cells[CollumName].Value.ToString();

                // With no selected value, the hospital cell keeps whatever list it already had.
                if (!string.IsNullOrEmpty(active_ID_BenhVienKCB.ToString()))
                {
                    // Lists are cached by province code, so the first row of a province builds its
                    // list and later rows share the same ValueList object.
                    if (!_dic_ListBenhVien_Cache.ContainsKey(active_TinhKCB))
                    {
                        ValueList valueList = CaseClass.Vlstdm_benhvienByma_tinh(active_TinhKCB.ToString());
                        _dic_ListBenhVien_Cache.Add(active_TinhKCB, valueList);
                    }
                    ValueList srcValueList = _dic_ListBenhVien_Cache[active_TinhKCB];
                    ultraRow.Cells[collumnListBenhVien].ValueList = srcValueList;
                }
            }
        }


        void uG_DK04_959_CellListSelect(object sender, CellEventArgs e)
        {
            string keyCollum = e.Cell.Column.Key;
            if (keyCollum == _mapName.NameProperty(c => c.MaTinhKCB))
            {
                // The hospital value is cleared before the province is committed, so a hospital
                // from the old province is not kept under the new one.
                e.Cell.Row.Cells[_mapName.NameProperty(c => c.MaBenhVienKCB)].Value = DBNull.Value;
                // The list selection is written into the cell at once. This lets
                // LoadValueListToRow and later code read the new province rather than the old
                // value.
                e.Cell.Value = ConvertProcess.GetValueColumnList(e.Cell);
                LoadValueListToRow(e.Cell.Column.Key, e.Cell.Row);
            }
        }
        void btnlinkdata_Click(object sender, EventArgs e)
        {
            try
            {
                bool f = false;
                // The dialog is modal, so linkdata runs only after it closes. The loading form is
                // shown for the whole copy, and the finally block closes it even when an error
                // occurs.
                FrmLinkDataHSNS_DK04 frm = new FrmLinkDataHSNS_DK04(f);
                frm.ShowDialog();
                ZThreadLoadingFrm.ShowForm("Đang lấy dữ liệu", 0);
                linkdata(frm);
                frm.Dispose();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
            finally
            {
                ZThreadLoadingFrm.CloseForm();
            }
        }
        void linkdata(FrmLinkDataHSNS_DK04 frmLinkDataHSNS_DK04)
        {
            try
            {
                List<string> hsns = frmLinkDataHSNS_DK04.listhsns;
                List<string> phongban = frmLinkDataHSNS_DK04.PhongBan;
                List<string> stthssv = frmLinkDataHSNS_DK04.STTHSSV;
                string pa = "";
                // A null PA becomes an empty string, which matches no label below and is stored as
                // is.
                if (frmLinkDataHSNS_DK04.PA != null)
                    pa = frmLinkDataHSNS_DK04.PA;
                // Short plan labels are expanded into their full text. "đ. Nghỉ mổ" maps to
                // itself, and any other value passes through unchanged.
                if (pa.Equals("Phương án 1"))
                {
                    pa = "Phương án 1: Nghỉ học";
                }
                else if (pa.Equals("Phương án 2"))
                {
                    pa = "Phương án 2: Tạm dừng học tập theo chế độ";
                }
                else if (pa.Equals("Phương án 3"))
                {
                    pa = "Phương án 3: Tạm dừng học tập theo kế hoạch năm học giữa các kỳ học";
                }
                else if (pa.Equals("Phương án 4"))
                {
                    pa = "Phương án 4: Vẫn đang còn học ";
                }
                else if (pa.Equals("Phương án 5"))
                {
                    pa = "Phương án 5: Từ trần";
                }
                else if (pa.Equals("Phương án 6"))
                {
                    pa = "Phương án 6: Mất tích ";
                }
                else if (pa.Equals("Phương án 7"))
                {
                    pa = "Phương án 7: Chuyển trường ";
                }
                else if (pa.Equals("đ. Nghỉ mổ"))
                {
                    pa = "đ. Nghỉ mổ";
                }
                if (hsns.Count > 0)
                {
                    int i2 = 0;
                    foreach (string item in hsns)
                    {
                        string item2 = item;
                        // Null or empty ids are skipped. A non-numeric id makes int.Parse throw,
                        // and the catch below ends the whole copy with the rows already added
                        // kept.
                        if (item2 != null && !string.IsNullOrEmpty(item2))
                        {
                            _tableNhanSu = (DataTable)uG_DK04_959.DataSource;
                            DataRow dr = _tableNhanSu.NewRow();
                            ns_hosonhansu dt = _nhansu.FirstOrDefault(c => c.id.Equals(int.Parse(item2)));
                            // When no record has the id, the new row is still added, carrying only
                            // its default values.
                            if (dt != null)
                            {
                                dr[_mapName.NameProperty(c => c.HoTen)] = dt.HovaTen;
                                dr[_mapName.NameProperty(c => c.PhuongAn)] = pa;
                                // Months, class, start date and address come from the dialog, so
                                // every row added in one run shares them.
                                dr[_mapName.NameProperty(c => c.SoThangDong)] = frmLinkDataHSNS_DK04.SoThang;
                                dr[_mapName.NameProperty(c => c.MaLop)] = frmLinkDataHSNS_DK04.MaLop;
                                dr[_mapName.NameProperty(c => c.TenLop)] = frmLinkDataHSNS_DK04.TenLop;
                                dr[_mapName.NameProperty(c => c.GiaTriSDTuThang)] = frmLinkDataHSNS_DK04.TuNgay;
                                dr["CMND"] = dt.CMT;
                                dr[_mapName.NameProperty(c => c.SoDinhDanh)] = dt.SoSoBHXH;
                                dr[_mapName.NameProperty(c => c.MaTinhKCB)] = dt.TinhThanhNoiKCB;
                                dr[_mapName.NameProperty(c => c.MaBenhVienKCB)] = dt.NoiKhamChuaBenh;
                                dr[_mapName.NameProperty(c => c.NgaySinh)] = dt.NgaySinh;
                                dr[_mapName.NameProperty(c => c.GioiTinh)] = dt.GioiTinh;
                                dr[_mapName.NameProperty(c => c.DiaChi)] = frmLinkDataHSNS_DK04.DiaChi;
                            }
                            _tableNhanSu.Rows.Add(dr);
                        }
                        i2++;
                        // The source is rebound and numbered after each id, so Stt renumbers the
                        // growing table each time.
                        uG_DK04_959.DataSource = _tableNhanSu;
                        Stt();
                    }
                }


                // Every row is recomputed, including rows that were there before. For example,
                // level 1, base 1,490,000 and support rate 30 give 1 × 1,490,000 × 0.045 × 70 ×
                // 0.01 = 46,935.
                foreach (UltraGridRow row in uG_DK04_959.Rows)
                {
                    if (!string.IsNullOrEmpty(row.Cells["hssv_muc_luong_id"].Value.ToString()))
                    {
                        row.Cells["hssv_so_tien_dong_bhxh"].Value = (Int32.Parse(row.Cells["hssv_muc_luong_id"].Value.ToString()) * luongcb * 0.045 * (100 - tylekduochotro) * 0.01).ToString();
                    }
                    // This passes the hospital column's own key, so each row's hospital list is
                    // rebuilt or taken from the cache for its province.
                    LoadValueListToRow(row.Cells["hssv_ty_benh_vien_kcb_id"].Column.Key, row);
                }
                // These lists belong to the dialog and are emptied after use. A later read of them
                // through that dialog finds nothing.
                stthssv.Clear();
                hsns.Clear();
                phongban.Clear();
                pa = "";

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }
    }
}
