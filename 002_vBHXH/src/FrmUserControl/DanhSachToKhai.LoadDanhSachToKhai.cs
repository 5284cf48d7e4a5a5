/*
 * Builds the declaration-list grid of a WinForms user control. The constructor binds the grid to
 * an empty table and starts with signing and mail sending disabled. LoadDanhSachToKhai then
 * replaces that binding with a table filled from the logged-in company's declaration periods and
 * their chosen forms, read through two services. Stored file paths pass through RelativeToStartup
 * on the way in. A static Instance property creates one shared control on first use.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using log4net;
using NHibernate;
using NHibernate.Criterion;
using NPOI.HSSF.UserModel;

using PerpetuumSoft.Reporting.Export.OpenXml;
using PerpetuumSoft.Reporting.Export.Rtf;
using sdenum;

using System.ServiceModel;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar.Settings;
using qualaza;
using vBHXH.ServiceReference;
using vBHXH.Utils;
using vBHXH.Frm;
using log4net.Util;

namespace vBHXH.FrmUserControl
{
    public partial class DanhSachToKhai : UserControl
    {
        #region FUNCTION

        public DanhSachToKhai(bool loadBraverixGiaoDien, bool check)
        {
            InitializeComponent();           
            checkHS = check;

            // The starting table has a different column set from the one LoadDanhSachToKhai binds
            // later, so the grid layout changes after the first load.
            ugDSToKhai.DataSource = GetDataTable();
            btnSendMail.Enabled = false;
            btnSign.Enabled = false;
            ugDSToKhai.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
        }
        
        /// <summary>
        /// Singleton
        /// </summary>
        public static DanhSachToKhai Instance
        {
            // Created on first read through the parameterless constructor and then reused, so
            // every caller shares one control and its grid.
            get { return _instance ?? (_instance = new DanhSachToKhai()); }
        }

        private DataTable GetDataTable()
        {
            var dt = new DataTable();
            var dc = dt.Columns.Add("ID", typeof(Guid));
            // The default is computed once here, so every row added without its own ID gets this
            // same Guid.
            dc.DefaultValue = System.Guid.NewGuid();
            dt.Columns.Add("SophieuThutuc", typeof(Int32));
            dt.Columns.Add("LoaiHoSo", typeof(Int32));
            dt.Columns.Add("MA_DV_SV_HD", typeof(String));
            dt.Columns.Add("TenDonVi", typeof(String));
            dt.Columns.Add("LOAI_DN_KD", typeof(String));
            dt.Columns.Add("MA_SO_THUE", typeof(String));
            dt.Columns.Add("MA_HUYEN", typeof(String));
            dt.Columns.Add("MA_TINH", typeof(String));
            dt.Columns.Add("DienThoai", typeof(String));
            dt.Columns.Add("So", typeof(String));
            dt.Columns.Add("LoaiGiayTo", typeof(String));
            dt.Columns.Add("MA_HO_SO", typeof(String));
            dt.Columns.Add("Tick", typeof(Boolean));
            dt.Columns.Add("GCN_VBTraKQGQ", typeof(String));
            dt.Columns.Add("NgayTao", typeof(Boolean));
            dt.Columns.Add("DaGui", typeof(Boolean));
            dt.Columns.Add("TinhTP", typeof(String));
            dt.Columns.Add("KyHieuHS", typeof(String));
            dt.Columns.Add("LayChuKySo", typeof(Boolean));
            dc = dt.Columns.Add("IDRef", typeof(String));
            // IDRef defaults to an empty string rather than DBNull, so rows that omit it still
            // hold a string.
            dc.DefaultValue = "";
            dt.Columns.Add("CheckData", typeof(String));
            return dt;
        }

        /// <summary>
        /// Lists the forms chosen in each of the company's declaration periods, one group per period, in the
        /// columns that signing, sending and the grid layout read. A signed form's file is given relative to
        /// the application folder, where sending looks for it; the group's kind (maLoaiHs) starts with GT_, the
        /// kind whose steps the transaction history looks up. Only the forms not yet sent are ticked for signing and sending.
        /// </summary>
        public void LoadDanhSachToKhai()
        {
            var table = new DataTable();
            var columns = new[] { MainResource.colUgDSToKhaiTenToKhai, MainResource.colUgDSToKhaiThangNam, MainResource.colUgDSToKhaiIDBaoHiemDienTu,
                MainResource.colUgDSToKhaiID_Ref, MainResource.ColUgDSToKhai_chon, MainResource.ColUgDSToKhaicbchon, MainResource.colUgDSToKhaiNgayLap,
                MainResource.colUgDSToKhaiTenBangToPhu, MainResource.colUgDSToKhaiIDTKyKeKhai, MainResource.colUgDSToKhaiDinhKemID,
                MainResource.colUgDSToKhaiLoaiThongTinDv, MainResource.colUgDSToKhaiMaToKhai, MainResource.colUgDSToKhai_GUID, "mID", "ch1", "ch2",
                "Trangthai", "Giaonop", "chuky", "Vitri", "Dienthoai", "json_open_path", "_isRow", "IdHS", "maTK", "hinhthuckhai", "maLoaiHs", "tenTK",
                "lanPhatSinh", "GThang", "IsSigned", "IsSent", "link", "path", "Chon", "_folderLevel", "mahoSoGiay", "hstt", "dataTransfer", "id",
                "ghiChu", "_hoanth", "dien", "type" };
            // The type is picked by name: the period and attachment ID columns are int, the GUID
            // column is Guid, the check columns are bool, and the rest are string. Rows.Add below
            // fills these 44 columns by position, so adding or moving a name means changing the
            // values there in step.
            foreach (var name in columns)
                table.Columns.Add(name, name == MainResource.colUgDSToKhaiIDTKyKeKhai || name == MainResource.colUgDSToKhaiDinhKemID ? typeof(int)
                    : name == MainResource.colUgDSToKhai_GUID ? typeof(Guid)
                    : name == MainResource.ColUgDSToKhaicbchon || name == "ch1" || name == "ch2" || name == "Chon" || name == "_folderLevel" ? typeof(bool)
                    : typeof(string));
            // ToList ends the period query before the per-period form lookups run inside the loop.
            foreach (var kk in _kyKeKhaiSrv.Query.Where(k => k.CongTyId == vBHXH.Frm.DangNhap.IDCongTy).ToList())
            {
                string loai = kk.Loai.ToString();
                // Codes from 90000 up keep their first three digits, and smaller ones drop their
                // last digit. For example, 90012 gives "900" and 6001 gives "600", while a
                // one-digit code gives an empty string.
                string maQuyTrinh = loai.Substring(0, kk.Loai >= 90000 ? 3 : loai.Length - 1);
                // Month 3 becomes "03", followed by a slash and the year.
                string thangNam = string.Format("{0:00}/{1}", kk.Thang, kk.Nam);
                // Only forms marked as chosen are kept, and only if they have a data table name
                // other than the attachment marker.
                foreach (var hs in _danhsachhosoSrv.GetAll_HoSo_ByIDRef(kk.ID).Where(h => h.TrangThaiChon && !string.IsNullOrEmpty(h.BangDuLieu) && h.BangDuLieu != MainResource.txths_attachfile))
                {
                    string file = RelativeToStartup(hs.DuongDan), fileXuat = RelativeToStartup(hs.DuongDanXuat);
                    string path = Application.StartupPath + MainResource.rpPath + file;
                    // The creation-date column shows the file's last write time, or stays empty
                    // when there is no path or the file is missing.
                    string ngayLap = file != "" && File.Exists(path) ? File.GetLastWriteTime(path).ToString("dd/MM/yyyy") : "";
                    // Values line up with the column list. The status text columns are empty
                    // unless the form is signed or sent, and the two boolean status columns also
                    // carry the same flags as text.
                    table.Rows.Add(MainResource.tokhai + maQuyTrinh + " - " + hs.Ten, thangNam, hs.BangDuLieu, hs.SoHoSo ?? "", bool.TrueString, !hs.TrangThaiGui, ngayLap,
                        file, kk.ID, hs.ID, MainResource.tochuc, hs.Ten, Guid.NewGuid(), "2A_" + hs.ID, hs.TrangThaiKy, hs.TrangThaiGui,
                        hs.TrangThaiKy ? EnumHelper.GetDescription(KyGui.Daky) : "", hs.TrangThaiGui ? EnumHelper.GetDescription(KyGui.Danop) : "", "", file,
                        fileXuat, "", hs.STT ?? "", kk.ID.ToString(), hs.BangDuLieu, kk.HinhThucNopKykeKhai.ToString(), "GT_" + loai + " - " + kk.Ten, hs.Ten,
                        kk.Dot.ToString(), thangNam, hs.TrangThaiKy.ToString(), hs.TrangThaiGui.ToString(), file, file, true, false, "", hs.STT ?? "", "",
                        hs.ID.ToString(), "", "", "", "");
                }
            }
            // Assigning a new table drops whatever rows the grid showed before.
            ugDSToKhai.DataSource = table;
        }

        private static string RelativeToStartup(string path)
        {
            // Null or empty paths become "", so the date check above can test for a missing file
            // with a plain comparison.
            if (string.IsNullOrEmpty(path))
                return "";
            // Paths outside the application folder come back unchanged. With a startup path of
            // C:\App, the path C:\App\Data\a.xml becomes Data\a.xml.
            return path.StartsWith(Application.StartupPath) ? path.Substring(Application.StartupPath.Length).TrimStart('\\', '/') : path;
        }

        #endregion
    }
}
