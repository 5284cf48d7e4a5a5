/*
 * Builds, fills and displays a table of personnel records for an Infragistics grid. GetTable
 * defines the columns, and most column keys come from MapName.NameProperty applied to a property
 * of ns_hosonhansu. GetData and GetDataSapNghiHuu add one row per record to such a table.
 * InitializeLayout handles the grid's layout event and hides, pins and sizes columns by the same
 * keys. A table must come from GetTable before it is filled or bound, because every later step
 * finds columns by name.
 */
#region

using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using vBHXH.Utils;

#endregion

namespace vBHXH.Base
{
    public static class BaseNhanSuClass
    {
        /// <summary>
        /// Shared by every method here to turn a property selector into a column key. Rows and grid
        /// columns are both addressed through it, so a key written here must match the key that
        /// GetTable created, or the name indexer will fail.
        /// </summary>
        public static readonly PropertyDefault<ns_hosonhansu> MapName = new PropertyDefault<ns_hosonhansu>();

        /// <summary>
        /// Returns an empty table with no rows. "Id" and "PhongBanId" are literal names with no
        /// caption, while the other record columns use mapped names and carry the Vietnamese
        /// captions the grid shows as headers. InitializeLayout looks up PhongBanId both through
        /// MapName and as the literal "PhongBanId", so those two names must stay equal.
        /// </summary>
        public static DataTable GetTable()
        {
            var dtResult = new DataTable();
            dtResult.Columns.Add("Id", typeof(int));
            dtResult.Columns.Add("PhongBanId", typeof(int));
            dtResult.Columns.Add(MapName.NameProperty(p => p.HovaTen), typeof(string))
                .Caption = "Họ và tên";
            dtResult.Columns.Add(MapName.NameProperty(p => p.GioiTinh), typeof(string))
                .Caption = "Giới tính";
            dtResult.Columns.Add(MapName.NameProperty(p => p.NgaySinh), typeof(DateTime))
                .Caption = "Ngày sinh";
            dtResult.Columns.Add(MapName.NameProperty(p => p.DiaChi), typeof(string))
                .Caption = "Địa chỉ";
            dtResult.Columns.Add(MapName.NameProperty(p => p.DienThoai), typeof(string))
                .Caption = "Điện thoại";
            dtResult.Columns.Add(MapName.NameProperty(p => p.HonNhan), typeof(string))
                .Caption = "Tình trạng hôn nhân";
            dtResult.Columns.Add(MapName.NameProperty(p => p.TonGiao), typeof(string))
                .Caption = "Tôn giáo";
            dtResult.Columns.Add(MapName.NameProperty(p => p.DanToc), typeof(string))
                .Caption = "Dân tộc";
            dtResult.Columns.Add(MapName.NameProperty(p => p.CMT), typeof(string))
                .Caption = "CMNN/Hộ chiếu";
            dtResult.Columns.Add(MapName.NameProperty(p => p.HoKhau), typeof(string))
                .Caption = "Hộ khẩu";
            dtResult.Columns.Add(MapName.NameProperty(p => p.NgayVaoCty), typeof(DateTime))
                .Caption = "Ngày vào công ty";
            dtResult.Columns.Add(MapName.NameProperty(p => p.NgayThoiViec), typeof(DateTime))
                .Caption = "Ngày thôi việc";
            // TenPhongBan and DiaDiemTrungTuyen are not record properties; the fill methods
            // compute their values.
            dtResult.Columns.Add("TenPhongBan", typeof(string)).Caption = "Phòng Ban";
            dtResult.Columns.Add(MapName.NameProperty(p => p.ChucVuNew), typeof(string))
                .Caption = "Chức vụ";
            dtResult.Columns.Add("DiaDiemTrungTuyen", typeof(string)).Caption = "Chi nhánh - hà đông";
            return dtResult;
        }

        /// <summary>
        /// Appends one row for hs to a table built by GetTable. HoKhau, DanToc, TonGiao and HonNhan
        /// are written only when not null; otherwise the cell keeps whatever CreateRow gave it. The
        /// date columns and the contact and ID fields are not assigned in this method.
        /// </summary>
        public static void GetData(DataTable table, ns_hosonhansu hs)
        {
            var dttr = table.CreateRow(hs);
            dttr[MapName.NameProperty(p => p.HovaTen)] = hs.HovaTen;
            dttr[MapName.NameProperty(p => p.DiaChi)] = hs.DiaChi;
            if (hs.HoKhau != null)
                dttr[MapName.NameProperty(p => p.HoKhau)] = hs.HoKhau;
            dttr[MapName.NameProperty(p => p.GioiTinh)] = hs.GetGioiTinhStr();
            // The ethnicity code is converted to a string for the name lookup, while religion and
            // marital status are cast to int for theirs.
            if (hs.DanToc != null)
                dttr[MapName.NameProperty(p => p.DanToc)] = CaseClass.GetTenDantocByMaDantoc(Convert.ToString(hs.DanToc));
            if (hs.TonGiao != null)
                dttr[MapName.NameProperty(p => p.TonGiao)] = CaseClass.GetTenTongiao((int)hs.TonGiao);
            if (hs.HonNhan != null)
                dttr[MapName.NameProperty(p => p.HonNhan)] = CaseClass.GetTenTinhtrangHonNhan((int)hs.HonNhan);
            // The department name is looked up by the string form of PhongBanId.
            dttr["TenPhongBan"] = CaseClass.GetTenPhongBan(hs.PhongBanId.ToString());
            dttr["DiaDiemTrungTuyen"] = hs.ChucVuNew;
            table.Rows.Add(dttr);
        }
        
        /// <summary>
        /// Uses the same steps and columns as GetData. The only difference is that HoKhau is stored
        /// through ToString.
        /// </summary>
        public static void GetDataSapNghiHuu(DataTable table, ns_hosonhansu hs)
        {
            var dttr = table.CreateRow(hs);
            dttr[MapName.NameProperty(p => p.HovaTen)] = hs.HovaTen;
            dttr[MapName.NameProperty(p => p.DiaChi)] = hs.DiaChi;
            if (hs.HoKhau != null)
                dttr[MapName.NameProperty(p => p.HoKhau)] = hs.HoKhau.ToString();
            dttr[MapName.NameProperty(p => p.GioiTinh)] = hs.GetGioiTinhStr();
            if (hs.DanToc != null)
                dttr[MapName.NameProperty(p => p.DanToc)] = CaseClass.GetTenDantocByMaDantoc(Convert.ToString(hs.DanToc));
            if (hs.TonGiao != null)
                dttr[MapName.NameProperty(p => p.TonGiao)] = CaseClass.GetTenTongiao((int)hs.TonGiao);
            if (hs.HonNhan != null)
                dttr[MapName.NameProperty(p => p.HonNhan)] = CaseClass.GetTenTinhtrangHonNhan((int)hs.HonNhan);
            dttr["TenPhongBan"] = CaseClass.GetTenPhongBan(hs.PhongBanId.ToString());
            dttr["DiaDiemTrungTuyen"] = hs.ChucVuNew;
            table.Rows.Add(dttr);
        }

        /// <summary>
        /// Định dạng dữ liệu grid danh sách nhân sự
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // A failure here, such as a column key missing because the bound table was not built
            // by GetTable, is shown through ShowException instead of leaving the event handler.
            try
            {
                // Only the first band is formatted, which is the band that holds the rows of the
                // bound table.
                var band = e.Layout.Bands[0];
                band.Columns["Id"].Hidden = true;
                band.Columns[MapName.NameProperty(p => p.PhongBanId)].Hidden = true;
                band.Columns[MapName.NameProperty(p => p.ChucVuNew)].Hidden = true;
                band.Override.HeaderAppearance.TextHAlign = HAlign.Center;
                band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;    // Chữ header dạng bold
                e.Layout.UseFixedHeaders = true;                                          // Header cố định
                band.Override.FixedHeaderIndicator =
                    FixedHeaderIndicator.Button;                    // Hiển thị nút được hiệu đặc biệt của header cố định
                band.Columns["PhongBanId"].Header.Fixed = true;//Cố định cột PhongBanId
                foreach (UltraGridColumn column in band.Columns)                                    // Cho phép chọn 1 cell
                {
                    column.CellActivation = Activation.NoEdit;
                }
                BaseClass.FixGrid((UltraGrid)sender, false, true);                                                  // Hiện tượng layout rối loạn sẽ hạn chế
                // PhongBanId is pinned and held at width 1, with minimum and maximum also 1, so it
                // shows only as a thin light cyan strip that cannot be resized.
                var column1 = band.Columns["PhongBanId"];
                column1.CellActivation = Activation.NoEdit;                                    // Cột bên trái ko chọn được
                column1.CellAppearance.BackColor = System.Drawing.Color.LightCyan;
                column1.MinWidth = 1;
                column1.Width = 1;
                column1.MaxWidth = 1;
                // The name column is pinned, so it stays in view during horizontal scrolling, and
                // is placed at visible position 2 with a width of 200.
                band.Columns[MapName.NameProperty(p => p.HovaTen)].Header.Fixed = true; //Cố định cột HovaTen
                band.Columns[MapName.NameProperty(p => p.HovaTen)].Header.VisiblePosition = 2;
                band.Columns[MapName.NameProperty(p => p.HovaTen)].Width = 200;
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
    }
}
