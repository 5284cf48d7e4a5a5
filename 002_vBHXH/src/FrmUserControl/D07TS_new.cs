/*
 * Edits the D07-TS detail rows of one declaration period, picked by IdRef, in an Infragistics grid
 * hosted by a FunctionControlHasGrid. LoadDetail reads the stored rows into the DataTable shaped
 * by GetTable, caches the company's personnel for the Nhansu dropdown, and binds the grid. Any
 * cell edit sets the row's IsAdd flag, and SaveDetail uses that flag and the ID to choose between
 * update, insert or skip. Choosing a personnel code fills the row from that person's record, and
 * choosing a province narrows that row's hospital list. Rows can also be copied from another
 * period or read from Excel, and ValidateData marks grid errors and repeated Mã số BHXH values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using Infragistics.Win;
using NHibernate;
using vBHXH.Frm;
using NHibernate.Type;
using nhibernateDa;
using nhibernateHlp;
using qualaza;
using nhibernateCor.IService;
using vBHXH.Utils;
using vBHXH.Base;
using Castle.Windsor;
using Castle;
using Castle.MicroKernel.Registration;
using HtmlAgilityPack;
using log4net;

namespace vBHXH.FrmUserControl
{
    public class D07TS_new : FunctionControlHasGrid
    {
        private readonly Idm_tinhService _tinhSrv;
        /// <summary>
        /// Service for the D07-TS detail rows: it reads, adds, updates and deletes them by row, by
        /// IdRef or by code.
        /// </summary>
        private readonly Ihs_D07TS_dtService _hsD07TsDTSrv;
        private readonly Ins_hosonhansuService _nsHosonhansuSrv;
        private readonly IkykekhaiService _ikykekhaiService;
        /// <summary>
        /// Personnel of the logged-in company, filled by LocDuLieu. InitializeLayout builds the
        /// Nhansu dropdown from it, and AfterExitEditMode looks up codes in it, so it stays null
        /// until LocDuLieu has run.
        /// </summary>
        private List<ns_hosonhansu> _nhansu;
        /// <summary>
        /// Turns property expressions on hs_D07TS_dt into the column keys used by GetTable,
        /// InitializeLayout and the grid handlers.
        /// </summary>
        private Utils.PropertyDefault<hs_D07TS_dt> _mapName;
        /// <summary>
        /// Detail rows last read by LoadDetail, or gathered by SaoChep, which appends to it or
        /// replaces it.
        /// </summary>
        private List<hs_D07TS_dt> listBackUp;
        public String Loai
        {
            get;
            set;
        }
        public int Thang
        {
            get;
            set;
        }
        public int Nam
        {
            get;
            set;
        }
        /// <summary>
        /// The constructor creates flagHoSoNS before InitializeComponent, so the dictionary exists
        /// before any grid event can reach it. It then resolves the services and wires three grid
        /// events in code; the designer wires the other handlers.
        /// </summary>
        public D07TS_new()
            : base()
        {
            _mapName = new Utils.PropertyDefault<hs_D07TS_dt>();
            flagHoSoNS = new Dictionary<int, string>();
            listBackUp = new List<hs_D07TS_dt>();
            InitializeComponent();
            _hsD07TsDTSrv = nhibernateHlp.IoC.Resolve<Ihs_D07TS_dtService>();
            _nsHosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
            _ikykekhaiService = IoC.Resolve<IkykekhaiService>();
            uG_D07TS.AfterCellUpdate += new CellEventHandler(uG_D07TS_AfterCellUpdate);

            this.uG_D07TS.InitializeRow += new InitializeRowEventHandler(uG_D07TS_InitializeRow);
            this.uG_D07TS.CellListSelect += new CellEventHandler(uG_D07TS_CellListSelect);
        }

        /// <summary>
        /// Hands the embedded D07TS sample workbook and its target path under Report\FileMauBHXH to
        /// FormatProcess.SaveAndRunFileEmbedded.
        /// </summary>
        public void FileMau()
        {
            FormatProcess.SaveAndRunFileEmbedded("vBHXH.Report.FileMauBHXH.D07TSmau.xls", "\\Report\\FileMauBHXH\\D07TSmau.xls", "D07TSmau.xls", null);
        }


        /// <summary>
        /// Loads the period record and the company's personnel list. _nhansu is replaced only when
        /// the service returns a list, so a null result keeps the earlier cache.
        /// </summary>
        private void LocDuLieu()
        {
            try
            {
                kykekhai kkk = _ikykekhaiService.Getbykey(int.Parse(IdRef));
                IList<ns_hosonhansu> nhansu = _nsHosonhansuSrv.Get_Alls(Frm.DangNhap.ThongTinCongTy.ID);
                if (nhansu != null) _nhansu = nhansu.ToList();
                if(kkk!=null) { int loai = kkk.Loai; }
            }
            catch (Exception ex)
            {

                FormatProcess.ShowException(ex);
            }
        }
        private void Fill_All_Data(bool fill = true)
        {

        }
        public IList<hs_TK02TS_dt> GetList(int idRef)
        {

            return new List<hs_TK02TS_dt>();
        }

        /// <summary>
        /// Loading is delegated to LoadDetail, and any exception is shown rather than rethrown.
        /// </summary>
        protected override void LoadData()
        {
            try
            {
                LoadDetail();
            }
            catch (Exception ex)
            {

                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Column order is a contract: SaveDetail reads cells by index 0 to 12, and LoadDetail and
        /// SaoChep add rows positionally as 14 values in this order. The literal keys used in
        /// InitializeLayout, such as "NgaySinh" and "MaBenhVien", rely on NameProperty giving those
        /// names.
        /// </summary>
        public override DataTable GetTable()
        {
            DataTable dt = new DataTable();
            DataColumn col = dt.Columns.Add("ID", typeof(int));
            // A default of 0 means a row created without an ID counts as new when SaveDetail runs.
            col.DefaultValue = 0;
            col = dt.Columns.Add("STT", typeof(string));
            col.Caption = "STT";
            col = dt.Columns.Add("Nhansu", typeof(string));
            col.Caption = "Nhân sự";
            dt.Columns.Add(_mapName.NameProperty(c => c.NgaySinh), typeof(DateTime)).Caption = "Ngày sinh";
            // Map_Property links a grid column to an ns_hosonhansu property, so filling a row from
            // a person copies that field. Here NgaySinh comes from NgaySinh.
            DataTableProcess.Map_Property(dt.Columns[_mapName.NameProperty(c => c.NgaySinh)], Map_Column, (ns_hosonhansu c) => c.NgaySinh);
            dt.Columns.Add(_mapName.NameProperty(c => c.GioiTinh), typeof(int)).Caption = "Giới tính";
            DataTableProcess.Map_Property(dt.Columns[_mapName.NameProperty(c => c.GioiTinh)], Map_Column, (ns_hosonhansu c) => c.GioiTinh);
            dt.Columns.Add(_mapName.NameProperty(c => c.MaSoBHXH), typeof(string)).Caption = "Mã số BHXH";
            // The column keyed MaSoBHXH takes its value from the person's SoSoBHXH.
            DataTableProcess.Map_Property(dt.Columns[_mapName.NameProperty(c => c.MaSoBHXH)], Map_Column, (ns_hosonhansu c) => c.SoSoBHXH);
            dt.Columns.Add(_mapName.NameProperty(c => c.TuThangNam), typeof(DateTime)).Caption = "Từ tháng năm";
            dt.Columns.Add(_mapName.NameProperty(c => c.DenThangNam), typeof(DateTime)).Caption = "Đến tháng năm";
            dt.Columns.Add(_mapName.NameProperty(c => c.NoiDung), typeof(string)).Caption = "Nội dung";
            dt.Columns.Add(_mapName.NameProperty(c => c.GhiChu), typeof(string)).Caption = "Ghi chú";
            dt.Columns.Add(_mapName.NameProperty(c => c.SoBHYT), typeof(string)).Caption = "Số BHYT";
            DataTableProcess.Map_Property(dt.Columns[_mapName.NameProperty(c => c.SoBHYT)], Map_Column, (ns_hosonhansu c) => c.SoTheBHYT);
            dt.Columns.Add(_mapName.NameProperty(c => c.MaTinhBenhVien), typeof(string)).Caption = "Mã tỉnh bệnh viện";
            DataTableProcess.Map_Property(dt.Columns[_mapName.NameProperty(c => c.MaTinhBenhVien)], Map_Column, (ns_hosonhansu c) => c.TinhThanhNoiKCB);
            dt.Columns.Add(_mapName.NameProperty(c => c.MaBenhVien), typeof(string)).Caption = "Mã bệnh viện";
            DataTableProcess.Map_Property(dt.Columns[_mapName.NameProperty(c => c.MaBenhVien)], Map_Column, (ns_hosonhansu c) => c.NoiKhamChuaBenh);
            col = dt.Columns.Add("IsAdd", typeof(bool));
            // Rows start with IsAdd false, so a stored row loaded unchanged is skipped by
            // SaveDetail.
            col.DefaultValue = false;
            return dt;
        }
        /// <summary>
        /// Returns true when there is an error. The duplicate check runs only when the
        /// InputValidate highlight check found nothing, so at most one kind of error is marked per
        /// call.
        /// </summary>
        public override bool ValidateData()
        {
            DataTable dtTemp = (DataTable)uG_D07TS.DataSource;
            bool issLoi = false;
            if (InputValidate != null)
            {

                bool isLoi = ValidateHighlight.UltraGridError(uG_D07TS, InputValidate);
                if (isLoi)
                    issLoi = true;
            }
            if (issLoi == false)
            {
                issLoi = KiemTraTrungNhau(dtTemp, _mapName.NameProperty(c => c.MaSoBHXH));
            }
            return issLoi;
        }
        /// <summary>
        /// First clears earlier highlights in the column, then compares every pair of rows by text
        /// and marks both rows of each match. Empty values never count. The break stops at the
        /// first match for row j, but later rows are still checked. For example, with A, A, A, row
        /// 0 pairs with row 1 and row 1 pairs with row 2, so all three rows are marked.
        /// </summary>
        public bool KiemTraTrungNhau(DataTable dt, string value)
        {
            bool check = false;
            for (int k = 0; k < dt.Rows.Count; k++)
                ValidateHighlight.HighlightColumnInColumnClear(dt.Rows[k], dt.Rows[k].Table.Columns[value]);
            if (dt.Rows.Count > 1)
                for (int j = 0; j < dt.Rows.Count - 1; j++)
                    for (int i = j + 1; i < dt.Rows.Count; i++)
                    {
                        if (dt.Rows[j][value].ToString() == dt.Rows[i][value].ToString() && dt.Rows[j][value].ToString().StrNotNullOrEmpty())
                        {

                            check = true;
                            ValidateHighlight.HighlightColumnInRowGet(dt.Rows[j], dt.Columns[value], "Số trùng nhau");
                            ValidateHighlight.HighlightColumnInRowGet(dt.Rows[i], dt.Columns[value], "Số trùng nhau");
                            break;
                        }
                    }

            return check;
        }

        /// <summary>
        /// Returns true as soon as any row has a cell with non-empty text. The break leaves only
        /// the column loop, so later rows are still scanned. The ID and IsAdd columns take part in
        /// the test, and an empty table gives false.
        /// </summary>
        public bool KiemTraRong(DataTable dt)
        {
            bool check = false;
            if (dt.Rows.Count >= 1)
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    for (int i = 0; i < dt.Columns.Count; i++)
                        if (dt.Rows[j][i].ToString().StrNotNullOrEmpty())
                        {
                            check = true;
                            break;
                        }
                }
            return check;
        }
        /// <summary>
        /// The steps run in this order: drop stored "-XLN" rows whose code matches no current
        /// personnel record, fill the table, load personnel, then bind. When IdRef is null the
        /// method returns before the grid is bound, so the grid keeps its earlier data source.
        /// </summary>
        protected override void LoadDetail()
        {
            this.LoadComboBox();
            DataTable table = this.GetTable();
            try
            {
                int stt = 1;
                if (IdRef == null)
                    return;
                IList<hs_D07TS_dt> hs_3tsdt_ps = _hsD07TsDTSrv.GetAll_hs_D07TS_dt_ByIDRef(int.Parse(IdRef));
                #region hs_3tsdt_ps delete
                if (hs_3tsdt_ps != null)
                {
                    foreach (var hs_3tsdt_p in hs_3tsdt_ps)
                    {
                        if (!string.IsNullOrEmpty(hs_3tsdt_p.HoTen))
                        {
                            // A stored HoTen containing "-XLN" is deleted by that code when no
                            // personnel record of the company has it as Ma. Other rows are kept.
                            if (hs_3tsdt_p.HoTen.Contains("-XLN"))
                            {
                                if (!_nsHosonhansuSrv.Get_Alls(Frm.DangNhap.ThongTinCongTy.ID).Any(a => hs_3tsdt_p.HoTen.Equals(a.Ma)))
                                {
                                    _hsD07TsDTSrv.DeleteByMa(hs_3tsdt_p.HoTen);
                                }
                            }

                        }
                        // The list is read again after each record, so after the loop it holds
                        // only the rows that survived. The foreach keeps walking the list it
                        // started with.
                        hs_3tsdt_ps = _hsD07TsDTSrv.GetAll_hs_D07TS_dt_ByIDRef(int.Parse(IdRef));
                    }
                }
                #endregion
                if (hs_3tsdt_ps.Count > 0)
                {
                    listBackUp = hs_3tsdt_ps.ToList();
                    foreach (var hsd07TSDt in hs_3tsdt_ps)
                    {
                        // Positional values follow GetTable. STT counts 1, 2, 3 in load order, a
                        // GioiTinh string such as "1" becomes the int 1, and an empty one becomes
                        // DBNull.
                        table.Rows.Add(hsd07TSDt.ID, stt, hsd07TSDt.HoTen, hsd07TSDt.NgaySinh.ConvertCultureVN(), string.IsNullOrEmpty(hsd07TSDt.GioiTinh) ? DBNull.Value : (object)int.Parse(hsd07TSDt.GioiTinh), hsd07TSDt.MaSoBHXH,
                            hsd07TSDt.TuThangNam.ConvertCultureVN(),
                            hsd07TSDt.DenThangNam.ConvertCultureVN(), hsd07TSDt.NoiDung, hsd07TSDt.GhiChu,
                            hsd07TSDt.SoBHYT, hsd07TSDt.MaTinhBenhVien, hsd07TSDt.MaBenhVien, false);
                        stt++;
                    }

                }
                else
                {
                    // Only a period with no stored rows prefills Kính gửi, taking the text
                    // configured for the company's social insurance office.
                    String kinhGui = nhibernateHlp.IoC.Resolve<Idanhmuc_cqquanlyBHXHService>().GetKinhGuiByCongTyID(Frm.DangNhap.IDCongTy);
                    if(!string.IsNullOrEmpty(kinhGui))
                        txtKinhGui.Text = kinhGui;
                }
                // LocDuLieu runs before binding because setting DataSource raises
                // InitializeLayout, which builds the Nhansu dropdown from _nhansu.
                LocDuLieu();
                uG_D07TS.DataSource = table;
                
                // Each row gets a hospital list limited to its own province once the grid has
                // rows.
                foreach (var row in uG_D07TS.Rows)
                {
                    LoadValueListToRow(row);
                }

            }
            catch (Exception ex)
            {

                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Saves the grid row by row. A row with ID 0 or less is inserted. A row with a positive ID
        /// is updated only when its IsAdd flag is set. A saved row that was never edited is
        /// skipped. Pending deletions in IdDelete run after the inserts and updates. An exception
        /// is shown and gives false.
        /// </summary>
        protected override bool SaveDetail()
        {
            try
            {
                List<hs_D07TS_dt> listCapNhat = new List<hs_D07TS_dt>();
                List<hs_D07TS_dt> listThemMoi = new List<hs_D07TS_dt>();
                foreach (UltraGridRow ultraGridRow in this.uG_D07TS.Rows)
                {
                    hs_D07TS_dt _hs_3tsdt = new hs_D07TS_dt();
                    // DBNull gives empty text, so an ID cell without a value is read as 0 and the
                    // row is inserted.
                    int id = string.IsNullOrEmpty(ultraGridRow.Cells[0].Value.ToString()) ? 0 : (int)ultraGridRow.Cells[0].Value;
                    _hs_3tsdt.ID = id;
                    _hs_3tsdt.IdRef = int.Parse(IdRef);
                    // Column 2, keyed Nhansu, holds the text stored as HoTen. LoadDetail and
                    // SaoChep put HoTen back into the same column.
                    _hs_3tsdt.HoTen = ultraGridRow.Cells[2].Value.ToString();
                    _hs_3tsdt.NgaySinh = ConvertProcess.ConvertDateToString(ultraGridRow.Cells[3].Value);
                    // GioiTinh, TuThangNam and DenThangNam are assigned only when the cell has
                    // text, so empty cells leave the new object's defaults.
                    if (!string.IsNullOrEmpty(ultraGridRow.Cells[4].Value.ToString())) _hs_3tsdt.GioiTinh = ultraGridRow.Cells[4].Value.ToString();
                    _hs_3tsdt.MaSoBHXH = ultraGridRow.Cells[5].Value.ToString();
                    if (!string.IsNullOrEmpty(ultraGridRow.Cells[6].Value.ToString())) _hs_3tsdt.TuThangNam = ConvertProcess.ConvertDateToString(ultraGridRow.Cells[6].Value);
                    if (!string.IsNullOrEmpty(ultraGridRow.Cells[7].Value.ToString())) _hs_3tsdt.DenThangNam = ConvertProcess.ConvertDateToString(ultraGridRow.Cells[7].Value);
                    _hs_3tsdt.NoiDung = ultraGridRow.Cells[8].Value.ToString();
                    _hs_3tsdt.GhiChu = ultraGridRow.Cells[9].Value.ToString();
                    _hs_3tsdt.SoBHYT = ultraGridRow.Cells[10].Value.ToString();
                    _hs_3tsdt.MaTinhBenhVien = ultraGridRow.Cells[11].Value.ToString();
                    _hs_3tsdt.MaBenhVien = ultraGridRow.Cells[12].Value.ToString();
                    // Worked cases: ID 12 with IsAdd true is updated, ID 12 with IsAdd false is
                    // skipped, and ID 0 is inserted whatever IsAdd holds.
                    if (_hs_3tsdt.ID > 0 && (bool)ultraGridRow.Cells["IsAdd"].Value)
                        listCapNhat.Add(_hs_3tsdt);
                    else if (_hs_3tsdt.ID <= 0)
                        listThemMoi.Add(_hs_3tsdt);
                }
                if (listThemMoi.Count > 0)
                {
                    foreach (var hs_D07TS_dt in listThemMoi)
                    {
                        _hsD07TsDTSrv.Add_hs_d07tsdt(hs_D07TS_dt);
                    }
                }
                if (listCapNhat.Count > 0)
                {
                    foreach (var hs_D07TS_dt in listCapNhat)
                    {
                        _hsD07TsDTSrv.Update_hs_d07tsdt(hs_D07TS_dt);
                    }
                }
                _hsD07TsDTSrv.Delete_hs_D07TS_dt(IdDelete);
            }
            catch (Exception ex)
            {

                FormatProcess.ShowException(ex);
                return false;
            }


            return true;
        }
        /// <summary>
        /// Deletes every stored detail row of the current IdRef. It gives false when the service
        /// throws.
        /// </summary>
        protected override bool Delete()
        {
            bool flag = true;
            try
            {
                _hsD07TsDTSrv.DeleteByIdRef(int.Parse(IdRef));
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                flag = false;
            }
            return flag;
        }
        protected override bool DeleteRow()
        {
           
            try
            {
                DeleteRowGrid(uG_D07TS);
            }
            catch (Exception ex)
            {

                FormatProcess.ShowException(ex);
            }
            return true;
        }
        /// <summary>
        /// The new row gets ID 0 so SaveDetail inserts it, and Stt is then called for the row
        /// numbers.
        /// </summary>
        protected override bool InsertRow()
        {
            var row = uG_D07TS.DisplayLayout.Bands[0].AddNew();
            row.Cells["ID"].Value = 0;
            Stt();
            return true;
        }

        protected void InsertRowDt()
        {

        }
        /// <summary>
        /// Copies the rows of period IdRefSaoChep into the grid with ID 0 and STT 0, so the next
        /// save inserts them as new rows under the current period. With khongXoa the current grid
        /// rows are kept after the copies. Without it, the stored rows of IdRef are deleted in the
        /// database at once, before any save. When the source period has no rows, nothing changes.
        /// </summary>
        private void SaoChep(int IdRef, int IdRefSaoChep, bool khongXoa)
        {
            try
            {
                DataTable dt = GetTable();

                DataTable dttb;
                bool flag = false;
                var hs_3ts_dts = _hsD07TsDTSrv.GetAll_hs_D07TS_dt_ByIDRef(IdRefSaoChep);
                if (hs_3ts_dts != null && hs_3ts_dts.Count > 0)
                {
                    if (khongXoa)
                        listBackUp.AddRange(hs_3ts_dts);
                    else
                    {
                        listBackUp.Clear();
                        // This delete goes straight to the service and does not wait for
                        // SaveDetail.
                        _hsD07TsDTSrv.DeleteByIdRef(IdRef);
                        listBackUp.AddRange(hs_3ts_dts);
                    }
                    foreach (var hsd07TSDt in hs_3ts_dts)
                    {
                        dt.Rows.Add(0, 0, hsd07TSDt.HoTen, hsd07TSDt.NgaySinh.ConvertCultureVN(), string.IsNullOrEmpty(hsd07TSDt.GioiTinh) ? DBNull.Value : (object)int.Parse(hsd07TSDt.GioiTinh), hsd07TSDt.MaSoBHXH,
                           hsd07TSDt.TuThangNam.ConvertCultureVN(), hsd07TSDt.DenThangNam.ConvertCultureVN()
                            , hsd07TSDt.NoiDung,
                            hsd07TSDt.GhiChu, hsd07TSDt.SoBHYT, hsd07TSDt.MaTinhBenhVien, hsd07TSDt.MaBenhVien, false);

                    }
                }
                else
                {
                    return;
                }
                dttb = (DataTable)uG_D07TS.DataSource;
                // With no primary key set, Merge appends the existing grid rows after the copied
                // ones. Without khongXoa the old table is simply replaced.
                if (khongXoa)
                    dt.Merge(dttb);
                uG_D07TS.DataSource = dt;

                foreach (var row in uG_D07TS.Rows)
                {
                    LoadValueListToRow(row);
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// The copy is done by frm_Closed, which runs when the dialog closes. The DialogResult
        /// branch adds nothing.
        /// </summary>
        public void ShowDialogSaoChep(String loai, int idref , kykekhai kyKeKhai)
        {
            FrmCopyData frm = new FrmCopyData(loai, idref, kyKeKhai);
            frm.Closed += new EventHandler(frm_Closed);
            if (frm.ShowDialog() == DialogResult.OK)
            {

            }
        }
        /// <summary>
        /// Imports rows from an Excel sheet laid out like GetTable, with ID as the key column. When
        /// the dialog's AddNew flag is off, NapDuLieu is asked to replace rows instead of adding
        /// them. Afterwards each row's hospital list and the row numbers are rebuilt.
        /// </summary>
        public void NapDuLIeu()
        {
            FrmReadExcel frm = new FrmReadExcel("~<:80:>~", String.Empty);
            if (frm.ShowDialog(GetTable().Columns, 2, new string[] { "ID" }) == DialogResult.OK)
            {
                try
                {
                    NapDuLieu(frm.Table, !frm.AddNew, uG_D07TS, "ID");
                    foreach (var row in uG_D07TS.Rows)
                    {
                        LoadValueListToRow(row);
                    }
                    CapNhatStt(uG_D07TS);
                }
                catch (Exception ex)
                {

                    FormatProcess.ShowException(ex);
                }
            }
        }
        /// <summary>
        /// Puts the cursor in the Nhansu cell, index 2, of the first row in edit mode. With no rows
        /// it does nothing.
        /// </summary>
        public override void FocusElement()
        {
            if (uG_D07TS.Rows.Count() > 0)
            {
                uG_D07TS.Rows[0].Cells[2].Activate();
                this.uG_D07TS.PerformAction(UltraGridAction.EnterEditMode);
            }
        }


        #region Utils Functions
        public void LoadComboBox()
        {
            try
            {
            }
            catch (Exception e)
            {

                FormatProcess.ShowException(e);
            }
        }
        #endregion




        /// <summary>
        /// Exports the grid as it stands to an Excel 97-2003 workbook.
        /// </summary>
        private void lblinkxuatdulieu_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            uG_D07TS.ExportDataToExcel("<:083:>", Infragistics.Documents.Excel.WorkbookFormat.Excel97To2003);
        }


        private void uG_D07TS_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            try
            {
                e.RaiseErrorEvent = false;  // This will prevent a message box from appearing.
                e.StayInEditMode = false; // This will allow the user to leave the edit cell by  clicking outside the cell
            }
            catch (Exception ex)
            {

                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Runs only when the edited cell is Nhansu. A code that matches a cached person fills the
        /// row from that record and refreshes every row's hospital list. A code with no match
        /// clears the row only when the code last recorded for that row index was different and
        /// belonged to a known person. For example, NV01 fills the row, and then typing xyz empties
        /// the fields again. Either way the current text becomes the recorded code for the row
        /// index.
        /// </summary>
        private void uG_D07TS_AfterExitEditMode(object sender, EventArgs e)
        {
            try
            {
                bool flagFirstLoad = false;
                if (uG_D07TS.ActiveCell.Column.Key == "Nhansu")
                {
                    var code = uG_D07TS.ActiveCell.Value;
                    ns_hosonhansu nvChon = (code != null && _nhansu != null) ? _nhansu.FirstOrDefault(bv => bv.Ma == (code.ToString())) : null;
                    if (nvChon != null)
                    {
                        ns_hosonhansu nv = nvChon;
                        if (!flagFirstLoad && nv != null)
                        {
                            uG_D07TS.Rows[uG_D07TS.ActiveCell.Row.Index].Fill_Data(nv, MapTableName);
                            foreach (var row in uG_D07TS.Rows)
                            {
                                LoadValueListToRow(row);
                            }
                        }

                    }
                    else
                    {

                        if (flagHoSoNS.ContainsKey(uG_D07TS.ActiveCell.Row.Index) && _nhansu != null)
                        {
                            if (!Convert.ToString(code).Equals(flagHoSoNS[uG_D07TS.ActiveCell.Row.Index]))
                            {
                                ns_hosonhansu nv = _nhansu.FirstOrDefault(nv1 => nv1.Ma == flagHoSoNS[uG_D07TS.ActiveCell.Row.Index]);
                                if (nv != null)
                                {
                                    // Filling from an empty ns_hosonhansu blanks the mapped
                                    // columns. Every cell is then made editable again, and gender
                                    // is set to DBNull separately.
                                    uG_D07TS.Rows[uG_D07TS.ActiveCell.Row.Index].Fill_Data(new ns_hosonhansu(), MapTableName);
                                    foreach (var cell in uG_D07TS.Rows[uG_D07TS.ActiveCell.Row.Index].Cells)
                                    {
                                        cell.Activation = Activation.AllowEdit;

                                        if (cell.Column.Key == _mapName.NameProperty(c => c.GioiTinh))
                                        {
                                            cell.Value = DBNull.Value;
                                        }
                                    }
                                    
                                }


                            }
                        }
                    }
                    flagHoSoNS[uG_D07TS.ActiveCell.Row.Index] = Convert.ToString(code);
                }
            }
            catch (Exception ex)
            {

                FormatProcess.ShowException(ex);
            }

        }

        /// <summary>
        /// Last Nhansu code seen per grid row index, used by AfterExitEditMode to tell a changed
        /// code from an unchanged one.
        /// </summary>
        private Dictionary<Int32, String> flagHoSoNS;
        private void uG_D07TS_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            // Suppresses the grid's own confirmation prompt when rows are deleted.
            e.DisplayPromptMsg = false;
        }
        /// <summary>
        /// Runs when the grid is bound. The STT column is pinned to width 1, and index-based widths
        /// follow GetTable: 4 is GioiTinh, 5 MaSoBHXH, 8 NoiDung and 9 GhiChu, which is multiline.
        /// </summary>
        private void uG_D07TS_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                UltraGridBand band = e.Layout.Bands[0];
                band.Columns["ID"].Hidden = true;
                band.Columns["STT"].CellActivation = Activation.NoEdit;
                FormatProcess.CreateComboGioiTinh(band.Columns["GioiTinh"], 1);
                band.Columns[1].Width = 1;
                band.Columns[4].Width = 70;
                band.Columns[5].Width = 150;
                band.Columns[8].Width = 200;
                band.Columns[9].Width = 250;
                band.Columns[9].CellMultiLine = DefaultableBoolean.True;
                band.Columns[9].MaxWidth = 250;
                band.Columns[9].VertScrollBar = true;
                band.Override.CellAppearance.TextHAlign = HAlign.Center;
                band.Override.CellAppearance.TextVAlign = VAlign.Middle;
                band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
                // Province and hospital columns accept only list values (DropDownValidate) and
                // suggest entries containing the typed text. The column-level hospital list holds
                // all hospitals until LoadValueListToRow sets a narrower list per cell.
                band.Columns[_mapName.NameProperty(c => c.MaTinhBenhVien)].ValueList = Base.CaseClass.VlstTinhsAll();
                band.Columns[_mapName.NameProperty(c => c.MaTinhBenhVien)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(c => c.MaTinhBenhVien)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
                band.Columns[_mapName.NameProperty(c => c.MaTinhBenhVien)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                band.Columns[_mapName.NameProperty(c => c.MaBenhVien)].ValueList = Base.CaseClass.Vlstdm_benhvienAlls();
                band.Columns[_mapName.NameProperty(c => c.MaBenhVien)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(c => c.MaBenhVien)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
                band.Columns[_mapName.NameProperty(c => c.MaBenhVien)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                // Birth dates must lie between 130 and 16 years before the current time. For
                // example, a person born last year is rejected.
                band.Columns["NgaySinh"].MaxDate = DateTime.Now.AddYears(-16);
                band.Columns["NgaySinh"].MinDate = DateTime.Now.AddYears(-130);              
                band.Columns["STT"].MinWidth = 1;
                band.Columns["STT"].MaxWidth = 1;
                this.uG_D07TS.DisplayLayout.Bands[0].Columns["ID"].Hidden = true;
                this.uG_D07TS.DisplayLayout.Bands[0].Columns["STT"].CellActivation = Activation.NoEdit;
                band.Columns["STT"].Header.Caption = "Họ và tên";
                band.Columns["Nhansu"].Header.Caption = "Nhân sự";
                band.Columns["NgaySinh"].Header.Caption = "Ngày sinh";
                band.Columns["GioiTinh"].Header.Caption = "Giới tính";
                band.Columns[_mapName.NameProperty(c => c.MaSoBHXH)].Header.Caption = "Mã số BHXH";
                band.Columns[_mapName.NameProperty(c => c.TuThangNam)].Header.Caption = "Từ tháng năm";
                band.Columns[_mapName.NameProperty(c => c.DenThangNam)].Header.Caption = "Đến tháng năm";
                band.Columns[_mapName.NameProperty(c => c.NoiDung)].Header.Caption = "Nội dung";
                band.Columns[_mapName.NameProperty(c => c.GhiChu)].Header.Caption = "Ghi chú";
                band.Columns[_mapName.NameProperty(c => c.SoBHYT)].Header.Caption = "Số BHYT";
                band.Columns["MaTinhBenhVien"].Header.Caption = "Mã tỉnh bệnh viện";
                band.Columns["MaBenhVien"].Header.Caption = "Mã bệnh viện";
                BaseClass.FixGrid(this.uG_D07TS, true, false);
                FormatProcess.FormatThangNam(band.Columns[_mapName.NameProperty(c => c.TuThangNam)]);
                FormatProcess.FormatThangNam(band.Columns[_mapName.NameProperty(c => c.DenThangNam)]);
                band.Columns["Nhansu"].Header.Fixed = true;             
                // Builds the Nhansu dropdown from _nhansu, so LocDuLieu has to have filled it
                // before the grid is bound.
                FormatProcess.GetValueListNhanSu(band.Columns["Nhansu"], _nhansu, false);

            }
            catch (Exception ex)
            {

                FormatProcess.ShowException(ex);
            }
        }
        private void uG_D07TS_InitializeRow(object sender, InitializeRowEventArgs e)
        {


        }

        /// <summary>
        /// This runs when the copy dialog closes, and copies only when it closed with OK. The
        /// empty checks test the text of these values.
        /// </summary>
        private void frm_Closed(object sender, EventArgs e)
        {
            try
            {
                FrmCopyData frm = (FrmCopyData)sender;
                // The copy also needs isSaoChep set on the dialog. SaoChep then copies from
                // IdrefSaoChep into IdRef, keeping current rows when khongXoa is set.
                if (!string.IsNullOrEmpty(frm.IdrefSaoChep.ToString()) && !string.IsNullOrEmpty(frm.khongXoa.ToString()) && frm.isSaoChep)
                    SaoChep(frm.IdRef, frm.IdrefSaoChep, frm.khongXoa);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }

        }
        private void uG_D07TS_ClickCellButton(object sender, CellEventArgs e)
        {
            try
            {
                
            }
            catch (Exception ex)
            {

                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Any change outside STT sets IsAdd, which marks a stored row for update in SaveDetail.
        /// Writing IsAdd raises this event again, but by then the value is already true, so it is
        /// not written a second time.
        /// </summary>
        private void uG_D07TS_AfterCellUpdate(object sender, CellEventArgs e)
        {
            try
            {
                if (e.Cell != null && (e.Cell.Column.Key != "STT"))
                {
                    if (!string.IsNullOrEmpty(e.Cell.Row.Cells["IsAdd"].Value.ToString()))
                    {
                        if (!(bool)e.Cell.Row.Cells["IsAdd"].Value)
                            e.Cell.Row.Cells["IsAdd"].Value = true;
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Choosing a province clears the row's hospital, because the old hospital may belong to
        /// another province. It then reloads that row's hospital list for the new province.
        /// </summary>
        private void uG_D07TS_CellListSelect(object sender, CellEventArgs e)
        {
            if (e.Cell != null && e.Cell.GetValueColumnList() != null)
            {
                if (e.Cell.Column.Key == _mapName.NameProperty(c => c.MaTinhBenhVien))
                {
                    e.Cell.Row.Cells[_mapName.NameProperty(c => c.MaBenhVien)].Value = DBNull.Value;
                    e.Cell.Value = e.Cell.GetValueColumnList();
                    LoadValueListToRow(e.Cell.Row);
                }
            }
        }

        /// <summary>
        /// Sets the MaBenhVien cell's own list to the hospitals of the row's province code, as in
        /// MaTinhBenhVien. An empty province leaves the cell on the column's full list.
        /// </summary>
        private void LoadValueListToRow(UltraGridRow ultraRow)
        {
            string tuThang = ultraRow.Cells[_mapName.NameProperty(c => c.MaTinhBenhVien)].Value.ToString();
            if (!string.IsNullOrEmpty(tuThang.ToString()))
            {
                ultraRow.Cells[_mapName.NameProperty(c => c.MaBenhVien)].ValueList = Base.CaseClass.Vlstdm_benhvienByma_tinh(tuThang.ToString());

            }
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.Misc.UltraLabel label2;
        private Infragistics.Win.Misc.UltraLabel label1;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.UltraWinGrid.UltraGrid uG_D07TS;
        private Infragistics.Win.Misc.UltraLabel label8;
        /// <summary>
        /// txtKinhGui is filled by LoadDetail only for a period with no stored rows.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtKinhGui;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The top panel holds the title labels and the Kính gửi box, limited to 255 characters,
        /// and the grid fills the rest. The designer wires InitializeLayout, AfterExitEditMode,
        /// ClickCellButton, BeforeRowsDeleted and CellDataError.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label8 = new Infragistics.Win.Misc.UltraLabel();
            this.txtKinhGui = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label2 = new Infragistics.Win.Misc.UltraLabel();
            this.label1 = new Infragistics.Win.Misc.UltraLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.uG_D07TS = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtKinhGui)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uG_D07TS)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.txtKinhGui);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(864, 77);
            this.panel1.TabIndex = 22;
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance1.TextHAlignAsString = "Left";
            appearance1.TextVAlignAsString = "Middle";
            this.label8.Appearance = appearance1;
            this.label8.BackColorInternal = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(10, 46);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(99, 22);
            this.label8.TabIndex = 61;
            this.label8.Text = "Kính gửi:";
            // 
            // txtKinhGui
            // 
            this.txtKinhGui.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtKinhGui.AutoSize = false;
            this.txtKinhGui.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtKinhGui.Location = new System.Drawing.Point(115, 46);
            this.txtKinhGui.MaxLength = 255;
            this.txtKinhGui.Name = "txtKinhGui";
            this.txtKinhGui.Size = new System.Drawing.Size(241, 22);
            this.txtKinhGui.TabIndex = 60;
            this.txtKinhGui.Text = "";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Times New Roman", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(742, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(107, 20);
            this.label2.TabIndex = 1;
            this.label2.Text = "Mẫu D07-TS";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Times New Roman", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(329, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(175, 35);
            this.label1.TabIndex = 0;
            this.label1.Text = "D07-TS";
            // 
            // panel2
            // 
            this.panel2.AllowDrop = true;
            this.panel2.AutoScroll = true;
            this.panel2.AutoSize = true;
            this.panel2.Controls.Add(this.uG_D07TS);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 77);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(864, 431);
            this.panel2.TabIndex = 23;
            // 
            // uG_D07TS
            // 
            this.uG_D07TS.AllowDrop = true;
            this.uG_D07TS.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.uG_D07TS.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.uG_D07TS.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.uG_D07TS.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.uG_D07TS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uG_D07TS.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uG_D07TS.Location = new System.Drawing.Point(0, 0);
            this.uG_D07TS.Name = "uG_D07TS";
            this.uG_D07TS.Size = new System.Drawing.Size(864, 431);
            this.uG_D07TS.TabIndex = 22;
            this.uG_D07TS.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.uG_D07TS_InitializeLayout);
            this.uG_D07TS.AfterExitEditMode += new System.EventHandler(this.uG_D07TS_AfterExitEditMode);
            this.uG_D07TS.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uG_D07TS_ClickCellButton);
            this.uG_D07TS.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.uG_D07TS_BeforeRowsDeleted);
            this.uG_D07TS.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.uG_D07TS_CellDataError);
            // 
            // D07TS_new
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "D07TS_new";
            this.Size = new System.Drawing.Size(864, 508);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtKinhGui)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uG_D07TS)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
