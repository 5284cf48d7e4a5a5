/*
 * Shows, edits, copies and saves the hs_TK02TS_dt detail rows of the current IdRef and Loai
 * through the grid ugDanhSach, which is bound to the DataTable _dtTk02Ts. LoadDetail reads the
 * rows from _hsTk02TsDtSrv, binds them and fills each row's dependent value lists through
 * LoadValueListToRow. SaveDetail turns the bound table back into entities and passes them,
 * together with IdDelete, to AddUpdateDelete. SaoChep replaces the grid contents with rows taken
 * from another IdRef, and can queue the current saved IDs in IdDelete. _danhsachBackUp, which
 * LoadDetail fills, changes how SaveDetail sorts rows, so a load has to come before a save.
 */
using System;
using System.Collections.Generic;
using Infragistics.Win;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateCor.ServiceImp;

namespace vBHXH.FrmUserControl
{
    public partial class TK02_TS : FunctionControlHasGrid
    {
        /// <summary>
        /// Rebuilds _dtTk02Ts from the stored list, removes "MaNSLD:" entries that no longer match
        /// a personnel record, binds the table to the grid and sets the value lists of every row;
        /// any exception is shown rather than thrown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void LoadDetail()
        {
            try
            {

                _dtTk02Ts.Rows.Clear();
                _dtTk02Ts = GetTable();
                // The null fallback lets the Count checks below run on an empty list when the
                // service returns nothing.
                _danhsach = _hsTk02TsDtSrv.GetList(IdRef, Loai) ?? new List<hs_TK02TS_dt>();
                if (_danhsach != null && _danhsach.Count > 0)
                {
                    foreach (var t in _danhsach)
                    {
                        if (!string.IsNullOrEmpty(t.HoTen))
                        {
                            // An entry whose HoTen carries the "MaNSLD:" marker is kept only if
                            // some ns_hosonhansu of the logged-in company has an equal Ma;
                            // otherwise it is deleted from the store by that HoTen.
                            if (t.HoTen.Contains("MaNSLD:"))
                            {
                                var flag = false;
                                foreach (ns_hosonhansu hs in _nsHosonhansuSrv.Get_Alls(Frm.DangNhap.ThongTinCongTy.ID))
                                {
                                    if (t.HoTen.Equals(hs.Ma))
                                    {
                                        flag = true;
                                        break;
                                    }
                                }
                                if (!flag)
                                {
                                    _hsTk02TsDtSrv.DeleteByMa(t.HoTen);
                                }
                            }
                        }
                        // This reloads after each item, but the foreach keeps walking the list
                        // fetched first, because reassigning the field does not change the running
                        // enumerator; the table is built from the last reload.
                        _danhsach = _hsTk02TsDtSrv.GetList(IdRef, Loai) ?? new List<hs_TK02TS_dt>();
                    }
                }
                if (_danhsach.Count > 0)
                {
                    // A non-empty snapshot makes SaveDetail send every row through its second
                    // group.
                    _danhsachBackUp = new List<hs_TK02TS_dt>(_danhsach);
                    foreach (var item in _danhsach)
                    {
                        _dtTk02Ts.Rows.Add(DataTableProcess.CreateRow(_dtTk02Ts, item, "HoTen", "Copy"));
                        // Rows loaded from the store are marked as not copied.
                        if (_dtTk02Ts.Rows.Count > 0) _dtTk02Ts.Rows[_dtTk02Ts.Rows.Count - 1]["Copy"] = false;
                    }
                }
                LocDuLieu();


                ugDanhSach.DataSource = _dtTk02Ts;
                // The grid rows exist only after DataSource is set, so value lists are assigned
                // here.
                foreach (var row in ugDanhSach.Rows)
                {
                    LoadValueListToRow(row);
                }
            }

            catch (System.Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }
        /// <summary>
        /// Sets cascading value lists on one row: a province value gives the district cell its
        /// list, and district plus province give the commune cell its list, for both address
        /// groups. For example, a row with HoKhauTinhThanh set and HoKhauQuanHuyen empty gets a
        /// district list but no commune list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LoadValueListToRow(UltraGridRow ultraGridRow)
        {

            #region ========== HỘ KHẨU THƯỜNG TRÚ ==========
            var Tinh = ultraGridRow.Cells[mapName.NameProperty(p => p.HoKhauTinhThanh)].Value.ToString();
            if (!string.IsNullOrEmpty(Tinh.ToString()))
            {
                ultraGridRow.Cells[mapName.NameProperty(p => p.HoKhauQuanHuyen)].ValueList = CaseClass.Vlsdm_huyenByma_tinh(Tinh.ToString());
            }
            var quan = ultraGridRow.Cells[mapName.NameProperty(p => p.HoKhauQuanHuyen)].Value.ToString();
            if (!string.IsNullOrEmpty(quan.ToString()))
            {
                var tinh1 = ultraGridRow.Cells[mapName.NameProperty(p => p.HoKhauTinhThanh)].Value.ToString();
                if (!string.IsNullOrEmpty(tinh1.ToString()))
                {
                    ultraGridRow.Cells[mapName.NameProperty(p => p.HoKhauThonXom)].ValueList = CaseClass.Vlsdm_xaByma_huyen(quan.ToString(), tinh1.ToString());
                }
            }
            #endregion ========== HỘ KHẨU THƯỜNG TRÚ ==========

            #region ========== ĐỊA CHỈ HIỆN ĐANG SỐNG TẠI ==========
            var tinh2 = ultraGridRow.Cells[mapName.NameProperty(p => p.DiaChiTinhThanh)].Value.ToString();
            if (!string.IsNullOrEmpty(tinh2.ToString()))
            {
                ultraGridRow.Cells[mapName.NameProperty(p => p.DiaChiQuanHuyen)].ValueList = CaseClass.Vlsdm_huyenByma_tinh(tinh2.ToString());
            }
            var quan2 = ultraGridRow.Cells[mapName.NameProperty(p => p.DiaChiQuanHuyen)].Value.ToString();
            if (!string.IsNullOrEmpty(quan2.ToString()))
            {
                var tinh3 = ultraGridRow.Cells[mapName.NameProperty(p => p.DiaChiTinhThanh)].Value.ToString();
                if (!string.IsNullOrEmpty(tinh3.ToString()))
                {
                    ultraGridRow.Cells[mapName.NameProperty(p => p.DiaChiThonXom)].ValueList = CaseClass.Vlsdm_xaByma_huyen(quan2.ToString(), tinh3.ToString());
                }
            }
            #endregion ========== ĐỊA CHỈ HIỆN ĐANG SỐNG TẠI ==========

            #region ========== NƠI ĐĂNG KÝ GIẤY KHÁM CHỮA BỆNH BAN ĐẦU ==========
            var Tinh1 = ultraGridRow.Cells[mapName.NameProperty(p => p.DangKyKCBTinhThanh)].Value.ToString();
            if (!string.IsNullOrEmpty(Tinh1.ToString()))
            {
                ultraGridRow.Cells[mapName.NameProperty(p => p.DangKyKCB)].ValueList = CaseClass.Vlstdm_benhvienByma_tinh(Tinh1.ToString());
            }
            else
            {
                // With no DangKyKCBTinhThanh value, both cell names go to
                // CaseClass.GetTinhThanhBenhVien instead of a list filtered by province.
                CaseClass.GetTinhThanhBenhVien(ultraGridRow, mapName.NameProperty(p => p.DangKyKCBTinhThanh), mapName.NameProperty(p => p.DangKyKCB));
            }
            #endregion ========== NƠI ĐĂNG KÝ GIẤY KHÁM CHỮA BỆNH BAN ĐẦU ==========

        }
        /// <summary>
        /// Converts the bound grid table into entities with IdRef and Loai set, then saves them and
        /// deletes the IDs in IdDelete in one service call; returns false after showing any
        /// exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override bool SaveDetail()
        {
            try
            {
                var frm = new List<hs_TK02TS_dt>();
                var insertBackUp = new List<hs_TK02TS_dt>();
                var table = (System.Data.DataTable)ugDanhSach.DataSource;
                mapName.Add(p => p.Loai, hs_TK02TS_dtService.LayLoai(Loai));
                foreach (System.Data.DataRow dtr in table.Rows)
                {
                    // Reading stops at the first row with an empty HoTen. If rows 1 and 2 are
                    // filled, row 3 is blank and row 4 is filled, only rows 1 and 2 are saved.
                    if (ConvertProcess.StrIsNullOrEmpty(dtr[mapName.NameProperty(p => p.HoTen)].ToString()))
                    {
                        break;
                    }
                    var fr = DataTableProcess.CreateEntity<hs_TK02TS_dt>(dtr, mapName, "HoTen", "Copy", mapName.NameProperty(p => p.QuyetDinhNgay));
                    fr.IdRef = int.Parse(IdRef);
                    if (fr.Loai == null) fr.Loai = hs_TK02TS_dtService.LayLoai(hs_TK02TS_dtService.Loai.KyKeGiamTrungGiamHo);
                    // When the snapshot is non-empty, every row goes to insertBackUp. When it is
                    // empty, ID 0 rows go to frm, ID > 0 rows with Copy true go to insertBackUp,
                    // and ID > 0 rows with Copy false are not sent at all. Copy is only read when
                    // ID > 0.
                    if ((fr.ID > 0 && (bool)dtr["Copy"] == true) || _danhsachBackUp.Count > 0) insertBackUp.Add(fr);
                    else if (fr.ID <= 0) frm.Add(fr);
                }
                // The first group comes first in the list, followed by the second.
                frm.AddRange(insertBackUp);
                _hsTk02TsDtSrv.AddUpdateDelete(frm, IdDelete);
            }
            catch (System.Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
                return false;
            }
            return true;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override bool Delete()
        {
            // Deletes all stored rows of this IdRef and Loai, and reports failure as false.
            var flag = true;
            try
            {
                _hsTk02TsDtSrv.DeleteAll(int.Parse(IdRef), Loai);
            }
            catch (System.Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
                flag = false;
            }
            return flag;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override bool DeleteRow()
        {
            try
            {
                DeleteRowGrid(ugDanhSach);
            }
            catch (System.Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
            // Returns true even when DeleteRowGrid threw.
            return true;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override bool InsertRow()
        {
            var uroNhanXet = InsertRowGrid(ugDanhSach, "HoTen");
            // An ID of 0 makes SaveDetail treat the row as new.
            uroNhanXet.Cells["ID"].Value = 0;
            return true;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void InsertRowDt()
        {
            // Appends a blank row with ID 0 straight to the table, without going through the grid.
            var dtr = _dtTk02Ts.NewRow();
            dtr["ID"] = 0;
            _dtTk02Ts.Rows.Add(dtr);
        }
        /// <summary>
        /// Loads the rows of idRefSaoChep, resets ID to 0 and IdRef to the current one, and rebinds
        /// the grid to a new table built from them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SaoChep(int idRefSaoChep, bool khongXoa)
        {
            try
            {
                _danhsach = _hsTk02TsDtSrv.GetList(idRefSaoChep.ToString(), Loai) ?? new List<hs_TK02TS_dt>();
                var table = GetTable();

                if (_danhsach != null && _danhsach.Count > 0)
                {
                    foreach (var t in _danhsach)
                    {
                        // With ID 0, these copies are saved as new rows and leave the source
                        // records untouched.
                        t.ID = 0;
                        t.IdRef = int.Parse(IdRef);
                        table.Rows.Add(DataTableProcess.CreateRow(table, t, "HoTen", "ID"));
                    }
                }
                var tb = (System.Data.DataTable)ugDanhSach.DataSource;
                // If khongXoa is set, the current grid rows are merged into the copied table and
                // kept.
                if (khongXoa) table.Merge(tb);
                else
                {
                    foreach (System.Data.DataRow dr in tb.Rows)
                    {
                        // Otherwise the saved rows being replaced are queued, so the next
                        // SaveDetail deletes them.
                        if ((int)dr["ID"] > 0) IdDelete.Add((int)dr["ID"]);
                    }
                }

                _dtTk02Ts.Rows.Clear();
                _dtTk02Ts = table;
                ugDanhSach.DataSource = _dtTk02Ts;
                foreach (var row in ugDanhSach.Rows)
                {
                    LoadValueListToRow(row);
                }
            }
            catch (System.Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void FileMau()
        {
            // Passes the embedded Excel template path and the "File-EXCEL" folder to
            // FormatProcess.SaveAndRunFileEmbedded.
            FormatProcess.SaveAndRunFileEmbedded("File-EXCEL/FileMauKeKhaiBaoGiamTrungGiamHo.xls", "", "File-EXCEL", null);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ShowDialogSaoChep(string loai, int idref, kykekhai kyKeKhai)
        {
            // Opens FrmCopyData modally with frm_Closed attached to its Closed event, then
            // disposes it once the dialog returns, whatever result it gives.
            var frm = new FrmCopyData(loai, idref, kyKeKhai);
            frm.Closed += frm_Closed;
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
            }
            frm.Dispose();
        }
    }
}
