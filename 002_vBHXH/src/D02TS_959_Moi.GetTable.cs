/*
 * Builds and returns an empty DataTable with the columns that D02TS_959_Moi works with, overriding
 * GetTable from FunctionControlHasGrid. Most columns take their name from _mapName.NameProperty
 * over a property of hs_D02TS_959_dt and their caption from the Text of a matching PropertyClass
 * entry. Many columns are also passed, together with Map_Column, to DataTableProcess.Map_Property
 * with a selector over ns_hosonhansu, or to Map_Property_Luong with a selector over
 * ns_hosonhansu_Luong, which pairs the column with a source property. The employee-code column
 * also gets a validation hook. Sixty-four columns are added, and each column's ordinal follows the
 * order of the Add calls.
 */
using System;
using System.Data;
using System.Windows.Forms;
using vBHXH.Base;
using qualaza;
using sdenum;
using nhibernateCor.Domain;
using vBHXH.Utils;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace vBHXH
{
    public partial class D02TS_959_Moi : FunctionControlHasGrid
    {
        /// <summary>
        /// Each call builds a new table from scratch and only adds columns, so the result always
        /// has zero rows. Callers that hold an earlier table share nothing with the one returned
        /// here.
        /// </summary>
        public override DataTable GetTable()
        {
            DataTable table = new DataTable();
            // STT, KiemTraDuLieu and IsCheck are named through Name_Field, not through a property
            // of hs_D02TS_959_dt. The default of 0 gives new rows a number instead of DBNull.
            DataColumn colSTT = table.Columns.Add(Name_Field.STT, typeof(int));
            colSTT.DefaultValue = 0;

            // STT_CT01 is a string column with a caption but no Map_Property call. It sits at
            // ordinal 1, right after STT.
            DataColumn dataColumn = table.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt h) => h.STT_CT01), typeof(string));
            dataColumn.Caption = PropertyClass._d02ts_959_DaiDienLaoDong.Text;

            // Unlike its neighbours, this column is named by PropertyName.MaNV rather than by a
            // selector over hs_D02TS_959_dt.
            dataColumn = table.Columns.Add(PropertyName.MaNV, typeof(string));
            dataColumn.Caption = PropertyClass._d02ts_959_MaNhanVien.Text;
            // Add_Validate is registered for this column with InputType.NotAllow. Which input is
            // refused is decided inside DataTableProcess and Add_Validate, not in this method.
            DataTableProcess.AddValidate(dataColumn, Add_Validate, InputType.NotAllow);
            // The code column is paired with HovaTen of ns_hosonhansu, so the source property's
            // name does not match the column's name. Only this pairing ties the two together.
            DataTableProcess.Map_Property(dataColumn, Map_Column, (ns_hosonhansu h) => h.HovaTen);

            dataColumn = table.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt h) => h.SoDinhDanh), typeof(string));
            dataColumn.Caption = PropertyClass._d02ts_959_SoDinhDanh.Text;
            DataTableProcess.Map_Property(dataColumn, Map_Column, (ns_hosonhansu h) => h.SoSoBHXH);

            dataColumn = table.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt h) => h.ChucVu), typeof(string));
            dataColumn.Caption = PropertyClass._d02ts_959_ChucVu.Text;
            DataTableProcess.Map_Property(dataColumn, Map_Column, (ns_hosonhansu h) => h.ChucVuNew);

            // CV_PBBool and PC4_DK have a caption but no source pairing and no DefaultValue. A new
            // row therefore holds DBNull in both until something assigns them.
            dataColumn = table.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt h) => h.CV_PBBool), typeof(bool));
            dataColumn.Caption = PropertyClass._d02ts_959_CV_PB.Text;
            dataColumn = table.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt h) => h.PC4_DK), typeof(double));            
            dataColumn.Caption = PropertyClass._d02ts_959_PC4_DK.Text;
            dataColumn = table.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt h) => h.MucDong), typeof(double));
            dataColumn.Caption = PropertyClass._d02ts_959_MucDong.Text;
            // Map_Property_Luong takes a selector over ns_hosonhansu_Luong instead of
            // ns_hosonhansu. This column and the next six, HeSoLuong through CT40, are the seven
            // columns paired that way.
            DataTableProcess.Map_Property_Luong(dataColumn, Map_Column, (ns_hosonhansu_Luong h) => h.MucLuong);

            dataColumn = table.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt h) => h.HeSoLuong), typeof(double));
            dataColumn.Caption = PropertyClass._d02ts_959_HeSoLuong.Text;
            DataTableProcess.Map_Property_Luong(dataColumn, Map_Column, (ns_hosonhansu_Luong h) => h.HSL_CB);
            dataColumn = table.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt h) => h.PhuCapCV), typeof(double));
            dataColumn.Caption = PropertyClass._d02ts_959_PhuCapCV.Text;
            DataTableProcess.Map_Property_Luong(dataColumn, Map_Column, (ns_hosonhansu_Luong h) => h.PC_CV);
            dataColumn = table.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt h) => h.PhuCapTNVK), typeof(double));
            dataColumn.Caption = PropertyClass._d02ts_959_PhuCapTNVK.Text;
            DataTableProcess.Map_Property_Luong(dataColumn, Map_Column, (ns_hosonhansu_Luong h) => h.PC_TNVK);
            dataColumn = table.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt h) => h.PhuCapTNN), typeof(double));
            dataColumn.Caption = PropertyClass._d02ts_959_PhuCapTNN.Text;
            DataTableProcess.Map_Property_Luong(dataColumn, Map_Column, (ns_hosonhansu_Luong h) => h.PC_TNN);
            dataColumn = table.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt h) => h.PhuCapKhac), typeof(double));
            dataColumn.Caption = PropertyClass._d02ts_959_PhuCapKhac.Text;
            DataTableProcess.Map_Property_Luong(dataColumn, Map_Column, (ns_hosonhansu_Luong h) => h.PC_Luong);
            dataColumn = table.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt h) => h.CT40), typeof(double));
            dataColumn.Caption = PropertyClass._d02ts_959_TL40.Text;
            // CT40 is paired with CacKhoanBoSung, a property whose name differs from the column's.
            // The pairing comes from the selector alone.
            DataTableProcess.Map_Property_Luong(dataColumn, Map_Column, (ns_hosonhansu_Luong h) => h.CacKhoanBoSung);

            // ML_DK, HSL_DK and PC1_DK through PC3_DK are doubles with captions only. Like every
            // unpaired column without a DefaultValue, they start as DBNull on a new row.
            dataColumn = table.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt h) => h.ML_DK), typeof(double));
            dataColumn.Caption = PropertyClass._d02ts_959_ML1_DK.Text;
            dataColumn = table.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt h) => h.HSL_DK), typeof(double));
            dataColumn.Caption = PropertyClass._d02ts_959_HSL_DK.Text;
            dataColumn = table.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt h) => h.PC1_DK), typeof(double));
            dataColumn.Caption = PropertyClass._d02ts_959_PC1_DK.Text;
            dataColumn = table.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt h) => h.PC2_DK), typeof(double));
            dataColumn.Caption = PropertyClass._d02ts_959_PC2_DK.Text;
            dataColumn = table.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt h) => h.PC3_DK), typeof(double));
            dataColumn.Caption = PropertyClass._d02ts_959_PC3_DK.Text;
            // TuThangNam and DenThangNam are strings, not DateTime. The table itself therefore
            // parses no dates and does not check that one comes before the other.
            dataColumn = table.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt h) => h.TuThangNam), typeof(string));
            dataColumn.Caption = PropertyClass._d02ts_959_TuThangNam.Text;
            dataColumn = table.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt h) => h.DenThangNam), typeof(string));
            dataColumn.Caption = PropertyClass._d02ts_959_DenThangNam.Text;
            dataColumn = table.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt h) => h.GhiChu), typeof(string));
            dataColumn.Caption = PropertyClass._d02ts_959_GhiChu.Text;
            // TYLE is a string column. TyleDong, added further down, is a separate double column,
            // so the two can hold unrelated values.
            dataColumn = table.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt h) => h.TYLE), typeof(string));
            dataColumn.Caption = PropertyClass._d02ts_959_TYLE.Text;
            dataColumn = table.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt h) => h.PA), typeof(string));
            dataColumn.Caption = PropertyClass._d02ts_959_PhuAp.Text;
            // AllowDBNull is already true by default for a DataColumn, so these lines only make it
            // explicit. A bool cell can hold DBNull as a third state besides true and false, and
            // code that reads it as bool must check for DBNull first.
            dataColumn = table.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt h) => h.DACOSOBool), typeof(bool));
            dataColumn.Caption = PropertyClass._d02ts_959_DACOSOBool.Text;
            dataColumn.AllowDBNull = true;
            dataColumn = table.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt h) => h.TraTheBool), typeof(bool));
            dataColumn.Caption = PropertyClass._d02ts_959_TraTheBool.Text;
            dataColumn.AllowDBNull = true;
            // CT51 and CT53 are plain strings with captions and no pairing. ChiCoNamSinh between
            // them is another nullable bool.
            dataColumn = table.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt h) => h.CT51), typeof(string));
            dataColumn.Caption = PropertyClass._d02ts_959_CT51.Text;
            dataColumn = table.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt h) => h.ChiCoNamSinh), typeof(bool));
            dataColumn.Caption = PropertyClass._d02ts_959_ChiCoNamSinh.Text;
            dataColumn.AllowDBNull = true;
            dataColumn = table.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt h) => h.CT53), typeof(string));
            dataColumn.Caption = PropertyClass._d02ts_959_CT53.Text;
            dataColumn = table.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt h) => h.MVSinhSong), typeof(string));
            dataColumn.Caption = PropertyClass._d02ts_959_MVSinhSong.Text;
            // TyleDong is typed double. A value stored in it must convert to double, or the
            // DataRow setter throws.
            dataColumn = table.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt h) => h.TyleDong), typeof(double));
            dataColumn.Caption = PropertyClass._d02ts_959_TyleDong.Text;
            dataColumn = table.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt h) => h.MVLuongToiThieu), typeof(string));
            dataColumn.Caption = PropertyClass._d02ts_959_MVLuongToiThieu.Text;
            // MANN gets no caption, so DataColumn.Caption falls back to the column name. It is
            // paired with Ma of ns_hosonhansu.
            dataColumn = table.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt h) => h.MANN), typeof(string));
            DataTableProcess.Map_Property(dataColumn, Map_Column, (ns_hosonhansu h) => h.Ma);
            // CT50 is the only Guid column and also has no caption. dataColumn is overwritten on
            // the next line with no further setup for it.
            dataColumn = table.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt h) => h.CT50), typeof(Guid));
            // A DataTable throws DuplicateNameException when a second column gets a name already
            // in use. The name produced for MaNhanVien must therefore stay distinct from
            // PropertyName.MaNV, even though both captions refer to an employee code.
            dataColumn = table.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt h) => h.MaNhanVien), typeof(string));
            dataColumn.Caption = PropertyClass._d02ts_959_MA_NV.Text;

            // KiemTraDuLieu is an int at ordinal 35, placed between MaNhanVien and SoTheBHYT. It
            // has no caption and no default, so a new row holds DBNull. The colValidate reference
            // is kept only until it is reused for IsCheck.
            DataColumn colValidate = table.Columns.Add(Name_Field.KiemTraDuLieu, typeof(int));

            dataColumn = table.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt h) => h.SoTheBHYT), typeof(string));
            dataColumn.Caption = PropertyClass._d02ts_959_MATHE.Text;

            // col is a second reference to the same DataColumn, not a copy, so Map_Property
            // through col acts on the column just added. From here through MA_BV, every column
            // repeats the pattern of adding, captioning, assigning col and mapping.
            DataColumn col = dataColumn;
            DataTableProcess.Map_Property(col, Map_Column, (ns_hosonhansu h) => h.SoTheBHYT);

            // TinhLai is a nullable bool with no source pairing, sitting between the BHYT card
            // column and the birth-date column.
            dataColumn = table.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt h) => h.TinhLai), typeof(bool));
            dataColumn.Caption = PropertyClass._d02ts_959_TinhLai.Text;
            dataColumn.AllowDBNull = true;

            // NGAYSINH and NGAYCMND are typed DateTime. Whatever fills them, including the values
            // paired from NgaySinh and NgayCap, must convert to DateTime, or the DataRow setter
            // throws.
            dataColumn = table.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt h) => h.NGAYSINH), typeof(DateTime));
            dataColumn.Caption = PropertyClass._d02ts_959_N_C_S.Text;
            col = dataColumn;
            DataTableProcess.Map_Property(col, Map_Column, (ns_hosonhansu h) => h.NgaySinh);

            // GIOITINH is an int column paired with GioiTinh. Its cells hold numbers, not text, so
            // display text for them must come from outside this table.
            dataColumn = table.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt h) => h.GIOITINH), typeof(int));
            dataColumn.Caption = PropertyClass._d02ts_959_GT.Text;
            col = dataColumn;
            DataTableProcess.Map_Property(col, Map_Column, (ns_hosonhansu h) => h.GioiTinh);

            // SOCMND, NOICAP, QuocTich and DANTOC are strings paired one to one with CMT, NoiCap,
            // QuocTich and DanToc of ns_hosonhansu.
            dataColumn = table.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt h) => h.SOCMND), typeof(string));
            dataColumn.Caption = PropertyClass._d02ts_959_SO_CMND.Text;
            col = dataColumn;
            DataTableProcess.Map_Property(col, Map_Column, (ns_hosonhansu h) => h.CMT);

            dataColumn = table.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt h) => h.NGAYCMND), typeof(DateTime));
            dataColumn.Caption = PropertyClass._d02ts_959_DT.Text;
            col = dataColumn;
            DataTableProcess.Map_Property(col, Map_Column, (ns_hosonhansu h) => h.NgayCap);

            dataColumn = table.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt h) => h.NOICAP), typeof(string));
            dataColumn.Caption = PropertyClass._d02ts_959_NOI.Text;
            col = dataColumn;
            DataTableProcess.Map_Property(col, Map_Column, (ns_hosonhansu h) => h.NoiCap);

            dataColumn = table.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt h) => h.QuocTich), typeof(string));
            dataColumn.Caption = PropertyClass._d02ts_959_QUOTICH.Text;
            col = dataColumn;
            DataTableProcess.Map_Property(col, Map_Column, (ns_hosonhansu h) => h.QuocTich);

            dataColumn = table.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt h) => h.DANTOC), typeof(string));
            dataColumn.Caption = PropertyClass._d02ts_959_DAN_TOC.Text;
            col = dataColumn;
            DataTableProcess.Map_Property(col, Map_Column, (ns_hosonhansu h) => h.DanToc);

            // TinhKS, HuyenKS and XaKS pair with KhaiSinhTinhThanh, KhaiSinhQuanHuyen and
            // KhaiSinhPhuongXa. The DIACHI and HOKHAU groups below follow the same pattern with
            // four columns each.
            dataColumn = table.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt h) => h.TinhKS), typeof(string));
            dataColumn.Caption = PropertyClass._d02ts_959_TINHKS.Text;
            col = dataColumn;
            DataTableProcess.Map_Property(col, Map_Column, (ns_hosonhansu h) => h.KhaiSinhTinhThanh);

            dataColumn = table.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt h) => h.HuyenKS), typeof(string));
            dataColumn.Caption = PropertyClass._d02ts_959_HUYENKS.Text;
            col = dataColumn;
            DataTableProcess.Map_Property(col, Map_Column, (ns_hosonhansu h) => h.KhaiSinhQuanHuyen);

            dataColumn = table.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt h) => h.XaKS), typeof(string));
            dataColumn.Caption = PropertyClass._d02ts_959_XAKS.Text;
            col = dataColumn;
            DataTableProcess.Map_Property(col, Map_Column, (ns_hosonhansu h) => h.KhaiSinhPhuongXa);

            // The four DIACHI columns pair with DiaChiTinhThanh, DiaChiQuanHuyen, DiaChiPhuongXa
            // and DiaChi, in that order.
            dataColumn = table.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt h) => h.DIACHITINH), typeof(string));
            dataColumn.Caption = PropertyClass._d02ts_959_CHOTAM_TINH.Text;
            col = dataColumn;
            DataTableProcess.Map_Property(col, Map_Column, (ns_hosonhansu h) => h.DiaChiTinhThanh);

            dataColumn = table.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt h) => h.DIACHIQUANHUYEN), typeof(string));
            dataColumn.Caption = PropertyClass._d02ts_959_CHOTAM_QH.Text;
            col = dataColumn;
            DataTableProcess.Map_Property(col, Map_Column, (ns_hosonhansu h) => h.DiaChiQuanHuyen);

            dataColumn = table.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt h) => h.DIACHIPHUONGXA), typeof(string));
            dataColumn.Caption = PropertyClass._d02ts_959_CHOTAM_XA.Text;
            col = dataColumn;
            DataTableProcess.Map_Property(col, Map_Column, (ns_hosonhansu h) => h.DiaChiPhuongXa);

            dataColumn = table.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt h) => h.DIACHI), typeof(string));
            dataColumn.Caption = PropertyClass._d02ts_959_CHOTAM.Text;
            col = dataColumn;
            DataTableProcess.Map_Property(col, Map_Column, (ns_hosonhansu h) => h.DiaChi);

            // The four HOKHAU columns pair with HoKhauTinhThanh, HoKhauQuanHuyen, HoKhauPhuongXa
            // and HoKhau, mirroring the DIACHI group.
            dataColumn = table.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt h) => h.HOKHAUTINH), typeof(string));
            dataColumn.Caption = PropertyClass._d02ts_959_HOKHAU_TINH.Text;
            col = dataColumn;
            DataTableProcess.Map_Property(col, Map_Column, (ns_hosonhansu h) => h.HoKhauTinhThanh);

            dataColumn = table.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt h) => h.HOKHAUQUANHUYEN), typeof(string));
            dataColumn.Caption = PropertyClass._d02ts_959_HOKHAU_QH.Text;
            col = dataColumn;
            DataTableProcess.Map_Property(col, Map_Column, (ns_hosonhansu h) => h.HoKhauQuanHuyen);

            dataColumn = table.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt h) => h.HOKHAUPHUONGXA), typeof(string));
            dataColumn.Caption = PropertyClass._d02ts_959_HOKHAU_XA.Text;
            col = dataColumn;
            DataTableProcess.Map_Property(col, Map_Column, (ns_hosonhansu h) => h.HoKhauPhuongXa);

            dataColumn = table.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt h) => h.HOKHAU), typeof(string));
            dataColumn.Caption = PropertyClass._d02ts_959_HOKHAU.Text;
            col = dataColumn;
            DataTableProcess.Map_Property(col, Map_Column, (ns_hosonhansu h) => h.HoKhau);

            // MA_TINH pairs with TinhThanhNoiKCB and MA_BV with NoiKhamChuaBenh. These are the
            // last two columns paired with a source, making 25 ns_hosonhansu pairings in all.
            dataColumn = table.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt h) => h.MA_TINH), typeof(string));
            dataColumn.Caption = PropertyClass._d02ts_959_MA_NOIKCB_TINH.Text;
            col = dataColumn;
            DataTableProcess.Map_Property(col, Map_Column, (ns_hosonhansu h) => h.TinhThanhNoiKCB);

            dataColumn = table.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt h) => h.MA_BV), typeof(string));
            dataColumn.Caption = PropertyClass._d02ts_959_MA_NOIKCB_BV.Text;
            col = dataColumn;
            DataTableProcess.Map_Property(col, Map_Column, (ns_hosonhansu h) => h.NoiKhamChuaBenh);


            // From here on no column is paired with a source. MucTienDong is a double, and
            // PhuongThuc, NoiDung and TaiLieuKemTheo are strings, all DBNull on a new row.
            dataColumn = table.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt h) => h.MucTienDong), typeof(double));
            dataColumn.Caption = PropertyClass._d02ts_959_MucTienDong.Text;

            dataColumn = table.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt h) => h.PhuongThuc), typeof(string));
            dataColumn.Caption = PropertyClass._d02ts_959_PhuongThuc.Text;

            dataColumn = table.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt h) => h.NoiDung), typeof(string));
            dataColumn.Caption = PropertyClass._d02ts_959_NoiDung.Text;

            dataColumn = table.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt h) => h.TaiLieuKemTheo), typeof(string));
            dataColumn.Caption = PropertyClass._d02ts_959_TaiLieuKemTheo.Text;


            // XuatTK01Bool is the last nullable bool column.
            dataColumn = table.Columns.Add(_mapName.NameProperty((hs_D02TS_959_dt h) => h.XuatTK01Bool), typeof(bool));
            dataColumn.Caption = PropertyClass._d02ts_959_XuatTK01Bool.Text;
            dataColumn.AllowDBNull = true;

            // colValidate is reused for the IsCheck column. A default of false starts new rows
            // unmarked rather than DBNull.
            colValidate = table.Columns.Add(Name_Field.IsCheck, typeof(bool));
            colValidate.DefaultValue = false;

            // The table is returned without rows, a primary key or constraints, so it does not
            // reject two rows with the same employee code.
            return table;
        }
    }
}
