using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using vBHXH.Base;
using vBHXH.Frm;

namespace vBHXH.FrmUserControl
{
    public partial class MS1_595
    {
        /// <summary>Grid columns read by literal key: the row's "changed" tick and its stored id.</summary>
        private const string sel = "sel";
        private const string IdName = "Id";

        /// <summary>Staff-record properties the name drop-down shows: code, citizen id, name, department code and name.</summary>
        private const string _manv = "Ma";
        private const string _macongdan = "SoCMND_CCCD";
        private const string _hoten = "HovaTen";
        private const string _madon_vi = "MaPhongBan";
        private const string _tendonvi = "TenPhongBan";

        /// <summary>Grid columns named by the layout: the hidden tick and the row number.</summary>
        private static class _xml
        {
            public const string _Thamgia = sel;
            public const string _STT = "STT";
        }

        /// <summary>Columns whose drop-down depends on another cell of the row (AfterCellActivate).</summary>
        private static class PropHoSoNhanSu
        {
            public const string KsMaHuyen = "MaHuyen_KS";
            public const string NnMaHuyen = "MaHuyen_NN";
            public const string HkMaHuyen = "MaHuyen_HK";
            public const string KsMaXa = "MaXa_KS";
            public const string NnMaXa = "MaXa_NN";
            public const string HkMaXa = "MaXa_HK";
            public const string BvMaBV = "Ma_BV";
        }

        /// <summary>Filters of the district, commune and hospital lists by the active row's province or district.</summary>
        private sealed class Commonv
        {
            public UltraGridRow activeRow;

            private string Cell(string key) => activeRow.Cells[key].Value.ToString();

            internal bool HuyenTheoTinhKS(dm_huyen c) => c.ma_tinh == Cell("MaTinh_KS");
            internal bool HuyenTheoTinhNN(dm_huyen c) => c.ma_tinh == Cell("MaTinh_NN");
            internal bool HuyenTheoTinhHK(dm_huyen c) => c.ma_tinh == Cell("MaTinh_HK");
            internal bool XaTheoHuyenKS(dm_xa c) => c.ma_huyen == Cell("MaHuyen_KS");
            internal bool XaTheoHuyenNN(dm_xa c) => c.ma_huyen == Cell("MaHuyen_NN");
            internal bool XaTheoHuyenHK(dm_xa c) => c.ma_huyen == Cell("MaHuyen_HK");
            internal bool BenhVienTheoTinh(dm_benhvien c) => c.ma_tinh == Cell("MaTinh_BV");
        }

        /// <summary>Whether the row holds validation errors (set by KiemTraRong); their texts are added to errStr.</summary>
        private bool ValidateError(UltraGrid grid, DataRow row, ref string errStr)
        {
            foreach (var column in row.GetColumnsInError())
                errStr += row.GetColumnError(column) + Environment.NewLine;
            return row.HasErrors;
        }

        /// <summary>The household members of an employee's family records.</summary>
        private List<ThanhVien_595> ConvertGiaDinh_ThanhVien(List<ns_hosonhansu_GiaDinh> giadinh)
        {
            return giadinh.ToDSThanhVien().ToList();
        }

        /// <summary>
        /// Carries the members of one declaration row (idTk01) into the employee's family records: a member's record is
        /// reused by IdGiaDinh, or a new one is added under a negative key that the member then points at.
        /// </summary>
        private void UpdateGiaDinh(string idTk01, string maNV, Dictionary<int, ThanhVien_595> dsThanhVien, Dictionary<int, ns_hosonhansu_GiaDinh> dsGiaDinh)
        {
            foreach (var item in dsThanhVien.Values.Where(x => x.Id_TK01 == idTk01))
            {
                ns_hosonhansu_GiaDinh gd;
                if (!dsGiaDinh.TryGetValue(item.IdGiaDinh, out gd))
                {
                    gd = new ns_hosonhansu_GiaDinh { CongTyId = DangNhap.ThongTinCongTy.ID };
                    gd.ID = Math.Min(0, dsGiaDinh.Keys.DefaultIfEmpty(0).Min()) - 1;
                    dsGiaDinh.Add(gd.ID, gd);
                    item.IdGiaDinh = gd.ID;
                }
                gd.DM_Ma_NhanVien = maNV;
                gd.HoTen = item.HoTen;
                gd.NamSinh = item.NamSinh;
                gd.NgheNghiep = item.MaNgheNghiep;
                gd.QuanHe = item.MoiQuanHe;
            }
        }

        /// <summary>
        /// Copies a declaration row into the staff record: each key names a property of ns and its value the ms1
        /// property it is filled from; names in igroneNSProperties are skipped.
        /// </summary>
        private void Map_HSNS_D02(ns_hosonhansu ns, hs_MS1_595_dt ms1, params string[] igroneNSProperties)
        {
            var mapData = new Dictionary<string, string>()
            {
                { _mapHSNS.NameProperty(x => x.Ma), _mapName.NameProperty(x => x.MaNV) },
                { _mapHSNS.NameProperty(x => x.CMT), _mapName.NameProperty(x => x.CMND) },
                { _mapHSNS.NameProperty(x => x.HovaTen), _mapName.NameProperty(x => x.HoTen) },
                { _mapHSNS.NameProperty(x => x.DanToc), _mapName.NameProperty(x => x.DanToc) },
                { _mapHSNS.NameProperty(x => x.HoKhau), _mapName.NameProperty(x => x.DiaChi_HK) },
                { _mapHSNS.NameProperty(x => x.DiaChi), _mapName.NameProperty(x => x.DiaChi_NN) },
                { _mapHSNS.NameProperty(x => x.MaSoBHXH), _mapName.NameProperty(x => x.MaSoBHXH) },
                { _mapHSNS.NameProperty(x => x.NoiSinh), _mapName.NameProperty(x => x.DiaChi_KS) },
                { _mapHSNS.NameProperty(x => x.GioiTinh), _mapName.NameProperty(x => x.GioiTinh) },
                { _mapHSNS.NameProperty(x => x.NgaySinh), _mapName.NameProperty(x => x.NgaySinh) },
                { _mapHSNS.NameProperty(x => x.QuocTich), _mapName.NameProperty(x => x.QuocTich) },
                { _mapHSNS.NameProperty(x => x.NoiCap), _mapName.NameProperty(x => x.NoiCap_CMND) },
                { _mapHSNS.NameProperty(x => x.NgayCap), _mapName.NameProperty(x => x.NgayCap_CMND) },
                { _mapHSNS.NameProperty(x => x.NoiKhamChuaBenh), _mapName.NameProperty(x => x.Ma_BV) },
                { _mapHSNS.NameProperty(x => x.DiaChiPhuongXa), _mapName.NameProperty(x => x.MaXa_NN) },
                { _mapHSNS.NameProperty(x => x.DiaChiTinhThanh), _mapName.NameProperty(x => x.MaTinh_NN) },
                { _mapHSNS.NameProperty(x => x.DiaChiQuanHuyen), _mapName.NameProperty(x => x.MaHuyen_NN) },
                { _mapHSNS.NameProperty(x => x.KhaiSinhTinhThanh), _mapName.NameProperty(x => x.MaTinh_KS) },
                { _mapHSNS.NameProperty(x => x.KhaiSinhQuanHuyen), _mapName.NameProperty(x => x.MaHuyen_KS) },
                { _mapHSNS.NameProperty(x => x.KhaiSinhPhuongXa), _mapName.NameProperty(x => x.MaXa_KS) },
                { _mapHSNS.NameProperty(x => x.HoKhauTinhThanh), _mapName.NameProperty(x => x.MaTinh_HK) },
                { _mapHSNS.NameProperty(x => x.HoKhauQuanHuyen), _mapName.NameProperty(x => x.MaHuyen_HK) },
                { _mapHSNS.NameProperty(x => x.HoKhauPhuongXa), _mapName.NameProperty(x => x.MaXa_HK) },
                { _mapHSNS.NameProperty(x => x.TinhThanhNoiKCB), _mapName.NameProperty(x => x.MaTinh_BV) },
            };

            foreach (var key in mapData.Keys)
            {
                if (igroneNSProperties.Contains(key))
                    continue;
                var nsProp = ns.GetType().GetProperty(key);
                var msProp = ms1.GetType().GetProperty(mapData[key]);
                if (nsProp == null || msProp == null)
                    continue;
                SetObjectProperty(ns, key, msProp.GetValue(ms1, null));
            }
        }
    }
}
