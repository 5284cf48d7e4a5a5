/*
 * Builds the DataTable that holds the imported staff rows and runs the two row checks made before
 * a save. GetTable sets the column names and types that Import, the grid and btnLuu_Click all use
 * by name. KiemTraTrungLapDuLieu compares rows within the table, marking later duplicates with row
 * and column errors and a gray grid row; btnLuu_Click clears old errors first and then reads
 * dt.HasErrors. CheckExitsDataInDB compares one row with the company's staff list lstHSNS, and
 * ValidateData calls it for each row only after the duplicate check has passed. Grid rows are
 * found by table index, so the grid's row order must match the table's.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using nhibernateCor.Domain;
using vBHXH.Properties;

namespace vBHXH.Frm
{
    public partial class FrmImportSMS_NSHSNV_V2
    {
        /// <summary>
        /// The grid's table: the hidden ID and RowIndex, the department at index 2 (Import fills
        /// it by position), then one column per staff and salary field that Import reads.
        /// </summary>
        private DataTable GetTable()
        {
            // A new table is built on each call, so no rows or errors carry over from an earlier
            // import.
            DataTable dt = new DataTable();
            dt.Columns.Add(Cls_ns_hosonhansu.xml_field_Ma, typeof(int));
            dt.Columns.Add(Cls_ns_hosonhansu.xml_field_MaRowError, typeof(int));
            dt.Columns.Add(map.NameProperty(x => x.PhongBanId), typeof(int)).Caption = "Phòng/ban";
            dt.Columns.Add(map.NameProperty(x => x.Ma), typeof(string));
            dt.Columns.Add(map.NameProperty(x => x.MaPhongBan), typeof(string));
            dt.Columns.Add(map.NameProperty(x => x.MaSoBHXH), typeof(string)).Caption = Constant.MaBHXH;
            dt.Columns.Add(map.NameProperty(x => x.SoTheBHYT), typeof(string)).Caption = Constant.SoBHYT;
            dt.Columns.Add(map.NameProperty(x => x.HovaTen), typeof(string)).Caption = Constant.HoTen;
            dt.Columns.Add(map.NameProperty(x => x.GioiTinh), typeof(int)).Caption = Constant.GioiTinh;
            dt.Columns.Add(map.NameProperty(x => x.NgaySinh), typeof(DateTime)).Caption = Constant.NamSinh;
            dt.Columns.Add(map.NameProperty(x => x.CCNS), typeof(int));
            dt.Columns.Add(map.NameProperty(x => x.NoiSinh), typeof(string)).Caption = Constant.NoiSinh;
            dt.Columns.Add(map.NameProperty(x => x.KhaiSinhTinhThanh), typeof(string)).Caption = Constant.DiaChiTinh;
            dt.Columns.Add(map.NameProperty(x => x.KhaiSinhQuanHuyen), typeof(string)).Caption = Constant.DiaChiQuan;
            dt.Columns.Add(map.NameProperty(x => x.KhaiSinhPhuongXa), typeof(string)).Caption = Constant.DiaChiPhuongXa;
            dt.Columns.Add(map.NameProperty(x => x.DiaChi), typeof(string)).Caption = Constant.DiaChi;
            dt.Columns.Add(map.NameProperty(x => x.DiaChiTinhThanh), typeof(string)).Caption = Constant.DiaChiTinh;
            dt.Columns.Add(map.NameProperty(x => x.DiaChiQuanHuyen), typeof(string)).Caption = Constant.DiaChiQuan;
            dt.Columns.Add(map.NameProperty(x => x.DiaChiPhuongXa), typeof(string)).Caption = Constant.DiaChiPhuongXa;
            dt.Columns.Add(map.NameProperty(x => x.HoKhau), typeof(string)).Caption = Constant.DiaChi;
            dt.Columns.Add(map.NameProperty(x => x.HoKhauTinhThanh), typeof(string)).Caption = Constant.DiaChiTinh;
            dt.Columns.Add(map.NameProperty(x => x.HoKhauQuanHuyen), typeof(string)).Caption = Constant.DiaChiQuan;
            dt.Columns.Add(map.NameProperty(x => x.HoKhauPhuongXa), typeof(string)).Caption = Constant.DiaChiPhuongXa;
            dt.Columns.Add(map.NameProperty(x => x.NoiCapSoBHXH), typeof(string)).Caption = Constant.NoiCap;
            dt.Columns.Add(map.NameProperty(x => x.CMT), typeof(string)).Caption = Constant.SoCMT;
            dt.Columns.Add(map.NameProperty(x => x.NgayCap), typeof(DateTime)).Caption = Constant.NgayCap;
            dt.Columns.Add(map.NameProperty(x => x.NoiCap), typeof(string)).Caption = Constant.NoiCap;
            dt.Columns.Add(map.NameProperty(x => x.TinhThanhNoiKCB), typeof(string)).Caption = Constant.DiaChiTinh;
            dt.Columns.Add(map.NameProperty(x => x.NoiKhamChuaBenh), typeof(string)).Caption = Constant.NoiKCB;
            dt.Columns.Add(map.NameProperty(x => x.DanToc), typeof(int)).Caption = Constant.DanToc;
            dt.Columns.Add(map.NameProperty(x => x.TonGiao), typeof(int));
            dt.Columns.Add(map.NameProperty(x => x.HonNhan), typeof(int));
            dt.Columns.Add(map.NameProperty(x => x.QuocTich), typeof(string)).Caption = Constant.QuocTich;
            // The salary columns are named through map_luong and stored as text. The save loop
            // passes each column to both the profile setter and the salary setter by name, so
            // these names must match the salary entity's properties.
            dt.Columns.Add(map_luong.Name(x => x.MucLuong), typeof(string)).Caption = Constant.MucLuong;
            dt.Columns.Add(map_luong.Name(x => x.HSL_CB), typeof(string)).Caption = Constant.HSL_CHINH;
            dt.Columns.Add(map_luong.Name(x => x.PC_Luong), typeof(string)).Caption = Constant.HSL_PCLUONG;
            dt.Columns.Add(map_luong.Name(x => x.PC_CV), typeof(string)).Caption = Constant.HSL_PCTNVK;
            dt.Columns.Add(map_luong.Name(x => x.PC_KV), typeof(string)).Caption = Constant.HSL_PCKV;
            dt.Columns.Add(map.NameProperty(x => x.ChucVuNew), typeof(string)).Caption = Constant.ChucVu;
            dt.Columns.Add(map.NameProperty(x => x.NgayCapTheBHYT), typeof(DateTime)).Caption = Constant.NgayCapTheBHYT;
            dt.Columns.Add(map.NameProperty(x => x.NgayHetHanBHYT), typeof(DateTime)).Caption = Constant.NgayHetHanBHYT;
            dt.Columns.Add(map.NameProperty(x => x.SoDienThoaiLH), typeof(string)).Caption = Constant.SoDaiDienNLD;
            return dt;
        }

        /// <summary>
        /// Flags each later row that repeats an earlier row's insurance number (or, for rows
        /// without one, its ID card); returns true when any row was flagged.
        /// </summary>
        private bool KiemTraTrungLapDuLieu(DataTable dt)
        {
            bool isLoi = false;
            // The outer loop stops one row early because the last row has no later row to compare
            // with.
            for (int i = 0; i < dt.Rows.Count - 1; i++)
            {
                // A row already flagged is neither a reference row nor flagged again. With three
                // rows sharing an insurance number, i = 0 flags rows 1 and 2, and i = 1 then skips
                // row 1.
                if (dt.Rows[i].RowError.Length != 0) continue;
                string maSoBHXH = dt.Rows[i][map.NameProperty(x => x.MaSoBHXH)].ToString();
                string cmt = dt.Rows[i][map.NameProperty(x => x.CMT)].ToString();
                for (int j = i + 1; j < dt.Rows.Count; j++)
                {
                    if (dt.Rows[j].RowError.Length != 0) continue;
                    string maSoBHXH1 = dt.Rows[j][map.NameProperty(x => x.MaSoBHXH)].ToString();
                    string cmt1 = dt.Rows[j][map.NameProperty(x => x.CMT)].ToString();
                    // An insurance number matches only when it is non-empty. Comparison is exact
                    // and case-sensitive, so values with different spacing do not match.
                    if (maSoBHXH.Length > 0 && maSoBHXH.Equals(maSoBHXH1))
                    {
                        // The message ends with i + 1, the 1-based position of the earlier row.
                        // For example, row 3 repeating row 0 gets a message ending in "1".
                        dt.Rows[j].SetColumnError(map.NameProperty(x => x.MaSoBHXH), Resources.NS_TRUNG_MANS_MSBHXH + (i + 1).ToString());
                    }
                    else if (maSoBHXH.Length == 0 && maSoBHXH1.Length == 0 && cmt1.Length > 0 && cmt.Equals(cmt1))
                    {
                        dt.Rows[j].SetColumnError(map.NameProperty(x => x.CMT), Resources.NS_TRUNG_MANS_CMTND + (i + 1).ToString());
                    }
                    else continue;
                    // The grid row is taken at table index j.
                    ugDanhSach.Rows.ElementAt(j).CellAppearance.BackColor = Color.Gray;
                    // Setting RowError makes dt.HasErrors true and removes this row from later
                    // comparisons.
                    dt.Rows[j].RowError = Resources.TRANG_THAI_LOI_IMPORT;
                    isLoi = true;
                }
            }
            return isLoi;
        }

        /// <summary>
        /// False when the row's code, insurance number or ID card already belongs to a staff
        /// record of the company.
        /// </summary>
        private bool CheckExitsDataInDB(DataRow row)
        {
            // ClearErrors removes the row error and all column errors, so any duplicate flags on
            // this row are dropped.
            row.ClearErrors();
            string ma = row[map.NameProperty(x => x.Ma)].ToString();
            string maSoBHXH = row[map.NameProperty(x => x.MaSoBHXH)].ToString();
            string cmt = row[map.NameProperty(x => x.CMT)].ToString();
            // && binds tighter than ||, so the test is: same code, or a non-empty insurance number
            // that is equal, or a non-empty ID card that is equal. The code is compared with no
            // emptiness check.
            return !lstHSNS.Exists(x => x.Ma == ma || maSoBHXH.Length > 0 && x.MaSoBHXH == maSoBHXH || cmt.Length > 0 && x.CMT == cmt);
        }
    }

    /// <summary>
    /// Names of the staff grid's key columns: the record id and the row index, both hidden.
    /// </summary>
    public static class Cls_ns_hosonhansu
    {
        /// <summary>
        /// The save loop skips this column, so a matched profile keeps its stored ID.
        /// </summary>
        public const string xml_field_Ma = "ID";
        /// <summary>
        /// GetTable uses this name for the second column, which holds the row index.
        /// </summary>
        public const string xml_field_MaRowError = "RowIndex";
    }
}
