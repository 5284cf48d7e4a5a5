/*
 * A user control that edits the detail rows of one DK05_TS_959 declaration in an UltraGrid bound
 * to a DataTable. LoadDetail builds that table by walking the template rows stored under reference
 * -1 and, for each template position, either copies the saved rows of the current IdRef with the
 * same STT or inserts the blank template row. LoadMaster fills the header text boxes from the
 * saved master record or, when none exists, from the Dot, Thang and Nam properties. ValidateData
 * runs row and emptiness checks over the bound table. All data access goes through services
 * resolved from the IoC container in the constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using vBHXH.Base;
using vBHXH.Utils;
using static vBHXH.D02TS_959_Moi;

namespace vBHXH.FrmUserControl
{
    public partial class DK05_TS_959 : FunctionControlHasGrid
    {
        private readonly Ihs_DK05TS_959_dtService _hsDK05TS959DTSrv;

        private readonly IkykekhaiService _ikykekhaiService;

        private readonly Ins_chucvuService _iNsChucvuService;

        private readonly Ins_hosonhansuService _nsHosonhansuSrv;

        private readonly Ihs_DK05TS_959_msService _hsDK05TS959MSSrv;

        private readonly Idm_phuongan_BHXHTNService _ns_phuonganService;

        private List<dm_phuongan_BHXHTN> _lstPhuongAn;

        private List<ns_hosonhansu> _lstNhanSus;

        private List<ns_hosonhansu> _lstNhanSuBenGiams;

        private List<ns_hosonhansu> _lstNhanSuBenTang;

        private ns_hosonhansu ns;

        private DataTable _tableNhanSu = new DataTable();

        private Dictionary<int, string> flagHoSoNS = new Dictionary<int, string>();

        private List<hs_DK05TS_959_dt> _lstHsDK05TS959DT = new List<hs_DK05TS_959_dt>();
        /// <summary>
        /// Turns a property lambda into its name, so table columns can be addressed by the entity's
        /// property names, as KiemTraRong does with CT02.
        /// </summary>
        private PropertyDefault<hs_DK05TS_959_dt> _mapName = new PropertyDefault<hs_DK05TS_959_dt>();
        public event CustomHandler ChangeData;

        private DataChangeEventArgs DK05Change = new DataChangeEventArgs();

        private IContainer components = null;

        private Panel panel2;

        private Panel panel1;

        private UltraLabel label1;

        private UltraLabel label2;

        private UltraGrid uG_DK05TS_959;

        private UltraTextEditor txtDot;

        private UltraLabel label9;

        private UltraLabel ultraLabel1;

        private UltraTextEditor txtThang;

        private UltraLabel label3;

        private UltraTextEditor txtNam;

        private UltraTextEditor txtDoiTuongThamGia;

        private UltraLabel label4;

        private Button btnLayDuLieu_HSNS;

        private Button button1;

        /// <summary>
        /// Header values set by the caller; LoadMaster shows Dot in every case, and shows Thang and
        /// Nam only when no saved master record exists.
        /// </summary>
        public int Dot { get; set; }
        public int Thang { get; set; }
        public int Nam { get; set; }
        public DK05_TS_959()
        {
            InitializeComponent();
            _hsDK05TS959DTSrv = IoC.Resolve<Ihs_DK05TS_959_dtService>();
            _nsHosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
            _ikykekhaiService = IoC.Resolve<IkykekhaiService>();
            _iNsChucvuService = IoC.Resolve<Ins_chucvuService>();
            _hsDK05TS959MSSrv = IoC.Resolve<Ihs_DK05TS_959_msService>();
            _ns_phuonganService = IoC.Resolve<Idm_phuongan_BHXHTNService>();
            // Grid handlers are attached once here, so the DataSource can later be replaced
            // without subscribing them again.
            uG_DK05TS_959.InitializeLayout += uG_DK05_959_InitializeLayout;
            uG_DK05TS_959.AfterExitEditMode += uG_DK05_959_AfterExitEditMode;
            uG_DK05TS_959.AfterRowsDeleted += uG_DK05_959_AfterRowsDeleted;
            uG_DK05TS_959.Error += uG_DK05_959_Error;
            uG_DK05TS_959.AfterCellUpdate += uG_DK05_959_AfterCellUpdate;
            uG_DK05TS_959.DisplayLayout.Override.SupportDataErrorInfo = SupportDataErrorInfo.ResetAllErrorsOnRowAdded;
            GetDataPhuongAn();
        }

        /// <summary>
        /// Returns true when no editable row holds data, whatever the other checks found. Otherwise
        /// it returns flag, which is set when any row fails BatLoiDongCotSai on column ST1 or when
        /// KiemTraRong returns false. An exception is shown to the user and yields false.
        /// </summary>
        public override bool ValidateData()
        {
            try
            {
                var dt = (DataTable)uG_DK05TS_959.DataSource;
                bool flag = false;
                // Every row is checked, even when the result is later decided by HasData alone.
                foreach (DataRow row in ((DataTable)uG_DK05TS_959.DataSource).Rows)
                {
                    if (!BatLoiDongCotSai(row, row.Table.Columns["ST1"])) flag = true;
                }

                if (!KiemTraRong(dt))
                {
                    flag = true;
                }
                if (!HasData((DataTable)uG_DK05TS_959.DataSource)) return true;
                return flag;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
                return false;
            }
        }

        /// <summary>
        /// True only if some row passes CheckEnumDK05TS.IsColumnEdit and RowHasData; an empty table
        /// gives false.
        /// </summary>
        private bool HasData(DataTable dt)
        {
            foreach (DataRow row in dt.Rows)
            {
                if (CheckEnumDK05TS.IsColumnEdit(row))
                {
                    if (RowHasData(row)) return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns true once any row with a non-empty CT02 value has a non-empty cell in some
        /// column. A table with no rows, or whose CT02 cells are all empty, returns false.
        /// </summary>
        public bool KiemTraRong(DataTable dt)
        {
            bool result = false;
            if (dt.Rows.Count >= 1)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        // DBNull.Value.ToString() is an empty string, so a null CT02 counts as
                        // empty and the row is skipped.
                        if (!string.IsNullOrEmpty(dt.Rows[i][_mapName.NameProperty((hs_DK05TS_959_dt f) => f.CT02)].ToString()))
                        {
                            if (ConvertProcess.StrNotNullOrEmpty(dt.Rows[i][j].ToString()))
                            {
                                result = true;
                                // Leaves only the column loop; later rows are still scanned, but
                                // result can no longer go back to false.
                                break;
                            }
                        }
                    }
                }
            }

            return result;
        }

        protected override void LoadDetail()
        {
            try
            {
                // int.Parse throws on a non-numeric IdRef, which lands in the catch below and
                // leaves the grid unchanged.
                _lstHsDK05TS959DT = _hsDK05TS959DTSrv.GetAll_hs_DK05TS959dt_ByIDRef(int.Parse(IdRef));
                _tableNhanSu = GetTable();
                // Rows stored under reference -1 act as the template. Their order fixes the row
                // order of the table, and saved rows whose STT matches no template row are not
                // shown.
                var lstMau = _hsDK05TS959DTSrv.GetAll_hs_DK05TS959dt_ByIDRef(-1);

                if (lstMau != null && lstMau.Count > 0)
                {
                    foreach (var item in lstMau)
                    {
                        // STT links a template row to its saved rows, so for one template STT
                        // there can be zero, one or several saved rows.
                        DK05TSEnum dsTsEnum = (DK05TSEnum)item.STT;
                        if (_lstHsDK05TS959DT != null && _lstHsDK05TS959DT.Count > 0 && _lstHsDK05TS959DT.Where(f => f.STT == (int)dsTsEnum).ToList().Count > 0)
                        {
                            IEnumerable<hs_DK05TS_959_dt> lst =
                            _lstHsDK05TS959DT.Where(f => f.STT == (int)dsTsEnum);
                            foreach (var dt in lst.ToList())
                            {
                                // Any "Chỉ có Năm:" or "cnăm:" prefix is stripped before parsing.
                                // Year-only births use the year converter, and all others use the
                                // Vietnamese-culture date converter.
                                if (!string.IsNullOrEmpty(dt.NgaySinh))
                                {
                                    if (dt.ChiCoNamSinh)
                                    {
                                        dt.NgaySinh =
                                        ConvertProcess.ConvertDateToString(
                                            ConvertProcess.ConvertCCNSFixYear(
                                                dt.NgaySinh.Replace("Chỉ có Năm:", "").Replace("cnăm:", "").Trim()));
                                    }
                                    else
                                    {
                                        dt.NgaySinh =
                                        ConvertProcess.ConvertDateToString(
                                            ConvertProcess.ConvertCultureVNFix(
                                                dt.NgaySinh.Replace("Chỉ có Năm:", "").Replace("cnăm:", "").Trim()));
                                    }
                                }
                                else
                                {
                                    // An empty birth date cannot be year-only, so the flag is
                                    // cleared to match.
                                    dt.ChiCoNamSinh = false;
                                }
                                // Names longer than 255 characters are cut to their first 255.
                                if (!string.IsNullOrEmpty(dt.TenTo) && dt.TenTo.Length > 255)
                                {
                                    dt.TenTo = dt.TenTo.Substring(0, 255);
                                }
                                // Select is left out of the copy and set to false, so every loaded
                                // row starts unselected.
                                DataRow dr = DataTableProcess.CreateRow(_tableNhanSu, dt, new[] { "Select" });
                                dr["Select"] = false;
                                _tableNhanSu.Rows.Add(dr);
                            }

                        }
                        else
                        {
                            DataRow dr = DataTableProcess.CreateRow(_tableNhanSu, item, new[] { "Select" });
                            dr["Select"] = false;
                            // Template rows start with Xoa and ID set to 0, so a filled one is saved as a new row of the period.
                            dr["Xoa"] = 0;
                            dr["ID"] = 0;
                            _tableNhanSu.Rows.Add(dr);
                        }
                    }
                }

                // Table handlers are attached before filtering and binding, so they also fire for
                // edits made after the grid shows the table.
                BindingEvent(_tableNhanSu);
                LocDuLieu();
                uG_DK05TS_959.DataSource = _tableNhanSu;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        /// <summary>
        /// Adds or removes the ColumnChanging and ColumnChanged handlers. Each call with true adds
        /// one more subscription, so calls should be paired with a later call using false.
        /// </summary>
        private void BindingEvent(DataTable dt, bool isAddEvent = true)
        {
            if (isAddEvent)
            {
                dt.ColumnChanging += OnTableCellValueChanging;
                dt.ColumnChanged += table_ColumnChanged;
            }
            else
            {
                dt.ColumnChanging -= OnTableCellValueChanging;
                dt.ColumnChanged -= table_ColumnChanged;
            }
        }

        /// <summary>
        /// A master record counts as saved only when it is non-null and its ID is positive;
        /// otherwise the fields fall back to the properties and an empty participant type.
        /// </summary>
        protected override void LoadMaster()
        {
            hs_DK05TS_959_ms ms = _hsDK05TS959MSSrv.Get(IdRef);
            if (ms != null && ms.ID > 0)
            {
                txtDot.Text = Dot.ToString();
                txtNam.Text = ms.NamTinhThue;
                txtThang.Text = ms.ThangTinhThue;
                txtDoiTuongThamGia.Text = ms.DoiTuongThamGia;
            }
            else
            {
                txtDot.Text = Dot.ToString();
                txtNam.Text = Nam.ToString();
                txtThang.Text = Thang.ToString();
                txtDoiTuongThamGia.Text = "";
            }

        }
    }
}
