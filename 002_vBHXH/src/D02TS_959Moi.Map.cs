/*
 * Copies personal, identity-card, insurance and address fields from a hs_D02TS_959_dt row onto an
 * ns_hosonhansu record using reflection. A fixed dictionary pairs each target property name on the
 * record (the key) with the source property name on the row (the value). Both names are produced
 * through PropertyDefault.NameProperty from lambda expressions. The caller can list target names
 * to leave untouched. A pair is skipped when either property cannot be found on the runtime type,
 * and every other value is handed to SetObjectProperty.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using NHibernate;
using PerpetuumSoft.Reporting.DOM;
using PerpetuumSoft.Reporting.Export;
using PerpetuumSoft.Reporting.Export.Pdf;
using PerpetuumSoft.Reporting.OpenXmlExport;

using Infragistics.Win;


using vBHXH.Base;
using DocumentFormat.OpenXml;
using vBHXH.Utils;

#endregion

namespace vBHXH
{
    public partial class D02TS_959Moi : FunctionControlHasGrid
    {
        /// <summary>
        /// Names in igroneNSProperties are compared with the record's property names, which are the
        /// dictionary keys, not the row's names. NoInlining stops the JIT from inlining this method
        /// into its callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        // Static so that D02TS_959_Moi, which maps the same row onto the same record, calls this one.
        internal static void Map_HSNS_D02(ns_hosonhansu ns, hs_D02TS_959_dt d02, params string[] igroneNSProperties)
        {
            // These two instances serve only to turn each lambda into a property name, one typed
            // to each side of the mapping.
            var _mapHSNS = new PropertyDefault<ns_hosonhansu>();
            var _mapName = new PropertyDefault<hs_D02TS_959_dt>();
            // Several pairs rename the field, so HovaTen is filled from CT02, SoSoBHXH from
            // SoDinhDanh and NoiKhamChuaBenh from MA_BV. A second pair for a target already listed
            // would make the initializer throw ArgumentException.
            var mapCfg = new Dictionary<string, string>
                             {
                                 {_mapHSNS.NameProperty(o => o.NgayCapTheBHYT), _mapName.NameProperty(o => o.NgayCapTheBHYT)},
                                 {_mapHSNS.NameProperty(o => o.NgayHetHanBHYT), _mapName.NameProperty(o => o.NgayHetHanBHYT)},
                                 {_mapHSNS.NameProperty(o => o.NoiCapSoBHXH), _mapName.NameProperty(o => o.NoiCapSoBHXH)},
                                 {_mapHSNS.NameProperty(o => o.KhaiSinhTinhThanh), _mapName.NameProperty(o => o.NOIKHAITINH)},
                                 {
                                     _mapHSNS.NameProperty(o => o.KhaiSinhQuanHuyen),
                                     _mapName.NameProperty(o => o.NOIKHAIQUANHUYEN)
                                 },
                                 {
                                     _mapHSNS.NameProperty(o => o.KhaiSinhPhuongXa),
                                     _mapName.NameProperty(o => o.NOIKHAIPHUONGXA)
                                 },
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
                                 {
                                     _mapHSNS.NameProperty(o => o.DiaChiTinhThanh),
                                     _mapName.NameProperty(o => o.DIACHITINH)
                                 },
                                 {_mapHSNS.NameProperty(o => o.HoKhauTinhThanh), _mapName.NameProperty(o => o.HOKHAUTINH)},
                                 {
                                     _mapHSNS.NameProperty(o => o.DiaChiQuanHuyen),
                                     _mapName.NameProperty(o => o.DIACHIQUANHUYEN)
                                 },
                                 {
                                     _mapHSNS.NameProperty(o => o.HoKhauQuanHuyen),
                                     _mapName.NameProperty(o => o.HOKHAUQUANHUYEN)
                                 },
                                 {
                                     _mapHSNS.NameProperty(o => o.DiaChiPhuongXa),
                                     _mapName.NameProperty(o => o.DIACHIPHUONGXA)
                                 },
                                 {
                                     _mapHSNS.NameProperty(o => o.HoKhauPhuongXa),
                                     _mapName.NameProperty(o => o.HOKHAUPHUONGXA)
                                 },
                                 {_mapHSNS.NameProperty(o => o.HoKhau), _mapName.NameProperty(o => o.HOKHAU)},
                                 {_mapHSNS.NameProperty(o => o.ChucVuNew), _mapName.NameProperty(o => o.ChucVu)},
                                 {_mapHSNS.NameProperty(o => o.TinhThanhNoiKCB), _mapName.NameProperty(o => o.MA_TINH)},
                                 {_mapHSNS.NameProperty(o => o.NoiKhamChuaBenh), _mapName.NameProperty(o => o.MA_BV)}
                             };
            // Because the keys are unique, each target property is written at most once per call.
            foreach (string s in mapCfg.Keys)
            {
                // This is LINQ Contains over the params array, which uses exact, case-sensitive
                // string equality. Calling with no extra arguments gives an empty array, so
                // nothing is skipped; passing null explicitly throws ArgumentNullException.
                if (igroneNSProperties.Contains(s))
                    continue;
                // GetType returns the runtime type, so properties declared on a derived class are
                // found too.
                PropertyInfo nsProp = ns.GetType().GetProperty(s);
                PropertyInfo d02Prop = d02.GetType().GetProperty(mapCfg[s]);
                // A pair naming a property that is absent on either object is dropped silently
                // instead of failing the whole copy.
                if (nsProp == null || d02Prop == null)
                    continue;
                // nsProp is used only as an existence check, and the write goes by the name s. For
                // the key HovaTen, d02.CT02 is read and written to ns.HovaTen, and a null value is
                // passed on unchanged.
                SetObjectProperty(ns, s, d02Prop.GetValue(d02,null));
            }
        }
    }
}
