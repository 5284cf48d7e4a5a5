using System;
using System.Data;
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

            // The grid is bound to an empty table with a fixed schema, so the columns exist before
            // any rows are loaded.
            ugDSToKhai.DataSource = GetDataTable();
            // Sending by mail and signing start disabled on every new screen, whatever the
            // constructor arguments are.
            btnSendMail.Enabled = false;
            btnSign.Enabled = false;
            // Columns are resized to fill the grid width instead of keeping their own widths.
            ugDSToKhai.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
        }
        
        /// <summary>
        /// Singleton
        /// </summary>
        public static DanhSachToKhai Instance
        {
            // The instance is created on first access and the same one is returned from then on.
            get { return _instance ?? (_instance = new DanhSachToKhai()); }
        }

        private DataTable GetDataTable()
        {
            var dt = new DataTable();
            var dc = dt.Columns.Add("ID", typeof(Guid));
            // NewGuid runs once, here, so every row added without its own ID gets this same Guid
            // rather than a fresh one per row.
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
            // Rows added without an IDRef hold an empty string rather than DBNull, so reads of
            // this column need no null check.
            dc.DefaultValue = "";
            dt.Columns.Add("CheckData", typeof(String));
            return dt;
        }

        #endregion
    }
}
