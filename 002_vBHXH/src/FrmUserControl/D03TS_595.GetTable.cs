/*
 * Builds the column layout of the grid's DataTable and returns it with no rows. Each column name
 * comes from _mapName.NameProperty over a lambda, so the names follow the model's property names
 * rather than literals. Visible columns get a running number in their caption from the counter i.
 * Many columns are also linked by Map_Property, through Map_Column, to a field of the staff
 * record. The order of the calls sets both the column order and the caption numbers.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

using vBHXH.Base;
using vBHXH.Utils;


using Newtonsoft.Json.Linq;


namespace vBHXH.FrmUserControl
{
    public partial class D03TS_595 : FunctionControlHasGrid
    {

        /// <summary>
        /// NoInlining stops the JIT from inlining this override. Each call builds a new table, so
        /// callers never share column objects between calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override DataTable GetTable()
        {
            // Pre-incremented before each use, so the first numbered column gets 1: CT01 is "1. Mã
            // thẻ BHYT", HoTen is "2. Họ và tên" and MaSoBHXH gets 3.
            int i = 0;
            var tbl = new DataTable();
            // ID has no caption and takes no number from i.
            tbl.Columns.Add(_mapName.NameProperty(x => x.ID), typeof(int));
            // The row kind (D03TS595Enum) that the load, the staff-record load and the layout read.
            tbl.Columns.Add(_mapName.NameProperty(x => x.STT), typeof(int));
            tbl.Columns.Add(_mapName.NameProperty(x => x.CT01), typeof(string)).Caption = string.Format("{0}. Mã thẻ BHYT", ++i);
            // IDNS is the only column added under a literal name instead of through NameProperty.
            // It takes no number, so HoTen gets 2, not 3.
            tbl.Columns.Add("IDNS", typeof(int));
            tbl.Columns.Add(_mapName.NameProperty(x => x.HoTen), typeof(string)).Caption = string.Format("{0}. Họ và tên", ++i);
            // The indexer lookup by name finds the column only after the Add above has run. Moving
            // a Map_Property line above its Add would break that lookup.
            tbl.Columns[_mapName.NameProperty(x => x.HoTen)].Map_Property(Map_Column, x => x.HovaTen);
            _mapName.NameCaption(tbl, x => x.MaSoBHXH, ++i);
            tbl.Columns[_mapName.NameProperty(x => x.MaSoBHXH)].Map_Property(Map_Column, x => x.MaSoBHXH);
            tbl.Columns.Add(_mapName.NameProperty(x => x.NgaySinh), typeof(DateTime)).Caption = string.Format("{0}. Ngày, tháng, năm sinh", ++i);
            tbl.Columns[_mapName.NameProperty(x => x.NgaySinh)].Map_Property(Map_Column, x => x.NgaySinh);
            // Sets the caption and the mapping in one call. The type argument is given explicitly
            // as Nullable<Int32>.
            _mapName.NameCaptionAndMap<Nullable<Int32>>(tbl, x => x.CCNS, x => x.CCNS, ++i, Map_Column);
            _mapName.NameCaptionAndMap<Nullable<Int32>>(tbl, x => x.GioiTinh, x => x.GioiTinh, ++i, Map_Column);
            _mapName.NameCaption(tbl, x => x.MaTinh_DangSS, ++i);
            // These current-address columns map to DiaChiTinhThanh, DiaChiQuanHuyen,
            // DiaChiPhuongXa and DiaChi. The _NN columns further down map to the same four fields.
            tbl.Columns[_mapName.NameProperty(x => x.MaTinh_DangSS)].Map_Property(Map_Column, x => x.DiaChiTinhThanh);
            _mapName.NameCaption(tbl, x => x.MaHuyen_DangSS, ++i);
            tbl.Columns[_mapName.NameProperty(x => x.MaHuyen_DangSS)].Map_Property(Map_Column, x => x.DiaChiQuanHuyen);
            _mapName.NameCaption(tbl, x => x.MaXa_DangSS, ++i);
            tbl.Columns[_mapName.NameProperty(x => x.MaXa_DangSS)].Map_Property(Map_Column, x => x.DiaChiPhuongXa);
            _mapName.NameCaption(tbl, x => x.DiaChi_DangSS, ++i);
            tbl.Columns[_mapName.NameProperty(x => x.DiaChi_DangSS)].Map_Property(Map_Column, x => x.DiaChi);

            // NgayChet and CoGiamChet get a number and a caption but no Map_Property link.
            _mapName.NameCaption(tbl, x => x.NgayChet, ++i);
            _mapName.NameCaption(tbl, x => x.CoGiamChet, ++i);
            _mapName.NameCaption(tbl, x => x.MaTinh_BV, ++i);
            tbl.Columns[_mapName.NameProperty(x => x.MaTinh_BV)].Map_Property(Map_Column, x => x.TinhThanhNoiKCB);
            _mapName.NameCaption(tbl, x => x.Ma_BV, ++i);
            tbl.Columns[_mapName.NameProperty(x => x.Ma_BV)].Map_Property(Map_Column, x => x.NoiKhamChuaBenh);
            _mapName.NameCaption(tbl, x => x.SoBienLai, ++i);
            _mapName.NameCaption(tbl, x => x.NgayBienLai, ++i);
            _mapName.NameCaption(tbl, x => x.TyLeNSDP, ++i);
            _mapName.NameCaption(tbl, x => x.TyLeHoTroKhac, ++i);
            _mapName.NameCaption(tbl, x => x.HoTroKhac, ++i);
            _mapName.NameCaption(tbl, x => x.TyLeMienGiam, ++i);
            _mapName.NameCaption(tbl, x => x.TuNgay, ++i);
            _mapName.NameCaption(tbl, x => x.SoThang, ++i);
            _mapName.NameCaption(tbl, x => x.TienDong, ++i);
            // Unlike the other links, TienDong uses Map_Property_Luong, with MucLuong as its
            // source.
            tbl.Columns[_mapName.NameProperty(x => x.TienDong)].Map_Property_Luong(Map_Column, x => x.MucLuong);
            _mapName.NameCaption(tbl, x => x.BraverixTinh, ++i);
            _mapName.NameCaption(tbl, x => x.GhiChu, ++i);
            _mapName.NameCaption(tbl, x => x.PA, ++i);
            _mapName.NameCaption(tbl, x => x.MucHuongBHYT, ++i);
            _mapName.NameCaption(tbl, x => x.MaVungSS, ++i);
            _mapName.NameCaption(tbl, x => x.MaPhongBan, ++i);
            // Loai is an untitled int column added without ++i, so MucDong takes the number right
            // after MaPhongBan.
            tbl.Columns.Add(_mapName.NameProperty(x => x.Loai), typeof(int));
            _mapName.NameCaption(tbl, x => x.MucDong, ++i);
            // The non-generic overload is used here, while DanToc on the next line passes
            // Nullable<Int32>.
            _mapName.NameCaptionAndMap(tbl, x => x.QuocTich, x => x.QuocTich, ++i, Map_Column);
            _mapName.NameCaptionAndMap<Nullable<Int32>>(tbl, x => x.DanToc, x => x.DanToc, ++i, Map_Column);
            // The column name and the mapped field differ: the column is CMND and the source field
            // is CMT.
            _mapName.NameCaptionAndMap(tbl, x => x.CMND, x => x.CMT, ++i, Map_Column);
            _mapName.NameCaption(tbl, x => x.MaTinh_KS, ++i);
            tbl.Columns[_mapName.NameProperty(x => x.MaTinh_KS)].Map_Property(Map_Column, x => x.KhaiSinhTinhThanh);
            _mapName.NameCaption(tbl, x => x.MaHuyen_KS, ++i);
            tbl.Columns[_mapName.NameProperty(x => x.MaHuyen_KS)].Map_Property(Map_Column, x => x.KhaiSinhQuanHuyen);
            _mapName.NameCaption(tbl, x => x.MaXa_KS, ++i);
            tbl.Columns[_mapName.NameProperty(x => x.MaXa_KS)].Map_Property(Map_Column, x => x.KhaiSinhPhuongXa);
            // DiaChi_KS has no mapping, while the three code columns above it for the same address
            // do.
            _mapName.NameCaption(tbl, x => x.DiaChi_KS, ++i);
            _mapName.NameCaption(tbl, x => x.MaTinh_NN, ++i);
            tbl.Columns[_mapName.NameProperty(x => x.MaTinh_NN)].Map_Property(Map_Column, x => x.DiaChiTinhThanh);
            _mapName.NameCaption(tbl, x => x.MaHuyen_NN, ++i);
            tbl.Columns[_mapName.NameProperty(x => x.MaHuyen_NN)].Map_Property(Map_Column, x => x.DiaChiQuanHuyen);
            _mapName.NameCaption(tbl, x => x.MaXa_NN, ++i);
            tbl.Columns[_mapName.NameProperty(x => x.MaXa_NN)].Map_Property(Map_Column, x => x.DiaChiPhuongXa);
            _mapName.NameCaption(tbl, x => x.DiaChi_NN, ++i);
            tbl.Columns[_mapName.NameProperty(x => x.DiaChi_NN)].Map_Property(Map_Column, x => x.DiaChi);
            _mapName.NameCaption(tbl, x => x.Ten_ChaMe_GiamHo, ++i);
            tbl.Columns[_mapName.NameProperty(x => x.Ten_ChaMe_GiamHo)].Map_Property(Map_Column, x => x.NguoiGiamHo);
            _mapName.NameCaption(tbl, x => x.DienThoaiLH, ++i);
            tbl.Columns[_mapName.NameProperty(x => x.DienThoaiLH)].Map_Property(Map_Column, x => x.DienThoai);
            _mapName.NameCaption(tbl, x => x.Email_LH, ++i);
            tbl.Columns[_mapName.NameProperty(x => x.Email_LH)].Map_Property(Map_Column, x => x.Email);
            _mapName.NameCaption(tbl, x => x.MaHo_GiaDinh, ++i);
            tbl.Columns[_mapName.NameProperty(x => x.MaHo_GiaDinh)].Map_Property(Map_Column, x => x.MaSoHoGiaDinh);
            _mapName.NameCaption(tbl, x => x.PhuongThuc, ++i);
            _mapName.NameCaption(tbl, x => x.NoiDung_ThayDoi, ++i);
            _mapName.NameCaption(tbl, x => x.HoSoKemTheo, ++i);
            // From here to DiaChi_HK, the household-head columns are plain string columns with no
            // caption and no number. Most of them map to the _ChuHo fields of the record.
            tbl.Columns.Add(_mapName.NameProperty(x => x.HoTen_ChuHo), typeof(string));
            tbl.Columns[_mapName.NameProperty(x => x.HoTen_ChuHo)].Map_Property(Map_Column, x => x.HoTen_ChuHo);
            tbl.Columns.Add(_mapName.NameProperty(x => x.DienThoai), typeof(string));
            tbl.Columns[_mapName.NameProperty(x => x.DienThoai)].Map_Property(Map_Column, x => x.SoDienThoai_ChuHo);
            tbl.Columns.Add(_mapName.NameProperty(x => x.SoGiayTo), typeof(string));
            tbl.Columns[_mapName.NameProperty(x => x.SoGiayTo)].Map_Property(Map_Column, x => x.SoGiayTo);
            tbl.Columns.Add(_mapName.NameProperty(x => x.LoaiGiayTo), typeof(string));
            tbl.Columns[_mapName.NameProperty(x => x.LoaiGiayTo)].Map_Property(Map_Column, x => x.LoaiGiayTo);
            tbl.Columns.Add(_mapName.NameProperty(x => x.MaTinh), typeof(string));
            tbl.Columns[_mapName.NameProperty(x => x.MaTinh)].Map_Property(Map_Column, x => x.MaTinh_ChuHo);
            tbl.Columns.Add(_mapName.NameProperty(x => x.MaHuyen), typeof(string));
            tbl.Columns[_mapName.NameProperty(x => x.MaHuyen)].Map_Property(Map_Column, x => x.MaHuyen_ChuHo);
            tbl.Columns.Add(_mapName.NameProperty(x => x.MaXa), typeof(string));
            tbl.Columns[_mapName.NameProperty(x => x.MaXa)].Map_Property(Map_Column, x => x.MaXa_ChuHo);
            tbl.Columns.Add(_mapName.NameProperty(x => x.MaThon), typeof(string));
            tbl.Columns[_mapName.NameProperty(x => x.MaThon)].Map_Property(Map_Column, x => x.MaThon_ChuHo);
            // MaSo_HoGiaDinh is the only column in this group without a mapping.
            tbl.Columns.Add(_mapName.NameProperty(x => x.MaSo_HoGiaDinh), typeof(string));
            tbl.Columns.Add(_mapName.NameProperty(x => x.DiaChi_HK), typeof(string));
            tbl.Columns[_mapName.NameProperty(x => x.DiaChi_HK)].Map_Property(Map_Column, x => x.HoKhau);
            // This NameCaption overload takes a boolean before the number. It is false here and
            // true for XuatTK01.
            _mapName.NameCaption(tbl, x => x.CheckChuHo, false, ++i);
            _mapName.NameCaption(tbl, x => x.PhuLuc, ++i);
            _mapName.NameCaption(tbl, x => x.XuatTK01, true, ++i);
            // NameCaptionDefault gets no ++i, so DaCoPhuLuc does not shift any numbering.
            _mapName.NameCaptionDefault(tbl, x => x.DaCoPhuLuc, false);
            // ID_TK01 and MaNV are plain string columns with no number. Only MaNV is mapped, with
            // Ma as its source.
            tbl.Columns.Add(_mapName.NameProperty(x => x.ID_TK01), typeof(string));
            tbl.Columns.Add(_mapName.NameProperty(x => x.MaNV), typeof(string));
            tbl.Columns[_mapName.NameProperty(x => x.MaNV)].Map_Property(Map_Column, x => x.Ma);
        


            // The table holds only the schema. Any rows are added by code outside this method.
            return tbl;
        }


    }
}
