/*
 * Edits the 65-HD leave-certificate rows that belong to one parent record, named by IdRef, in an
 * editable grid. LoadDetail reads the rows for IdRef through the C65HD service into a table shaped
 * by GetTable. Editing any cell except Stt sets the hidden Check column on that row. SaveDetail
 * then sends rows with no database ID to Add, existing rows marked by Check to Update, and the ids
 * queued in IdDelete to Delete. IdRef must be set before LoadDetail, SaveDetail, Delete or
 * LocDuLieu run, because each of them parses it with int.Parse. GetTable, SaveDetail and the
 * layout handler all build column keys through _mapName, so those keys stay the same in every
 * place.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using Infragistics.Win.UltraWinGrid;
using System.Data;

using Domain = nhibernateCor.Domain;
using IService = nhibernateCor.IService;
using nhibernateHlp;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public partial class C65HD_959_VN : vBHXH.Base.FunctionControlHasGrid
    {
        readonly string _loai;
        readonly IService.Ihs_D01bTS_msService _thongtinHosoBhSrv;
        readonly IService.Ihs_C65HD_959Service _c65hd959_Srv;
        readonly ValidateHighlight _validateHighlight;
        DataTable _C65HD = new DataTable();
        readonly IService.IkykekhaiService _ikykekhaiService;
        readonly IService.Ins_hopdongService _nsHopdongSrv;
        /// <summary>
        /// Counter for the hidden IDCount column, set to 0 only in the constructor and raised by
        /// one for each new row, so rows added during this control's lifetime get distinct values
        /// (1, 2, 3…).
        /// </summary>
        int _keyRow;
        /// <summary>
        /// Keeps a copy of the list read by the most recent LoadDetail that returned at least one
        /// row; a call that returns no rows leaves the previous list in place.
        /// </summary>
        List<Domain.hs_C65HD_959> _dshsC65Hd959S = new List<Domain.hs_C65HD_959>();
        Dictionary<int, IList<Domain.hs_TK01TS_po>> _dictionaryhsChiTiet = new Dictionary<int, IList<Domain.hs_TK01TS_po>>();
        /// <summary>
        /// Turns property lambdas into property names, which serve as the grid's column keys, so a
        /// renamed domain property renames its column everywhere.
        /// </summary>
        PropertyDefault<Domain.hs_C65HD_959> _mapName = new PropertyDefault<Domain.hs_C65HD_959>();
        Dictionary<int, string> flagHoSoNS = new Dictionary<int, string>();
        //Biến lưu trữ danh sách
        List<Domain.hs_TK01TS_959_dt> listBackUp = new List<Domain.hs_TK01TS_959_dt>();

        /// <summary>
        /// Khai báo các biến khi nhận từ truyền từ ngoài vào
        /// </summary>
        public string Loai { get; set; }
        public int Thang { get; set; }
        public int Nam { get; set; }

        /// <summary>
        /// Subscribers receive a DataChangeEventArgs through the CustomHandler delegate declared at
        /// the end of the class.
        /// </summary>
        public event CustomHandler ChangeData;

        /// <summary>
        /// Khởi tạo constructor
        /// </summary>
        public C65HD_959_VN()
        {
            //Khởi tạo thành phầm của giao diện
            InitializeComponent();
            //Khai báo các servicer sử dụng
            _ikykekhaiService = IoC.Resolve<IService.IkykekhaiService>();
            _nsHopdongSrv = IoC.Resolve<IService.Ins_hopdongService>();
            _c65hd959_Srv = IoC.Resolve<IService.Ihs_C65HD_959Service>();
            #region rang buoc lưới
            // The designer file also subscribes ugDanhSach_InitializeLayout, so with this line the
            // handler runs twice for each InitializeLayout.
            this.ugDanhSach.InitializeLayout += new InitializeLayoutEventHandler(ugDanhSach_InitializeLayout);
            this.ugDanhSach.AfterCellUpdate += new CellEventHandler(uG_C65HD_AfterCellUpdate);
            this.ugDanhSach.InitializeRow += new InitializeRowEventHandler(uG_C65HD_InitializeRow);
            this.ugDanhSach.CellListSelect += new CellEventHandler(uG_C65HD_CellListSelect);
            this.ugDanhSach.ClickCellButton += new CellEventHandler(uG_C65HD_ClickCellButton);
            #endregion
            // thiết lập dsource cho lưới
            ugDanhSach.DataSource = GetTable();
            _keyRow = 0;
        }

        /// <summary>
        /// Returns true when the grid's table has no rows, or when KiemTraRong finds no non-empty
        /// cell. Returns false as soon as any cell has content, and also when the cast or the check
        /// throws.
        /// </summary>
        public override bool ValidateData()
        {
            try
            {
                var dtGrid1 = (DataTable) ugDanhSach.DataSource;
                //kiểm tra dòng dữ liệu trống
                if (!KiemTraRong(dtGrid1))
                {
                    return true;
                }
                return false;
            }
            catch(Exception ex)
            {
                FormatProcess.ShowException(ex,false,"");
                return false;
            }
        }

        /// <summary>
        /// Returns true if at least one cell in the table passes ConvertProcess.StrNotNullOrEmpty;
        /// an empty table returns false. The break ends only the scan of the current row, so the
        /// outer loop still goes on through the remaining rows.
        /// </summary>
        public bool KiemTraRong(DataTable dt)
        {
            var kq = false;
            if (dt.Rows.Count >= 1)
            {
                for (var i = 0; i < dt.Rows.Count; i++)
                {
                    for (var j = 0; j < dt.Columns.Count; j++)
                    {
                        if (ConvertProcess.StrNotNullOrEmpty(dt.Rows[i][j].ToString()))
                        {
                            kq = true;
                            break;
                        }
                    }
                }
            }
            return kq;
        }

        /// <summary>
        /// Lọc dữ liệu
        /// </summary>
        private void LocDuLieu()
        {
            try
            {
                // int.Parse throws if IdRef is null or not numeric; the catch shows that exception
                // instead of passing it to the caller.
                _ikykekhaiService.Getbykey(int.Parse(IdRef));
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }
        /// <summary>
        /// Ignores idRef and always returns a new empty list.
        /// </summary>
        public IList<Domain.hs_C65HD_959> GetList(int idRef)
        {
            return new List<Domain.hs_C65HD_959>();
        }
        /// <summary>
        /// Exceptions from LoadDetail are shown here rather than passed to the caller, although
        /// LoadDetail catches most of its own failures.
        /// </summary>
        protected override void LoadData()
        {
            try
            {
                LoadDetail();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }
        public override DataTable GetTable()
        {
            DataTable dt = new DataTable();
            // Column order matters: LoadDetail adds rows by position, so its value list must
            // follow exactly this order.
            DataColumn dataColumn = dt.Columns.Add("ID", typeof(int));
            dataColumn = dt.Columns.Add("Stt", typeof(string));
            dataColumn.Caption = "Stt";
            dataColumn = dt.Columns.Add(_mapName.NameProperty((Domain.hs_C65HD_959 x) => x.HoTen), typeof(string));
            dataColumn.Caption = "Họ tên";
            dataColumn = dt.Columns.Add(_mapName.NameProperty((Domain.hs_C65HD_959 x) => x.NgaySinh), typeof(string));
            dataColumn.Caption = "Ngày sinh";
            dataColumn = dt.Columns.Add(_mapName.NameProperty((Domain.hs_C65HD_959 x) => x.DonVi), typeof(string));
            dataColumn.Caption = "Chức danh công việc";
            dataColumn = dt.Columns.Add(_mapName.NameProperty((Domain.hs_C65HD_959 x) => x.LyDoNghiViec), typeof(string));
            dataColumn.Caption = "Lý do nghỉ việc";
            dataColumn = dt.Columns.Add(_mapName.NameProperty((Domain.hs_C65HD_959 x) => x.SoNgayNghi), typeof(string));
            dataColumn.Caption = "Số ngày nghỉ";
            dataColumn = dt.Columns.Add(_mapName.NameProperty((Domain.hs_C65HD_959 x) => x.TuNgay), typeof(DateTime));
            dataColumn.Caption = "Từ ngày";
            dataColumn = dt.Columns.Add(_mapName.NameProperty((Domain.hs_C65HD_959 x) => x.DenNgay), typeof(DateTime));
            dataColumn.Caption = "Đến ngày";
            dataColumn = dt.Columns.Add(_mapName.NameProperty((Domain.hs_C65HD_959 x) => x.QuyenSo), typeof(string));
            dataColumn.Caption = "Số sổ";
            dataColumn = dt.Columns.Add(_mapName.NameProperty((Domain.hs_C65HD_959 x) => x.So), typeof(string));
            dataColumn.Caption = "Số giấy";
            // IDCount and Check have no caption because InitializeLayout hides them. Check starts
            // at false and is what SaveDetail reads to decide whether an existing row is updated.
            dataColumn = dt.Columns.Add("IDCount", typeof(int));
            dataColumn = dt.Columns.Add("Check", typeof(bool));
            dataColumn.DefaultValue = false;
            return dt;
        }
        /// <summary>
        /// Load dữ liệu lên các control
        /// </summary>
        protected override void LoadDetail()
        {
            // IdDelete is reset on every load, so deletions queued before a reload are dropped.
            LoadComboBox();//Load lại các combobox trong control
            IdDelete = new List<int>();//Khởi tạo list ID Delete
            DataTable tablec65 = GetTable();
            try
            {
                var stt = 1;//Gán giá trị bắt đầu vào phần stt
                // With no parent id, the method returns before the data source is replaced, so the
                // grid keeps whatever it showed before.
                if (IdRef == null)
                    return;//Nếu ID ref trống thì thoát
                // int.Parse throws on a non-numeric IdRef; the catch below shows the error and the
                // grid is left unchanged.
                var listc65 = _c65hd959_Srv.GetAll_hs_C65HD_dt_ByIDRef(int.Parse(IdRef));//Lấy danh sách theo IDRef
                if (listc65.Count > 0)//Nếu số lượng lớn hơn 0
                {
                    _dshsC65Hd959S = listc65.ToList();//Thêm danh sách listc65 vào danh sách load lên tạm thời
                    //Lặp lại qua từng người trong danh sách
                    foreach (var item in listc65)
                    {
                        //Add giá trị vào datatable tạm thời
                        tablec65.Rows.Add(item.ID, stt, item.HoTen, item.NgaySinh, item.DonVi, item.LyDoNghiViec, item.SoNgayNghi, ConvertProcess.ConvertCultureVNFix( item.TuNgay), ConvertProcess.ConvertCultureVNFix(item.DenNgay),item.QuyenSo,item.So, false);
                        // Stt is display numbering only, 1 to N in the order the service returns
                        // the rows; it is not saved back.
                        stt++;//Tăng giá trị lên để đếm số lượng
                    }
                }
                LocDuLieu();
                ugDanhSach.DataSource = tablec65;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }
        /// <summary>
        /// Lưu dữ liệu
        /// </summary>
        protected override bool SaveDetail()
        {
            try
            {
                //Khai báo 2 list để lưu dữ liệu
                var listAdd = new List<Domain.hs_C65HD_959>();
                var listUpdate = new List<Domain.hs_C65HD_959>();
                //Lặp lại qua từng dòng của lưới 
                foreach (var row in ugDanhSach.Rows)
                {
                    Domain.hs_C65HD_959 objHopdong = null;
                    //Khởi tạo ra 1 đối tượng các để gán giá trị đầu vào
                    var entity = new Domain.hs_C65HD_959
                    {
                        IdRef = int.Parse(IdRef),
                        ID = int.Parse(string.IsNullOrEmpty(row.Cells["ID"].Value.ToString()) ? "0" : row.Cells["ID"].Value.ToString()),
                        HoTen = row.Cells[_mapName.NameProperty((Domain.hs_C65HD_959 p) => p.HoTen)].Value.ToString(),
                        NgaySinh = row.Cells[_mapName.NameProperty((Domain.hs_C65HD_959 p) => p.NgaySinh)].Value.ToString(),
                        DonVi = row.Cells[_mapName.NameProperty((Domain.hs_C65HD_959 p) => p.DonVi)].Value.ToString(),
                        LyDoNghiViec = row.Cells[_mapName.NameProperty((Domain.hs_C65HD_959 p) => p.LyDoNghiViec)].Value.ToString(),
                        SoNgayNghi = row.Cells[_mapName.NameProperty((Domain.hs_C65HD_959 p) => p.SoNgayNghi)].Value.ToString(),
                        TuNgay = row.Cells[_mapName.NameProperty((Domain.hs_C65HD_959 p) => p.TuNgay)].Value.ToString(),
                        DenNgay = row.Cells[_mapName.NameProperty((Domain.hs_C65HD_959 p) => p.DenNgay)].Value.ToString(),
                        QuyenSo = row.Cells[_mapName.NameProperty((Domain.hs_C65HD_959 p) => p.QuyenSo)].Value.ToString(),
                        So = row.Cells[_mapName.NameProperty((Domain.hs_C65HD_959 p) => p.So)].Value.ToString(),
                    };
                    objHopdong = entity;//Gán lại đối tượng entity theo object hopdong
                    //Kiểm tra ID, kiểm tra dòng dữ liệu còn tồn tại => Thêm vào danh sách update
                    if (objHopdong.ID > 0 && (bool)row.Cells["Check"].Value)
                        listAdd.Add(objHopdong);
                    //Nếu ID == 0 thi thêm vào danh sách thêm mới
                    else if (!(objHopdong.ID > 0))
                        listUpdate.Add(objHopdong);
                }
                if (listUpdate.Count > 0)//Nếu số lượng chờ thêm mớ
                {
                    foreach (var item in listUpdate)//Lặp lại qua từng phần tử của update 
                    {
                         //Không rỗng-> thêm mới đối tượng
                        if (item.HoTen != null && !string.IsNullOrEmpty(item.HoTen.ToString()))
                            _c65hd959_Srv.Add_hs_C65HD_959(item);
                    }
                }
                //Lặp lại qua của từng phần tử của danh sách thêm 
                foreach (var item in listAdd)
                {
                    //Update giá trị đổi và ID vào DB
                    _c65hd959_Srv.Update_hs_C65HD_959(item);
                }
                // Sends the ids queued by DeleteRow, which DeleteRow has already sent once to the
                // service.
                if (IdDelete.Count > 0)//Danh sách xóa lớn hơn 0
                {
                    _c65hd959_Srv.Delete(IdDelete);//Xóa đối tượng có ID trong danh sách IDdelete
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
                return false;
            }
            return true;
        }
        /// <summary>
        /// Deletes every 65-HD row stored under the current IdRef in one call, not only the rows
        /// shown in the grid.
        /// </summary>
        protected override bool Delete()
        {
            var success = true;
            try
            {
                _c65hd959_Srv.DeleteByIdRef(int.Parse(IdRef));
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Removes the selected rows, or, when no row is selected, the row of the active cell.
        /// Database ids greater than 0 are queued in IdDelete, and the queued ids are deleted
        /// through the service right away. Rows with no database id just leave the grid.
        /// </summary>
        protected override bool DeleteRow()
        {
            try
            {
                if (ugDanhSach.Selected.Rows.Count > 0)
                {
                    var lstRow = new List<UltraGridRow>();
                    foreach (var item in ugDanhSach.Selected.Rows)
                    {
                        var stringID = item.Cells["ID"].Value.ToString();
                        var ID = int.Parse(string.IsNullOrEmpty(stringID) ? "0" : stringID);
                        if (ID > 0)
                            IdDelete.Add(ID);
                        lstRow.Add(item);
                    }
                    // The selection is rebuilt from lstRow so that DeleteSelectedRows acts on
                    // exactly the rows whose ids were collected; passing false deletes them
                    // without a confirmation prompt.
                    ugDanhSach.Selected.Rows.Clear();
                    ugDanhSach.Selected.Rows.AddRange(lstRow.ToArray());
                    ugDanhSach.DeleteSelectedRows(false);
                }
                else if (ugDanhSach.ActiveCell != null)
                {
                    var stringID = ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index].Cells["ID"].Value.ToString();
                    var ID = int.Parse(string.IsNullOrEmpty(stringID) ? "0" : stringID);
                    if (ID > 0)
                        IdDelete.Add(ID);
                    ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index].Delete(false);
                }
                if (IdDelete.Count > 0)
                {
                    // IdDelete is not cleared here, so a later DeleteRow or SaveDetail sends these
                    // ids again until LoadDetail resets the list.
                    _c65hd959_Srv.Delete(IdDelete);
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
                return false;
            }

            return true;
        }
        protected override bool InsertRow()
        {
            var row = ugDanhSach.DisplayLayout.Bands[0].AddNew();//Thêm 1 bước nhảy vào lưới
            row.Cells["ID"].Value = 0;//Gán giá trị ID = 0
            var cell = row.Cells["IDCount"];
            // Pre-increment makes the first added row get 1, the second 2, and so on.
            cell.Value = ++_keyRow;//Gán giá trị stt -> đếm số thứ tự của các bước nhảy
            Stt();
            return true;
        }
        /// <summary>
        /// Works on the separate _C65HD table rather than the grid's data source, but shares the
        /// _keyRow counter with InsertRow.
        /// </summary>
        protected bool InsertRowDT()
        {
            var row = _C65HD.NewRow();//Thêm 1 bước nhảy vào datatable
            row["ID"] = 0;//Gán giá trị ID = 0
            row["IDCount"] = ++_keyRow;//Gán giá trị stt -> đếm số thứ tự của các bước nhảy
            _C65HD.Rows.Add(row);
            return true;
        }
        public override void FocusElement()
        {
            if (ugDanhSach.Rows.Count() > 0)
            {
                // Cell index 2 is HoTen, because ID and Stt come first in GetTable; edit mode
                // opens on the first row's name.
                ugDanhSach.Rows[0].Cells[2].Activate();
                ugDanhSach.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);

            }
        }

        public void LoadComboBox()
        {
            try
            {

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        #region Event
        private void lblinkxuatdulieu_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Exports the grid's current contents to Excel, passing the name HanhChanhQuanTri.
            FormatProcess.ExportDataToExcel(ugDanhSach, "HanhChanhQuanTri");
        }

        private void uG_C65HD_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            // Turns off the grid's own confirmation message when rows are deleted.
            e.DisplayPromptMsg = false;
        }

        private void uG_C65HD_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {


        }

        private void frm_Closed(object sender, EventArgs e)
        {
            try
            {

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }
        private void uG_C65HD_ClickCellButton(object sender, CellEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }
        private void uG_C65HD_AfterCellUpdate(object sender, CellEventArgs e)
        {
            try
            {
                // Marks a row as changed, so that SaveDetail updates it. Setting Check raises this
                // event again for the Check cell, but by then Check is already true, so the change
                // does not repeat.
                if (e.Cell != null && e.Cell.Column.Key != "Stt"
                    && !string.IsNullOrEmpty(e.Cell.Row.Cells["Check"].Value.ToString())
                    && !(bool)e.Cell.Row.Cells["Check"].Value)
                    e.Cell.Row.Cells["Check"].Value = true;
                
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        private void uG_C65HD_CellListSelect(object sender, CellEventArgs e)
        {
            try
            {

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }
        #endregion

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Hides the key and bookkeeping columns, sets minimum widths on the data columns, and
            // applies FormatProcess.FormatTien to the SoNgayNghi and NgaySinh columns before
            // BaseClass.FixGrid runs on the grid.
            UltraGridBand band = e.Layout.Bands[0];
            band.Columns["ID"].Hidden = true;
            band.Columns["Check"].Hidden = true;
            band.Columns["IDCount"].Hidden = true;
            band.Columns[_mapName.NameProperty((Domain.hs_C65HD_959 x) => x.NgaySinh)].MinWidth = 150;
            band.Columns[_mapName.NameProperty((Domain.hs_C65HD_959 x) => x.DonVi)].MinWidth = 250;
            band.Columns[_mapName.NameProperty((Domain.hs_C65HD_959 x) => x.LyDoNghiViec)].MinWidth = 400;
            band.Columns[_mapName.NameProperty((Domain.hs_C65HD_959 x) => x.SoNgayNghi)].MinWidth = 150;
            FormatProcess.FormatTien(band.Columns[_mapName.NameProperty((Domain.hs_C65HD_959 x) => x.SoNgayNghi)]);
            band.Columns[_mapName.NameProperty((Domain.hs_C65HD_959 x) => x.TuNgay)].MinWidth = 150;
            band.Columns[_mapName.NameProperty((Domain.hs_C65HD_959 x) => x.DenNgay)].MinWidth = 150;
            band.Columns[_mapName.NameProperty((Domain.hs_C65HD_959 x) => x.QuyenSo)].MinWidth = 150;
            band.Columns[_mapName.NameProperty((Domain.hs_C65HD_959 x) => x.So)].MinWidth = 150;
            FormatProcess.FormatTien(band.Columns[_mapName.NameProperty((Domain.hs_C65HD_959 x) => x.NgaySinh)]);
            BaseClass.FixGrid((UltraGrid)sender, true);
        }

        /// <summary>
        /// Event data for CustomHandler: the row, an id, a state value and the D02/TK01 field map,
        /// which each new instance takes from Mapping_D02_TK01_959.mapping.
        /// </summary>
        public class DataChangeEventArgs : EventArgs
        {
            public Dictionary<string, string> dicMap_TK01_D02;
            public Guid IDTK01_D02 { get; set; }
            public UltraGridRow ultraGridRow { get; set; }
            public sdenum.TrangThai trangthai { get; set; }

            public DataChangeEventArgs()
            {
                dicMap_TK01_D02 = Mapping_D02_TK01_959.mapping;
            }
        }

        public delegate void CustomHandler(object sender, DataChangeEventArgs dataChange);
    }
}
