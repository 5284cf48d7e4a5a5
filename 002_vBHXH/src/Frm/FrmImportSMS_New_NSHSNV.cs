/*
 * Backs a Windows Forms screen that shows staff records in an Infragistics grid and checks them
 * while the user edits. The constructor loads the province, district, commune and hospital value
 * lists, resolves the staff, department, salary, position and labour-contract services from IoC,
 * creates an empty column-validation map and attaches the grid error handlers. When an edit in the
 * CMT or MaSoBHXH column ends, the row is compared with the other rows of the grid's DataTable,
 * and the first duplicate found is marked with a column error. Properties expose the file name,
 * SMS flag, department code, validity flag, contract record and a static result list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using qualaza;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.Frm
{
    public partial class FrmImportSMS_New_NSHSNV : FGiaoDienMau
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _fileName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _importFromSMS;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _maPhongBan;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _validData;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static List<ns_hosonhansu> _listResult;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IDictionary<string, InputType> _inputValidate;
        private readonly ValidateHighlight _validateHighlight;
        private readonly Ins_hosonhansuService _ns_hosonhansuSrv;
        private readonly Ins_phongbanService _Ins_phongbanService;
        private readonly Ins_hosonhansu_LuongService _ns_luongService;
        private readonly Ins_chucvuService _ns_chucvuService;
        private List<dm_huyen> dmHuyen;
        private List<dm_xa> dmXa;
        private List<dm_benhvien> dmBenhVien;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ns_hosonhansu_HDLD _hosonhansuHdld;
        private IValueList _vlst_dmTinhAll;
        private IValueList _vlst_dmHuyenAll;
        private IValueList _vlst_dmXaAll;
        private IValueList _vlst_dmBenhVienAll;
        private readonly Ins_hosonhansu_HDLDService _ns_hdldService;
        /// <summary>
        /// Turns property lambdas into the column keys that are compared against ugDanhSach
        /// columns, such as those for CMT and MaSoBHXH.
        /// </summary>
        private PropertyDefault<ns_hosonhansu> map = new PropertyDefault<ns_hosonhansu>();
        private PropertyDefault<ns_hosonhansu_Luong> map_Luong = new PropertyDefault<ns_hosonhansu_Luong>();
        private Hashtable temp = new Hashtable();
        private IContainer components = null;
        private Panel panel4;
        private Panel panel2;
        private UltraPanel ultraPanel2;
        private UltraButton btSelectFile;
        private UltraButton btSave;
        private UltraLabel ultraLabel1;
        private UltraGrid ugDanhSach;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FrmImportSMS_New_NSHSNV()
        {
            // The value lists are built before InitializeComponent runs; the services and grid
            // handlers are set up after it.
            this._vlst_dmTinhAll = Base.CaseClass.VlstTinhsAll();
            this._vlst_dmHuyenAll = Base.CaseClass.Vlstdm_huyenAlls2();
            this._vlst_dmXaAll = Base.CaseClass.Vlstdm_xaAlls2();
            this._vlst_dmBenhVienAll = Base.CaseClass.GetVlstdm_benhvienAlls2(null);
            this.InitializeComponent();
            this._ns_hosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
            this._Ins_phongbanService = IoC.Resolve<Ins_phongbanService>();
            this._ns_luongService = IoC.Resolve<Ins_hosonhansu_LuongService>();
            this._ns_chucvuService = IoC.Resolve<Ins_chucvuService>();
            this._ns_hdldService = IoC.Resolve<Ins_hosonhansu_HDLDService>();
            this._validateHighlight = new ValidateHighlight();
            // Starts empty; AddValidate fills it one column at a time.
            this.InputValidate = new Dictionary<string, InputType>();
            // The handlers are attached after InitializeComponent, so ugDanhSach is only used once
            // the designer setup has run.
            this.ugDanhSach.InitializeLayout += new InitializeLayoutEventHandler(this.ugDanhSach_InitializeLayout);
            this.ugDanhSach.Error += new ErrorEventHandler(this.ugDanhSach_Error);
            this.ugDanhSach.CellDataError += new CellDataErrorEventHandler(this.ugDanhSach_CellDataError);
        }
        /// <summary>
        /// Xử lý khi phát sinh lỗi cuả cell bất kỳ trong lưới danh sách
        /// </summary>
        /// <param name="sender">Đối tượng gọi</param>
        /// <param name="e">Sự kiện hit vào cell</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ugDanhSach_Error(object sender, ErrorEventArgs e)
        {
            // Only multi-cell operation errors are handled here; any other error type is left to
            // the grid.
            if (e.ErrorType == ErrorType.MultiCellOperation)
            {
                UltraGridCell errorCell = e.MultiCellOperationErrorInfo.ErrorCell;
                // Cancelling stops the grid from showing its own message for this error.
                e.Cancel = true;
                // The warning appears only when the failing cell lies in the same row as the last
                // selected cell, so errors in other rows of the selection are cancelled silently.
                if (this.ugDanhSach.Selected.Cells.Count > 0 && errorCell != null && errorCell.Row.Index == this.ugDanhSach.Selected.Cells[this.ugDanhSach.Selected.Cells.Count - 1].Row.Index)
                {
                    e.ErrorText = "Lỗi chọn phải ô ghi lỗi, để không phải chọn đúng ô ghi lỗi dòng này sẽ bị lỗi liên tục !";
                    MessageBox.Show(e.ErrorText, "Thông báo lỗi", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }
        /// <summary>
        /// Sự kiện phát sinh khi có giá trị bất kỳ bị lỗi trong dataSource của lưới dus liệu
        /// </summary>
        /// <param name="sender">Đối tượng gọi</param>
        /// <param name="e">Sự kiện phát sinh</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ugDanhSach_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            try
            {
                // Turning off RaiseErrorEvent keeps bad cell values from reaching
                // ugDanhSach_Error. Leaving edit mode lets the user move on rather than being held
                // in the invalid cell.
                e.RaiseErrorEvent = false;
                e.StayInEditMode = false;
            }
            catch (Exception ex)
            {
                // Any failure while setting the flags is reported without closing the form.
                FormatProcess.ShowException(ex, false, "");
            }
        }

        /// <summary>
        /// Kiểm tra mã số bảo hiểm xã hội khi thay đổi giá trị trong ô
        /// </summary>
        /// <param name="sender">Đổi tượng thực hiện</param>
        /// <param name="e">Sự kiện phát sinh</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ugDanhSach_AfterExitEditMode(object sender, EventArgs e)
        {
            // Nothing is checked when no cell is active, since every lookup below starts from the
            // active cell's row.
            if (this.ugDanhSach.ActiveCell != null)
            {
                // Grid row positions are used directly as indexes into this DataTable, so the
                // check relies on the grid showing the table's rows in their own order.
                DataTable dataSource1 = this.ugDanhSach.DataSource as DataTable;
                // Only edits to the CMT or MaSoBHXH column start a duplicate check; edits to other
                // columns leave the errors as they are.
                if (this.ugDanhSach.ActiveCell.Column.Key.Equals(map.NameProperty(x => x.CMT)) || this.ugDanhSach.ActiveCell.Column.Key.Equals(map.NameProperty(x => x.MaSoBHXH)))
                {
                    // Stays true while no duplicate has been found. If it is still true after the
                    // scan, earlier errors on the row are cleared.
                    bool flag = true;
                    object maSoBHXH = this.ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(x => x.MaSoBHXH)].Value;
                    object cmt = this.ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(x => x.CMT)].Value;
                    // A non-empty MaSoBHXH is the key that gets compared; the CMT is compared only
                    // when the row has no MaSoBHXH.
                    if (maSoBHXH != null && ((maSoBHXH != null ? maSoBHXH.ToString().Length : 0) > 0))
                    {
                        int index = 0;
                        for (; index < this.ugDanhSach.Rows.Count; ++index)
                        {
                            // The active row and rows carrying a RowError are skipped. Column
                            // errors alone leave RowError empty, so a row marked by this handler
                            // still counts as a comparison target.
                            if (this.ugDanhSach.ActiveCell.Row.Index != index && dataSource1.Rows[index].RowError.Length == 0)
                            {
                                object otherValue = this.ugDanhSach.Rows[index].Cells[map.NameProperty(x => x.MaSoBHXH)].Value;
                                if (otherValue != null && !ConvertProcess.StrIsNullOrEmpty(otherValue.ToString()) && maSoBHXH.ToString().Equals(otherValue.ToString()))
                                {
                                    DataRow dataRow = dataSource1.Rows[this.ugDanhSach.ActiveCell.Row.Index];
                                    string columnName = map.NameProperty(x => x.MaSoBHXH);
                                    // Row numbers in the message are 1-based: a match at index 2
                                    // gives the text "dòng số 3".
                                    string error = "Mã số bảo hiểm dòng số " + (index + 1).ToString();
                                    dataRow.SetColumnError(columnName, error);
                                    // Emptying RowError keeps this row from being skipped by the
                                    // RowError test when other rows are checked, while the column
                                    // error still marks the cell.
                                    dataSource1.Rows[this.ugDanhSach.ActiveCell.Row.Index].RowError = "";
                                    // Only the first match is reported; the loop stops here.
                                    flag = false;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        int index = 0;
                        for (; index < this.ugDanhSach.Rows.Count; ++index)
                        {
                            // Skips the active row, rows with a RowError and rows that have their
                            // own MaSoBHXH, so a CMT is only matched between rows that both lack
                            // an insurance number.
                            if (this.ugDanhSach.ActiveCell.Row.Index == index || dataSource1.Rows[index].RowError.Length != 0 || (this.ugDanhSach.Rows[index].Cells[map.NameProperty(x => x.MaSoBHXH)].Value != null && this.ugDanhSach.Rows[index].Cells[map.NameProperty(x => x.MaSoBHXH)].Value.ToString().Length > 0))
                                continue;
                            object otherValue = this.ugDanhSach.Rows[index].Cells[map.NameProperty(x => x.CMT)].Value;
                            // A null or empty CMT on either side never counts as a duplicate.
                            if (otherValue != null && !ConvertProcess.StrIsNullOrEmpty(otherValue.ToString()) && cmt != null && cmt.ToString().Equals(otherValue.ToString()))
                            {
                                // Existing errors on the active row are cleared first, so the CMT
                                // message replaces any earlier one.
                                dataSource1.Rows[this.ugDanhSach.ActiveCell.Row.Index].ClearErrors();
                                DataRow dataRow = dataSource1.Rows[this.ugDanhSach.ActiveCell.Row.Index];
                                string columnName = map.NameProperty(x => x.CMT);
                                string error = "CMT dòng số " + (index + 1).ToString();
                                dataRow.SetColumnError(columnName, error);
                                dataSource1.Rows[this.ugDanhSach.ActiveCell.Row.Index].RowError = "";
                                flag = false;
                                break;
                            }
                        }
                    }
                    // With no duplicate found, the row's cell appearance and all its errors are
                    // reset. This undoes a mark set by an earlier edit once the value becomes
                    // unique.
                    if (flag)
                    {
                        this.ugDanhSach.ActiveCell.Row.CellAppearance.Reset();
                        dataSource1.Rows[this.ugDanhSach.ActiveCell.Row.Index].ClearErrors();
                    }
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddValidate(string nameColumn, InputType typeValidate)
        {
            // A column that is already registered keeps its first input type. Later calls for the
            // same key are ignored, so Add never meets a duplicate key.
            if (InputValidate.ContainsKey(nameColumn))
                return;
            InputValidate.Add(nameColumn, typeValidate);
        }

        public string FileName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _fileName; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _fileName = value; }
        }

        public bool ImportFromSMS
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _importFromSMS; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _importFromSMS = value; }
        }

        public string MaPhongBan
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _maPhongBan; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _maPhongBan = value; }
        }

        /// <summary>
        /// Readable from outside, but settable only inside this form.
        /// </summary>
        public bool ValidData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _validData; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set { _validData = value; }
        }

        /// <summary>
        /// Static accessor over _listResult, readable without an instance of the form.
        /// </summary>
        public static List<ns_hosonhansu> listResult
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _listResult; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set { _listResult = value; }
        }

        public IDictionary<string, InputType> InputValidate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _inputValidate; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _inputValidate = value; }
        }

        /// <summary>
        /// Exposes the labour-contract record held in _hosonhansuHdld to callers of the form.
        /// </summary>
        public ns_hosonhansu_HDLD _nsHosonhansuHdld
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _hosonhansuHdld; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _hosonhansuHdld = value; }
        }
    }
}
