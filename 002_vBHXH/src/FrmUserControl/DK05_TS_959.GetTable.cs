/*
 * Builds the empty DataTable behind the form's member grid, with one column per field and the
 * column order set by the order of the Add calls. Most column names come from
 * _mapName.NameProperty applied to a property lambda, and most captions come from
 * DK05.LanguageHelper. Many columns are also linked through Map_Property and Map_Column to a
 * property of another type. Two columns get a Required check through Add_Validate.
 */
using System.ComponentModel;
using sdenum;
using qualaza;
using nhibernateCor.Domain;
using vBHXH.Base;
using vBHXH.Utils;
using System.Data;
using System.Windows.Forms;
using System;
using System.Runtime.CompilerServices;
namespace vBHXH.FrmUserControl
{
    public partial class DK05_TS_959 : FunctionControlHasGrid
    {
        /// <summary>
        /// Each call returns a new table with no rows. Every column it holds is added here, and no
        /// column gets an expression.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override System.Data.DataTable GetTable()
        {
            DataTable table = new DataTable();
            // The default of 0 fills the member ordinal in new rows, so it reads as 0 instead of
            // DBNull.
            DataColumn col = table.Columns.Add(DK05.LanguageHelper.SttThanhVien, typeof(int));
            col.DefaultValue = 0;

            // This column is named with the LanguageHelper text itself rather than through
            // NameProperty. It gets the same SoDinhDanhCN caption as the SoDinhDanh column added
            // further down.
            col = table.Columns.Add(DK05.LanguageHelper.SoDinhDanh, typeof(string));
            col.Caption = DK05.LanguageHelper.SoDinhDanhCN;


            // The pattern from here on is a name from NameProperty, so the column matches the
            // entity property name, and a caption from LanguageHelper.
            col = table.Columns.Add(_mapName.NameProperty(c => c.MaXa), typeof(string));
            col.Caption = DK05.LanguageHelper.MaXa;

            col = table.Columns.Add(_mapName.NameProperty(c => c.TenTinh), typeof(string));
            col.Caption = DK05.LanguageHelper.TinhKS;

            col = table.Columns.Add(_mapName.NameProperty(c => c.TenHuyen), typeof(string));
            col.Caption = DK05.LanguageHelper.HuyenKS;

            col = table.Columns.Add(_mapName.NameProperty(c => c.TenXa), typeof(string));
            col.Caption = DK05.LanguageHelper.XaKS;

            col = table.Columns.Add(_mapName.NameProperty(c => c.MaTo), typeof(string));
            col.Caption = DK05.LanguageHelper.MaToDVSDL;

            col = table.Columns.Add(_mapName.NameProperty(c => c.TenTo), typeof(string));
            col.Caption = DK05.LanguageHelper.ToDVSDL;

            col = table.Columns.Add(_mapName.NameProperty(c => c.STTNguoiThamGia), typeof(string));
            // Required is registered through Add_Validate before the caption is set. This column
            // and HOVATEN are the only two the table marks as required.
            col.AddValidate(Add_Validate, InputType.Required);
            col.Caption = DK05.LanguageHelper.DKST;

            // This name comes from the hostring.HOVATEN constant, not from NameProperty. The
            // column is also mapped to the HovaTen property.
            col = table.Columns.Add(hostring.HOVATEN, typeof(string));
            col.AddValidate(Add_Validate, InputType.Required);
            col.Caption = DK05.LanguageHelper.HovaTen;
            col.Map_Property<string>(Map_Column, c => c.HovaTen);

            col = table.Columns.Add(_mapName.NameProperty(c => c.SoDinhDanh), typeof(string));
            col.Caption = DK05.LanguageHelper.SoDinhDanhCN;
            // The column is named for SoDinhDanh but is mapped to the MaSoBHXH property, not to a
            // property of the same name.
            col.Map_Property<string>(Map_Column, c => c.MaSoBHXH);

            col = table.Columns.Add(_mapName.NameProperty(c => c.NgaySinh), typeof(DateTime));
            col.Map_Property<string>(Map_Column, c => c.NgaySinh);
            col.Caption = DK05.LanguageHelper.NgaySinh;

            col = table.Columns.Add(_mapName.NameProperty(c => c.GioiTinh), typeof(string));
            col.Map_Property<int>(Map_Column, c => c.GioiTinh);
            col.Caption = DK05.LanguageHelper.GioiTinh;

            col = table.Columns.Add(_mapName.NameProperty(c => c.NgayThamGia), typeof(DateTime));
            col.Caption = DK05.LanguageHelper.NgayThamGia;

            col = table.Columns.Add(_mapName.NameProperty(c => c.Sothang), typeof(string));
            col.Caption = DK05.LanguageHelper.Sothang;

            col = table.Columns.Add(_mapName.NameProperty(c => c.Tinhbv), typeof(string));
            col.Caption = DK05.LanguageHelper.TinhKCB;
            col.Map_Property<string>(Map_Column, c => c.TinhThanhNoiKCB);

            col = table.Columns.Add(_mapName.NameProperty(c => c.Mabv), typeof(string));
            col.Caption = DK05.LanguageHelper.KCB_BD;
            col.Map_Property<string>(Map_Column, c => c.NoiKhamChuaBenh);

            col = table.Columns.Add(_mapName.NameProperty(c => c.GhiChu), typeof(string));
            col.Caption = DK05.LanguageHelper.GhiChu;

            col = table.Columns.Add(_mapName.NameProperty(c => c.PhuongAn), typeof(string));
            col.Caption = DK05.LanguageHelper.Phuongan;

            col = table.Columns.Add(_mapName.NameProperty(c => c.Quyenloi), typeof(string));
            col.Caption = DK05.LanguageHelper.QuyenLoi;

            // Setting AllowDBNull lets a row hold true, false or DBNull. A missing value here is
            // not forced to false.
            col = table.Columns.Add(_mapName.NameProperty(c => c.ChiCoNamSinh), typeof(bool));
            col.Caption = DK05.LanguageHelper.ChiCoNamSinh;
            col.AllowDBNull = true;

            col = table.Columns.Add(_mapName.NameProperty(c => c.Mavungss), typeof(string));
            col.Caption = DK05.LanguageHelper.Mavungss;

            col = table.Columns.Add(_mapName.NameProperty(c => c.Chame), typeof(string));
            col.Caption = DK05.LanguageHelper.NguoiThanCham;
            // The Chame column is captioned NguoiThanCham and mapped to NguoiGiamHo. Its name,
            // caption and mapping all come from different identifiers.
            col.Map_Property<string>(Map_Column, c => c.NguoiGiamHo);

            col = table.Columns.Add(_mapName.NameProperty(c => c.CMT), typeof(string));
            // From here on no caption is set, so DataColumn.Caption falls back to the column name.
            col.Map_Property<string>(Map_Column, c => c.CMT);

            col = table.Columns.Add(_mapName.NameProperty(c => c.QuocTich), typeof(string));
            col.Map_Property<string>(Map_Column, c => c.QuocTich);

            col = table.Columns.Add(_mapName.NameProperty(c => c.Tinh_HK), typeof(string));
            // The three _HK columns map to the HoKhau... properties and the three _KS columns map
            // to the KhaiSinh... properties. They are not mapped to properties with matching
            // names.
            col.Map_Property<string>(Map_Column, c => c.HoKhauTinhThanh);


            col = table.Columns.Add(_mapName.NameProperty(c => c.Huyen_HK), typeof(string));
            col.Map_Property<string>(Map_Column, c => c.HoKhauQuanHuyen);

            col = table.Columns.Add(_mapName.NameProperty(c => c.Xa_HK), typeof(string));
            col.Map_Property<string>(Map_Column, c => c.HoKhauPhuongXa);

            col = table.Columns.Add(_mapName.NameProperty(c => c.Tinh_KS), typeof(string));
            col.Map_Property<string>(Map_Column, c => c.KhaiSinhTinhThanh);

            col = table.Columns.Add(_mapName.NameProperty(c => c.Huyen_KS), typeof(string));
            col.Map_Property<string>(Map_Column, c => c.KhaiSinhQuanHuyen);

            col = table.Columns.Add(_mapName.NameProperty(c => c.Xa_KS), typeof(string));
            col.Map_Property<string>(Map_Column, c => c.KhaiSinhPhuongXa);

            col = table.Columns.Add(_mapName.NameProperty(c => c.DiaChi_LH), typeof(string));
            col.Map_Property<string>(Map_Column, c => c.DiaChi);

            col = table.Columns.Add(_mapName.NameProperty(c => c.DiaChi_HK), typeof(string));
            col.Map_Property<string>(Map_Column, c => c.HoKhau);

            // This Guid column has no caption, default or mapping, so it stays DBNull until code
            // outside this method fills it.
            col = table.Columns.Add(_mapName.NameProperty(c => c.MapTK01), typeof(Guid));


            // The name comes from nameof of the hasPR member. This int column has no default, so
            // new rows hold DBNull here, unlike hasPA below.
            table.Columns.Add(nameof(hasPR), typeof(int));

            col = table.Columns.Add(nameof(hasPA), typeof(bool));
            // Because hasPA defaults to false, a new row reads false rather than DBNull.
            col.DefaultValue = false;

            // Columns the layout hides: the saved row's ID, the flags the load sets and the save reads (an edited saved
            // row is saved again), and three the form does not fill.
            col = table.Columns.Add("ID", typeof(int));
            // An ID of 0 marks a row that has no saved record yet.
            col.DefaultValue = 0;
            col = table.Columns.Add("Select", typeof(bool));
            col.DefaultValue = false;
            col = table.Columns.Add("Xoa", typeof(int));
            col.DefaultValue = 0;
            col = table.Columns.Add("TrangThaiXoa", typeof(bool));
            col.DefaultValue = false;
            // These three string columns take their names from FormatProcess.TilteGrid constants.
            // They have no caption or default, so new rows hold DBNull.
            table.Columns.Add(FormatProcess.TilteGrid.NhanVien, typeof(string));
            table.Columns.Add(FormatProcess.TilteGrid.QuyenLoi_QuangBinh_GBC, typeof(string));
            table.Columns.Add(FormatProcess.TilteGrid.QuyenLoi_QuangBinh_GBC_HDongTheo_BHXH, typeof(string));
            // The table goes back with its schema only, so the caller has to supply all rows.
            return table;
        }


    }
}
