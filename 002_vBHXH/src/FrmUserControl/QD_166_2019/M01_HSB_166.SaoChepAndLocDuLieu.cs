/*
 * Copies a saved record's header fields and detail rows into this form, and also loads the
 * company's personnel list and fills defaults on grid rows. When the FrmCopyData dialog closes
 * with OK, frm_Closed passes the chosen record ID and the khongXoa flag to SaoChep. SaoChep either
 * appends copied rows to the three grids' current tables or replaces them. In the replacing case
 * it first queues the IDs of stored rows in IdDelete. Copied rows are split across the three grids
 * by their flag columns, and their ID is reset to 0. _tableOmDau, _tableThaiSan, _tableDuongSuc,
 * IdDelete and issaved are shared with the rest of the class.
 */
using System;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;
using Control = System.Windows.Forms.Control;
using static vBHXH.Utils.FormatProcess;
using System.Windows.Forms.VisualStyles;

namespace vBHXH.FrmUserControl.QD_166_2019
{
    public partial class M01_HSB_166 : FunctionControlHasGrid
    {
        /// <summary>
        /// With khongXoa true, copied rows are added after the rows already in each grid. With
        /// false, the current rows are dropped and the grids are rebuilt from GetTable before
        /// copying. At the end issaved is cleared so the form counts as changed.
        /// </summary>
        void SaoChep(int idrefSaoChep, bool khongXoa)
        {
            var hsM01HSB166Ms = _M01HSBmsservice.GetByIDRef(idrefSaoChep);// ##Lấy dữ liệu của ID (được chọn) đưa vào 1 biến (hsM01HSB166Ms)
            if (khongXoa)
            {
                // Reusing the grids' own tables is what makes this branch append rather than
                // replace.
                _tableOmDau = (DataTable) ugDanhSachOmDau.DataSource;
                _tableThaiSan = (DataTable)ugDanhSachThaiSan.DataSource;
                _tableDuongSuc = (DataTable)ugDanhSachDuongSuc.DataSource;
                if (hsM01HSB166Ms.IsNotNullOrEmpty())
                {
                    txtChiNhanh.Text = hsM01HSB166Ms.ChiNhanh;
                    txtMaDonVi.Text = hsM01HSB166Ms.MaDonVi;
                    txtSoDienThoai.Text = hsM01HSB166Ms.SoDienThoai;
                    txtSoTaiKhoan.Text = hsM01HSB166Ms.SoTaiKhoan;
                    txtMoTai.Text = hsM01HSB166Ms.MoTai;
                    txtThuTruongDV.Text = hsM01HSB166Ms.ThuTruongDonVi;
                    ulcbKemHSGiay.Value = hsM01HSB166Ms.KemHoSoGiay;
                    txtLyDoNopCham.Text = hsM01HSB166Ms.LyDoNopCham;
                }
            }
            else
            {
                // Unlike the append branch, this branch also takes OD, TS and DS from the source
                // record.
                if (hsM01HSB166Ms != null)
                {
                    txtChiNhanh.Text = hsM01HSB166Ms.ChiNhanh;
                    txtMaDonVi.Text = hsM01HSB166Ms.MaDonVi;
                    txtSoDienThoai.Text = hsM01HSB166Ms.SoDienThoai;
                    txtSoTaiKhoan.Text = hsM01HSB166Ms.SoTaiKhoan;
                    txtMoTai.Text = hsM01HSB166Ms.MoTai;
                    OD = hsM01HSB166Ms.OD;
                    TS = hsM01HSB166Ms.TS;
                    DS = hsM01HSB166Ms.DS;
                    txtThuTruongDV.Text = hsM01HSB166Ms.ThuTruongDonVi;
                    ulcbKemHSGiay.Value = hsM01HSB166Ms.KemHoSoGiay;
                    txtLyDoNopCham.Text = hsM01HSB166Ms.LyDoNopCham;
                }
                // Rows with ID greater than 0 are stored and are queued in IdDelete. Rows with ID
                // 0 or less exist only in memory and are simply discarded with the old table.
                var tableow = (DataTable) ugDanhSachOmDau.DataSource;
                foreach (DataRow rowow in tableow.Rows)
                {
                    if ((int)rowow["ID"] > 0)
                        IdDelete.Add((int)rowow["ID"]);
                }
                var tablets = (DataTable)ugDanhSachThaiSan.DataSource;
                foreach (DataRow rowow in tablets.Rows)
                {
                    if ((int)rowow["ID"] > 0)
                        IdDelete.Add((int)rowow["ID"]);
                }
                var tableds = (DataTable)ugDanhSachDuongSuc.DataSource;
                foreach (DataRow rowow in tableds.Rows)
                {
                    if ((int)rowow["ID"] > 0)
                        IdDelete.Add((int)rowow["ID"]);
                }
                // These three flag conditions are the same ones used below to split the copied
                // rows between the grids.
                _tableOmDau = GetTable("hs_M01_HSB_166_dt where (OM = 1 or OD = 1) and M01HSB = ");
                _tableThaiSan = GetTable("hs_M01_HSB_166_dt where (TS = 1 or CC = 1 or SAY = 1) and M01HSB = ");
                _tableDuongSuc = GetTable("hs_M01_HSB_166_dt where (DS = 1 or KH = 1 or SK = 1 or CY = 1) and M01HSB = ");
                cleardt();
            }
            var M01HSBdts = _M01HSBdtservice.GetAll_ByIDRef(idrefSaoChep);// ##Lấy dữ liệu quan hệ từ ID (được chọn) đưa vào 1 biến (M01HSBdts)
            // A row whose flags fall in more than one group is added to each matching grid. For
            // example, a row with OM = 1 and TS = 1 appears in both the first and the second grid.
            if (M01HSBdts != null && M01HSBdts.Count > 0)// ##Nếu biến (M01HSBdts) có tồn tại & có dữ liệu [tức có ID (được chọn)]
            {
                foreach (var m01HSBdt in M01HSBdts.Where(p => p.OM == 1 || p.OD == 1).ToList())// ##Lặp lại tất cả dòng "nếu"
                {
                    m01HSBdt.ID = 0; // Cho ID bằng 0 thì mới thêm dòng vào danh sách mới
                    // The entities returned by the service are changed in place. SetMaForCell
                    // later fills an empty M01Detail with fixed text when HoTen is set.
                    m01HSBdt.M01Detail = "";
                    var row = _tableOmDau.CreateRow(m01HSBdt);
                    _tableOmDau.Rows.Add(row);// ##Thêm dòng
                }
                foreach (var m01HSBdt in M01HSBdts.Where(p => p.TS == 1 || p.CC == 1 || p.SAY == 1).ToList())// ##Lặp lại tất cả dòng "nếu"
                {
                    m01HSBdt.ID = 0; // Cho ID bằng 0 thì mới thêm dòng vào danh sách mới
                    m01HSBdt.M01Detail = "";
                    var row = _tableThaiSan.CreateRow(m01HSBdt);
                    _tableThaiSan.Rows.Add(row);// ##Thêm dòng
                }
                ugDanhSachThaiSan.DataSource = _tableThaiSan;
                foreach (var m01HSBdt in M01HSBdts.Where(p => p.DS == 1 || p.KH == 1 || p.SK == 1 || p.CY == 1).ToList())// ##Lặp lại tất cả dòng "nếu"
                {
                    m01HSBdt.ID = 0; // Cho ID bằng 0 thì mới thêm dòng vào danh sách mới
                    m01HSBdt.M01Detail = "";
                    var row = _tableDuongSuc.CreateRow(m01HSBdt);
                    _tableDuongSuc.Rows.Add(row);// ##Thêm dòng
                }
                ugDanhSachDuongSuc.DataSource = _tableDuongSuc;

            }
            else if (khongXoa)
                return;
            // Rebinding matters in replace mode, where the tables were swapped for new ones.
            ugDanhSachOmDau.DataSource = _tableOmDau;
            ugDanhSachThaiSan.DataSource = _tableThaiSan;
            ugDanhSachDuongSuc.DataSource = _tableDuongSuc;
            issaved = false;
        }

        /// <summary>
        /// Loads the company's personnel into _nhansu. If the service returns null, _nhansu keeps
        /// its previous value. Any exception, including IdRef not parsing as an integer, is shown
        /// to the user and the list stays unchanged.
        /// </summary>
        void LocDuLieu()
        {
            try
            {
                var kh = _ikykekhaiService.Getbykey(int.Parse(IdRef));
                var nslist = _nsHosonhansuSrv.Get_Alls(DangNhap.ThongTinCongTy.ID);
                if (nslist != null)
                    _nhansu = nslist.ToList();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Marks the row as saved, then gives an unnamed row detail text when HoTen is present.
        /// </summary>
        void SetMaForCell(UltraGridRow row)
        {
            // Appending "" turns a null or DBNull cell into an empty string, so the bool cast only
            // runs on a cell that holds a value.
            if (!string.IsNullOrEmpty(row.Cells["Issaved"].Value+"") && !(bool)row.Cells["Issaved"].Value)
            {
                row.SetValue("Issaved", true);
            }
            if (row.Cells[_mapName.NameProperty(p => p.M01Detail)].Value.IsNullOrEmpty() &&
                row.Cells[_mapName.NameProperty(p => p.HoTen)].Value.IsNotNullOrEmpty())
            {
                row.Cells[_mapName.NameProperty(p => p.M01Detail)].Value = "Dùng cho tiền hưởng/tiền thưởng/...";
            }
        }

        /// <summary>
        /// Close handler for FrmCopyData. The copy only runs when the dialog closes with OK, and
        /// any error during the copy is reported through ShowException.
        /// </summary>
        void frm_Closed(object sender, EventArgs e)
        {
            try
            {
                FrmCopyData frm = (FrmCopyData)sender;
                if (frm.DialogResult == DialogResult.OK)
                {
                    if (!string.IsNullOrEmpty(frm.IdrefSaoChep.ToString()) && !string.IsNullOrEmpty(frm.khongXoa.ToString()))
                        SaoChep(frm.IdrefSaoChep, frm.khongXoa);
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
    }
}
