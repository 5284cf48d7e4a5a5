using System;
using System.Collections.Generic;
using System.Linq;
using qualaza;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using nhibernateCor.Domain;
using vBHXH.Frm;
using System.Data;
using nhibernateCor.IService;
using vBHXH.Utils;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using vBHXH.FrmUserControl;
using System.Reflection;
namespace vBHXH.Base
{
    public class FunctionControlHasGrid : FunctionControl
    {
        public nhibernateCor.IService.Ins_hosonhansuService _nsHosonhansuSrv;
        public IkykekhaiService _ikykekhaiService;
        public Ins_hosonhansu_GiaDinhService _nsgiadinhsrv;
        public IThanhVien_595Service _thanhvienSrv;
        public Ins_hosonhansu_LuongService _nsHosonhansu_LuongSrv;
        public Ins_hosonhansu_HDLDService _ns_hdldService;
        public List<int> IdDelete;
        public Dictionary<string, InputType> InputValidate { get; set; }
        public IDictionary<string, string> MapTableName { get; set; }
        public bool TrangThaiShowTK01 { get; set; }

        public List<ThanhVien_595> listThanhVien;
        public List<ns_hosonhansu> _lstNhanSu;
        public List<ThanhVien_595> listTV;
        public List<int> DanhSachTVDelete;

        public bool issaved { get; set; }
        public event ErrorHandler TabError;
        public bool FirstLoad { get; set; }
        public string ThongTinCongTyID
        {
            get
            {
                return DangNhap.ThongTinCongTy != null ? DangNhap.ThongTinCongTy.ID : string.Empty;
            }
            private set { }
        }

        public bool IsWrapRowInGrid;
        private string key2;
        public Regex regexHoTen;
        public List<string> lstNgayNghiTuan;

        public FunctionControlHasGrid()
        {
            IdDelete = new List<int>();
            listThanhVien = new List<ThanhVien_595>();
            DanhSachTVDelete = new List<int>();
            IsWrapRowInGrid = false;
            issaved = true;
            regexHoTen = new Regex(@"[^.\p{Lu}\p{Ll}\p{Lt}\p{Lo}\p{Nd}\p{L}\p{Mn}\p{Pc}\p{Pd}\s]");
            lstNgayNghiTuan = new List<string>() { "2020-01-02T00:00:00", "2020-01-09T00:00:00", "2020-01-16T00:00:00", "2020-01-23T00:00:00", "2020-01-30T00:00:00", "2020-01-06T00:00:00", "2020-01-13T00:00:00" };
            FirstLoad = true;
            listkey = new List<string>();
        }

        public virtual bool HasData()
        {
            return false;
        }
        public virtual void ChangeData(DataRow row, bool check, int type = 0)
        {

        }

        public virtual void TabUnCheckHadData()
        {

        }

        public virtual void SaoChep(bool KhongXoa, List<SaoChepC70A> list, int IdSapChep)
        {

        }

        public virtual void CleanData()
        {

        }

        public void SetDotThangNam(int Dot, int Thang, int Nam)
        {
            this.Dot = Dot;
            this.Thang = Thang;
            this.Nam = Nam;
        }

        public virtual void HideCollumn(string key, bool state)
        {

        }

        protected void Add_Validate(string nameColumn, InputType typeValidate)
        {
            if (InputValidate == null) InputValidate = new Dictionary<string, InputType>();
            if (!InputValidate.ContainsKey(nameColumn)) InputValidate.Add(nameColumn, typeValidate);
        }

        public List<string> listkey;
        /// <summary>The members' columns that GetThanhVien_595 reads, for a load's table.</summary>
        protected static readonly string[] CotThanhVien_595 = new string[] { "ten_chu_ho", "ma_so_bhxh", "ctht", "dmngaysinh", "matinhks", "mahuyenks", "maxaks", "gioi_tinh", "moi_quan_he", "so_ho_chieu", "ghi_chu", "quoc_tich", "dan_toc", "dchkks", "nguoi_tham_gia" };
        public bool GetThanhVien_595(DataRow row, ThanhVien_595 tv, List<string> listkey, string Id_Map)
        {
            if (!string.IsNullOrEmpty(row["ten_chu_ho"].ToString()))
            {
                key2 = RanDomGuid(listkey);
                listkey.Add(key2);
                tv.HoTen = row["ten_chu_ho"].ToString();
                if (!string.IsNullOrEmpty(row["ma_so_bhxh"].ToString()))
                {
                    tv.MaSoBHXH = row["ma_so_bhxh"].ToString();
                }
                if (!string.IsNullOrEmpty(row["ctht"].ToString()))
                {
                    tv.CCNS = row["ctht"].ToString();
                }
                DateTime? ngs = !ConvertProcess.StrIsNullOrEmpty(row["dmngaysinh"].ToString()) ? DateTime.Parse(row["dmngaysinh"].ToString()) : (DateTime?)null;
                if (ngs != null)
                {
                    if (!ConvertProcess.IsNullOrEmpty(tv.CCNS))
                    {
                        if (tv.CCNS == "15")
                            tv.NgaySinh = string.Format("01/01/{0}", ngs.Value.Year);
                        else if (tv.CCNS == "0")
                            tv.NgaySinh = string.Format("{0}/{1}", ngs.Value.Month, ngs.Value.Year);
                        else
                            tv.NgaySinh = ngs.Value.ToString("dd/MM/yyyy");
                    }
                    else
                        tv.NgaySinh = ngs.Value.ToString("dd/MM/yyyy");
                }
                if (!string.IsNullOrEmpty(row["matinhks"].ToString()))
                {
                    tv.MaTinh_KS = row["matinhks"].ToString();
                }
                if (!string.IsNullOrEmpty(row["mahuyenks"].ToString()))
                {
                    tv.MaHuyen_KS = row["mahuyenks"].ToString();
                }
                if (!string.IsNullOrEmpty(row["maxaks"].ToString()))
                {
                    tv.MaXa_KS = row["maxaks"].ToString();
                }
                if (!string.IsNullOrEmpty(row["gioi_tinh"].ToString()))
                {
                    tv.GioiTinh = row["gioi_tinh"].ToString();
                }
                if (!string.IsNullOrEmpty(row["moi_quan_he"].ToString()))
                {
                    tv.MoiQuanHe = row["moi_quan_he"].ToString();
                }
                if (!string.IsNullOrEmpty(row["so_ho_chieu"].ToString()))
                {
                    tv.CMND = row["so_ho_chieu"].ToString();
                }
                if (!string.IsNullOrEmpty(row["ghi_chu"].ToString()))
                {
                    tv.GhiChu = row["ghi_chu"].ToString();
                }
                if (!string.IsNullOrEmpty(row["quoc_tich"].ToString()))
                {
                    tv.QuocTich = row["quoc_tich"].ToString();
                }
                if (!string.IsNullOrEmpty(row["dan_toc"].ToString()))
                {
                    tv.DanToc = row["dan_toc"].ToString();
                }
                if (!string.IsNullOrEmpty(row["dchkks"].ToString()))
                {
                    tv.DiaChiDK_KS = row["dchkks"].ToString();
                }
                if (!string.IsNullOrEmpty(row["nguoi_tham_gia"].ToString()))
                {
                    tv.NguoiThamGia = row["nguoi_tham_gia"].ToString();
                }
                else
                    tv.NguoiThamGia = "0";
                tv.Id_TK01 = Id_Map;
                tv.IdThanhVien = key2;
                tv.IdRef = int.Parse(IdRef);
                return true;
            }
            else
                return false;
        }

        protected void Map_Column(string nameColumn, string nameProperty)
        {
            if (MapTableName == null) MapTableName = new Dictionary<string, string>();
            if (!MapTableName.ContainsKey(nameColumn)) MapTableName.Add(nameColumn, nameProperty);
        }

        public virtual DataTable GetTable()
        {
            return null;
        }

        public string RanDomGuid(List<string> listkey)
        {
            string key;
            while (true)
            {
                Random rd = new Random();
                var rand_num = rd.Next(0, int.MaxValue);
                key = string.Format("{0}", rand_num);
                if (!listkey.Exists(delegate(string s) { return s == key; }))
                {
                    break;
                }
            }
            return key;
        }
        protected virtual void LoadMaster() { }

        #region Nhan su
        public bool isSaveProvisional(int idref)
        {
            bool validState = false;
            _ikykekhaiService = nhibernateHlp.IoC.Resolve<IkykekhaiService>();
            kykekhai kykhai = _ikykekhaiService.ThongTinKykekhai(idref);
            if (kykhai.TrangThai != 2)
            {
                validState = true;
            }
            return validState;
        }
        #endregion Nhan su

        #region Xử lý nghiệp vụ

        protected virtual void LoadDetail() { }
        protected virtual void LoadDetailD02() { }
        protected override void LoadData()
        {
            if (IdRef == null)
                return;
            LoadMaster();
            IdDelete = new List<int>();
            LoadDetail();
            Stt();
        }
        protected override void LamMoiTabD02()
        {
            if (IdRef == null)
                return;
            LoadMaster();
            IdDelete = new List<int>();
            LoadDetailD02();
            Stt();
        }
        protected virtual bool SaveMaster()
        {
            return true;
        }
        protected virtual bool SaveDetail()
        {
            return true;
        }
        protected override bool Save()
        {
            return (SaveDetail() && SaveMaster());
        }

        protected virtual void Stt() { }
        #endregion Xử lý nghiệp vụ

        protected virtual bool DeleteRow()
        {
            return false;
        }
        protected virtual bool DeleteRow(string idLienKet)
        {
            return false;
        }
        /// <summary>
        /// Takes a deleted row's household members (by its ID_TK01) out of listThanhVien; a stored one is
        /// deleted at the next save.
        /// </summary>
        protected void XoaThanhVienCuaDong(UltraGridRow row)
        {
            foreach (var c in listThanhVien.Where(b => b.Id_TK01 == row.Cells["ID_TK01"].Value.ToString()).ToList())
            {
                if (c.ID > 0)
                {
                    DanhSachTVDelete.Add(c.ID);
                }
                listThanhVien.Remove(c);
            }
        }
        protected virtual bool InsertRow()
        {
            return true;
        }
        protected virtual bool InsertRow(Dictionary<string, string> itemValue)
        {
            return true;
        }

        protected void ActivateCell(UltraGrid grid, int indexRow, int indexColumn)
        {
            if (grid.Rows.Count > 0)
            {
                grid.Rows[indexRow].Cells[indexColumn].Activate();
                grid.PerformAction(UltraGridAction.EnterEditMode);
            }
        }
        protected void ActivateCell(UltraGrid grid, int indexRow, string nameColumn)
        {
            grid.Rows[indexRow].Cells[nameColumn].Activate();
            grid.PerformAction(UltraGridAction.EnterEditMode);
        }

        #region ĐIỀU KHIỂN CÁC PHÍM
        /// <summary>
        /// F11: Xóa dòng
        /// </summary>
        /// <returns></returns>
        public virtual bool XoaDong()
        {
            bool kq = DeleteRow();
            Stt();
            return kq;
        }
        public virtual bool XoaDong(string idLienKet)
        {
            bool kq = DeleteRow(idLienKet);
            Stt();
            return kq;
        }
        public bool Keys_F11()
        {
            return XoaDong();
        }
        /// <summary>
        /// Insert: Thêm dòng
        /// </summary>
        /// <returns></returns>
        public virtual bool KeyInsert()
        {
            bool kq = InsertRow();
            Stt();
            return kq;
        }
        public virtual bool KeyInsert(Dictionary<string, string> itemValue)
        {
            bool kq = InsertRow(itemValue);
            Stt();
            return kq;
        }
        public bool Keys_Insert()
        {
            return KeyInsert();
        }
        public bool Keys_Insert(Dictionary<string, string> itemValue)
        {
            return KeyInsert(itemValue);
        }

        public virtual void FocusElement()
        {

        }
        #endregion ĐIỀU KHIỂN CÁC PHÍM

        #region SỬ LÝ GRID
        protected void DeleteRowGrid(UltraGrid grid)
        {
            DeleteRowGrid(grid, 0);
        }
        protected void DeleteRowGrid(UltraGrid grid, int indexColumnId)
        {
            int stt = 0;
            if (grid.Selected.Rows.Count > 0)
            {
                foreach (UltraGridRow row in grid.Selected.Rows)
                {
                    string id = row.Cells[indexColumnId].Value.ToString();
                    int Id = int.Parse(string.IsNullOrEmpty(id) ? "0" : id);
                    if (Id > 0)
                        IdDelete.Add(Id);
                }
                grid.DeleteSelectedRows(false);
                this.issaved = false;
            }
            else if (grid.ActiveRow != null)
            {
                string id = grid.Rows[grid.ActiveRow.Index].Cells[indexColumnId].Value.ToString();
                int Id = int.Parse(string.IsNullOrEmpty(id) ? "0" : id);
                stt = grid.ActiveRow.Index;
                if (Id > 0)
                    IdDelete.Add(Id);
                grid.Rows[grid.ActiveRow.Index].Delete(false);
                this.issaved = false;
            }
            else
            {
                MessageBox.Show(MainResource.msgchondong);
            }
            if (!(grid.Rows.Count > 0))
            {
                InsertRowGrid(grid);
                grid.Rows[0].Cells[0].Value = 0;
                grid.Rows[0].Cells[1].Value = 1;
            }
            if (stt == 0)
            {
                grid.Rows[stt].Activate();
            }
            else
            {
                grid.Rows[stt - 1].Activate();
            }
            grid.ActiveRow.Cells[2].Activate();
            grid.PerformAction(UltraGridAction.EnterEditMode);
        }
        protected void DeleteRowGrid(UltraGrid grid, string nameColumnId, string nameCellActive)
        {

            if (grid.Selected.Rows.Count > 0)
            {
                foreach (UltraGridRow row in grid.Selected.Rows)
                {
                    string id = row.Cells[nameColumnId].Value.ToString();
                    int Id = int.Parse(string.IsNullOrEmpty(id) ? "0" : id);
                    if (Id > 0)
                        IdDelete.Add(Id);
                }
                grid.DeleteSelectedRows();
            }
            else if (grid.ActiveCell != null)
            {
                int Index = grid.ActiveCell.Row.Index;
                string id = grid.Rows[Index].Cells[nameColumnId].Value.ToString();
                int Id = int.Parse(string.IsNullOrEmpty(id) ? "0" : id);
                if (Id > 0)
                    IdDelete.Add(Id);
                grid.Rows[Index].Delete();
                if (grid.Rows.Count == 1)
                {
                    grid.Rows[0].Cells[nameCellActive].Activate();
                }
                else if (grid.Rows.Count > Index)
                {
                    grid.Rows[Index].Cells[nameCellActive].Activate();
                }
                if (!string.IsNullOrEmpty(nameCellActive))
                {
                    grid.PerformAction(UltraGridAction.EnterEditMode);
                }
            }
            else
            {
                MessageBox.Show(MainResource.msgchondong);
            }

            if (!(grid.Rows.Count > 0))
            {
                DataTable data = GetTable();
                grid.DataSource = data;
            }

        }

        protected bool CapNhatStt(UltraGrid grid)
        {
            if (grid.DisplayLayout.Bands[0].Columns.Exists("stt"))
            {
                UltraGridColumn col = grid.DisplayLayout.Bands[0].Columns["stt"];
                return CapNhatStt(grid, col.Index);
            }
            return CapNhatStt(grid, 1);
        }
        protected bool CapNhatStt(UltraGrid grid, int indexColumn)
        {
            if (grid.Rows.Count > 0)
            {
                int STT = 0;
                foreach (UltraGridRow row in grid.Rows)
                {
                    row.Cells[indexColumn].Value = (STT = STT + 1);
                }
            }
            return true;
        }
        protected bool CapNhatStt(UltraGrid grid, string nameColumn)
        {
            if (grid.Rows.Count > 0)
            {
                int STT = 0;
                foreach (UltraGridRow row in grid.Rows)
                {
                    row.Cells[nameColumn].Value = (STT = STT + 1);
                }
            }
            return true;
        }

        protected UltraGridRow InsertRowGrid(UltraGrid grid)
        {
            return InsertRowGrid(grid, "");
        }
        protected UltraGridRow InsertRowGrid(UltraGrid grid, string indexNameCellActive)
        {
            UltraGridRow row;
            if (grid.ActiveRow != null)
            {
                int Index = grid.ActiveRow.Index;
                row = grid.DisplayLayout.Bands[0].AddNew();
                grid.Rows[Index].Activate();
            }
            else
            {
                row = grid.DisplayLayout.Bands[0].AddNew();
            }
            if (!string.IsNullOrEmpty(indexNameCellActive))
            {
                row.Cells[indexNameCellActive].Activate();
                grid.PerformAction(UltraGridAction.EnterEditMode);
            }
            return row;
        }
        protected UltraGridRow InsertRowGrid(UltraGrid grid, int indexNameCellActive)
        {
            UltraGridRow row;
            if (grid.ActiveRow != null)
            {
                int Index = grid.ActiveRow.Index;
                row = grid.DisplayLayout.Bands[0].AddNew();
                grid.ActiveRow = grid.Rows[Index];
                grid.Rows[Index].Activate();
                grid.Rows[Index].Selected = true;
            }
            else
            {
                row = grid.DisplayLayout.Bands[0].AddNew();
            }
            if (indexNameCellActive >= 0)
            {
                row.Cells[indexNameCellActive].Activate();
                grid.ActiveCell = grid.Rows[row.Index].Cells[indexNameCellActive];
                grid.PerformAction(UltraGridAction.EnterEditMode);
            }
            return row;
        }
        #endregion
        #region Nạp dữ liệu từ Excel
        /// <summary>
        /// Hàm cần override để Nạp dữ liệu từ Excel
        /// </summary>
        /// <param name="data"></param>
        /// <param name="addNew"></param>
        /// <returns></returns>
        public virtual bool NapDuLIeu(DataTable data, bool addNew)
        {
            return true;
        }
        public virtual bool NapDuLIeu(DataSet data, bool addNew)
        {
            return true;
        }
        public bool Nap_dulieu_TuExcel(DataSet data, bool addNew)
        {
            return NapDuLIeu(data, addNew);
        }
        public bool Nap_dulieu_TuExcel(DataTable data, bool addNew)
        {
            return NapDuLIeu(data, addNew);
        }
        protected void NapDuLieu(DataTable data, bool deleteOld, UltraGrid grid, string nameColumnId)
        {
            if (data != null)
            {
                foreach (DataRow row in data.Rows)
                {
                    foreach (DataColumn col in data.Columns)
                    {
                        if (col.ColumnName == "ID" && col.DataType == typeof(int))
                        {
                            row["ID"] = 0;
                        }
                    }
                }

                DataTable data1;
                if (deleteOld)
                {
                    data1 = GetTable();
                    if (grid.Rows.Count > 0)
                    {
                        foreach (UltraGridRow row in grid.Rows)
                        {
                            if (string.IsNullOrEmpty(row.Cells[nameColumnId].Value.ToString()))
                            {
                                continue;
                            }
                            else
                            {
                                if (row.Cells[nameColumnId].Value.ToString().Equals("0"))
                                {
                                    continue;
                                }
                                IdDelete.Add(int.Parse(row.Cells[nameColumnId].Value.ToString()));
                            }
                        }
                    }
                }
                else
                    data1 = (DataTable)grid.DataSource;
                try
                {
                    data1.Merge(data);
                }
                catch
                {
                    try
                    {
                        foreach (DataRow row in data.Rows)
                        {
                            DataRow dr = data1.NewRow();
                            foreach (DataColumn col in data1.Columns)
                            {
                                bool flag = false;
                                foreach (DataColumn col1 in data.Columns)
                                {
                                    if (col1.ColumnName == col.ColumnName)
                                    {
                                        flag = true;
                                        break;
                                    }
                                }
                                if (flag)
                                    dr[col.ColumnName] = row[col.ColumnName];
                            }
                            data1.Rows.Add(dr);
                        }
                    }
                    catch (Exception ex)
                    {
                        FormatProcess.ShowException(ex, false, "");
                    }
                }
                grid.DataSource = data1;
                Stt();
            }
        }

        private void grid_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
        }

        protected void NapDuLieu(DataTable data, bool addNew, UltraGrid grid, int indexColumnId)
        {
            DataTable tableData;
            if (addNew)
            {
                tableData = GetTable();
                if (grid.Rows.Count > 0)
                {
                    foreach (UltraGridRow row in grid.Rows)
                    {
                        if (row.Cells[indexColumnId].Value.ToString() == "0" || string.IsNullOrEmpty(row.Cells[indexColumnId].Value.ToString()))
                        {
                            continue;
                        }
                        IdDelete.Add(int.Parse(row.Cells[indexColumnId].Value.ToString()));
                    }
                }
            }
            else
            {
                tableData = (DataTable)grid.DataSource;
                if (tableData.Rows.Count == 1)
                {
                    bool isempty = false;
                    for (int i = 2; i < tableData.Columns.Count; i++)
                    {
                        if (!string.IsNullOrEmpty(tableData.Rows[0][i].ToString()))
                        {
                            isempty = true;
                            break;
                        }
                    }
                    if (!isempty)
                    {
                        tableData = GetTable();
                    }
                }
            }
            tableData.Merge(data);
            grid.DataSource = tableData;
            Stt();
        }
        #endregion Nập dữ liệu từ Excel

        protected void PerformAction(UltraGrid Grid, int index)
        {
            Grid.Rows[Grid.Rows.Count - 1].Cells[index].Activate();
            Grid.PerformAction(UltraGridAction.EnterEditMode);
        }

        /// <summary>
        /// Fill dữ liệu từ Ultra Combo chọn vào các cột trong grid1
        /// </summary>
        /// <param name="ColumnName">Tên cột clolnKey để chạy vào sử lý trong hàm</param>
        /// <param name="uc">Tên ultra combo chọn</param>
        /// <param name="ucColumnValue">Tên cột Key trong ultra combo</param>
        protected void Fill_UltraGrid(UltraGrid grid, string ColumnName, UltraCombo uc, string ucColumnValue, List<ns_hosonhansu> lstNhansu)
        {

            bool klg = false;
            if (grid.ActiveCell.Column.Key == ColumnName)
            {
                if (uc.ActiveRow != null)
                {
                    var c = uc.ActiveRow.Cells[ucColumnValue].Value;
                    if (!klg)
                    {
                        var ns = lstNhansu.FirstOrDefault(bv => bv.Ma == c.ToString());
                        if (ns != null)
                        {
                            DataTableProcess.Fill_Data<ns_hosonhansu>(grid.Rows[grid.ActiveCell.Row.Index], ns, this.MapTableName);
                        }
                    }
                }
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FunctionControlHasGrid
            // 
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "FunctionControlHasGrid";
            this.Size = new System.Drawing.Size(548, 461);
            this.ResumeLayout(false);

        }
        public int RanDomGuid1()
        {
            Random rd = new Random();
            var rand_num = rd.Next(0, int.MaxValue);
            return rand_num;
        }
        /// <summary>
        /// Hàm click Phụ lục D02-TS
        /// </summary>
        /// <param name="row"></param>
        /// <param name="MaNV"></param>
        /// <param name="ID_TK01"></param>
        /// <param name="DaCoPhuLuc"></param>
        public virtual void ClickPhuLuc(UltraGridRow row, string MaNV, string ID_TK01, ref bool DaCoPhuLuc)
        {
            try
            {
                ThanhVienTK01_595 thanhvien;
                listTV = new List<ThanhVien_595>();
                ThanhVien_595 tv = new ThanhVien_595();
                if (ConvertProcess.IsNotNullOrEmpty(row.Cells["ID"].Value) && (ConvertProcess.ToInt(row.Cells["ID"].Value) <= 0 && DaCoPhuLuc
                    || ConvertProcess.ToInt(row.Cells["ID"].Value) > 0))
                {
                    listTV = listThanhVien.Where(b => b.Id_TK01 == row.Cells[ID_TK01].Value.ToString()).ToList();
                }
                if (listTV.Count <= 0 && row.Cells.Exists("id_phu_luc") && ConvertProcess.IsNullOrEmpty(row.Cells["id_phu_luc"].Value)
                    && ConvertProcess.IsNotNullOrEmpty(row.Cells["cong"].Value) && row.Cells["cong"].Value.ToString().Equals("36"))
                {
                    tv.HoTen = ConvertProcess.IsNotNullOrEmpty(row.Cells["ho_ten"].Value) ? row.Cells["ho_ten"].Value.ToString() : "";
                    tv.NgaySinh = ConvertProcess.IsNotNullOrEmpty(row.Cells["ngay_thang_nam_sinh"].Value) ? row.Cells["ngay_thang_nam_sinh"].Value.ToString().Substring(0, 10) : "";
                    tv.CCNS = ConvertProcess.IsNotNullOrEmpty(row.Cells["cong_cu_nam_sinh"].Value) ? row.Cells["cong_cu_nam_sinh"].Value.ToString() : "";
                    tv.GioiTinh = ConvertProcess.IsNotNullOrEmpty(row.Cells["gioi_tinh"].Value) ? row.Cells["gioi_tinh"].Value.ToString() : "";
                    tv.MaTinh_KS = ConvertProcess.IsNotNullOrEmpty(row.Cells["ma_tinh_noi_dk_kh_ks"].Value) ? row.Cells["ma_tinh_noi_dk_kh_ks"].Value.ToString() : "";
                    tv.MaHuyen_KS = ConvertProcess.IsNotNullOrEmpty(row.Cells["ma_huyen_noi_dk_kh_ks"].Value) ? row.Cells["ma_huyen_noi_dk_kh_ks"].Value.ToString().Split('_')[0] : "";
                    tv.MaXa_KS = ConvertProcess.IsNotNullOrEmpty(row.Cells["ma_xa_noi_dk_kh_ks"].Value) ? row.Cells["ma_xa_noi_dk_kh_ks"].Value.ToString().Split('_')[0] : "";
                    tv.CMND = ConvertProcess.IsNotNullOrEmpty(row.Cells["Mabm"].Value) ? row.Cells["Mabm"].Value.ToString() : "";
                    tv.DanToc = ConvertProcess.IsNotNullOrEmpty(row.Cells["dan_toc"].Value) ? row.Cells["dan_toc"].Value.ToString() : "";
                    tv.QuocTich = ConvertProcess.IsNotNullOrEmpty(row.Cells["quoc_tich"].Value) ? row.Cells["quoc_tich"].Value.ToString() : "";
                    tv.Id_TK01 = row.Cells[ID_TK01].Value.ToString();
                    tv.ID = 0;
                    tv.IdThanhVien = RanDomGuid1().ToString();
                    tv.checkCH = 1;
                    listTV.Add(tv);
                }
                thanhvien = new ThanhVienTK01_595(listTV, row, ID_TK01);
                thanhvien.ShowDialog();
                if (thanhvien.trangthai == 1)
                {
                    DaCoPhuLuc = true;
                    row.Cells["HoTen_ChuHo"].Value = thanhvien.hotenchuho ?? string.Empty;
                    row.Cells["DienThoai"].Value = thanhvien.dienthoai ?? string.Empty;
                    row.Cells["SoGiayTo"].Value = thanhvien.sogiayto ?? string.Empty;
                    row.Cells["LoaiGiayTo"].Value = thanhvien.loaigiayto ?? string.Empty;
                    row.Cells["MaTinh"].Value = thanhvien.matinh ?? string.Empty;
                    row.Cells["MaHuyen"].Value = thanhvien.mahuyen ?? string.Empty;
                    row.Cells["MaXa"].Value = thanhvien.maxa ?? string.Empty;
                    row.Cells["MaThon"].Value = thanhvien.mathon ?? string.Empty;
                    row.Cells["MaSo_HoGiaDinh"].Value = thanhvien.masohogiadinh ?? string.Empty;
                    row.Cells["DiaChi_HK"].Value = thanhvien.diachihk ?? string.Empty;

                    if (thanhvien.listAdd.Count > 0)
                    {
                        foreach (var item in thanhvien.listAdd)
                        {
                            item.checkCH = 2;
                            listThanhVien.Add(item);
                        }
                    }
                    if (thanhvien.listUpdate.Count > 0)
                    {
                        foreach (var tvUpdate in thanhvien.listUpdate)
                        {
                            var v = listThanhVien.FirstOrDefault(b => b.IdThanhVien == tvUpdate.IdThanhVien);
                            if (v != null)
                            {
                                listThanhVien.Remove(v);
                                tvUpdate.TTS = "update";
                                tvUpdate.IdRef = int.Parse(this.IdRef);
                                tvUpdate.checkCH = 2;
                                listThanhVien.Add(tvUpdate);
                            }
                        }
                    }
                    if (thanhvien.listDeleteF11.Count > 0)
                    {
                        listThanhVien.RemoveAll(c => thanhvien.listDeleteF11.Contains(c.IdThanhVien));
                    }
                    if (thanhvien.listDelete.Count > 0)
                    {
                        foreach (var item in thanhvien.listDelete)
                        {
                            var v = listThanhVien.FirstOrDefault(c => c.IdThanhVien == item.ToString());
                            if (v != null)
                            {
                                listThanhVien.Remove(v);
                            }
                        }
                        DanhSachTVDelete.AddRange(thanhvien.listDelete);
                    }
                    this.issaved = false;
                }
                else if (thanhvien.trangthai == 2)
                {
                    row.Cells["HoTen_ChuHo"].Value = string.Empty;
                    row.Cells["DienThoai"].Value = string.Empty;
                    row.Cells["SoGiayTo"].Value = string.Empty;
                    row.Cells["LoaiGiayTo"].Value = string.Empty;
                    row.Cells["MaTinh"].Value = string.Empty;
                    row.Cells["MaHuyen"].Value = string.Empty;
                    row.Cells["MaXa"].Value = string.Empty;
                    row.Cells["MaThon"].Value = string.Empty;
                    row.Cells["MaSo_HoGiaDinh"].Value = string.Empty;
                    row.Cells["DiaChi_HK"].Value = string.Empty;
                    if (row.Cells.Exists("cong")) row.Cells["cong"].Value = "36";
                    DaCoPhuLuc = false;
                    listTV = listThanhVien.Where(b => b.Id_TK01 == row.Cells[ID_TK01].Value.ToString()).ToList();
                    foreach (var c in listTV)
                    {
                        if (c.ID > 0)
                        {
                            DanhSachTVDelete.Add(c.ID);
                        }
                        listThanhVien.Remove(c);
                    }
                    this.issaved = false;
                    ZMessageNotify.Ok("Đã làm mới dữ liệu phụ lục D02-TS", "THÔNG BÁO");
                }
                thanhvien.Dispose();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public virtual bool BatLoiDongCotSai(DataRow row)
        {
            return true;
        }

        public virtual DataTable GetDataSourch(UltraGridRow IdFar)
        {
            return new DataTable();
        }

        public virtual void SetDataForGrid(bool khongxoa, DataTable data)
        {

        }
        public virtual void LoadFormChil(DataTable list, kykekhai kykekhai, UltraGridRow row, string IdCode = "", string IdC70A = "")
        {

        }

        /// <summary>
        /// Hàm Lấy _dataTable cho dữ liệu đang kê khai trên from con
        /// </summary>
        /// <returns>v</returns>
        public virtual System.Data.DataRow GetRowData()
        {
            return null;
        }
        public virtual List<DataRow> GetRowsData()
        {
            return null;
        }
        public virtual void SaveRowData(DataRow row)
        {

        }
        public virtual void SaveRowsData(List<DataRow> row)
        {

        }

        public virtual void RefressSort(UltraGrid uGrid)
        {
            uGrid.DisplayLayout.Bands[0].SortedColumns.RefreshSort(true);
        }
        /// <summary>
        /// Override hàm để tùy chinh load combo
        /// </summary>
        public virtual void CreateCombo()
        {

        }

        /// <summary>
        /// Override hàm để chạy driver chọn file Excel
        /// </summary>
        public virtual void Declaration_ExportExcel()
        {

        }

        /// <summary>
        /// Hàm lưu tạm bản kê khai
        /// </summary>
        public virtual void SaveProvisional()
        {

        }

        #region Set Object Property
        public virtual void SetObjectProperty<T>(T ns, string propertyName, object value)
        {
            PropertyInfo prop = ns.GetType().GetProperty(propertyName);
            if (prop == null) return;
            Type t = Type.GetType(prop.PropertyType.FullName);
            if (value is DateTime)
                prop.SetValue(ns, ((DateTime)value).ToString("dd/MM/yyyy"), null);
            else if (value == DBNull.Value)
                prop.SetValue(ns, null, null);
            else if (t == typeof(Nullable<int>) && value is int)
                prop.SetValue(ns, Convert.ChangeType(value, typeof(int)), null);
            else if (t == typeof(Nullable<int>) && value is string)
            {
                try
                {
                    prop.SetValue(ns, Convert.ChangeType(value, typeof(int)), null);
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    prop.SetValue(ns, Convert.ChangeType(value, System.Nullable.GetUnderlyingType(t) ?? t), null);
                }
                catch
                {

                }
            }
        }
        #endregion

        public virtual bool CreateDepartment(bool showMessage, ref bool isAcceptAction, Ins_phongbanService phongBanSrv, ref ns_phongban pbCha)
        {
            CaseClass.LstPhongBan = null;
            List<ns_phongban> lstPhongBan = CaseClass.LstPhongBan;
            if (lstPhongBan == null || !lstPhongBan.Exists(c => ConvertProcess.IsNullOrEmpty(c.MaPBCha)))
            {
                if (showMessage)
                {
                    if (ZMessageNotify.YesNoInQuestion("Thông tin Phòng ban", "Công ty của bạn chưa có phòng ban nào. Bạn có muốn tạo phòng ban mới hay không?") == System.Windows.Forms.DialogResult.Yes)
                    {
                        FrmThemMoiPhongBan kq = new FrmThemMoiPhongBan();
                        kq.ShowDialog();
                        lstPhongBan = CaseClass.LstPhongBan;
                        if (lstPhongBan == null || lstPhongBan.Count == 0)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    ns_phongban pb = new ns_phongban();
                    pb.Ten = "Phòng hành chính";
                    pb.MaPBCha = "";
                    pb.CongTyId = ThongTinCongTyID;
                    phongBanSrv.AddOrUpdate(pb);
                    CaseClass.LstPhongBan = null;
                    lstPhongBan = CaseClass.LstPhongBan;
                }
            }

            pbCha = lstPhongBan.FirstOrDefault(c => ConvertProcess.IsNullOrEmpty(c.MaPBCha));
            if (pbCha == null)
            {
                ZMessageNotify.OkError("Thông báo", "Công ty của bạn chưa có phòng ban hay. Vui lòng tạo phòng ban trước và thêm phòng ban cha cho phòng ban này!");
                return false;
            }
            isAcceptAction = true;
            return true;
        }

        public virtual void SetDepartment(ns_hosonhansu ns, Dictionary<string, ns_phongban> d_dsPhongBan, ns_phongban pbCha, string TenPhongBan, Ins_phongbanService phongbanService)
        {
            if (string.IsNullOrEmpty(ns.MaPhongBan))
            {
                string tenphongban = TenPhongBan;
                if (tenphongban != null && tenphongban.Length > 0 && !tenphongban.Equals(pbCha.Ten))
                {
                    if (!d_dsPhongBan.ContainsKey(tenphongban))
                    {
                        ns_phongban pb = new ns_phongban();
                        pb.Ten = tenphongban;
                        pb.MaPBCha = pbCha.Ma;
                        pb.CongTyId = ThongTinCongTyID;
                        phongbanService.AddOrUpdate(pb);
                        ns.MaPhongBan = pb.Ma;
                        ns.PhongBanId = pb.ID;
                        d_dsPhongBan.Add(pb.Ten, pb);
                    }
                    else // nếu phòng ban chọn có trong danh sách phòng ban gán lại theo tên phòng ban đã chọn ở cột phòng ban
                    {
                        ns_phongban ppb = d_dsPhongBan[tenphongban];
                        if (ppb != null)
                        {
                            ns.MaPhongBan = ppb.Ma;
                            ns.PhongBanId = ppb.ID;
                        }
                    }
                }
                else // nếu phòng ban cha bằng phòng ban chọn ở cột phòng ban->gán phòng ban cha ở cột phòng ban(hàng chọn mặc định)
                {
                    ns.MaPhongBan = pbCha.Ma;
                    ns.PhongBanId = pbCha.ID;
                }
            }
        }

        /// <summary>
        /// Hàm thiết lập chung cho các hàm khi có hay sử dụng
        /// </summary>
        /// <param name="isWrap"></param>
        public void SetWrapRowInGrid(bool isWrap)
        {
            IsWrapRowInGrid = isWrap;
        }

        /// <summary>
        /// Hàm wrap row in grid
        /// </summary>
        public void AutoWrapRow(UltraGrid grid, int numberColumn, int indexBand, int widthColumn = 280)
        {
            if (indexBand < 0 || indexBand > grid.DisplayLayout.Bands.Count - 1)
            {
                return;
            }
            ///Might need this only if Appearances settings are not taking effect.
            grid.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            grid.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.Select;
            grid.UseAppStyling = false;
            grid.DisplayLayout.Override.WrapHeaderText = DefaultableBoolean.True;
            grid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;

            UltraGridBand band = grid.DisplayLayout.Bands[indexBand];
            band.CardSettings.Style = CardStyle.Compressed;
            band.CardView = true;
            band.Override.RowSelectors = DefaultableBoolean.False; //Hide default RowSelector.
            band.RowLayoutStyle = RowLayoutStyle.ColumnLayout;
            band.RowLayoutLabelStyle = RowLayoutLabelStyle.WithCellData;
            band.Override.SelectedRowAppearance.BackColor = Color.White;
            band.Override.SelectedRowAppearance.ForeColor = Color.Black;
            band.Override.RowAppearance.ForeColor = Color.Black;
            band.Override.HeaderAppearance.BackColor = Color.FromArgb(19, 147, 142);
            band.Override.HeaderAppearance.BorderAlpha = Alpha.UseAlphaLevel;
            band.Override.HeaderAppearance.ForeColor = Color.White;

            band.Override.CellSpacing = 2;

            band.CardSettings.ShowCaption = false;
            band.CardSettings.AutoFit = true;
            band.CardSettings.AllowSizing = false;
            band.CardSettings.AllowLabelSizing = false;
            band.Override.CardAreaAppearance.BorderAlpha = Alpha.UseAlphaLevel;
            band.Override.BorderStyleCell = UIElementBorderStyle.Raised;
            band.Override.CellAppearance = new Infragistics.Win.Appearance { BackColor = Color.White, BorderAlpha = Alpha.Opaque, BorderColor = Color.FromArgb(210, 210, 210) };
            band.Override.HotTrackCellAppearance = new Infragistics.Win.Appearance { BackColor = Color.White, BorderAlpha = Alpha.Opaque, BorderColor = Color.FromArgb(0, 69, 209) };
            band.Override.ActiveCellAppearance = new Infragistics.Win.Appearance { BackColor = Color.White, BorderAlpha = Alpha.Opaque, BorderColor = Color.FromArgb(0, 69, 209) };
            Infragistics.Win.Appearance captionAppearance = new Infragistics.Win.Appearance
            {
                BackColor = Color.FromArgb(19, 147, 142),
                BackColorAlpha = Alpha.Opaque,
                ForeColor = Color.White,
                ForegroundAlpha = Alpha.Opaque,
                TextHAlign = HAlign.Center,
                TextVAlign = VAlign.Middle,
                ThemedElementAlpha = Alpha.UseAlphaLevel
            };
            captionAppearance.FontData.Bold = DefaultableBoolean.True;
            captionAppearance.BorderAlpha = Alpha.UseAlphaLevel;
            band.Override.CardCaptionAppearance = captionAppearance;
            band.Override.SelectedCardCaptionAppearance = captionAppearance;
            band.Override.ActiveCardCaptionAppearance = captionAppearance;

            ColumnsCollection cols = grid.DisplayLayout.Bands[indexBand].Columns;
            int headRow = 0;
            int headCol = 0;
            int actual = 0;
            Regex r = new Regex(@"\s*\(\d*\)");
            foreach (var col in cols)
            {
                if (col.Hidden)
                {
                    headRow++;
                    continue;
                }
                cols[headRow].RowLayoutColumnInfo.OriginX = (actual % numberColumn) * 2;
                cols[headRow].RowLayoutColumnInfo.OriginY = headCol;
                cols[headRow].RowLayoutColumnInfo.SpanX = 2;
                cols[headRow].RowLayoutColumnInfo.SpanY = 1;
                cols[headRow].Width = widthColumn;
                cols[headRow].Header.VisiblePosition = headRow;
                cols[headRow].Header.Appearance.TextHAlign = Infragistics.Win.HAlign.Left;
                cols[headRow].Header.Appearance.TextVAlign = Infragistics.Win.VAlign.Middle;
                cols[headRow].Header.Caption = r.Replace(cols[headRow].Header.Caption, "");
                cols[headRow].CellAppearance.TextHAlign = HAlign.Left;
                cols[headRow].CellAppearance.TextVAlign = VAlign.Middle;
                if ((actual % numberColumn) == numberColumn - 1)
                {
                    headCol = headCol + 1;
                }
                headRow = headRow + 1;
                actual = actual + 1;
            }
        }
        public virtual bool ValidateCell(DataRow row, string key)
        {
            return false;
        }
        /// <summary>
        /// hàm kiểm tra dòng trong grid có đúng không
        /// </summary>
        /// <param name="row"></param>
        /// <param name="inputValidate"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public virtual bool ValidateRow(DataRow row, Dictionary<string, InputType> inputValidate, string errorMessage = "")
        {
            bool cellError = false;
            bool validState = false;
            row.ClearErrors();
            foreach (var key in inputValidate.Keys)
            {
                if (ValidateCell(row, key))
                {
                    cellError = true;
                }
            }

            if (cellError)
            {
                validState = true;
                row.RowError = errorMessage;
            }

            return validState;
        }

        /// <summary>
        /// Hàm kiểm tra lỗi trên grid
        /// </summary>
        /// <param name="grid"></param>
        /// <returns></returns>
        public virtual bool ValidateGrid(UltraGrid grid)
        {
            bool rowError = false;
            foreach (DataRow itemRow in ((DataTable)grid.DataSource).Rows)
            {
                if (ValidateRow(itemRow, InputValidate, AlertResource.Waring_RowHasError))
                {
                    rowError = true;
                }
            }
            return rowError;
        }

        public delegate void ErrorHandler(string key, bool validState);
        protected void OnTabError(string key, bool state)
        {
            if (TabError != null)
            {
                TabError(key, state);
            }
        }
        public delegate void EventMS(string key);
    }
}
