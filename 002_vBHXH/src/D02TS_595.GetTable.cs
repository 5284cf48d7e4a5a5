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
        /// Builds the grid's schema. Captions take the form "&lt;property name&gt;&lt;running
        /// number&gt;:f=1". Columns that get no caption take no number, so the numbering skips
        /// them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override DataTable GetTable()
        {
            // Running caption number. It advances only where a caption is set. CT01 comes first
            // and HoTen second, so their captions become "CT011:f=1" and "HoTen2:f=1".
            int idx = 0;
            DataTable tbl = new DataTable();
            // One variable is reused for every new column, so each setting below applies to the
            // column added just before it. "CoQuan" starts at 0 in new rows and gets no caption.
            var Col_CoQuan = tbl.Columns.Add("CoQuan", typeof(int));
            Col_CoQuan.DefaultValue = 0;
            Col_CoQuan = tbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.CT01), typeof(string));
            Col_CoQuan.Caption = _mapName.NameProperty((hs_D02TS_595_dt x) => x.CT01) + (++idx) + ":f=1";
            Col_CoQuan = tbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.HoTen), typeof(string));
            Col_CoQuan.Caption = _mapName.NameProperty((hs_D02TS_595_dt x) => x.HoTen) + (++idx) + ":f=1";
            // The name column is the only one with a search-text validation. It is also linked to
            // the full name in the personnel record.
            DataTableProcess.AddValidate(Col_CoQuan, Add_Validate, InputType.SearchText);
            DataTableProcess.Map_Property<string>(Col_CoQuan, Map_Column, (ns_hosonhansu x) => x.HovaTen);
            Col_CoQuan = tbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.MaSoBHXH), typeof(string));
            Col_CoQuan.Caption = _mapName.NameProperty((hs_D02TS_595_dt x) => x.MaSoBHXH) + (++idx) + ":f=1";
            DataTableProcess.Map_Property<string>(Col_CoQuan, Map_Column, (ns_hosonhansu x) => x.MaSoBHXH);
            Col_CoQuan = tbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.ChucVu), typeof(string));
            Col_CoQuan.Caption = _mapName.NameProperty((hs_D02TS_595_dt x) => x.ChucVu) + (++idx) + ":f=1";
            DataTableProcess.Map_Property<string>(Col_CoQuan, Map_Column, (ns_hosonhansu x) => x.ChucVuNew);
            // This flag column accepts DBNull, so a row can leave it unset instead of holding true
            // or false.
            Col_CoQuan = tbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.CV_PB), typeof(bool));
            Col_CoQuan.Caption = _mapName.NameProperty((hs_D02TS_595_dt x) => x.CV_PB) + (++idx) + ":f=1";
            Col_CoQuan.AllowDBNull = true;
            Col_CoQuan = tbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.TienLuong), typeof(decimal));
            Col_CoQuan.Caption = _mapName.NameProperty((hs_D02TS_595_dt x) => x.TienLuong) + (++idx) + ":f=1";
            // From here on, the pay columns are linked to the salary record rather than the
            // personnel record.
            DataTableProcess.Map_Property_Luong<string>(Col_CoQuan, Map_Column, (ns_hosonhansu_Luong x) => x.MucLuong);
            // This column has no caption, so idx does not advance. PhuCapCV below therefore gets
            // 7, not 8.
            Col_CoQuan = tbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.HeSoLuong), typeof(decimal));
            DataTableProcess.Map_Property_Luong<string>(Col_CoQuan, Map_Column, (ns_hosonhansu_Luong x) => x.HSL_CB);
            Col_CoQuan = tbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.PhuCapCV), typeof(decimal));
            Col_CoQuan.Caption = _mapName.NameProperty((hs_D02TS_595_dt x) => x.PhuCapCV) + (++idx) + ":f=1";
            DataTableProcess.Map_Property_Luong<string>(Col_CoQuan, Map_Column, (ns_hosonhansu_Luong x) => x.PC_CV);
            Col_CoQuan = tbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.PhuCapTNVK), typeof(double));
            Col_CoQuan.Caption = _mapName.NameProperty((hs_D02TS_595_dt x) => x.PhuCapTNVK) + (++idx) + ":f=1";
            DataTableProcess.Map_Property_Luong<string>(Col_CoQuan, Map_Column, (ns_hosonhansu_Luong x) => x.PC_TNVK);
            Col_CoQuan = tbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.PhuCapTNNghe), typeof(double));
            Col_CoQuan.Caption = _mapName.NameProperty((hs_D02TS_595_dt x) => x.PhuCapTNNghe) + (++idx) + ":f=1";
            DataTableProcess.Map_Property_Luong<string>(Col_CoQuan, Map_Column, (ns_hosonhansu_Luong x) => x.PC_TNN);
            Col_CoQuan = tbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.PhuCapLuong), typeof(decimal));
            Col_CoQuan.Caption = _mapName.NameProperty((hs_D02TS_595_dt x) => x.PhuCapLuong) + (++idx) + ":f=1";
            DataTableProcess.Map_Property_Luong<string>(Col_CoQuan, Map_Column, (ns_hosonhansu_Luong x) => x.PC_Luong);
            Col_CoQuan = tbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.PhuCapBoSung), typeof(decimal));
            Col_CoQuan.Caption = _mapName.NameProperty((hs_D02TS_595_dt x) => x.PhuCapBoSung) + (++idx) + ":f=1";
            DataTableProcess.Map_Property_Luong<string>(Col_CoQuan, Map_Column, (ns_hosonhansu_Luong x) => x.CacKhoanBoSung);
            Col_CoQuan = tbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.TuThang), typeof(string));
            Col_CoQuan.Caption = _mapName.NameProperty((hs_D02TS_595_dt x) => x.TuThang) + (++idx) + ":f=1";
            Col_CoQuan = tbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.DenThang), typeof(string));
            Col_CoQuan.Caption = _mapName.NameProperty((hs_D02TS_595_dt x) => x.DenThang) + (++idx) + ":f=1";
            Col_CoQuan = tbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.GhiChu), typeof(string));
            Col_CoQuan.Caption = _mapName.NameProperty((hs_D02TS_595_dt x) => x.GhiChu) + (++idx) + ":f=1";
            Col_CoQuan = tbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.PA), typeof(string));
            Col_CoQuan.Caption = _mapName.NameProperty((hs_D02TS_595_dt x) => x.PA) + (++idx) + ":f=1";
            Col_CoQuan = tbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.DaCoSo), typeof(bool));
            Col_CoQuan.Caption = _mapName.NameProperty((hs_D02TS_595_dt x) => x.DaCoSo) + (++idx) + ":f=1";
            Col_CoQuan.AllowDBNull = true;
            Col_CoQuan = tbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.MucHuong), typeof(decimal));
            Col_CoQuan.Caption = _mapName.NameProperty((hs_D02TS_595_dt x) => x.MucHuong) + (++idx) + ":f=1";
            Col_CoQuan = tbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.MaPhongBan), typeof(string));
            Col_CoQuan.Caption = _mapName.NameProperty((hs_D02TS_595_dt x) => x.MaPhongBan) + (++idx) + ":f=1";
            DataTableProcess.Map_Property_Luong<string>(Col_CoQuan, Map_Column, (ns_hosonhansu_Luong x) => x.PhongBan);
            Col_CoQuan = tbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.MaVungSS), typeof(string));
            Col_CoQuan.Caption = _mapName.NameProperty((hs_D02TS_595_dt x) => x.MaVungSS) + (++idx) + ":f=1";
            Col_CoQuan = tbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.TyleDong), typeof(double));
            Col_CoQuan.Caption = _mapName.NameProperty((hs_D02TS_595_dt x) => x.TyleDong) + (++idx) + ":f=1";
            Col_CoQuan = tbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.MaVungLTT), typeof(string));
            Col_CoQuan.Caption = _mapName.NameProperty((hs_D02TS_595_dt x) => x.MaVungLTT) + (++idx) + ":f=1";
            // ID_D02 and Loai have no caption and take no caption number.
            Col_CoQuan = tbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.ID_D02), typeof(string));
            Col_CoQuan = tbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.Loai), typeof(string));
            Col_CoQuan = tbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.MaNV), typeof(string));
            DataTableProcess.Map_Property<string>(Col_CoQuan, Map_Column, (ns_hosonhansu x) => x.Ma);
            Col_CoQuan = tbl.Columns.Add(_mapName.NameProperty((hs_D02TS_595_dt x) => x.TinhLai), typeof(bool));
            Col_CoQuan.Caption = _mapName.NameProperty((hs_D02TS_595_dt x) => x.TinhLai) + (++idx) + ":f=1";
            Col_CoQuan.AllowDBNull = true;
            // This column is added last with a default of false, so new rows start inactive. It
            // gets no caption.
            Col_CoQuan = tbl.Columns.Add("isActive", typeof(bool));
            Col_CoQuan.DefaultValue = false;
            return tbl;
        }
    }
}
