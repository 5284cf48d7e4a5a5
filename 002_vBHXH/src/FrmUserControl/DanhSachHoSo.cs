/*
 * A base WinForms control that lists the dossier items of one reference record in an UltraGrid and
 * saves or deletes them through services resolved from IoC in the constructor. LoadForm clears
 * highlights and, only when IdRef is non-empty, calls the LoadMaster and LoadDetail hooks, which
 * subclasses override. LoadDataGridview fills a grid from the saved danhsachhoso rows, or from the
 * hoso catalogue for the given type when none are saved, and rebuilds LstDanhMucHs. Save and
 * Delete run a master step and then a detail step, stop at the first failure and reload the form
 * on success.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using sdenum;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public class DanhSachHoSo : UserControl
    {
        protected readonly IhosoService _hosoSrv;
        protected readonly IdanhsachhosoService _danhsachhosoSrv;
        protected readonly Ihs_phieugiaonhanService _hsPhieugiaonhanSrv;
        public event CustomHandler CheckHoSo;
        /// <summary>
        /// Rebuilt on each LoadDataGridview call with one name/status pair per grid row whose
        /// C_INDEX is non-empty.
        /// </summary>
        public List<TrangThaiHoSo> LstDanhMucHs = new List<TrangThaiHoSo>();
        public string IdRef { get; set; }
        public int Thang { get; set; }
        public int Nam { get; set; }

        protected readonly ValidateHighlight ValidateHighlight;
        public bool ValidData { get; private set; }
        public string Loai { get; set; }
        private string _idPhieuGiaoNhan = "";

        private IContainer components = null;

        public DanhSachHoSo()
        {
            InitializeComponent();
            _hosoSrv = IoC.Resolve<IhosoService>();
            _hsPhieugiaonhanSrv = IoC.Resolve<Ihs_phieugiaonhanService>();
            _danhsachhosoSrv = IoC.Resolve<IdanhsachhosoService>();
            ValidateHighlight = new ValidateHighlight();
        }

        /// <summary>
        /// Khởi tạo cấu trúc bảng dữ liệu
        /// </summary>
        public DataTable GetTable()
        {
            // Column order matters: LoadDataGridview hides cells from index 5 onward, which in
            // this order are IS_RECORD, BO_MA and C_INDEX.
            var dt = new DataTable();
            var dtColStt = dt.Columns.Add("ID", typeof(int));
            dtColStt.Caption = "ID";
            var dtColMa = dt.Columns.Add("MA", typeof(string));
            dtColMa.Caption = "MA";
            var dtColTen = dt.Columns.Add("TEN", typeof(string));
            dtColTen.Caption = "Tên hồ sơ";
            var dtColCheck = dt.Columns.Add("TRANGTHAI", typeof(bool));
            dtColCheck.Caption = "Trạng thái";
            var dtCoLoaiLap = dt.Columns.Add("IS_LAP", typeof(int));
            dtCoLoaiLap.Caption = "Là phần lập";
            var dtCoRecord = dt.Columns.Add("IS_RECORD", typeof(int));
            dtCoRecord.Caption = "Là phần 1 bản ghi";
            var dtCoBoMa = dt.Columns.Add("BO_MA", typeof(string));
            dtCoBoMa.Caption = "Bộ mã";
            var dtCoIndex = dt.Columns.Add("C_INDEX", typeof(string));
            dtCoIndex.Caption = "Dữ liệu tổng hợp";
            return dt;
        }

        /// <summary>
        /// Saved items take precedence; the hoso catalogue is used only when GetList returns null
        /// or an empty list. On an exception the error is shown and the table is returned with
        /// whatever rows were added, possibly none.
        /// </summary>
        private DataTable GetAll(int idRef, string loai)
        {
            var dtNew = GetTable();
            try
            {
                var listResult = _danhsachhosoSrv.GetList(idRef);
                if (listResult != null && listResult.Count > 0)
                {
                    foreach (danhsachhoso itemDetail in listResult)
                        dtNew.Rows.Add(dtNew.CreateRow(itemDetail));
                }
                else
                {
                    var listHoso = _hosoSrv.layTatCaHoSo(loai);
                    foreach (hoso itemMaster in listHoso)
                        dtNew.Rows.Add(dtNew.CreateRow(itemMaster, "ID"));
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
            return dtNew;
        }

        protected void LoadDataGridview(UltraGrid grid, int idRef, string loai)
        {
            try
            {
                // Cleared first so that repeated loads do not pile up entries from earlier
                // records.
                LstDanhMucHs.Clear();
                grid.DataSource = GetAll(idRef, loai);
                //Danh sách hồ sơ
                for (int i = 0; i < grid.Rows.Count; i++)
                {
                    // IS_RECORD 0 marks a group row, so its status checkbox and IS_LAP cells are
                    // hidden.
                    if (grid.Rows[i].Cells["IS_RECORD"].Value.ToString() == "0")
                    {
                        grid.Rows[i].Cells["TRANGTHAI"].Hidden = true;
                        grid.Rows[i].Cells["IS_LAP"].Hidden = true;
                    }
                    // Rows that are already checked hide IS_LAP.
                    if (grid.Rows[i].Cells["TRANGTHAI"].Value.ToString() == "True")
                    {
                        grid.Rows[i].Cells["IS_LAP"].Hidden = true;
                    }
                    if (!string.IsNullOrEmpty(grid.Rows[i].Cells["C_INDEX"].Value.ToString()))
                    {
                        // bool.Parse accepts only True or False text; an empty TRANGTHAI cell
                        // throws, and the catch below stops the loop for the remaining rows.
                        LstDanhMucHs.Add(new TrangThaiHoSo
                        {
                            TenHoSo = grid.Rows[i].Cells["C_INDEX"].Value.ToString(),
                            TrangThai = bool.Parse(grid.Rows[i].Cells["TRANGTHAI"].Value.ToString())
                        });
                    }

                    // Group rows are made read-only, bold and light cyan, and their cells from
                    // column 5 on are hidden.
                    if (grid.Rows[i].Cells["IS_RECORD"].Text == "0")
                    {
                        grid.Rows[i].Activation = Activation.NoEdit;
                        for (var j = 5; j < grid.DisplayLayout.Bands[0].Columns.Count; j++)
                        {
                            grid.DisplayLayout.Rows[i].Cells[j].Hidden = true;
                            grid.Rows[i].Appearance.FontData.Bold = DefaultableBoolean.True;
                            grid.Rows[i].Appearance.BackColor = Color.LightCyan;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }


        /// <summary>
        /// The guard checks the IdRef property, not the parameter. The receipt records for idRef
        /// are deleted before the dossier list, and any exception is shown and reported as false.
        /// </summary>
        private bool DeleteDetail(string idRef)
        {
            try
            {
                if (string.IsNullOrEmpty(IdRef)) return false;
                _hsPhieugiaonhanSrv.Delete_Phieugiaonhan(idRef);
                _danhsachhosoSrv.Delete_danhsachhoso(idRef);
            }
            catch (Exception ex)
            {
                ex.ShowException();
                return false;
            }
            return true;
        }
        protected virtual bool DeleteMaster()
        {
            return true;
        }
        /// <summary>
        /// DeleteDetail runs only if DeleteMaster returns true, because &amp;&amp; short-circuits;
        /// the form reloads only when both succeed.
        /// </summary>
        public virtual bool Delete()
        {
            var isSuccess = DeleteMaster() && DeleteDetail(IdRef);
            if (isSuccess) LoadForm();
            return isSuccess;
        }

        public bool Xoa()
        {
            return Delete();
        }

        public bool Ghi()
        {
            return Save();
        }

        protected virtual bool SaveMaster()
        {
            return true;
        }

        /// <summary>
        /// The grid's DataSource must be the DataTable set by LoadDataGridview, or the cast throws,
        /// and IdRef must parse as an int. Each row becomes an entity with IdRef and Loai filled
        /// in; ID above 0 means update, otherwise insert, so rows with IDs 12 and 0 give one update
        /// and one insert. Updates are sent before inserts, and any exception reaches the caller.
        /// </summary>
        protected bool SaveDetail(UltraGrid grid)
        {
            var entityInsert = new List<danhsachhoso>();
            var entityUpdate = new List<danhsachhoso>();
            var dt = (DataTable)grid.DataSource;
            foreach (DataRow row in dt.Rows)
            {
                var defaultRow = new PropertyDefault<danhsachhoso>();
                defaultRow.Add(e => e.IdRef, int.Parse(IdRef));
                defaultRow.Add(e => e.LoaiVanBan, Loai);
                var entity = row.CreateEntity(defaultRow);
                if (entity.ID > 0)
                    entityUpdate.Add(entity);
                else entityInsert.Add(entity);
            }
            _danhsachhosoSrv.Update(entityUpdate);
            _danhsachhosoSrv.Add(entityInsert);
            return true;
        }

        /// <summary>
        /// Save calls this parameterless overload, not the grid overload above.
        /// </summary>
        protected virtual bool SaveDetail()
        {
            return true;
        }

        /// <summary>
        /// When validation fails the user chooses: No returns false, Yes saves the data anyway.
        /// </summary>
        public virtual bool Save()
        {
            if (!ValidateData())
            {
                if (
                    MessageBox.Show(MainResource.txtghidulieuloi, MainResource.textCaption, MessageBoxButtons.YesNo,
                        MessageBoxIcon.Error) == DialogResult.No)
                    return false;
            }
            // SaveDetail runs only after SaveMaster succeeds, and the form reloads only when both
            // return true.
            var isSuccess = SaveMaster() && SaveDetail();
            if (isSuccess) LoadForm();
            return isSuccess;
        }

        protected virtual void LoadDetail()
        {
        }

        protected virtual void LoadMaster()
        {
        }

        /// <summary>
        /// With an empty IdRef only the highlights are cleared and nothing is loaded.
        /// </summary>
        public virtual void LoadForm()
        {
            if (ValidateHighlight != null)
                ValidateHighlight.ClearHighlightLstControl();
            if (!string.IsNullOrEmpty(IdRef))
            {
                LoadMaster();
                LoadDetail();
            }
        }

        protected virtual bool ValidateData()
        {
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.Name = "DanhSachHoSo";
            components = new Container();
            AutoScaleMode = AutoScaleMode.Font;
        }

        /// <summary>
        /// Signature for the CheckHoSo event.
        /// </summary>
        public delegate void CustomHandler(object sender, bool checkState, string i);
    }
}
