/*
 * Loads and saves a declaration made of one header record and detail rows that are split over
 * three grid tabs by a kind code. LoadMaster shows tabs by the declaration kind and fills the
 * header fields, either from the stored header or from the logged-in company's details. LoadDetail
 * reads the detail records for IdRef and sorts them into three DataTables by Loai 1, 2 and 3,
 * which are bound to the grids. SaveDetail turns the changed rows back into entities, updates the
 * declaration status and persists the rows. SaveMaster writes the header, and both saves reload
 * afterwards. SaveTemporary runs the detail save and then the header save with check reset, and
 * the three tables, IdRef, IdDelete, check and FirstLoad are shared across these calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Castle.Windsor;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;
using sdenum;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;

namespace vBHXH.FrmUserControl.QD_166_2019
{
    public partial class M01_HSB_166 : FunctionControlHasGrid
    {
        protected override void LoadMaster()
        {
            // Old validation highlights are cleared first so error marks from earlier content do
            // not stay on the reloaded fields.
            if (_validatehl != null)
            {
                _validatehl.ClearHighlightLstControl();
                _validatehl.ClearHighlightErorr();
            }
            // Kind M01A shows all three tabs, the two M01B kinds show only tab_DauOm, the two M01C
            // kinds show only tab_ThaiSan, and any other kind shows only tab_DuongSuc.
            if (_kykekhai.Loai == (int)E_PhucLuc_SoHoa.M01A_166)
            {
                tab_DauOm.Tab.Visible = true;
                tab_ThaiSan.Tab.Visible = true;
                tab_DuongSuc.Tab.Visible = true;
            }
            else if (_kykekhai.Loai == (int)E_PhucLuc_SoHoa.M01B_166 || _kykekhai.Loai == (int)E_PhucLuc_SoHoa.M01B_166_9)
            {
                tab_DauOm.Tab.Visible = true;
                tab_ThaiSan.Tab.Visible = false;
                tab_DuongSuc.Tab.Visible = false;
            }
            else if (_kykekhai.Loai == (int)E_PhucLuc_SoHoa.M01C_166 || _kykekhai.Loai == (int)E_PhucLuc_SoHoa.M01C_166_9)
            {
                tab_DauOm.Tab.Visible = false;
                tab_ThaiSan.Tab.Visible = true;
                tab_DuongSuc.Tab.Visible = false;

            }
            else
            {
                tab_DauOm.Tab.Visible = false;
                tab_ThaiSan.Tab.Visible = false;
                tab_DuongSuc.Tab.Visible = true;
            }
            // There is no try block here, so int.Parse throws to the caller when IdRef is null or
            // not numeric.
            hs_M01_HSB_166_ms ms = _M01HSBmsservice.GetByIDRef(int.Parse(IdRef));
            // With no stored header, the fields come from the company login info, OD, TS and DS
            // all start at 1 and the paper-file combo starts at 0.
            if (ConvertProcess.IsNullOrEmpty(ms))
            {
                txtMaDonVi.Text = DangNhap.ThongTinCongTy.MaDonVi;
                txtSoDienThoai.Text = DangNhap.ThongTinCongTy.DienThoai;
                txtChiNhanh.Text = DangNhap.ThongTinCongTy.ChiNhanhNganHang;
                txtSoTaiKhoan.Text = DangNhap.ThongTinCongTy.SoTaiKhoan;
                txtMoTai.Text = DangNhap.ThongTinCongTy.NoiMoTaiKhoan;
                // The period text is rebuilt from Nam, Thang and Dot in both branches and is never
                // read from the stored record.
                txtDotKeKhai.Text = @"Năm " + Nam + @" tháng " + Thang + @" đợt " + Dot;
                OD = TS = DS = 1;
                txtThuTruongDV.Text = DangNhap.ThongTinCongTy.NguoiKeKhai;
                ulcbKemHSGiay.Value = 0;
                txtLyDoNopCham.Text = null;
            }
            else
            {
                txtChiNhanh.Text = ms.ChiNhanh;
                txtMaDonVi.Text = ms.MaDonVi;
                txtSoDienThoai.Text = ms.SoDienThoai;
                txtSoTaiKhoan.Text = ms.SoTaiKhoan;
                txtMoTai.Text = ms.MoTai;
                txtDotKeKhai.Text = @"Năm " + Nam + @" tháng " + Thang + @" đợt " + Dot;
                OD = ms.OD;
                TS = ms.TS;
                DS = ms.DS;
                txtThuTruongDV.Text = ms.ThuTruongDonVi;
                txtLyDoNopCham.Text = ms.LyDoNopCham;
                // An empty stored KemHoSoGiay falls back to 0 so the combo always gets a value.
                ulcbKemHSGiay.Value = ConvertProcess.IsNotNullOrEmpty(ms.KemHoSoGiay) ? ms.KemHoSoGiay : 0;
            }
        }

        protected override void LoadDetail()
        {
            // IdDelete is later handed to the detail service by SaveDetail, so resetting it here
            // drops any deletions queued before this load.
            listkey = new List<string>();
            IdDelete = new List<int>();
            // An already bound table is reused so the grid keeps its layout. Otherwise GetTable
            // builds one keyed by the tab key. Either way, the Clear call below empties the old
            // rows.
            _tableOmDau = ugDanhSachOmDau.DataSource != null ? (DataTable)ugDanhSachOmDau.DataSource : GetTable(tab_DauOm.Tab.Key);
            _tableThaiSan = ugDanhSachThaiSan.DataSource != null ? (DataTable)ugDanhSachThaiSan.DataSource : GetTable(tab_ThaiSan.Tab.Key);
            _tableDuongSuc = ugDanhSachDuongSuc.DataSource != null ? (DataTable)ugDanhSachDuongSuc.DataSource : GetTable(tab_DuongSuc.Tab.Key);
            _tableOmDau.Clear(); _tableThaiSan.Clear(); _tableDuongSuc.Clear();
            try
            {
                // With no IdRef the method returns after clearing. Tables that were already bound
                // stay bound but empty, and newly built ones are not bound.
                if (IdRef == null) return;
                IList<hs_M01_HSB_166_dt> ListM01HSB = _M01HSBdtservice.GetAll_ByIDRef(int.Parse(IdRef));
                if (ListM01HSB.Count > 0)
                {
                    DataRow dr;
                    foreach (var item in ListM01HSB)
                    {
                        // Loai 1 goes to the OmDau table, 2 to ThaiSan and 3 to DuongSuc. Records
                        // with any other Loai are not shown. Each row gets M01Detail set to
                        // ResultString.RHNgay and its delete flag set to false.
                        if (item.Loai == 1)
                        {
                            dr = DataTableProcess.CreateRow(_tableOmDau, item);
                            dr[_mapName.Name(x => x.M01Detail)] = ResultString.RHNgay;
                            dr[ResultDelete] = false;
                            _tableOmDau.Rows.Add(dr);
                        }
                        else if (item.Loai == 2)
                        {
                            dr = DataTableProcess.CreateRow(_tableThaiSan, item);
                            dr[_mapName.Name(x => x.M01Detail)] = ResultString.RHNgay;
                            dr[ResultDelete] = false;
                            _tableThaiSan.Rows.Add(dr);
                        }
                        else if (item.Loai == 3)
                        {
                            dr = DataTableProcess.CreateRow(_tableDuongSuc, item);
                            dr[_mapName.Name(x => x.M01Detail)] = ResultString.RHNgay;
                            dr[ResultDelete] = false;
                            _tableDuongSuc.Rows.Add(dr);
                        }
                    }
                }

                ugDanhSachOmDau.DataSource = _tableOmDau;
                ugDanhSachThaiSan.DataSource = _tableThaiSan;
                ugDanhSachDuongSuc.DataSource = _tableDuongSuc;

                // FirstLoad makes the grid combos get built only on the first load of this
                // control. Later reloads keep them.
                if (FirstLoad)
                {
                    CreateCombo(ugDanhSachOmDau);
                    CreateCombo(ugDanhSachThaiSan);
                    CreateCombo(ugDanhSachDuongSuc);
                    FirstLoad = false;
                }

                // Filtering, the combos and the per-grid personnel combos on band 0 are rebuilt on
                // every load, after the tables are bound.
                LocDuLieu();
                InitCombobox();
                CreateComboNhanSu(ugDanhSachOmDau.DisplayLayout.Bands[0]);
                CreateComboNhanSu(ugDanhSachThaiSan.DisplayLayout.Bands[0]);
                CreateComboNhanSu(ugDanhSachDuongSuc.DisplayLayout.Bands[0]);
                issaved = true;
            }
            catch (Exception ex)
            {
                // Errors are shown but not rethrown, so callers such as SaveDetail still return
                // true after a failed reload.
                FormatProcess.ShowException(ex, false, "");
            }
        }

        protected override bool SaveMaster()
        {
            try
            {
                // The existing header for IdRef is updated in place. A new entity is created only
                // when none is stored.
                hs_M01_HSB_166_ms ms = this._M01HSBmsservice.GetByIDRef(int.Parse(IdRef)) ?? new hs_M01_HSB_166_ms();
                ms.IdRef = int.Parse(IdRef);
                // Blank text fields are stored as string.Empty, and the others are trimmed.
                // ThuTruongDonVi and LyDoNopCham are stored as typed, without trimming.
                ms.MaDonVi = !ConvertProcess.IsNullOrEmpty(txtMaDonVi.Text) ? txtMaDonVi.Text.Trim() : string.Empty;
                ms.MoTai = !ConvertProcess.IsNullOrEmpty(txtMoTai.Text) ? txtMoTai.Text.Trim() : string.Empty;
                ms.SoDienThoai = !ConvertProcess.IsNullOrEmpty(txtSoDienThoai.Text) ? txtSoDienThoai.Text.Trim() : string.Empty;
                ms.SoTaiKhoan = !ConvertProcess.IsNullOrEmpty(txtSoTaiKhoan.Text) ? txtSoTaiKhoan.Text.Trim() : string.Empty;
                ms.ChiNhanh = !ConvertProcess.IsNullOrEmpty(txtChiNhanh.Text) ? txtChiNhanh.Text.Trim() : string.Empty;
                ms.Dot = Dot.ToString();
                ms.Thang = Thang.ToString();
                ms.Nam = Nam.ToString();
                ms.ThuTruongDonVi = txtThuTruongDV.Text;
                ms.LyDoNopCham = txtLyDoNopCham.Text;
                ms.OD = OD;
                ms.TS = TS;
                ms.DS = DS;
                ms.KemHoSoGiay = ConvertProcess.ToInt(ulcbKemHSGiay.Value);
                // After the header is persisted, LoadMaster refreshes the form from the stored
                // header.
                this._M01HSBmsservice.AddUpdateDelete(ms);
                LoadMaster();
                return true;
            }
            catch (Exception)
            {
                // Any failure, including a parse failure of IdRef, returns false without a
                // message, unlike SaveDetail.
                return false;
            }
        }

        protected override bool SaveDetail()
        {
            try
            {
                List<hs_M01_HSB_166_dt> ListUpdate = new List<hs_M01_HSB_166_dt>();
                List<hs_M01_HSB_166_dt> lstM01 = new List<hs_M01_HSB_166_dt>();
                // The grids' DataSource values are cast directly. If a grid is unbound, the error
                // is caught below and the save returns false.
                _tableOmDau = ((DataTable)ugDanhSachOmDau.DataSource);
                _tableThaiSan = ((DataTable)ugDanhSachThaiSan.DataSource);
                _tableDuongSuc = ((DataTable)ugDanhSachDuongSuc.DataSource);

                if (_tableOmDau.Rows.Count > 0)
                {
                    // Only rows whose RowState is not Unchanged are turned into entities. IdRef is
                    // forced onto each entity through PropertyDefault.
                    foreach (DataRow row in _tableOmDau.AsEnumerable().Where(hk => hk.RowState != DataRowState.Unchanged))
                    {
                        PropertyDefault<hs_M01_HSB_166_dt> property = new PropertyDefault<hs_M01_HSB_166_dt>();
                        property.Add(x => x.IdRef, int.Parse(IdRef));
                        hs_M01_HSB_166_dt dt = DataTableProcess.CreateEntity(row, property, null, ResultDelete);
                        dt.Loai = 1;
                        // For Loai 1 rows, an empty MaNhomHuongC2 is copied from MaNhomHuong.
                        if (ConvertProcess.IsNullOrEmpty(dt.MaNhomHuongC2))
                        {
                            dt.MaNhomHuongC2 = dt.MaNhomHuong;
                        }
                        // A stored row (ID > 0) that is flagged for delete goes to ListUpdate, and
                        // a row with ID <= 0 goes in as new. A stored row that is edited but not
                        // flagged is added to neither list.
                        if (dt.ID > 0 && (bool)row[ResultDelete])
                        {
                            ListUpdate.Add(dt);
                        }
                        else if (dt.ID <= 0)
                        {
                            lstM01.Add(dt);
                        }
                    }
                }

                if (_tableThaiSan.Rows.Count > 0)
                {
                    foreach (DataRow row in _tableThaiSan.AsEnumerable().Where(hk => hk.RowState != DataRowState.Unchanged))
                    {
                        PropertyDefault<hs_M01_HSB_166_dt> property = new PropertyDefault<hs_M01_HSB_166_dt>();
                        property.Add(x => x.IdRef, int.Parse(IdRef));
                        hs_M01_HSB_166_dt dt = DataTableProcess.CreateEntity(row, property, null, ResultDelete);
                        // Loai 2 rows get no MaNhomHuongC2 default, unlike the other two kinds.
                        dt.Loai = 2;
                        if (dt.ID > 0 && (bool)row[ResultDelete])
                        {
                            ListUpdate.Add(dt);
                        }
                        else if (dt.ID <= 0)
                        {
                            lstM01.Add(dt);
                        }
                    }
                }

                if (_tableDuongSuc.Rows.Count > 0)
                {
                    foreach (DataRow row in _tableDuongSuc.AsEnumerable().Where(hk => hk.RowState != DataRowState.Unchanged))
                    {
                        PropertyDefault<hs_M01_HSB_166_dt> property = new PropertyDefault<hs_M01_HSB_166_dt>();
                        property.Add(x => x.IdRef, int.Parse(IdRef));
                        hs_M01_HSB_166_dt dt = DataTableProcess.CreateEntity(row, property, null, ResultDelete);
                        dt.Loai = 3;
                        // An empty MaNhomHuongC2 is derived from the first constant that
                        // MaNhomHuong contains, tested in order _1, _2, else _3. For example, a
                        // code containing _2 but not _1 gets _2. Because _1 is tested first, a
                        // code containing both gets _1. A null MaNhomHuong throws, and the save
                        // returns false.
                        if (ConvertProcess.IsNullOrEmpty(dt.MaNhomHuongC2))
                        {
                            if (dt.MaNhomHuong.Contains(AppFrm001.NhomDS_QD595_1))
                            {
                                dt.MaNhomHuongC2 = AppFrm001.NhomDS_QD595_1;
                            }
                            else if (dt.MaNhomHuong.Contains(AppFrm001.NhomDS_QD595_2))
                            {
                                dt.MaNhomHuongC2 = AppFrm001.NhomDS_QD595_2;
                            }
                            else dt.MaNhomHuongC2 = AppFrm001.NhomDS_QD595_3;
                        }
                        if (dt.ID > 0 && (bool)row[ResultDelete])
                        {
                            ListUpdate.Add(dt);
                        }
                        else if (dt.ID <= 0)
                        {
                            lstM01.Add(dt);
                        }
                    }
                }
                //Update trạng thái ke khai đã kê khai
                _iKykekhaiService.UpdateByID(Convert.ToInt32(IdRef), check ? (int)TrangThai.DANG_SUA_DU_LIEU : (int)TrangThai.DA_KE_KHAI);
                // The status call above passes DANG_SUA_DU_LIEU when check is true and DA_KE_KHAI
                // when it is false. Check is then set true so later saves pass DANG_SUA_DU_LIEU.
                // The status is written before the rows reach the service.
                check = true;
                // The rows flagged for delete join the new rows in one service call, together with
                // the IdDelete ids.
                if (ListUpdate != null) lstM01.AddRange(ListUpdate);
                if (lstM01 != null) this._M01HSBdtservice.AddUpdateDelete(lstM01, IdDelete);
                // Reloading rebinds the tables from the stored data and resets IdDelete and
                // listkey.
                LoadDetail();
                return true;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
                return false;
            }
        }

        public void SaveTemporary()
        {
            // The loading form wraps both saves. Their results are ignored, and because both catch
            // their own exceptions, CloseForm is reached.
            ZThreadLoadingFrm.ShowForm(AppFrm052.LUUTAMDULIEU, (int)ZThreadLoadingFrm.SkinType.Style1);

            // Resetting check makes the status update pass DA_KE_KHAI. The details are saved
            // before the header.
            check = false;
            SaveDetail();
            SaveMaster();

            ZThreadLoadingFrm.CloseForm();
        }

        protected override bool InsertRow()
        {
            try
            {
                UltraGridRow row;
                // ugactive 1 targets the OmDau grid, 2 targets ThaiSan, and any other value
                // targets DuongSuc.
                if (ugactive == 1)
                {
                    row = ugDanhSachOmDau.DisplayLayout.Bands[0].AddNew();
                    // ID 0 makes SaveDetail treat the row as new, because its ID <= 0.
                    row.Cells[_mapName.NameProperty(x => x.ID)].Value = 0;
                }
                else if (ugactive == 2)
                {
                    row = ugDanhSachThaiSan.DisplayLayout.Bands[0].AddNew();
                    row.Cells[_mapName.NameProperty(x => x.ID)].Value = 0;
                }
                else
                {
                    row = ugDanhSachDuongSuc.DisplayLayout.Bands[0].AddNew();
                    row.Cells[_mapName.NameProperty(x => x.ID)].Value = 0;
                }
                return true;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
                // The method returns true even after an error, so callers cannot tell that the
                // insert failed.
                return true;
            }
        }
        
        /// <summary>
        /// Delegates to InsertRow. Because InsertRow catches its own errors, this catch only sees
        /// what escapes it.
        /// </summary>
        public override bool KeyInsert()
        {
            try
            {
                return InsertRow();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
                return true;
            }
        }
    }
}
