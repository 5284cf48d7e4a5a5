/*
 * Copies one hs_D02TS_595_dt row onto an ns_hosonhansu record through a fixed table of
 * property-name pairs, each built from a lambda on either type. A loop over that table reads each
 * source value by reflection and hands it to SetObjectProperty under the target name. Callers can
 * exclude target properties by name so those keep their current values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateHlp;
using vBHXH.Base;
using vBHXH.Utils;
using System.Runtime.CompilerServices;

namespace vBHXH
{
    public partial class D02TS_595 : FunctionControlHasGrid
    {
        /// <summary>
        /// The optional names are compared case-sensitively against the ns_hosonhansu side of each
        /// pair, not against the row's property names.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        // Static so that D02TS_TK01_595, which maps the same row onto the same record, calls this one.
        internal static void Map_HSNS_D02(ns_hosonhansu ns, hs_D02TS_595_dt d02, params string[] igroneNSProperties)
        {
            var _mapHSNS = new PropertyDefault<ns_hosonhansu>();
            var _mapName = new PropertyDefault<hs_D02TS_595_dt>();
            // Maps the target property name to the source property name. A repeated key would make
            // the collection initializer throw ArgumentException on every call.
            var mapData = new Dictionary<string, string>()
            {
                #region Đã check
                { _mapHSNS.NameProperty(x => x.Ma), _mapName.NameProperty(x => x.MaNV) },
                { _mapHSNS.NameProperty(x => x.CMT), _mapName.NameProperty(x => x.CMND) },
                { _mapHSNS.NameProperty(x => x.CCNS), _mapName.NameProperty(x => x.CCNS) },
                { _mapHSNS.NameProperty(x => x.PhuongAn), _mapName.NameProperty(x => x.PA) },
                { _mapHSNS.NameProperty(x => x.HovaTen), _mapName.NameProperty(x => x.HoTen) },
                { _mapHSNS.NameProperty(x => x.DanToc), _mapName.NameProperty(x => x.DanToc) },
                { _mapHSNS.NameProperty(x => x.HoKhau), _mapName.NameProperty(x => x.DiaChi_HK) },
                { _mapHSNS.NameProperty(x => x.ChucVuNew), _mapName.NameProperty(x => x.ChucVu) },
                { _mapHSNS.NameProperty(x => x.DiaChi), _mapName.NameProperty(x => x.DiaChi_NN) },
                { _mapHSNS.NameProperty(x => x.MaSoBHXH), _mapName.NameProperty(x => x.MaSoBHXH) },
                { _mapHSNS.NameProperty(x => x.NoiSinh), _mapName.NameProperty(x => x.DiaChi_KS) },
                { _mapHSNS.NameProperty(x => x.GioiTinh), _mapName.NameProperty(x => x.GioiTinh) },
                { _mapHSNS.NameProperty(x => x.NgaySinh), _mapName.NameProperty(x => x.NgaySinh) },
                { _mapHSNS.NameProperty(x => x.QuocTich), _mapName.NameProperty(x => x.QuocTich) },
                { _mapHSNS.NameProperty(x => x.NoiCap), _mapName.NameProperty(x => x.MaTinh_CMND) },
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
                #endregion
            };

            // The visiting order does not matter, because each target property is written at most
            // once.
            foreach (var key in mapData.Keys)
            {
                // For example, passing "Ma" leaves ns.Ma untouched while every other pair is still
                // copied.
                if (igroneNSProperties.Contains(key))
                    continue;
                // GetType() looks up the runtime type, so properties declared on a derived type
                // are also found.
                var nsProp = ns.GetType().GetProperty(key);
                var d02Prop = d02.GetType().GetProperty(mapData[key]);
                // A pair naming a property that is missing on either runtime type is skipped
                // rather than throwing.
                if (nsProp == null || d02Prop == null)
                    continue;
                // The value is passed even when it is null, and the write goes by name, so nsProp
                // here only serves as an existence check.
                SetObjectProperty(ns, key, d02Prop.GetValue(d02, null));
            }
        }


    }

}
