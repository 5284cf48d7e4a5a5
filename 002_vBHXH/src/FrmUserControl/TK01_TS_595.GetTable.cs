/*
 * Overrides GetTable to build the empty 48-column DataTable behind this control's grid. Most
 * column names come from _mapName.NameProperty applied to a property selector; the last four are
 * plain string literals. Columns meant for display get a caption ending in "#", numbered from the
 * cap counter. Many columns are then passed to Map_Property, which links them through Map_Column
 * to the field chosen by the p lambda. Order matters: each Map_Property looks up its column by the
 * name it was just added under, and every caption number depends on how many captioned Adds came
 * before it.
 */
using nhibernateCor.Domain;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq.Expressions;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public partial class TK01_TS_595 : Base.FunctionControlHasGrid
    {
        #region GetTable
        /// <summary>
        /// The attribute stops the JIT from inlining GetTable into its callers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override DataTable GetTable()
        {
            // A new table is built on every call, so two calls never share columns or rows.
            DataTable dt = new DataTable();
            // Caption counter, pre-incremented at each use, so the first captioned column gets 1
            // and the last one added (PhuLuc) gets 29.
            int cap = 0;

            // Id is the only int column. Like every column given no Caption, it reports its column
            // name as its caption, with no "#" number.
            dt.Columns.Add(_mapName.NameProperty(cc => cc.Id), typeof(int));//0

            // These two carry a prefix before the number, giving "0A1#" and "2A2#". Only HoTen is
            // linked to a staff-record field.
            dt.Columns.Add(_mapName.NameProperty(cc => cc.STT), typeof(string)).Caption = "0A" + ++cap + "#";
            dt.Columns.Add(_mapName.NameProperty(cc => cc.HoTen), typeof(string)).Caption = "2A" + ++cap + "#";

            #region Map_Column as p => p.HovaTen

            // The lookup by name only finds the column because the Add just above has already run.
            // Each Map_Property call in this method follows its own Add for the same reason.
            dt.Columns[_mapName.NameProperty(cc => cc.HoTen)].Map_Property<string>(Map_Column, p => p.HovaTen);

            #endregion
            // From here on captions carry no letter prefix, so MaSoBHXH gets "3#".
            dt.Columns.Add(_mapName.NameProperty(cc => cc.MaSoBHXH), typeof(string)).Caption = "" + ++cap + "#";

            #region Map_Column as p => p.MaSoBHXH

            dt.Columns[_mapName.NameProperty(cc => cc.MaSoBHXH)].Map_Property<string>(Map_Column, p => p.MaSoBHXH);

            #endregion
            dt.Columns.Add(_mapName.NameProperty(cc => cc.NgaySinh), typeof(DateTime)).Caption = "" + ++cap + "#";

            #region Map_Column as p => p.NgaySinh

            dt.Columns[_mapName.NameProperty(cc => cc.NgaySinh)].Map_Property<string>(Map_Column, p => p.NgaySinh);

            #endregion
            dt.Columns.Add(_mapName.NameProperty(cc => cc.CCNS), typeof(string)).Caption = "" + ++cap + "#";

            #region Map_Column as p => p.CCNS

            // The Map_Property type argument (string, int, int?) is set per column and does not
            // follow the DataTable column type, which is string here.
            dt.Columns[_mapName.NameProperty(cc => cc.CCNS)].Map_Property<int>(Map_Column, p => p.CCNS);

            #endregion
            dt.Columns.Add(_mapName.NameProperty(cc => cc.GioiTinh), typeof(string)).Caption = "" + ++cap + "#";

            #region Map_Column as p => p.GioiTinh

            dt.Columns[_mapName.NameProperty(cc => cc.GioiTinh)].Map_Property<int>(Map_Column, p => p.GioiTinh);

            #endregion
            dt.Columns.Add(_mapName.NameProperty(cc => cc.QuocTich), typeof(string)).Caption = "" + ++cap + "#";

            #region Map_Column as p => p.QuocTich

            dt.Columns[_mapName.NameProperty(cc => cc.QuocTich)].Map_Property<string>(Map_Column, p => p.QuocTich);

            #endregion
            dt.Columns.Add(_mapName.NameProperty(cc => cc.DanToc), typeof(string)).Caption = "" + ++cap + "#";

            #region Map_Column as p => p.DanToc

            dt.Columns[_mapName.NameProperty(cc => cc.DanToc)].Map_Property<int?>(Map_Column, p => p.DanToc);

            #endregion
            dt.Columns.Add(_mapName.NameProperty(cc => cc.MaTinh_KS), typeof(string)).Caption = "" + ++cap + "#";

            #region Map_Column as p => p.KhaiSinhTinhThanh

            dt.Columns[_mapName.NameProperty(cc => cc.MaTinh_KS)].Map_Property<string>(Map_Column, p => p.KhaiSinhTinhThanh);

            #endregion
            dt.Columns.Add(_mapName.NameProperty(cc => cc.MaHuyen_KS), typeof(string)).Caption = "" + ++cap + "#";

            #region Map_Column as p => p.KhaiSinhQuanHuyen

            dt.Columns[_mapName.NameProperty(cc => cc.MaHuyen_KS)].Map_Property<string>(Map_Column, p => p.KhaiSinhQuanHuyen);

            #endregion
            dt.Columns.Add(_mapName.NameProperty(cc => cc.MaXa_KS), typeof(string)).Caption = "" + ++cap + "#";

            #region Map_Column as p => p.KhaiSinhPhuongXa

            dt.Columns[_mapName.NameProperty(cc => cc.MaXa_KS)].Map_Property<string>(Map_Column, p => p.KhaiSinhPhuongXa);

            #endregion
            // DiaChi_KS takes caption "12#" but is not mapped, unlike the three _KS code columns
            // before it.
            dt.Columns.Add(_mapName.NameProperty(cc => cc.DiaChi_KS), typeof(string)).Caption = "" + ++cap + "#";
            dt.Columns.Add(_mapName.NameProperty(cc => cc.CMND), typeof(string)).Caption = "" + ++cap + "#";

            #region Map_Column as p => p.CMT

            dt.Columns[_mapName.NameProperty(cc => cc.CMND)].Map_Property<string>(Map_Column, p => p.CMT);

            #endregion
            // The _NN group, captions 14 to 17, repeats the shape of the _KS group but maps to the
            // DiaChi fields.
            dt.Columns.Add(_mapName.NameProperty(cc => cc.MaTinh_NN), typeof(string)).Caption = "" + ++cap + "#";

            #region Map_Column as p => p.DiaChiTinhThanh

            dt.Columns[_mapName.NameProperty(cc => cc.MaTinh_NN)].Map_Property<string>(Map_Column, p => p.DiaChiTinhThanh);

            #endregion
            dt.Columns.Add(_mapName.NameProperty(cc => cc.MaHuyen_NN), typeof(string)).Caption = "" + ++cap + "#";

            #region Map_Column as p => p.DiaChiQuanHuyen

            dt.Columns[_mapName.NameProperty(cc => cc.MaHuyen_NN)].Map_Property<string>(Map_Column, p => p.DiaChiQuanHuyen);

            #endregion
            dt.Columns.Add(_mapName.NameProperty(cc => cc.MaXa_NN), typeof(string)).Caption = "" + ++cap + "#";

            #region Map_Column as p => p.DiaChiPhuongXa

            dt.Columns[_mapName.NameProperty(cc => cc.MaXa_NN)].Map_Property<string>(Map_Column, p => p.DiaChiPhuongXa);

            #endregion
            dt.Columns.Add(_mapName.NameProperty(cc => cc.DiaChi_NN), typeof(string)).Caption = "" + ++cap + "#";

            #region Map_Column as p => p.DiaChi

            dt.Columns[_mapName.NameProperty(cc => cc.DiaChi_NN)].Map_Property<string>(Map_Column, p => p.DiaChi);

            #endregion
            // MaTinh_BV and Ma_BV take captions 18 and 19 and map to the two fields for the place
            // of care.
            dt.Columns.Add(_mapName.NameProperty(cc => cc.MaTinh_BV), typeof(string)).Caption = "" + ++cap + "#";

            #region Map_Column as p => p.TinhThanhNoiKCB

            dt.Columns[_mapName.NameProperty(cc => cc.MaTinh_BV)].Map_Property<string>(Map_Column, p => p.TinhThanhNoiKCB);

            #endregion
            dt.Columns.Add(_mapName.NameProperty(cc => cc.Ma_BV), typeof(string)).Caption = "" + ++cap + "#";

            #region Map_Column as p => p.NoiKhamChuaBenh

            dt.Columns[_mapName.NameProperty(cc => cc.Ma_BV)].Map_Property<string>(Map_Column, p => p.NoiKhamChuaBenh);

            #endregion
            // MucDong is the only decimal column. It and PhuongThuc (captions 20 and 21) get no
            // mapping, while Ten_ChaMe_GiamHo (22) does.
            dt.Columns.Add(_mapName.NameProperty(cc => cc.MucDong), typeof(decimal)).Caption = "" + ++cap + "#";
            dt.Columns.Add(_mapName.NameProperty(cc => cc.PhuongThuc), typeof(string)).Caption = "" + ++cap + "#";
            dt.Columns.Add(_mapName.NameProperty(cc => cc.Ten_ChaMe_GiamHo), typeof(string)).Caption = "" + ++cap + "#";

            #region Map_Column as p => p.NguoiGiamHo

            dt.Columns[_mapName.NameProperty(cc => cc.Ten_ChaMe_GiamHo)].Map_Property<string>(Map_Column, p => p.NguoiGiamHo);

            #endregion
            dt.Columns.Add(_mapName.NameProperty(cc => cc.MaHo_GiaDinh), typeof(string)).Caption = "" + ++cap + "#";

            #region Map_Column as p => p.MaSoHoGiaDinh

            dt.Columns[_mapName.NameProperty(cc => cc.MaHo_GiaDinh)].Map_Property<string>(Map_Column, p => p.MaSoHoGiaDinh);

            #endregion
            dt.Columns.Add(_mapName.NameProperty(cc => cc.DienThoaiLH), typeof(string)).Caption = "" + ++cap + "#";

            #region Map_Column as p => p.DienThoai

            dt.Columns[_mapName.NameProperty(cc => cc.DienThoaiLH)].Map_Property<string>(Map_Column, p => p.DienThoai);

            #endregion
            dt.Columns.Add(_mapName.NameProperty(cc => cc.Email_LH), typeof(string)).Caption = "" + ++cap + "#";

            #region Map_Column as p => p.Email

            dt.Columns[_mapName.NameProperty(cc => cc.Email_LH)].Map_Property<string>(Map_Column, p => p.Email);

            #endregion
            // NoiDung_ThayDoi and HoSoKemTheo end the first captioned run at 26 and 27. cap is
            // then left alone until CheckChuHo.
            dt.Columns.Add(_mapName.NameProperty(cc => cc.NoiDung_ThayDoi), typeof(string)).Caption = "" + ++cap + "#";
            dt.Columns.Add(_mapName.NameProperty(cc => cc.HoSoKemTheo), typeof(string)).Caption = "" + ++cap + "#";
            // ID_TK01 is the first of twelve uncaptioned columns added before CheckChuHo. Of those
            // twelve, only ID_TK01 and MaSo_HoGiaDinh get no mapping.
            dt.Columns.Add(_mapName.NameProperty(cc => cc.ID_TK01), type: typeof(string));
            dt.Columns.Add(_mapName.NameProperty(cc => cc.MaNV), typeof(string));

            #region Map_Column as p => p.Ma

            dt.Columns[_mapName.NameProperty(cc => cc.MaNV)].Map_Property<string>(Map_Column, p => p.Ma);

            #endregion
            dt.Columns.Add(_mapName.NameProperty(cc => cc.HoTen_ChuHo), typeof(string));

            #region Map_Column as p => p.HoTen_ChuHo

            dt.Columns[_mapName.NameProperty(cc => cc.HoTen_ChuHo)].Map_Property<string>(Map_Column, p => p.HoTen_ChuHo);

            #endregion
            // This column, named DienThoai, maps to SoDienThoai_ChuHo. The captioned DienThoaiLH
            // above is the one that maps to a field named DienThoai, and the two are separate
            // columns.
            dt.Columns.Add(_mapName.NameProperty(cc => cc.DienThoai), typeof(string));

            #region Map_Column as p => p.SoDienThoai_ChuHo

            dt.Columns[_mapName.NameProperty(cc => cc.DienThoai)].Map_Property<string>(Map_Column, p => p.SoDienThoai_ChuHo);

            #endregion
            dt.Columns.Add(_mapName.NameProperty(cc => cc.SoGiayTo), typeof(string));

            #region Map_Column as p => p.SoGiayTo

            dt.Columns[_mapName.NameProperty(cc => cc.SoGiayTo)].Map_Property<string>(Map_Column, p => p.SoGiayTo);

            #endregion
            dt.Columns.Add(_mapName.NameProperty(cc => cc.LoaiGiayTo), typeof(string));

            #region Map_Column as p => p.LoaiGiayTo

            dt.Columns[_mapName.NameProperty(cc => cc.LoaiGiayTo)].Map_Property<string>(Map_Column, p => p.LoaiGiayTo);

            #endregion
            // MaTinh, MaHuyen, MaXa and MaThon map to the _ChuHo fields. They are distinct from
            // the _KS and _NN code columns above.
            dt.Columns.Add(_mapName.NameProperty(cc => cc.MaTinh), typeof(string));

            #region Map_Column as MaTinh_ChuHo

            dt.Columns[_mapName.NameProperty(cc => cc.MaTinh)].Map_Property<string>(Map_Column, p => p.MaTinh_ChuHo);

            #endregion
            dt.Columns.Add(_mapName.NameProperty(cc => cc.MaHuyen), typeof(string));

            #region Map_Column as MaHuyen_ChuHo

            dt.Columns[_mapName.NameProperty(cc => cc.MaHuyen)].Map_Property<string>(Map_Column, p => p.MaHuyen_ChuHo);

            #endregion
            dt.Columns.Add(_mapName.NameProperty(cc => cc.MaXa), typeof(string));

            #region Map_Column as MaXa_ChuHo

            dt.Columns[_mapName.NameProperty(cc => cc.MaXa)].Map_Property<string>(Map_Column, p => p.MaXa_ChuHo);

            #endregion
            dt.Columns.Add(_mapName.NameProperty(cc => cc.MaThon), typeof(string));

            #region Map_Column as MaThon_ChuHo

            dt.Columns[_mapName.NameProperty(cc => cc.MaThon)].Map_Property<string>(Map_Column, p => p.MaThon_ChuHo);

            #endregion
            // MaSo_HoGiaDinh is not mapped. It is a different column from MaHo_GiaDinh, which maps
            // to MaSoHoGiaDinh.
            dt.Columns.Add(_mapName.NameProperty(cc => cc.MaSo_HoGiaDinh), typeof(string));
            dt.Columns.Add(_mapName.NameProperty(cc => cc.DiaChi_HK), typeof(string));

            #region Map_Column as p => p.HoKhau

            dt.Columns[_mapName.NameProperty(cc => cc.DiaChi_HK)].Map_Property<string>(Map_Column, p => p.HoKhau);

            #endregion
            // The counter resumes here: cap was left at 27, so CheckChuHo gets "28#".
            dt.Columns.Add(_mapName.NameProperty(cc => cc.CheckChuHo), typeof(bool)).Caption = "" + ++cap + "#";
            // With this default, a row made by NewRow holds false rather than DBNull, so reading
            // the cell as bool needs no null check.
            dt.Columns[_mapName.NameProperty(cc => cc.CheckChuHo)].DefaultValue = false;
            dt.Columns.Add(_mapName.NameProperty(cc => cc.PhuLuc), typeof(string)).Caption = "" + ++cap + "#";
            // DaCoPhuLuc has no caption and, like CheckChuHo, defaults to false.
            dt.Columns.Add(_mapName.NameProperty(cc => cc.DaCoPhuLuc), typeof(bool));
            dt.Columns[_mapName.NameProperty(cc => cc.DaCoPhuLuc)].DefaultValue = false;
            // ThaoTac is named by a string literal rather than through NameProperty, so it only
            // matches code that uses the same literal.
            dt.Columns.Add("ThaoTac", typeof(bool));
            dt.Columns["ThaoTac"].DefaultValue = false;
            // Uncaptioned state the form keeps per row: LoadDetail marks stored rows "XacDinh",
            // an edit or a staff pick sets CheckDatToanBoNhanVien, rows taken from the staff
            // records carry "isAdd", and SaveDetail rewrites a stored row only when "Trung" is set:
            // every row is so, and an edit of a stored row is saved.
            dt.Columns.Add("XacDinh", typeof(string));
            // CheckDatToanBoNhanVien gets no default, unlike the other bool columns, so new rows
            // hold DBNull here until a value is set.
            dt.Columns.Add("CheckDatToanBoNhanVien", typeof(bool));
            dt.Columns.Add("isAdd", typeof(string));
            // Columns.Add returns the new column, so the default is set in the same statement, and
            // every new row starts with Trung true.
            dt.Columns.Add("Trung", typeof(bool)).DefaultValue = true;
            // The table comes back with columns only and no rows.
            return dt;
        }
        #endregion

    }
}
