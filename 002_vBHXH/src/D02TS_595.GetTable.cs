/*
 * Builds the empty DataTable that defines the columns of this form's grid. Most column names come
 * from hs_D02TS_595_dt properties through _mapName.NameProperty. Captioned columns get a caption
 * made of that name, a running number and ":f=1". Some columns are also registered with
 * DataTableProcess so that Map_Column can fill them from an ns_hosonhansu or ns_hosonhansu_Luong
 * record. Column order fixes both the numbering and the column positions.
 */
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using NHibernate;
using NHibernate.Criterion;
using nhibernateCor.Domain;
using qualaza;
using vBHXH.Base;
using vBHXH.Utils;
using sdenum;
using System.Linq.Expressions;
namespace vBHXH
{
    public partial class D02TS_595 : FunctionControlHasGrid
    {
        /// <summary>
        /// NoInlining stops the JIT from inlining this override into its callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override DataTable GetTable()
        {
            // Running caption number, pre-incremented, so the first captioned column (CT01) ends
            // in 1:f=1 and HoTen in 2:f=1; columns given no caption do not use up a number.
            int idx = 0;
            DataTable tbl = new DataTable();
            // CoQuan uses a literal name rather than a mapped property, and its default of 0 fills
            // the cell in rows added without a value.
            var col = tbl.Columns.Add("CoQuan", typeof(int));
            col.DefaultValue = 0;
            // Building names from property expressions keeps each column name equal to the
            // hs_D02TS_595_dt property it stands for.
            col = tbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.CT01), typeof(string));
            col.Caption = _mapName.NameProperty((hs_D02TS_595_dt x) => x.CT01) + (++idx) + ":f=1";
            col = tbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.HoTen), typeof(string));
            col.Caption = _mapName.NameProperty((hs_D02TS_595_dt x) => x.HoTen) + (++idx) + ":f=1";
            // col still refers to HoTen here, so the SearchText validation and the HovaTen mapping
            // below attach to that column only.
            DataTableProcess.AddValidate(col, Add_Validate, InputType.SearchText);
            DataTableProcess.Map_Property<string>(col, Map_Column, (ns_hosonhansu x) => x.HovaTen);
            col = tbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.MaSoBHXH), typeof(string));
            col.Caption = _mapName.NameProperty((hs_D02TS_595_dt x) => x.MaSoBHXH) + (++idx) + ":f=1";
            DataTableProcess.Map_Property<string>(col, Map_Column, (ns_hosonhansu x) => x.MaSoBHXH);
            col = tbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.ChucVu), typeof(string));
            col.Caption = _mapName.NameProperty((hs_D02TS_595_dt x) => x.ChucVu) + (++idx) + ":f=1";
            DataTableProcess.Map_Property<string>(col, Map_Column, (ns_hosonhansu x) => x.ChucVuNew);
            // CV_PB, DaCoSo and TinhLai are booleans that explicitly allow DBNull, so a row can
            // leave them unset rather than forcing true or false.
            col = tbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.CV_PB), typeof(bool));
            col.Caption = _mapName.NameProperty((hs_D02TS_595_dt x) => x.CV_PB) + (++idx) + ":f=1";
            col.AllowDBNull = true;
            col = tbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.TienLuong), typeof(decimal));
            col.Caption = _mapName.NameProperty((hs_D02TS_595_dt x) => x.TienLuong) + (++idx) + ":f=1";
            // From here the mapped amounts read from the salary record ns_hosonhansu_Luong through
            // Map_Property_Luong, not from ns_hosonhansu.
            DataTableProcess.Map_Property_Luong<string>(col, Map_Column, (ns_hosonhansu_Luong x) => x.MucLuong);
            // HeSoLuong gets no caption, so it takes no number: TienLuong is 6 and PhuCapCV
            // becomes 7.
            col = tbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.HeSoLuong), typeof(decimal));
            DataTableProcess.Map_Property_Luong<string>(col, Map_Column, (ns_hosonhansu_Luong x) => x.HSL_CB);
            col = tbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.PhuCapCV), typeof(decimal));
            col.Caption = _mapName.NameProperty((hs_D02TS_595_dt x) => x.PhuCapCV) + (++idx) + ":f=1";
            DataTableProcess.Map_Property_Luong<string>(col, Map_Column, (ns_hosonhansu_Luong x) => x.PC_CV);
            // PhuCapTNVK and PhuCapTNNghe are typed double, while the other amount columns are
            // decimal, so values written to them must convert to double.
            col = tbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.PhuCapTNVK), typeof(double));
            col.Caption = _mapName.NameProperty((hs_D02TS_595_dt x) => x.PhuCapTNVK) + (++idx) + ":f=1";
            DataTableProcess.Map_Property_Luong<string>(col, Map_Column, (ns_hosonhansu_Luong x) => x.PC_TNVK);
            col = tbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.PhuCapTNNghe), typeof(double));
            col.Caption = _mapName.NameProperty((hs_D02TS_595_dt x) => x.PhuCapTNNghe) + (++idx) + ":f=1";
            DataTableProcess.Map_Property_Luong<string>(col, Map_Column, (ns_hosonhansu_Luong x) => x.PC_TNN);
            col = tbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.PhuCapLuong), typeof(decimal));
            col.Caption = _mapName.NameProperty((hs_D02TS_595_dt x) => x.PhuCapLuong) + (++idx) + ":f=1";
            DataTableProcess.Map_Property_Luong<string>(col, Map_Column, (ns_hosonhansu_Luong x) => x.PC_Luong);
            col = tbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.PhuCapBoSung), typeof(decimal));
            col.Caption = _mapName.NameProperty((hs_D02TS_595_dt x) => x.PhuCapBoSung) + (++idx) + ":f=1";
            DataTableProcess.Map_Property_Luong<string>(col, Map_Column, (ns_hosonhansu_Luong x) => x.CacKhoanBoSung);
            // TuThang and DenThang are plain strings with no mapping, so month values are stored
            // as text and filled elsewhere.
            col = tbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.TuThang), typeof(string));
            col.Caption = _mapName.NameProperty((hs_D02TS_595_dt x) => x.TuThang) + (++idx) + ":f=1";
            col = tbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.DenThang), typeof(string));
            col.Caption = _mapName.NameProperty((hs_D02TS_595_dt x) => x.DenThang) + (++idx) + ":f=1";
            col = tbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.GhiChu), typeof(string));
            col.Caption = _mapName.NameProperty((hs_D02TS_595_dt x) => x.GhiChu) + (++idx) + ":f=1";
            col = tbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.PA), typeof(string));
            col.Caption = _mapName.NameProperty((hs_D02TS_595_dt x) => x.PA) + (++idx) + ":f=1";
            col = tbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.DaCoSo), typeof(bool));
            col.Caption = _mapName.NameProperty((hs_D02TS_595_dt x) => x.DaCoSo) + (++idx) + ":f=1";
            col.AllowDBNull = true;
            // MucHuong, MaVungSS, TyleDong and MaVungLTT carry captions 17, 19, 20 and 21 but are
            // not mapped; MaPhongBan between them takes 18 and maps from PhongBan.
            col = tbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.MucHuong), typeof(decimal));
            col.Caption = _mapName.NameProperty((hs_D02TS_595_dt x) => x.MucHuong) + (++idx) + ":f=1";
            col = tbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.MaPhongBan), typeof(string));
            col.Caption = _mapName.NameProperty((hs_D02TS_595_dt x) => x.MaPhongBan) + (++idx) + ":f=1";
            DataTableProcess.Map_Property_Luong<string>(col, Map_Column, (ns_hosonhansu_Luong x) => x.PhongBan);
            col = tbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.MaVungSS), typeof(string));
            col.Caption = _mapName.NameProperty((hs_D02TS_595_dt x) => x.MaVungSS) + (++idx) + ":f=1";
            col = tbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.TyleDong), typeof(double));
            col.Caption = _mapName.NameProperty((hs_D02TS_595_dt x) => x.TyleDong) + (++idx) + ":f=1";
            col = tbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.MaVungLTT), typeof(string));
            col.Caption = _mapName.NameProperty((hs_D02TS_595_dt x) => x.MaVungLTT) + (++idx) + ":f=1";
            // ID_D02, Loai and MaNV have no caption and take no number; MaNV is filled from the
            // record's Ma field.
            col = tbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.ID_D02), typeof(string));
            col = tbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.Loai), typeof(string));
            col = tbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.MaNV), typeof(string));
            DataTableProcess.Map_Property<string>(col, Map_Column, (ns_hosonhansu x) => x.Ma);
            // TinhLai is the last captioned column and ends in 22:f=1.
            col = tbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.TinhLai), typeof(bool));
            col.Caption = _mapName.NameProperty((hs_D02TS_595_dt x) => x.TinhLai) + (++idx) + ":f=1";
            col.AllowDBNull = true;
            // isActive is named literally and defaults to false, so a new row starts inactive
            // unless it is set.
            col = tbl.Columns.Add("isActive", typeof(bool));
            col.DefaultValue = false;
            // The table comes back with columns only and no rows.
            return tbl;
        }
    }
}
