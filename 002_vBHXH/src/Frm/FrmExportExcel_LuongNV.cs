/*
 * Builds the salary export for one department. LoadDetail starts from the empty table that
 * FrmImportExcel_LuongNV.GetTable builds, keeps the company's employees whose MaPhongBan equals
 * this form's, and adds one row per employee with personal fields and the figures of their most
 * recent salary entry. MaPhongBan must be set before LoadDetail is called, because it picks the
 * rows and also names the offered file. The grid of the base dialog shows the table, and the base
 * export button saves it.
 */
using System;
using System.Data;
using System.Linq;
using nhibernateCor.IService;
using nhibernateHlp;
using sdenum;
using vBHXH.Utils;

namespace vBHXH.Frm
{
    /// <summary>
    /// Exports the salaries of one department (MaPhongBan) to an Excel file, one row per employee with the latest
    /// salary entry, in the column layout that FrmImportExcel_LuongNV reads back.
    /// </summary>
    public partial class FrmExportExcel_LuongNV : FrmExportExcel
    {
        /// <summary>
        /// Department code to export. The match is exact string equality, so null selects only
        /// employees whose department is also null.
        /// </summary>
        public string MaPhongBan { get; set; }

        private readonly Ins_hosonhansuService _ns_hosonhansuSrv;
        private readonly Ins_hosonhansu_LuongService _ns_hosonhansu_LuongSrv;

        public FrmExportExcel_LuongNV()
        {
            Name = "FrmExportExcel_LuongNV";
            Text = "Xuất Excel lương nhân viên";
            _ns_hosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
            _ns_hosonhansu_LuongSrv = IoC.Resolve<Ins_hosonhansu_LuongService>();
        }

        /// <summary>Fills the grid; false when the department has no employee.</summary>
        public bool LoadDetail()
        {
            TenFile = "Luong_" + MaPhongBan + ".xls";
            DataTable table;
            // The import form is created only to borrow its table schema, and the using block
            // disposes it at once.
            using (var import = new FrmImportExcel_LuongNV()) table = import.GetTable();
            // A null result from Get_Alls is treated as a company with no employees, which gives
            // an empty table and a false return.
            var nhanViens = (_ns_hosonhansuSrv.Get_Alls(DangNhap.ThongTinCongTy.ID) ?? new System.Collections.Generic.List<nhibernateCor.Domain.ns_hosonhansu>())
                .Where(x => x.MaPhongBan == MaPhongBan).ToList();
            foreach (var nv in nhanViens)
            {
                var row = table.NewRow();
                row["Ma"] = nv.Ma;
                row["Ten"] = nv.HovaTen;
                row["SoSoBHXH"] = nv.SoSoBHXH;
                row["MaSoBHXH"] = nv.MaSoBHXH;
                var ngaySinh = nv.NgaySinh.ConvertCultureVN();
                // When the birth date cannot be converted, the cell stays DBNull instead of
                // failing the row.
                if (ngaySinh.HasValue) row["NgaySinh"] = ngaySinh.Value;
                row["GioiTinh"] = ((GioiTinh)nv.GioiTinh).GetDescription();
                row["ChucVuNew"] = nv.ChucVuNew;
                row["MaPhongBan"] = nv.MaPhongBan;
                row["TenPhongBan"] = nv.TenPhongBan;
                // Sorting by Ngay and taking the last entry selects the latest salary. For
                // example, entries dated 01/2020 and 06/2022 give the 06/2022 figures. Because
                // OrderBy is stable, equal dates keep the order in which the service returned
                // them.
                var luong = (_ns_hosonhansu_LuongSrv.Get_ByMaNhanVien(nv.Ma) ?? new System.Collections.Generic.List<nhibernateCor.Domain.ns_hosonhansu_Luong>())
                    .OrderBy(x => x.Ngay).LastOrDefault();
                // An employee with no salary entry is still exported, with every salary column
                // left empty.
                if (luong != null)
                {
                    row["MucLuong"] = luong.MucLuong;
                    row["HSL_CB"] = luong.HSL_CB;
                    row["PC_CV"] = luong.PC_CV;
                    row["PC_TNVK"] = luong.PC_TNVK;
                    row["PC_TNN"] = luong.PC_TNN;
                    row["PC_Luong"] = luong.PC_Luong;
                    row["PC_KV"] = luong.PC_KV;
                    row["PC_Khac"] = luong.PC_Khac;
                    row["CacKhoanBoSung"] = luong.CacKhoanBoSung;
                }
                table.Rows.Add(row);
            }
            ugDanhSach.DataSource = table;
            return table.Rows.Count > 0;
        }
    }
}
