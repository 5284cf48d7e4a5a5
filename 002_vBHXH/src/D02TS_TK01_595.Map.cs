using System.Collections.Generic;
using System.Linq;
using nhibernateCor.Domain;
using vBHXH.Utils;

namespace vBHXH
{
    public partial class D02TS_TK01_595
    {
        // Copies a declaration row onto a staff record (as D02TS_595 does): record property <- row property, but for the names in igroneNSProperties.
        private void Map_HSNS_D02(ns_hosonhansu ns, hs_D02TS_595_dt d02, params string[] igroneNSProperties)
        {
            var mapData = new Dictionary<string, string>
            {
                {_mapHSNS.NameProperty(x => x.Ma), _mapName.NameProperty(x => x.MaNV)},
                {_mapHSNS.NameProperty(x => x.CMT), _mapName.NameProperty(x => x.CMND)},
                {_mapHSNS.NameProperty(x => x.CCNS), _mapName.NameProperty(x => x.CCNS)},
                {_mapHSNS.NameProperty(x => x.PhuongAn), _mapName.NameProperty(x => x.PA)},
                {_mapHSNS.NameProperty(x => x.HovaTen), _mapName.NameProperty(x => x.HoTen)},
                {_mapHSNS.NameProperty(x => x.DanToc), _mapName.NameProperty(x => x.DanToc)},
                {_mapHSNS.NameProperty(x => x.HoKhau), _mapName.NameProperty(x => x.DiaChi_HK)},
                {_mapHSNS.NameProperty(x => x.ChucVuNew), _mapName.NameProperty(x => x.ChucVu)},
                {_mapHSNS.NameProperty(x => x.DiaChi), _mapName.NameProperty(x => x.DiaChi_NN)},
                {_mapHSNS.NameProperty(x => x.MaSoBHXH), _mapName.NameProperty(x => x.MaSoBHXH)},
                {_mapHSNS.NameProperty(x => x.NoiSinh), _mapName.NameProperty(x => x.DiaChi_KS)},
                {_mapHSNS.NameProperty(x => x.GioiTinh), _mapName.NameProperty(x => x.GioiTinh)},
                {_mapHSNS.NameProperty(x => x.NgaySinh), _mapName.NameProperty(x => x.NgaySinh)},
                {_mapHSNS.NameProperty(x => x.QuocTich), _mapName.NameProperty(x => x.QuocTich)},
                {_mapHSNS.NameProperty(x => x.NoiCap), _mapName.NameProperty(x => x.MaTinh_CMND)},
                {_mapHSNS.NameProperty(x => x.NgayCap), _mapName.NameProperty(x => x.NgayCap_CMND)},
                {_mapHSNS.NameProperty(x => x.NoiKhamChuaBenh), _mapName.NameProperty(x => x.Ma_BV)},
                {_mapHSNS.NameProperty(x => x.DiaChiPhuongXa), _mapName.NameProperty(x => x.MaXa_NN)},
                {_mapHSNS.NameProperty(x => x.DiaChiTinhThanh), _mapName.NameProperty(x => x.MaTinh_NN)},
                {_mapHSNS.NameProperty(x => x.DiaChiQuanHuyen), _mapName.NameProperty(x => x.MaHuyen_NN)},
                {_mapHSNS.NameProperty(x => x.KhaiSinhTinhThanh), _mapName.NameProperty(x => x.MaTinh_KS)},
                {_mapHSNS.NameProperty(x => x.KhaiSinhQuanHuyen), _mapName.NameProperty(x => x.MaHuyen_KS)},
                {_mapHSNS.NameProperty(x => x.KhaiSinhPhuongXa), _mapName.NameProperty(x => x.MaXa_KS)},
                {_mapHSNS.NameProperty(x => x.HoKhauTinhThanh), _mapName.NameProperty(x => x.MaTinh_HK)},
                {_mapHSNS.NameProperty(x => x.HoKhauQuanHuyen), _mapName.NameProperty(x => x.MaHuyen_HK)},
                {_mapHSNS.NameProperty(x => x.HoKhauPhuongXa), _mapName.NameProperty(x => x.MaXa_HK)},
                {_mapHSNS.NameProperty(x => x.TinhThanhNoiKCB), _mapName.NameProperty(x => x.MaTinh_BV)}
            };
            foreach (var key in mapData.Keys)
            {
                if (igroneNSProperties.Contains(key) || ns.GetType().GetProperty(key) == null)
                    continue;
                var d02Prop = d02.GetType().GetProperty(mapData[key]);
                if (d02Prop != null)
                    SetObjectProperty(ns, key, d02Prop.GetValue(d02, null));
            }
        }
    }
}
