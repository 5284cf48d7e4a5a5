using System.Collections.Generic;
using System.Linq;
using nhibernateCor.Domain;
using vBHXH.Utils;

namespace vBHXH
{
    public partial class D02TS_959_Moi
    {
        // Copies a declaration row onto a staff record: record property <- row property, but for the names in igroneNSProperties.
        private void Map_HSNS_D02(ns_hosonhansu ns, hs_D02TS_959_dt d02, params string[] igroneNSProperties)
        {
            var mapCfg = new Dictionary<string, string>
            {
                {_mapHSNS.NameProperty(o => o.NgayCapTheBHYT), _mapName.NameProperty(o => o.NgayCapTheBHYT)},
                {_mapHSNS.NameProperty(o => o.NgayHetHanBHYT), _mapName.NameProperty(o => o.NgayHetHanBHYT)},
                {_mapHSNS.NameProperty(o => o.NoiCapSoBHXH), _mapName.NameProperty(o => o.NoiCapSoBHXH)},
                {_mapHSNS.NameProperty(o => o.KhaiSinhTinhThanh), _mapName.NameProperty(o => o.NOIKHAITINH)},
                {_mapHSNS.NameProperty(o => o.KhaiSinhQuanHuyen), _mapName.NameProperty(o => o.NOIKHAIQUANHUYEN)},
                {_mapHSNS.NameProperty(o => o.KhaiSinhPhuongXa), _mapName.NameProperty(o => o.NOIKHAIPHUONGXA)},
                {_mapHSNS.NameProperty(o => o.PhuongAn), _mapName.NameProperty(o => o.PA)},
                {_mapHSNS.NameProperty(o => o.Ma), _mapName.NameProperty(o => o.MANN)},
                {_mapHSNS.NameProperty(o => o.HovaTen), _mapName.NameProperty(o => o.CT02)},
                {_mapHSNS.NameProperty(o => o.GioiTinh), _mapName.NameProperty(o => o.GIOITINH)},
                {_mapHSNS.NameProperty(o => o.NgaySinh), _mapName.NameProperty(o => o.NGAYSINH)},
                {_mapHSNS.NameProperty(o => o.QuocTich), _mapName.NameProperty(o => o.QuocTich)},
                {_mapHSNS.NameProperty(o => o.DanToc), _mapName.NameProperty(o => o.DANTOC)},
                {_mapHSNS.NameProperty(o => o.CMT), _mapName.NameProperty(o => o.SOCMND)},
                {_mapHSNS.NameProperty(o => o.NgayCap), _mapName.NameProperty(o => o.NGAYCMND)},
                {_mapHSNS.NameProperty(o => o.NoiSinh), _mapName.NameProperty(o => o.NOIKHAI)},
                {_mapHSNS.NameProperty(o => o.NoiCap), _mapName.NameProperty(o => o.NOICAP)},
                {_mapHSNS.NameProperty(o => o.DiaChi), _mapName.NameProperty(o => o.DIACHI)},
                {_mapHSNS.NameProperty(o => o.SoSoBHXH), _mapName.NameProperty(o => o.SoDinhDanh)},
                {_mapHSNS.NameProperty(o => o.SoTheBHYT), _mapName.NameProperty(o => o.SoTheBHYT)},
                {_mapHSNS.NameProperty(o => o.DiaChiTinhThanh), _mapName.NameProperty(o => o.DIACHITINH)},
                {_mapHSNS.NameProperty(o => o.HoKhauTinhThanh), _mapName.NameProperty(o => o.HOKHAUTINH)},
                {_mapHSNS.NameProperty(o => o.DiaChiQuanHuyen), _mapName.NameProperty(o => o.DIACHIQUANHUYEN)},
                {_mapHSNS.NameProperty(o => o.HoKhauQuanHuyen), _mapName.NameProperty(o => o.HOKHAUQUANHUYEN)},
                {_mapHSNS.NameProperty(o => o.DiaChiPhuongXa), _mapName.NameProperty(o => o.DIACHIPHUONGXA)},
                {_mapHSNS.NameProperty(o => o.HoKhauPhuongXa), _mapName.NameProperty(o => o.HOKHAUPHUONGXA)},
                {_mapHSNS.NameProperty(o => o.HoKhau), _mapName.NameProperty(o => o.HOKHAU)},
                {_mapHSNS.NameProperty(o => o.ChucVuNew), _mapName.NameProperty(o => o.ChucVu)},
                {_mapHSNS.NameProperty(o => o.TinhThanhNoiKCB), _mapName.NameProperty(o => o.MA_TINH)},
                {_mapHSNS.NameProperty(o => o.NoiKhamChuaBenh), _mapName.NameProperty(o => o.MA_BV)}
            };
            foreach (string s in mapCfg.Keys)
            {
                if (igroneNSProperties.Contains(s) || ns.GetType().GetProperty(s) == null)
                    continue;
                var d02Prop = d02.GetType().GetProperty(mapCfg[s]);
                if (d02Prop != null)
                    SetObjectProperty(ns, s, d02Prop.GetValue(d02, null));
            }
        }
    }
}
