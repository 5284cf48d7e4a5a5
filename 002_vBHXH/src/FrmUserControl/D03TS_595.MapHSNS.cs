/*
 * Copies the fields of a D03TS_595 detail row onto a personnel record, one property at a time. A
 * fixed table pairs each personnel property name with the name of the detail-row property it is
 * read from. Map_HSNS_D03 walks that table, skips the names the caller excludes, finds both
 * properties by reflection, and writes each non-empty source value through SetObjectProperty. If
 * one write throws, the loop goes on with the next pair. The error is shown through
 * ShowErrorMessage, which reads message_table_name, so that field is set just before each call.
 */
using System;
using System.Linq;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using nhibernateCor.Domain;
using vBHXH.Utils;
using System.Reflection;
using System.Runtime.CompilerServices;
using vBHXH.Base;

namespace vBHXH.FrmUserControl
{
    public partial class D03TS_595 : vBHXH.Base.FunctionControlHasGrid
    {
        /// <summary>Table named in the title of the next error message.</summary>
        private string message_table_name;
        /// <summary>The personnel table the transfer writes.</summary>
        private readonly string lblTableName = nameof(ns_hosonhansu);

        /// <summary>Shows a transfer error under the name of the table it happened in.</summary>
        private void ShowErrorMessage(string message)
        {
            // The title comes from message_table_name as it stands at the time of the call, so a
            // caller sets that field first, as the catch block in Map_HSNS_D03 does.
            ZMessageNotify.OkError(message, message_table_name);
        }

        /// <summary>
        /// Inlining is turned off, so this method always stays a separate frame on the call stack.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Map_HSNS_D03(ns_hosonhansu ns, hs_D03TS_595_dt d03, params string[] igroneNSProperties)
        {
            // Keys are personnel property names and values are detail-row property names; for
            // example, KhaiSinhTinhThanh is filled from MaTinh_KS. A key added twice makes the
            // initializer throw ArgumentException, so each target appears only once. Two targets
            // may still read the same source.
            var property_maps = new Dictionary<string, string>() {
               {
                  _mapHSNS.NameProperty((ns_hosonhansu x) => x.KhaiSinhTinhThanh),
                  _mapName.NameProperty((hs_D03TS_595_dt x) => x.MaTinh_KS)
               },
               {
                  _mapHSNS.NameProperty((ns_hosonhansu x) => x.KhaiSinhQuanHuyen),
                  _mapName.NameProperty((hs_D03TS_595_dt x) => x.MaHuyen_KS)
               },
               {
                  _mapHSNS.NameProperty((ns_hosonhansu x) => x.KhaiSinhPhuongXa),
                  _mapName.NameProperty((hs_D03TS_595_dt x) => x.MaXa_KS)
               },
               {
                  _mapHSNS.NameProperty((ns_hosonhansu x) => x.PhuongAn),
                  _mapName.NameProperty((hs_D03TS_595_dt x) => x.PA)
               },
               {
                  _mapHSNS.NameProperty((ns_hosonhansu x) => x.Ma),
                  _mapName.NameProperty((hs_D03TS_595_dt x) => x.MaNV)
               },
               {
                  _mapHSNS.NameProperty((ns_hosonhansu x) => x.HovaTen),
                  _mapName.NameProperty((hs_D03TS_595_dt x) => x.HoTen)
               },
               {
                  _mapHSNS.NameProperty((ns_hosonhansu x) => x.GioiTinh),
                  _mapName.NameProperty((hs_D03TS_595_dt x) => x.GioiTinh)
               },
               {
                  _mapHSNS.NameProperty((ns_hosonhansu x) => x.NgaySinh),
                  _mapName.NameProperty((hs_D03TS_595_dt x) => x.NgaySinh)
               },
               {
                  _mapHSNS.NameProperty((ns_hosonhansu x) => x.CCNS),
                  _mapName.NameProperty((hs_D03TS_595_dt x) => x.CCNS)
               },
               {
                  _mapHSNS.NameProperty((ns_hosonhansu x) => x.QuocTich),
                  _mapName.NameProperty((hs_D03TS_595_dt x) => x.QuocTich)
               },
               {
                  _mapHSNS.NameProperty((ns_hosonhansu x) => x.DanToc),
                  _mapName.NameProperty((hs_D03TS_595_dt x) => x.DanToc)
               },
               {
                  _mapHSNS.NameProperty((ns_hosonhansu x) => x.MaSoBHXH),
                  _mapName.NameProperty((hs_D03TS_595_dt x) => x.MaSoBHXH)
               },
               {
                  _mapHSNS.NameProperty((ns_hosonhansu x) => x.DiaChiTinhThanh),
                  _mapName.NameProperty((hs_D03TS_595_dt x) => x.MaTinh_NN)
               },
               {
                  _mapHSNS.NameProperty((ns_hosonhansu x) => x.DiaChiQuanHuyen),
                  _mapName.NameProperty((hs_D03TS_595_dt x) => x.MaHuyen_NN)
               },
               {
                  _mapHSNS.NameProperty((ns_hosonhansu x) => x.DiaChiPhuongXa),
                  _mapName.NameProperty((hs_D03TS_595_dt x) => x.MaXa_NN)
               },
               {
                  _mapHSNS.NameProperty((ns_hosonhansu x) => x.DiaChi),
                  _mapName.NameProperty((hs_D03TS_595_dt x) => x.DiaChi_NN)
               },
               {
                  _mapHSNS.NameProperty((ns_hosonhansu x) => x.TinhThanhNoiKCB),
                  _mapName.NameProperty((hs_D03TS_595_dt x) => x.MaTinh_BV)
               },
               {
                  _mapHSNS.NameProperty((ns_hosonhansu x) => x.NoiKhamChuaBenh),
                  _mapName.NameProperty((hs_D03TS_595_dt x) => x.Ma_BV)
               },
               {
                  _mapHSNS.NameProperty((ns_hosonhansu x) => x.HoTen_ChuHo),
                  _mapName.NameProperty((hs_D03TS_595_dt x) => x.HoTen_ChuHo)
               },
               {
                  _mapHSNS.NameProperty((ns_hosonhansu x) => x.NguoiGiamHo),
                  _mapName.NameProperty((hs_D03TS_595_dt x) => x.Ten_ChaMe_GiamHo)
               },
               {
                  _mapHSNS.NameProperty((ns_hosonhansu x) => x.SoDienThoai_ChuHo),
                  _mapName.NameProperty((hs_D03TS_595_dt x) => x.DienThoai)
               },
               {
                  _mapHSNS.NameProperty((ns_hosonhansu x) => x.MaSoHoGiaDinh),
                  _mapName.NameProperty((hs_D03TS_595_dt x) => x.MaHo_GiaDinh)
               },
               {
                  _mapHSNS.NameProperty((ns_hosonhansu x) => x.DienThoai),
                  _mapName.NameProperty((hs_D03TS_595_dt x) => x.DienThoaiLH)
               },
               {_mapHSNS.NameProperty((ns_hosonhansu x) => x.Email), _mapName.NameProperty((hs_D03TS_595_dt x) => x.Email_LH)},
               {
                  _mapHSNS.NameProperty((ns_hosonhansu x) => x.SoGiayTo),
                  _mapName.NameProperty((hs_D03TS_595_dt x) => x.SoGiayTo)
               },
               {
                  _mapHSNS.NameProperty((ns_hosonhansu x) => x.LoaiGiayTo),
                  _mapName.NameProperty((hs_D03TS_595_dt x) => x.LoaiGiayTo)
               },
               {
                  _mapHSNS.NameProperty((ns_hosonhansu x) => x.MaTinh_ChuHo),
                  _mapName.NameProperty((hs_D03TS_595_dt x) => x.MaTinh)
               },
               {
                  _mapHSNS.NameProperty((ns_hosonhansu x) => x.MaHuyen_ChuHo),
                  _mapName.NameProperty((hs_D03TS_595_dt x) => x.MaHuyen)
               },
               {
                  _mapHSNS.NameProperty((ns_hosonhansu x) => x.MaXa_ChuHo),
                  _mapName.NameProperty((hs_D03TS_595_dt x) => x.MaXa)
               },
               {
                  _mapHSNS.NameProperty((ns_hosonhansu x) => x.MaThon_ChuHo),
                  _mapName.NameProperty((hs_D03TS_595_dt x) => x.MaThon)
               },
               {
                  _mapHSNS.NameProperty((ns_hosonhansu x) => x.HoKhau),
                  _mapName.NameProperty((hs_D03TS_595_dt x) => x.DiaChi_HK)
               },
               {_mapHSNS.NameProperty((ns_hosonhansu x) => x.CMT), _mapName.NameProperty((hs_D03TS_595_dt x) => x.CMND)}
            };
            // Each target name is visited exactly once. The writes do not depend on each other.
            foreach (var kv_key in property_maps.Keys)
            {
                // Exclusion uses exact, case-sensitive comparison against the target names, and an
                // omitted params argument is an empty array. For example, passing the name of
                // HovaTen leaves the person's name untouched. The array itself must not be null,
                // or Contains throws.
                if (!igroneNSProperties.Contains(kv_key))
                {
                    // GetType returns the runtime type, so properties declared on a subclass are
                    // found too. GetProperty with only a name matches public properties and
                    // returns null when none fits.
                    var nsprop = ns.GetType().GetProperty(kv_key);     //ns_hosonhansu
                    var d03prop = d03.GetType().GetProperty(property_maps[kv_key]);//hs_D03TS_595_dt
                    // A pair whose name matches no property on either side is skipped without any
                    // message.
                    if (nsprop == null || d03prop == null)
                        continue;
                    // The value is read as an object, so value types arrive boxed, and the
                    // target's conversion is left to SetObjectProperty.
                    object data = d03prop.GetValue(d03, null);
                    // Null values and values whose text is empty are not copied, so the record
                    // keeps what it already had instead of being cleared. For example, an empty
                    // DienThoaiLH leaves ns.DienThoai as it was.
                    if (data == null || data.ToString().StrIsNullOrEmpty())
                        continue;
                    // The try covers one property only, so a failed conversion on one field does
                    // not stop the fields after it.
                    try
                    {
                        // The target is passed by name, not as the PropertyInfo found above. That
                        // lookup only decides whether the pair is used at all.
                        SetObjectProperty(ns, kv_key, data);
                    }
                    catch (Exception ex)
                    {
                        // Set before the call because ShowErrorMessage takes its title from this
                        // field. Every failure here is reported under the personnel table.
                        message_table_name = lblTableName;
                        ShowErrorMessage(ex.Message);
                    }
                }
            }
        }
    }
}
