/*
 * Provides a grid control for entering the detail lines of a 13-HSB form, where each row holds a
 * worker's identity data plus the data of an authorised person. The constructor binds an empty
 * table from GetTable. LoadData fills the read-only batch, month and year boxes, then LoadDetail
 * reads the saved lines for IdRef, loads the company's staff register into _nhansu and rebinds the
 * grid, which re-runs the layout handler. Editing marks a row in COL_Select, and picking a name
 * fills the row from the register. DeleteRow queues saved IDs in IdDelete, and SaveDetail trims
 * the rows and sends new rows and marked saved rows, together with IdDelete, to the detail
 * service.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Utils;
using vBHXH.Base;
using qualaza;
using Infragistics.Shared;
using vBHXH.Frm;
using nhibernateDa;
using nhibernateHlp;
using System.Linq.Expressions;

namespace vBHXH.FrmUserControl
{
    public class HSB_13 : FunctionControlHasGrid
    {
        /// <summary>
        /// Service for the parent declaration; LocDuLieu looks it up by IdRef.
        /// </summary>
        private readonly IkykekhaiService _ikykekhaiService;
        /// <summary>
        /// Detail service that loads, saves and deletes the 13-HSB lines belonging to IdRef.
        /// </summary>
        private readonly IHSB_13_dtService _ihsb_13_dtSvr;
        /// <summary>
        /// Lines returned by the last LoadDetail call, kept in service order so they match the
        /// grid's numbering.
        /// </summary>
        private List<HSB_13_dt> _lsthsb_13_dt = new List<HSB_13_dt>();
        private readonly List<string> lstDeleteF11 = new List<string>();
        private readonly List<string> lstDeleteAll = new List<string>();
        /// <summary>
        /// Staff register of the logged-in company. It stays null until LocDuLieu gets a non-null
        /// result, and both the name value list and the name lookup after editing read it.
        /// </summary>
        private List<ns_hosonhansu> _nhansu;

        private readonly Ins_hosonhansuService _nsHosonhansuSrv;

        /// <summary>
        /// Used only to turn lambda selectors on HSB_13_dt into column keys, so grid columns and
        /// entity properties keep the same names.
        /// </summary>
        private PropertyDefault<HSB_13_dt> mapName = new PropertyDefault<HSB_13_dt>();
        /// <summary>
        /// Points at the grid's current DataTable after InsertUltraGridRow; the grid's data source
        /// is the working copy.
        /// </summary>
        private DataTable _tableNhanSu = new DataTable();

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.Misc.UltraLabel label2;
        private Infragistics.Win.Misc.UltraLabel label1;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.UltraWinGrid.UltraGrid uG_HSB;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDot;
        private Infragistics.Win.Misc.UltraLabel label4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNam;
        private Infragistics.Win.Misc.UltraLabel label3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtThang;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;

        /// <summary>
        /// Batch, month and year shown in the header boxes; LoadData copies them to the text boxes
        /// as they are, with no parsing.
        /// </summary>
        public string Dot { get; set; }
        public string Thang { get; set; }
        public string Nam { get; set; }

        /// <summary>
        /// The InitializeLayout handler is attached before DataSource is set so that it already
        /// runs for the empty table; at that moment _nhansu is still null, so the name list gets
        /// filled properly only after LoadDetail rebinds.
        /// </summary>
        public HSB_13(bool isSupportHSNS = false)
        {
            InitializeComponent();
            _ikykekhaiService = IoC.Resolve<IkykekhaiService>();
            _ihsb_13_dtSvr = IoC.Resolve<IHSB_13_dtService>();
            _nsHosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
            uG_HSB.InitializeLayout += new InitializeLayoutEventHandler(Ug_HSB_InitializeLayout);
            uG_HSB.DataSource = GetTable();
        }

        /// <summary>
        /// Runs after each cell edit. Editing any column except COL_Chon marks the row in
        /// COL_Select so SaveDetail will send it even if it is already saved. A non-empty HoTen
        /// value is matched against the register's Ma, and a match fills the row's mapped columns
        /// through Fill_Data with MapTableName. Every exception is swallowed, so a failed lookup
        /// leaves the row unchanged.
        /// </summary>
        void Ug_HSB_AfterExitEditMode(object sender, EventArgs e)
        {
            try
            {
                if (uG_HSB.ActiveCell == null)
                    return;
                // A DBNull COL_Select turns into an empty string through ToString, so the bool
                // cast is reached only for rows that hold a real value.
                if (uG_HSB.ActiveCell != null && uG_HSB.ActiveCell.Column.Key != "COL_Chon" && !string.IsNullOrEmpty(uG_HSB.ActiveCell.Row.Cells["COL_Select"].Value.ToString()) && !(bool)uG_HSB.ActiveCell.Row.Cells["COL_Select"].Value)
                {
                    uG_HSB.ActiveCell.Row.Cells["COL_Select"].Value = true;
                }
                //Map txt the data has just inputted
                if (uG_HSB.ActiveCell != null && uG_HSB.ActiveCell.Column.Key == "HoTen")
                {
                    var ma = uG_HSB.ActiveCell.Value;
                    if (ma != null && !string.IsNullOrEmpty(ma.ToString()))
                    {
                        // FirstOrDefault picks the first register entry whose Ma equals the cell
                        // text; with duplicate codes, later entries are never used.
                        var row = _nhansu.FirstOrDefault(bv => bv.Ma == ma.ToString());
                        if (row != null)
                        {
                            uG_HSB.Rows[uG_HSB.ActiveCell.Row.Index].Fill_Data(row, MapTableName);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reads the parent declaration by IdRef and the staff register of the company in DangNhap.
        /// A non-numeric IdRef makes int.Parse throw, and the error is shown. A null register
        /// result leaves _nhansu as it was.
        /// </summary>
        private void LocDuLieu()
        {
            try
            {
                var _khai = 
                    _ikykekhaiService.Getbykey(int.Parse(IdRef));
                var colhoso = _nsHosonhansuSrv.Get_Alls(DangNhap.ThongTinCongTy.ID);
                if (colhoso != null) _nhansu = colhoso.ToList();
                if (_khai != null)
                {
                    int loai = _khai.Loai;
                }
            }
            catch (Exception exception)
            {
                exception.ShowException();
            }
        }

        /// <summary>
        /// Builds the grid schema. The column order here is the positional order LoadDetail relies
        /// on when it calls Rows.Add. ID is the database key and COL_Chon holds the row number.
        /// Only columns that call Map_Property are linked to an ns_hosonhansu property; Loai,
        /// DiaChi and every authorised-person column have no link.
        /// </summary>
        public override DataTable GetTable()
        {
            var newtable = new DataTable();
            var col = newtable.Columns.Add("ID", typeof(int));
            col = newtable.Columns.Add("COL_Chon", typeof(string));
            col.Caption = "COL_Chon";
            col = newtable.Columns.Add(mapName.NameProperty(d => d.HoTen), typeof(string));
            col.Caption = "COL_HoTenNV/Họ và tên(*)";
            // The name column is a combo bound to the staff register in InitializeLayout.
            col.AddValidate(Add_Validate, InputType.ComboBox);
            col.Map_Property(Map_Column, (ns_hosonhansu d) => d.HovaTen);
            col = newtable.Columns.Add(mapName.NameProperty(d => d.SoDinhDanh), typeof(string));
            col.Caption = "COL_SoDinhDanh/Số định danh";
            col.Map_Property(Map_Column, (ns_hosonhansu d) => d.MaSoBHXH);
            col = newtable.Columns.Add(mapName.NameProperty(d => d.NgaySinh), typeof(DateTime));
            col.Caption = "COL_NgaySinh/Ngày sinh(*)";
            col.Map_Property(Map_Column, (ns_hosonhansu d) => d.NgaySinh);
            col = newtable.Columns.Add(mapName.NameProperty(d => d.Loai), typeof(string));
            col.Caption = "COL_GioiTinh/Giới tính(*)";

            col = newtable.Columns.Add(mapName.NameProperty(d => d.SDT), typeof(string));
            col.Caption = "COL_DienThoai/Điện thoại(*)";
            col.Map_Property(Map_Column, (ns_hosonhansu d) => d.DienThoai);
            col = newtable.Columns.Add(mapName.NameProperty(d => d.SoCMND), typeof(string));
            col.Caption = "COL_SoSoCMND/Số sổ CMND(*)";
            col.Map_Property(Map_Column, (ns_hosonhansu d) => d.CMT);
            col = newtable.Columns.Add(mapName.NameProperty(d => d.NgayCap), typeof(DateTime));
            col.Caption = "COL_NgegayCap/Ngày cấp(*)";
            col.Map_Property(Map_Column, (ns_hosonhansu d) => d.NgayCap);
            col = newtable.Columns.Add(mapName.NameProperty(d => d.NoiCap), typeof(string));
            col.Caption = "COL_NoiCap/Nơi cấp(*)";
            col.Map_Property(Map_Column, (ns_hosonhansu d) => d.NoiCap);
            col = newtable.Columns.Add(mapName.NameProperty(d => d.DiaChi), typeof(string));
            col.Caption = "COL_DiaChi";
            col = newtable.Columns.Add(mapName.NameProperty(d => d.SoTheBHYT), typeof(string));
            col.Caption = "COL_SoTheBHYT";
            col.Map_Property(Map_Column, (ns_hosonhansu d) => d.SoTheBHYT);

            col = newtable.Columns.Add(mapName.NameProperty(d => d.HoTenUQ), typeof(string));
            col.Caption = "COL_HoTenUyQuyen/Họ và tên(*)";
            col.AddValidate(Add_Validate, InputType.ComboBox);
            col = newtable.Columns.Add(mapName.NameProperty(d => d.NgaySinhUQ), typeof(DateTime));
            col.Caption = "COL_NgaySinhUyQuyen/Ngày sinh(*)";
            col = newtable.Columns.Add(mapName.NameProperty(d => d.SoCMNDUQ), typeof(string));
            col.Caption = "COL_SoCMNDUyQuyen/Số CMND(*)";
            col = newtable.Columns.Add(mapName.NameProperty(d => d.NgayCapUQ), typeof(DateTime));
            col.Caption = "COL_NgayCapUyQuyen/Ngày cấp(*)";
            col = newtable.Columns.Add(mapName.NameProperty(d => d.NoiCapUQ), typeof(string));
            col.Caption = "COL_NoiCapUyQuyen/Nơi cấp(*)";
            col = newtable.Columns.Add(mapName.NameProperty(d => d.DiaChiUQ), typeof(string));
            col.Caption = "COL_DiaChiUyQuyen";
            col = newtable.Columns.Add(mapName.NameProperty(d => d.SDTUQ), typeof(string));
            col.Caption = "COL_DienThoaiUyQuyen(*)";
            col = newtable.Columns.Add(mapName.NameProperty(d => d.NoiDungUQ), typeof(string));
            col.Caption = "COL_NoiDungUyQuyen/Nội dung uỷ quyền(*)";
            col = newtable.Columns.Add(mapName.NameProperty(d => d.ThoiHanUQ), typeof(string));
            col.Caption = "COL_ThoiHanUyQuyen";

            // A row-level flag defaulting to false; it is set by editing and read by SaveDetail to
            // decide whether an already saved row is sent again.
            col = newtable.Columns.Add("COL_Select", typeof(bool));
            col.DefaultValue = false;
            return newtable;
        }

        /// <summary>
        /// With no row holding a name, the grid counts as valid and the loop is skipped. Otherwise
        /// the result comes from the per-row loop over the grid's table. Any exception is shown and
        /// reported as invalid.
        /// </summary>
        public override bool ValidateData()
        {
            DataTable dtb = (DataTable)uG_HSB.DataSource;
            bool flag = false;
            try
            {
                if (dtb.AsEnumerable().Any(c => ConvertProcess.IsNotNullOrEmpty(c[mapName.Name(d => d.HoTen)])))
                {
                    foreach (DataRow row in ((DataTable)uG_HSB.DataSource).Rows)
                    {
                        if (!BatLoiDongCotSai(row))
                            flag = true;
                    }
                }
                else return true;
                return flag;
            }
            catch (Exception ex)
            {
                ex.ShowException();
                return false;
            }

        }
        private bool BatLoiDongCotSai(DataRow row)
        {
            return true;
        }

        /// <summary>
        /// Shows the header values, then reloads the grid rows through LoadDetail.
        /// </summary>
        protected override void LoadData()
        {
            txtDot.Text = Dot;

            txtThang.Text = Thang;

            txtNam.Text = Nam;

            LoadDetail();
        }

        /// <summary>
        /// Rebuilds the grid from the service each time instead of editing the bound table in
        /// place. Rows are numbered from 1 in COL_Chon, so three saved lines show 1, 2 and 3. Every
        /// loaded row starts with COL_Select false, so it is not sent again unless edited.
        /// </summary>
        protected override void LoadDetail()
        {
            try
            {
                int cout = 1;
                // int.Parse throws on a non-numeric IdRef; the catch below shows the error and
                // leaves the grid as it was.
                _lsthsb_13_dt = _ihsb_13_dtSvr.GetAll_Hsb13_ByIdRef(int.Parse(IdRef));
                DataTable dt = GetTable();
                foreach (var hsb_13_dt in _lsthsb_13_dt)
                {
                    // Values must stay in the exact column order of GetTable: ID, COL_Chon,
                    // HoTen, and so on, ending with COL_Select.
                    dt.Rows.Add(hsb_13_dt.ID,
                            
                                cout,
                                hsb_13_dt.HoTen,
                                hsb_13_dt.SoDinhDanh,
                                hsb_13_dt.NgaySinh,
                                hsb_13_dt.Loai,
                                hsb_13_dt.SDT,
                                hsb_13_dt.SoCMND,
                                hsb_13_dt.NgayCap,
                                hsb_13_dt.NoiCap,
                                hsb_13_dt.DiaChi,
                                hsb_13_dt.SoTheBHYT, 
                                hsb_13_dt.HoTenUQ,
                                hsb_13_dt.NgaySinhUQ,
                                hsb_13_dt.SoCMNDUQ,
                                hsb_13_dt.NgayCapUQ,
                                hsb_13_dt.NoiCapUQ,
                                hsb_13_dt.DiaChiUQ,
                                hsb_13_dt.SDTUQ,
                                hsb_13_dt.NoiDungUQ,
                                hsb_13_dt.ThoiHanUQ,
                                false
                                );
                    cout++;
                }
                // The register must be loaded before the data source is set, because assigning it
                // raises InitializeLayout, which builds the HoTen value list from _nhansu.
                LocDuLieu();
                uG_HSB.DataSource = dt;
            }

            catch (Exception exception)
            {
                exception.ShowException();
            }
        }

        /// <summary>
        /// Turns each grid row into an HSB_13_dt with IdRef set, cleans its text fields, and sorts
        /// it: a row with an ID above 0, COL_Select true and a non-blank name counts as a changed
        /// saved row, while a row with an ID of 0 or less and a non-blank name counts as new. Any
        /// other row is not sent. New rows go first, then changed saved rows, and everything goes
        /// to SaveDetail along with IdDelete. An exception is shown and returns false.
        /// </summary>
        protected override bool SaveDetail()
        {
            try
            {
                List<HSB_13_dt> lstCommit = new List<HSB_13_dt>();
                List<HSB_13_dt> lstCheck = new List<HSB_13_dt>();
                DataRow dr;
                foreach (var row in uG_HSB.Rows)
                {
                    PropertyDefault<HSB_13_dt> property = new PropertyDefault<HSB_13_dt>();
                    property.Add(d => d.IdRef, int.Parse(IdRef));
                    var rowView = row.ListObject as DataRowView;
                    dr = rowView != null ? rowView.Row : null;
                    HSB_13_dt hsb_13_dt = dr.CreateEntity(property,null, "COL_Select");
                    if (!String.IsNullOrEmpty(hsb_13_dt.HoTen))
                    {
                        // Names are trimmed and then cut to 150 characters even though the grid
                        // allows 250; a 200-character name keeps only its first 150 characters.
                        hsb_13_dt.HoTen = hsb_13_dt.HoTen.Trim().Length > 150 ? hsb_13_dt.HoTen.Trim().Substring(0, 150) : hsb_13_dt.HoTen.Trim();
                    }
                    if (!String.IsNullOrEmpty(hsb_13_dt.HoTenUQ))
                    {
                        hsb_13_dt.HoTenUQ = hsb_13_dt.HoTenUQ.Trim().Length > 150 ? hsb_13_dt.HoTenUQ.Trim().Substring(0, 150) : hsb_13_dt.HoTenUQ.Trim();
                    }
                    if (!String.IsNullOrEmpty(hsb_13_dt.DiaChi))
                    {
                        // Addresses are cut to 250 characters, which matches the grid's limit;
                        // identity numbers below are cut to 50.
                        hsb_13_dt.DiaChi = hsb_13_dt.DiaChi.Trim().Length > 250 ? hsb_13_dt.DiaChi.Trim().Substring(0, 250) : hsb_13_dt.DiaChi.Trim();
                    }
                    if (!String.IsNullOrEmpty(hsb_13_dt.DiaChiUQ))
                    {
                        hsb_13_dt.DiaChiUQ = hsb_13_dt.DiaChiUQ.Trim().Length > 250 ? hsb_13_dt.DiaChiUQ.Trim().Substring(0, 250) : hsb_13_dt.DiaChiUQ.Trim();
                    }
                    if (!String.IsNullOrEmpty(hsb_13_dt.SoDinhDanh))
                    {
                        hsb_13_dt.SoDinhDanh = hsb_13_dt.SoDinhDanh.Trim().Length > 50 ? hsb_13_dt.SoDinhDanh.Trim().Substring(0, 50) : hsb_13_dt.SoDinhDanh.Trim();
                    }
                    if (!String.IsNullOrEmpty(hsb_13_dt.SoCMND))
                    {
                        hsb_13_dt.SoCMND = hsb_13_dt.SoCMND.Trim().Length > 50 ? hsb_13_dt.SoCMND.Trim().Substring(0, 50) : hsb_13_dt.SoCMND.Trim();
                    }
                    if (!String.IsNullOrEmpty(hsb_13_dt.NoiCap))
                    {
                        // A place of issue that passes IsNumberFormatVN is replaced by the name
                        // that CaseClass.GetTenTinh returns; any other value is only trimmed.
                        if (hsb_13_dt.NoiCap.IsNumberFormatVN())
                        {
                            hsb_13_dt.NoiCap = CaseClass.GetTenTinh(hsb_13_dt.NoiCap);
                        }
                        else
                        {
                            hsb_13_dt.NoiCap = hsb_13_dt.NoiCap.Trim();
                        }
                    }

                    if (hsb_13_dt.Loai != null && !String.IsNullOrEmpty(hsb_13_dt.Loai))
                    {
                        hsb_13_dt.Loai = hsb_13_dt.Loai.Trim();
                    }
                    if (hsb_13_dt.SoTheBHYT != null && !String.IsNullOrEmpty(hsb_13_dt.SoTheBHYT))
                    {
                        hsb_13_dt.SoTheBHYT = hsb_13_dt.SoTheBHYT.Trim();
                    }
                    if (hsb_13_dt.NoiCap != null && !String.IsNullOrEmpty(hsb_13_dt.NoiCap))
                    {
                        hsb_13_dt.NoiCap = hsb_13_dt.NoiCap.Trim();
                    }


                    if (hsb_13_dt.SoCMNDUQ != null && !String.IsNullOrEmpty(hsb_13_dt.SoCMNDUQ))
                    {
                        hsb_13_dt.SoCMNDUQ = hsb_13_dt.SoCMNDUQ.Trim();
                    }
                    if (hsb_13_dt.NoiCapUQ != null && !String.IsNullOrEmpty(hsb_13_dt.NoiCapUQ))
                    {
                        hsb_13_dt.NoiCapUQ = hsb_13_dt.NoiCapUQ.Trim();
                    }
                    if (hsb_13_dt.SDTUQ != null && !String.IsNullOrEmpty(hsb_13_dt.SDTUQ))
                    {
                        hsb_13_dt.SDTUQ = hsb_13_dt.SDTUQ.Trim();
                    }
                    // The cast assumes COL_Select holds a bool for saved rows, which holds for
                    // rows built by LoadDetail because they set false.
                    if (hsb_13_dt.ID > 0 &&
                        (bool)dr["COL_Select"] &&
                        hsb_13_dt.HoTen!=null && 
                        !string.IsNullOrEmpty(hsb_13_dt.HoTen.Trim())
                        )
                        lstCheck.Add(hsb_13_dt);
                    else if (hsb_13_dt.ID <= 0 && 
                        hsb_13_dt.HoTen != null && 
                        !string.IsNullOrEmpty(hsb_13_dt.HoTen.Trim()))
                        lstCommit.Add(hsb_13_dt);

                }
                if (lstCheck != null)
                    lstCommit.AddRange(lstCheck);
                if (lstCommit != null)
                   _ihsb_13_dtSvr.SaveDetail(lstCommit, IdDelete);
            }
            catch (Exception exception)
            {
                exception.ShowException();
                return false;
            }
            return true;
        }
        /// <summary>
        /// Deletes every detail line of IdRef at once, whatever the grid shows. A failure returns
        /// false without showing the error.
        /// </summary>
        protected override bool Delete()
        {
            try
            {
                _ihsb_13_dtSvr.DeleteAll(int.Parse(IdRef));
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Removes rows from the grid only; the database delete happens later, when SaveDetail
        /// passes IdDelete. An empty ID, as on a row never saved, parses as 0 and is not queued.
        /// Delete(false) and DeleteSelectedRows(false) skip the grid's confirmation prompt. The
        /// method returns true even after an error it has shown.
        /// </summary>
        protected override bool DeleteRow()
        {
            try
            {
                // The active cell takes priority: when one exists, only its row is deleted, even
                // if other rows are selected.
                if (uG_HSB.ActiveCell != null)
                {
                    string s = uG_HSB.Rows[uG_HSB.ActiveCell.Row.Index].Cells["ID"].Value.ToString();
                    int id = int.Parse(string.IsNullOrEmpty(s) ? "0" : s);
                    if (id > 0) IdDelete.Add(id);

                    uG_HSB.Rows[uG_HSB.ActiveCell.Row.Index].Delete(false);
                }
                else
                    if (uG_HSB.Selected.Rows.Count > 0)
                    {
                        // Selected rows are copied to a list before their IDs are queued; the
                        // selection is then cleared and rebuilt from that list before the bulk
                        // delete.
                        var x = new List<UltraGridRow>();
                        foreach (UltraGridRow row in uG_HSB.Selected.Rows)
                        {
                            string s = row.Cells["ID"].Value.ToString();
                            int id = int.Parse(string.IsNullOrEmpty(s) ? "0" : s);
                            if (id > 0) IdDelete.Add(id);
                            x.Add(row);
                        }
                        uG_HSB.Selected.Rows.Clear();
                        uG_HSB.Selected.Rows.AddRange(x.ToArray());
                        uG_HSB.DeleteSelectedRows(false);
                    }

            }
            catch (Exception exception)
            {
                exception.ShowException();
            }
            return true;
        }
        /// <summary>
        /// Returns true whether or not the insert worked; a failure is only shown to the user.
        /// </summary>
        protected override bool InsertRow()
        {
            try
            {
                InsertUltraGridRow();
                return true;
            }
            catch (Exception exception)
            {
                exception.ShowException();
                return true;
            }
        }
        /// <summary>
        /// Does nothing without an active row, so the idx check can never fail because ActiveRow is
        /// tested first. A new DataRow goes right below the active one and copies its COL_Chon
        /// value; with the active row at index 2, the new row lands at index 3. The table is then
        /// bound again, Stt is called, and editing starts on the new row's HoTen cell.
        /// </summary>
        private void InsertUltraGridRow()
        {
            if (uG_HSB.ActiveRow != null)
            {
                var idx = uG_HSB.ActiveRow != null ? uG_HSB.ActiveRow.Index : uG_HSB.ActiveCell != null ? uG_HSB.ActiveCell.Row.Index : -1;
                if (idx == -1) return;
                var row = uG_HSB.Rows[idx];
                _tableNhanSu = (DataTable)uG_HSB.DataSource;
                DataRow row1 = _tableNhanSu.NewRow();
                row1["COL_Chon"] = row.Cells["COL_Chon"].Value;
                _tableNhanSu.Rows.InsertAt(row1, idx + 1);
                uG_HSB.DataSource = _tableNhanSu;
                Stt();
                uG_HSB.ActiveCell = uG_HSB.Rows[idx + 1].Cells["HoTen"];
                uG_HSB.Rows[idx + 1].Cells["HoTen"].Activate();
                uG_HSB.PerformAction(UltraGridAction.EnterEditMode);
            }
        }
        public override void FocusElement()
        {
            if (uG_HSB.Rows.Count() > 0)
            {
                // Index 2 is HoTen in the GetTable order, so focus starts on the employee name
                // of the first row.
                uG_HSB.Rows[0].Cells[2].Activate();
                uG_HSB.PerformAction(UltraGridAction.EnterEditMode);
            }
        }

        /// <summary>
        /// Runs whenever a data source is bound. It hides ID, sets length limits and widths, and
        /// makes NoiCap a drop-down list of provinces that suggests entries by substring. It builds
        /// the HoTen value list from _nhansu, turns on fixed headers with a pin button, and applies
        /// the shared grid settings. Errors are shown rather than thrown.
        /// </summary>
        private void Ug_HSB_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                UltraGridBand band = e.Layout.Bands[0];
                // Ẩn đi cột ID, tạo để lúc lưu
                band.Columns["ID"].Hidden = true;
                // Limits here only cap typing in the grid; SaveDetail cuts some fields again,
                // HoTen to 150 characters.
                band.Columns["HoTen"].MaxLength = 250;
                band.Columns[mapName.NameProperty(d => d.SoDinhDanh)].MaxLength = 50;
                band.Columns[mapName.NameProperty(d => d.SoCMND)].MaxLength = 50;
                band.Columns[mapName.NameProperty(d => d.SoTheBHYT)].MaxLength = 50;
                band.Columns[mapName.NameProperty(d => d.SoCMNDUQ)].MaxLength = 50;
                band.Columns[mapName.NameProperty(d => d.DiaChi)].MaxLength = 250;
                band.Columns[mapName.NameProperty(d => d.DiaChiUQ)].MaxLength = 250;
                band.Columns[mapName.NameProperty(d => d.NoiDungUQ)].MaxLength = 500;
                band.Columns[mapName.NameProperty(d => d.NoiDungUQ)].Width = 400;
                band.Columns[mapName.NameProperty(d => d.NoiCap)].Width = 200;

                band.Columns[mapName.NameProperty(d => d.NoiCap)].MaxLength = 100;
                band.Columns[mapName.NameProperty(d => d.NoiCapUQ)].MaxLength = 100;
                band.Columns[mapName.NameProperty(d => d.ThoiHanUQ)].MaxLength = 100;
                band.Columns[mapName.NameProperty(d => d.Loai)].MaxLength = 250;
                band.Columns[mapName.NameProperty(d => d.NoiCapUQ)].Width = 200;
                band.Columns[mapName.NameProperty(d => d.DiaChi)].Width = 400;
                band.Columns[mapName.NameProperty(d => d.DiaChiUQ)].Width = 400;
                band.Columns[mapName.NameProperty(d => d.SDT)].FormatMobile();
                band.Columns[mapName.NameProperty(d => d.SDTUQ)].FormatMobile();
                //DanhMucCacTinh
                band.Columns[mapName.NameProperty(d => d.NoiCap)].ValueList = CaseClass.VlstTinhsAll();
                band.Columns[mapName.NameProperty(d => d.NoiCap)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                band.Columns[mapName.NameProperty(d => d.NoiCap)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
                band.Columns[mapName.NameProperty(d => d.NoiCap)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
                band.Override.HeaderAppearance.TextHAlign = HAlign.Center;
                
                // Builds the name value list from _nhansu as it is at binding time; this is why
                // LoadDetail loads the register first.
                FormatProcess.GetValueListNhanSu(band.Columns["HoTen"], _nhansu, false);
                e.Layout.UseFixedHeaders = true;
                band.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
                BaseClass.FixGrid((UltraGrid)sender, true, false);
            }
            catch (Exception exception)
            {
                exception.ShowException();
            }
        }

        /// <summary>
        /// Frees the designer's component container when it was created, then lets the base control
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a top panel holds the title, the form number and the read-only batch,
        /// month and year boxes, while the grid fills the remaining area. This is also where the
        /// grid's AfterExitEditMode handler is attached.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtDot = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label4 = new Infragistics.Win.Misc.UltraLabel();
            this.txtNam = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label3 = new Infragistics.Win.Misc.UltraLabel();
            this.txtThang = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.label1 = new Infragistics.Win.Misc.UltraLabel();
            this.label2 = new Infragistics.Win.Misc.UltraLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.uG_HSB = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThang)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uG_HSB)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtDot);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.txtNam);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.txtThang);
            this.panel1.Controls.Add(this.ultraLabel2);
            this.panel1.Controls.Add(this.ultraLabel1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(864, 88);
            this.panel1.TabIndex = 22;
            // 
            // txtDot
            // 
            this.txtDot.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtDot.Font = new System.Drawing.Font("Times New Roman", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDot.Location = new System.Drawing.Point(302, 57);
            this.txtDot.Name = "txtDot";
            this.txtDot.ReadOnly = true;
            this.txtDot.Size = new System.Drawing.Size(50, 26);
            this.txtDot.TabIndex = 45;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Times New Roman", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(264, 61);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(32, 19);
            this.label4.TabIndex = 44;
            this.label4.Text = "Đợt:";
            // 
            // txtNam
            // 
            this.txtNam.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtNam.Font = new System.Drawing.Font("Times New Roman", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNam.Location = new System.Drawing.Point(513, 57);
            this.txtNam.Name = "txtNam";
            this.txtNam.ReadOnly = true;
            this.txtNam.Size = new System.Drawing.Size(53, 26);
            this.txtNam.TabIndex = 43;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Times New Roman", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(468, 61);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(39, 19);
            this.label3.TabIndex = 42;
            this.label3.Text = "Năm:";
            // 
            // txtThang
            // 
            this.txtThang.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtThang.Font = new System.Drawing.Font("Times New Roman", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtThang.Location = new System.Drawing.Point(412, 57);
            this.txtThang.Name = "txtThang";
            this.txtThang.ReadOnly = true;
            this.txtThang.Size = new System.Drawing.Size(50, 26);
            this.txtThang.TabIndex = 41;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Font = new System.Drawing.Font("Times New Roman", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(358, 61);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(48, 19);
            this.ultraLabel2.TabIndex = 40;
            this.ultraLabel2.Text = "Tháng:";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(207, 31);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(445, 24);
            this.ultraLabel1.TabIndex = 2;
            this.ultraLabel1.Text = "Danh sách người lao động";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Times New Roman", 16F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(342, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(175, 32);
            this.label1.TabIndex = 0;
            this.label1.Text = "HSB 13";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Times New Roman", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(718, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(108, 20);
            this.label2.TabIndex = 1;
            this.label2.Text = "Mẫu số: 13-HSB";
            // 
            // panel2
            // 
            this.panel2.AllowDrop = true;
            this.panel2.AutoScroll = true;
            this.panel2.AutoSize = true;
            this.panel2.Controls.Add(this.uG_HSB);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 88);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(864, 420);
            this.panel2.TabIndex = 23;
            // 
            // uG_HSB
            // 
            this.uG_HSB.AllowDrop = true;
            this.uG_HSB.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.uG_HSB.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.uG_HSB.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.uG_HSB.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.uG_HSB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uG_HSB.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uG_HSB.Location = new System.Drawing.Point(0, 0);
            this.uG_HSB.Name = "uG_HSB";
            this.uG_HSB.Size = new System.Drawing.Size(864, 420);
            this.uG_HSB.TabIndex = 22;
            this.uG_HSB.AfterExitEditMode += new System.EventHandler(this.Ug_HSB_AfterExitEditMode);
            // 
            // HSB_13
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "HSB_13";
            this.Size = new System.Drawing.Size(864, 508);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThang)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uG_HSB)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
