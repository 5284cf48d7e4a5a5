/*
 * Manages the attachment grid for one record, identified by IdRef and the current company: it
 * lists the stored attachment rows or, when there are none, one blank row per document name from
 * the hoso service, and lets the user pick, preview, add and delete files. A picked PDF is copied,
 * and a picked JPEG or BMP is converted to a one-page A4 PDF, into a DinhKem folder beside the
 * executable; the row's FilePath cell keeps a relative path into that folder. On save, rows become
 * hs_attachfile entities split into inserts and updates, and ids gathered by the row deletions are
 * removed. The check flag selects strict saving (from LoadData) or saving every row as it stands
 * (from SaveTemporary). Turning on a row's CheckBarcode box opens a barcode dialog whose four
 * range values are kept in hidden columns and saved with the row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Newtonsoft.Json;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using qualaza;
using vBHXH.Base;
using vBHXH.Frm;
using static vBHXH.Frm.DangNhap;
using vBHXH.Properties;
using vBHXH.Utils;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace vBHXH.FrmUserControl
{
    public partial class Dinh_Kem : FunctionControlHasGrid
    {
        public int LoaiDinhKem { get; set; }
        public string Loai { get; set; }

        /// <summary>
        /// Set from the barcode dialog's trangthai after it closes; false makes the CheckBarcode
        /// cell go back to "False".
        /// </summary>
        private bool trangthai;  
        private List<hs_attachfile> attach;

        /// <summary>
        /// The services are resolved before the grid is bound, and maThuTuc defaults to 0, which is
        /// in none of the sets of procedure codes tested in SaveDetail.
        /// </summary>
        public Dinh_Kem(int maThuTuc = 0)
        {
            InitializeComponent();
            _hsAttachfileSrv = IoC.Resolve<Ihs_attachfileService>();
            ikykekhaiService = IoC.Resolve<IkykekhaiService>();
            _hosoSrv = IoC.Resolve<IhosoService>();
            _validateHighlight = new ValidateHighlight();
            MaThuTuc = maThuTuc;
            uG_DinhKem.DataSource = GetTable();
        }

        #region Override Memmber

        /// <summary>
        /// The column order is part of the contract: other methods reach columns by index (0 ID, 2
        /// TEN_CT, 3 DinhKem, 4 DUONG_DAN, 5 MaLienKet, 6 FilePath), so inserting a column before
        /// these moves those lookups.
        /// </summary>
        public override DataTable GetTable()
        {
            DataTable table = new DataTable();
            table.Columns.Add("ID", typeof(int));
            table.Columns.Add("STT", typeof(string));
            table.Columns.Add("TEN_CT", typeof(string));
            table.Columns.Add("DinhKem", typeof(string));
            table.Columns.Add("DUONG_DAN", typeof(string));
            // New rows get MaLienKet "0" unless a value is supplied. Rows with "0" have an
            // editable name and are the rows that DeleteRow() without arguments removes.
            table.Columns.Add("MaLienKet", typeof(string)).DefaultValue = "0";
            table.Columns.Add("FilePath", typeof(string));
            table.Columns.Add("CheckBarcode", typeof(bool));
            table.Columns.Add("startcolumn", typeof(string));
            table.Columns.Add("endcolumn", typeof(string));
            table.Columns.Add("startrow", typeof(string));
            table.Columns.Add("endrow", typeof(string));

            return table;
        }

        #region Load Data

        /// <summary>
        /// Puts the control back in strict save mode before reloading, which undoes the check =
        /// false that SaveTemporary sets.
        /// </summary>
        protected override void LoadData()
        {
            try
            {
                check = true;
                LoadDetail();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// The rows are built in a fresh table and bound at the end, so an exception leaves the
        /// previous binding in place.
        /// </summary>
        protected override void LoadDetail()
        {
            try
            {
                DataTable table = GetTable();
                int i = 1;

                // The stored attachments take priority; the hoso template list is used only when
                // this record has none.
                IList<hs_attachfile> lstAttach = _hsAttachfileSrv.GetAll_hs_attachfile_ByIDRefandCongtyID(Convert.ToInt32(IdRef), ThongTinCongTy.ID);
                          
                IList<hoso> lstHoso = _hosoSrv.layTatCa_DinhKem(LoaiDinhKem);
                if (lstAttach.Count > 0)
                {
                    foreach (hs_attachfile item in lstAttach)
                    {
                       
                        if (item.CheckBarcode != null)
                        {
                            // CheckBarcode is stored as text such as "True" or "False" (the form
                            // SaveDetail writes), so Boolean.Parse turns it back into the bool
                            // column.
                            table.Rows.Add(item.ID, i, item.TEN_CT, item.FILENAME, "DUONG_DAN", item.C15, item.DuongDan, Boolean.Parse(item.CheckBarcode), item.StartColumn, item.EndColumn, item.StartRow, item.EndRow);
                        }
                        else
                        {
                            table.Rows.Add(item.ID, i, item.TEN_CT, item.FILENAME, "DUONG_DAN", item.C15, item.DuongDan, null, item.StartColumn, item.EndColumn, item.StartRow, item.EndRow);
                        }
                        i++;

                    }
                }
                else
                {
                    // Each template row gets a running STT, the document name and MaLienKet "0".
                    // It has no ID, so SaveDetail treats it as a new attachment.
                    foreach (hoso item in lstHoso)
                    {
                        // This passes 11 values for the 12 columns; DataRowCollection.Add fills
                        // the last column, endrow, with its default. The literal "DUONG_DAN" is
                        // the text shown in the preview link column.
                        table.Rows.Add(null, i, item.Ten, null, "DUONG_DAN", "0", null, null, null, null, null);
                        i++;
                    }

                }
                uG_DinhKem.DataSource = table;

                            
                _600_DanhSachHoSo f = new _600_DanhSachHoSo();
                
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        #endregion
        #region SaveDetal

        /// <summary>
        /// Returns true as soon as any row has a name or a file path. ValidateData uses this to
        /// skip validation when the grid holds only blank rows.
        /// </summary>
        private bool CheckGridDinhKem()
        {
            bool check = false;
            foreach (UltraGridRow row in uG_DinhKem.Rows)
            {
                if (ConvertProcess.StrNotNullOrEmpty(
                    row.Cells["TEN_CT"].Value.ToString()
                    )
                    || ConvertProcess.StrNotNullOrEmpty(row.Cells["FilePath"].Value.ToString())
                   )
                {
                    check = true;
                    break;
                }

            }
            return check;
        }

        /// <summary>
        /// Returns true if any non-blank row fails ValidateHighlight.DataRowError. The error flags
        /// are cleared on every row first, so marks from an earlier run do not remain.
        /// </summary>
        public bool uG_DinhKemError(UltraGrid grid, IList<InputType> inputTypes)
        {
            bool checkError = false;
            // These settings let the grid draw the DataRow and column errors: red text in the
            // cell, a red row selector, and no colour over the rest of the row.
            grid.DisplayLayout.Override.SupportDataErrorInfo = SupportDataErrorInfo.RowsAndCells;
            grid.DisplayLayout.Override.DataErrorCellAppearance.ForeColor = Color.Red;
            grid.DisplayLayout.Override.DataErrorRowAppearance.BackColor = Color.Transparent;
            grid.DisplayLayout.Override.DataErrorRowSelectorAppearance.BackColor = Color.Red;


            DataTable table = new DataTable();
            // Pushing pending edits into the DataTable comes first, so a value still being typed
            // is included in the check.
            grid.Update();
            grid.UpdateData();
            if (!(grid.DataSource is DataTable)) return true;
            table = (DataTable)grid.DataSource;
            foreach (DataRow row in table.Rows)
            {
                row.ClearErrors();
                // A row with neither a name nor a file is allowed to stay blank and is not
                // checked.
                if (string.IsNullOrEmpty(row["TEN_CT"].ToString()) && string.IsNullOrEmpty(row["FilePath"].ToString()))
                {

                    continue;
                }
                // Once an error is found, the remaining rows are still passed to DataRowError so
                // that each of them gets its own marks, but the result stays true.
                if (!checkError)
                    checkError = ValidateHighlight.DataRowError(row, inputTypes);
                else
                    ValidateHighlight.DataRowError(row, inputTypes);

            }
            return checkError;

        }

        /// <summary>
        /// Returns true when check is false (temporary saving) or when the grid holds non-blank
        /// rows and uG_DinhKemError finds errors. Otherwise it returns false.
        /// </summary>
        public override bool ValidateData()
        {
            if (check == false)
            {
               
                return true;
            }
            // The five entries match the table's first five columns in order, so entry 1 applies
            // to STT and entry 4 applies to DUONG_DAN.
            if (uG_DinhKem.Rows.Count > 0 && CheckGridDinhKem())
            {
                // ID (0) is empty on a new row (SaveDetail reads that as new), so it is not
                // checked; the name (2) must be given.
                List<InputType> inputTypes = new List<InputType>
                                                     {
                                                         InputType.None,
                                                         InputType.Empty,
                                                         InputType.Empty,
                                                         InputType.None,
                                                         InputType.Empty
                                                     };
                bool uG_DinhKemError = this.uG_DinhKemError(uG_DinhKem, inputTypes);
                if (uG_DinhKemError)
                    return true;
            }
            return false;
        }



        #region Save
        /// <summary>
        /// Builds one hs_attachfile per data row. A row whose ID cell is empty or 0 goes to the
        /// insert list, and any other row goes to the update list. Inserts, updates and the
        /// deletions collected in IdDelete are then sent to the service, and the kykekhai record is
        /// updated last.
        /// </summary>
        protected override bool SaveDetail()
        {

            try
            {
                UltraGridBand band = uG_DinhKem.DisplayLayout.Bands[0];
                List<hs_attachfile> ListUpdate = new List<hs_attachfile>();

                UltraGridColumn col = uG_DinhKem.DisplayLayout.Bands[0].Columns[0];
                int id;
                List<hs_attachfile> listInsert = new List<hs_attachfile>();
                // GetRowEnumerator with DataRow visits only data rows, so the add-new template row
                // and group rows are not turned into entities.
                foreach (UltraGridRow row in band.GetRowEnumerator(GridRowType.DataRow))
                {
                    // In strict mode a row with only one of name or path ends the whole loop, so
                    // later rows are not collected; a row with neither is skipped. In temporary
                    // mode every row is saved, blank ones included.
                    if (check == true)
                    {
                        if (ConvertProcess.StrIsNullOrEmpty(row.Cells["TEN_CT"].Value.ToString()) && !ConvertProcess.StrIsNullOrEmpty(row.Cells["FilePath"].Value.ToString())
                            || !ConvertProcess.StrIsNullOrEmpty(row.Cells["TEN_CT"].Value.ToString()) && ConvertProcess.StrIsNullOrEmpty(row.Cells["FilePath"].Value.ToString()))
                        {
                            break;
                        }
                        else if (string.IsNullOrEmpty(row.Cells["FilePath"].Text) && string.IsNullOrEmpty(row.Cells["TEN_CT"].Text))

                        {
                            continue;
                        }
                    }

                    col = uG_DinhKem.DisplayLayout.Bands[0].Columns[0];
                    hs_attachfile attach = new hs_attachfile();
                    // An empty ID cell means the row has not been stored yet. For example, a
                    // template row from LoadDetail gives id 0 and goes to the insert list.
                    id = string.IsNullOrEmpty(row.Cells[0].Value.ToString()) ? 0 : (int)row.Cells[0].Value;
                    attach.IdRef = Convert.ToInt32(IdRef);
                    attach.TEN_CT = row.Cells[uG_DinhKem.DisplayLayout.Bands[0].Columns[2]].Value.ToString();
                    attach.FILENAME = row.Cells[uG_DinhKem.DisplayLayout.Bands[0].Columns[3]].Value.ToString();
                    attach.DuongDan = row.Cells[uG_DinhKem.DisplayLayout.Bands[0].Columns["FilePath"]].Value.ToString();
                    attach.C15 = row.Cells[5].Value.ToString();
                    attach.CongTyID = ThongTinCongTy.ID;
                    // An unchecked or never-set box is saved as "False"; otherwise the cell's text
                    // is stored, which LoadDetail later parses back with Boolean.Parse.
                    attach.CheckBarcode = ConvertProcess.StrIsNullOrEmpty(row.Cells["CheckBarcode"].Value.ToString()) ? "False" : row.Cells["CheckBarcode"].Value.ToString();

                    attach.StartColumn = row.Cells["startcolumn"].Value == null ? "" : row.Cells["startcolumn"].Value.ToString();
                    attach.EndColumn = row.Cells["endcolumn"].Value == null ? "" : row.Cells["endcolumn"].Value.ToString();
                    attach.StartRow = row.Cells["startrow"].Value == null ? "" : row.Cells["startrow"].Value.ToString();
                    attach.EndRow = row.Cells["endrow"].Value == null ? "" : row.Cells["endrow"].Value.ToString();

                    // For an existing row, the sign and send state are reset through the two
                    // service calls (empty strings and false) before the entity itself is updated
                    // below.
                    if (id > 0)
                    {
                        attach.ID = id;
                        ListUpdate.Add(attach);
                        _hsAttachfileSrv.Update_hs_attachfile_Sign(attach.ID, "", false, "");
                        _hsAttachfileSrv.Update_hs_attachfile_Send(attach.ID, false);
                    }
                    else
                    {
                        listInsert.Add(attach);
                    }

                }
                // If there is nothing to insert, in strict mode, and MaThuTuc is 6500, 6600,
                // 89626, 89627, 89628 or 89631, the save stops with a message. For example,
                // MaThuTuc 6500 makes the negated AND true. This early return also skips the
                // updates and deletions below.
                if (listInsert.Count > 0)
                {
                    _hsAttachfileSrv.Add_hs_attachfile(listInsert);
                }
                else
                {
                    if (check == true)
                    {
                        if (!(MaThuTuc != 6500 && MaThuTuc != 6600 && MaThuTuc != 89626 && MaThuTuc != 89627 && MaThuTuc != 89628) || MaThuTuc== 89631)
                        {
                            ZMessageNotify.OkStop("Không có đính kèm nào để lưu", "Thông báo");
                            return false;
                        }
                    }
                }
                if (ListUpdate.Count > 0)
                    _hsAttachfileSrv.Update_hs_attachfile(ListUpdate);
                // IdDelete is filled by DeleteRowGrid with the stored ids of removed rows, so grid
                // deletions reach the database only here.
                if (IdDelete.Count > 0)
                    _hsAttachfileSrv.Delete_hs_attachfile(IdDelete);
                // The kykekhai row is marked with 1 after a strict save and with 2 after a
                // temporary save; check is then set back to strict.
                ikykekhaiService.UpdateByID(Convert.ToInt32(IdRef), ((check) ? 1 : 2));
                check = true;
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception);
                return false;
            }
            return true;
        }

        protected override void Stt()
        {

        }
        /// <summary>
        /// Removes only the selected rows, or the active row, whose MaLienKet is "0", meaning the
        /// rows the user added by hand.
        /// </summary>
        protected override bool DeleteRow()
        {
            try
            {
                DeleteRowGrid(uG_DinhKem, "0",true);


            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
            return true;
        }
        /// <summary>
        /// Removes every row linked to the given MaLienKet, whether or not it is selected.
        /// </summary>
        protected override bool DeleteRow(string idLienKet)
        {
            try
            {
                DeleteRowGrid(uG_DinhKem, idLienKet);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
            return true;
        }
        /// <summary>
        /// Deletes rows whose MaLienKet equals nameId and queues any positive stored ID in
        /// IdDelete. isSelected chooses between scanning every row and handling the selection or
        /// active row. It finally activates a row near the deleted one and opens its name cell for
        /// editing.
        /// </summary>
        private void DeleteRowGrid(UltraGrid grid, string nameId,bool isSelected=false)
        {
            
            int indexToSelected = 0;
              if (!isSelected)
              {
                    if (grid.Rows.Count > 0)
                    {
                        // The index advances only when a row is kept, because Delete removes the
                        // row from the collection and the next row moves into position i.
                        for (int i = 0; i < grid.Rows.Count;)
                        {
                            UltraGridRow row = grid.Rows[i];
                            if (row.Cells["MaLienKet"].Text == nameId)
                            {
                                // An empty or "0" ID means the row was never stored, so there is
                                // nothing to delete in the database.
                                if (string.IsNullOrEmpty(row.Cells["ID"].Text) == false && row.Cells["ID"].Text != "0")
                                {
                                    string ID = row.Cells["ID"].Text;
                                    int idF = int.Parse(string.IsNullOrEmpty(ID) ? "0" : ID);

                                    if (idF > 0)
                                        IdDelete.Add(idF);
                               }

                                // Passing false suppresses the grid's own delete confirmation.
                                row.Delete(false);
                            }
                            else
                                i++;
                        }
                    }
              }
              else
              {
                // Matching rows are marked by activation, and the whole selection is then deleted
                // in one DeleteSelectedRows call. That call deletes every selected row, including
                // any that did not match nameId.
                if (grid.Selected.Rows.Count > 0)
                {
                    bool isDelete = false;
                    foreach (UltraGridRow row in grid.Selected.Rows)
                    {
                        if (row.Cells["MaLienKet"].Text == nameId)
                        {
                            // An ID of "0" parses to 0 and fails the idF > 0 test, so only real
                            // stored ids are queued.
                            if (string.IsNullOrEmpty(row.Cells["ID"].Text) == false)
                            {
                                string ID = row.Cells["ID"].Text; 
                                int idF = int.Parse(string.IsNullOrEmpty(ID) ? "0" : ID);

                                if (idF > 0)
                                    IdDelete.Add(idF);
                            }
                            row.Activate();
                            isDelete = true;
                        }

                    }
                    // isDelete prevents DeleteSelectedRows from being called when no selected row
                    // matched.
                    if (isDelete)
                        grid.DeleteSelectedRows(false);
                }
                else if (grid.ActiveRow != null)
                {
                    if (grid.ActiveRow.Cells["MaLienKet"].Text == nameId)
                    {

                        // indexToSelected is set only here. In every other path it stays 0, so
                        // focus moves to the first row.
                        if (grid.ActiveRow.Cells["ID"].Text != "0")
                        {
                            string ID = grid.Rows[grid.ActiveRow.Index].Cells["ID"].Value.ToString();
                            int idF = int.Parse(string.IsNullOrEmpty(ID) ? "0" : ID);

                            // Remembers where the deleted row was. For example, deleting the
                            // active row at index 3 later activates row 2, the row just above it.
                            indexToSelected = grid.ActiveRow.Index;

                            if (idF > 0)
                                IdDelete.Add(idF);
                        }
                      
                        grid.Rows[grid.ActiveRow.Index].Delete(false);
                    }
                }
                else
                {
                    MessageBox.Show(MainResource.msgchondong);
                }
              }
              
            // With no rows left, nothing can be activated.
            if (grid.Rows.Count <= 0)
                return;
            if (indexToSelected == 0)
            {
                grid.Rows[indexToSelected].Activate();
            }
            else
            {
                grid.Rows[indexToSelected - 1].Activate();
            }
            // Cell 2 is TEN_CT, so focus returns to the name of the newly active row.
            grid.ActiveRow.Cells[2].Activate();
            grid.PerformAction(UltraGridAction.EnterEditMode);
        }

        /// <summary>
        /// Adds a row from itemValue and sets its defaults. The name can be edited only when
        /// MaLienKet is supplied as "0"; otherwise the name cell is locked.
        /// </summary>
        protected override bool InsertRow(Dictionary<string, string> itemValue)
        {
            UltraGridRow row= InsertRowGrid(uG_DinhKem, itemValue);
            row.Cells["STT"].Value = 0;
            row.Cells["DUONG_DAN"].Value = "DUONG_DAN";
            row.Cells["CheckBarcode"].Value = "False";
            if(itemValue.ContainsKey("MaLienKet") && itemValue["MaLienKet"].ToString().Equals("0") )
            {
                row.Cells["TEN_CT"].Activation = Activation.AllowEdit;
                row.Cells["TEN_CT"].Activate();
                uG_DinhKem.PerformAction(UltraGridAction.EnterEditMode);
            }
            else
                row.Cells["TEN_CT"].Activation = Activation.Disabled;
            return true;
        }

        /// <summary>
        /// AllowAddNew is switched on first because the band's AddNew needs it. Each dictionary key
        /// must be a column key from GetTable.
        /// </summary>
        private UltraGridRow InsertRowGrid(UltraGrid grid,Dictionary<string, string> itemValue)
        {

            grid.DisplayLayout.Bands[0].Override.AllowAddNew = AllowAddNew.Yes;
            UltraGridRow row = grid.DisplayLayout.Bands[0].AddNew();
            foreach (var item in itemValue)
            {
                row.Cells[item.Key].Value = item.Value;
            }
            return row;
        }
        #endregion
        #endregion

        /// <summary>
        /// Removes all attachment records for IdRef through the service and returns false if that
        /// fails. Rows in the grid are not changed.
        /// </summary>
        protected override bool Delete()
        {
            bool success = true;
            try
            {
                _hsAttachfileSrv.Delete_IDref(int.Parse(IdRef));
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception);
                success = false;
            }
            return success;
        }

        #endregion

        #region Event
        
        /// <summary>
        /// Sets columns by index to match the GetTable order, hides the ID, link, path, barcode
        /// flag and range columns, and gives the columns their headers. It then sets name editing
        /// per row from MaLienKet and removes the grid's Escape key actions.
        /// </summary>
        private void uG_DinhKem_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                UltraGridBand band = e.Layout.Bands[0];

                e.Layout.AutoFitStyle =  AutoFitStyle.ResizeAllColumns ;
                // Column 0 is ID; the value is still read from the hidden cell when saving and
                // deleting.
                band.Columns[0].Hidden = true;//Id
                band.Columns[5].Hidden = false;

                // STT (1) is numbered by the code and DUONG_DAN (4) is used only as a link, so
                // users cannot edit either.
                band.Columns[1].CellActivation = Activation.Disabled;
                band.Columns[4].CellActivation = Activation.Disabled;
                band.Columns[1].CellAppearance.BackColor = Color.LightCyan;

                // DinhKem (3) is filled only by the file picker button: the cell is disabled, but
                // its edit button stays visible and can still be clicked.
                band.Columns[3].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
                band.Columns[3].CellButtonAppearance.Image = Resources.Chon_dinh_kem;
                band.Columns[3].ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
                band.Columns[3].CellActivation = Activation.Disabled;

                band.Columns[4].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.URL;
                band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;

                // Setting MaxWidth, MinWidth and Width to the same value fixes these columns, so
                // ResizeAllColumns shares the rest of the width among the other columns.
                band.Columns["DinhKem"].MaxWidth = band.Columns["DinhKem"].MinWidth = band.Columns["DinhKem"].Width = 160;
                band.Columns["DUONG_DAN"].MaxWidth = band.Columns["DUONG_DAN"].MinWidth = band.Columns["DUONG_DAN"].Width = 50;
                band.Columns[6].Hidden = true;
                band.Columns["MaLienKet"].Hidden = true;
                band.Columns["CheckBarcode"].Hidden = true;

                e.Layout.Override.RowSizing = RowSizing.AutoFree;

                e.Layout.Override.CellMultiLine = DefaultableBoolean.True;


                band.Columns["STT"].Header.Caption = "Chọn tệp";
                band.Columns["TEN_CT"].Header.Caption = "Tên đính kèm";
                band.Columns["DinhKem"].Header.Caption = "Đã đến";
                band.Columns["DUONG_DAN"].Header.Caption = "Xem tệp";
                band.Columns["CheckBarcode"].Header.Caption = "Checkbarcode";
                band.Columns["startcolumn"].Header.Caption = "Mã Nhân viên";
                band.Columns["endcolumn"].Header.Caption = "Mã Ngân Hàng";
                band.Columns["startrow"].Header.Caption = "Số Thẻ BHXH";
                band.Columns["endrow"].Header.Caption = "Số TK NH";
                band.Columns["CheckBarcode"].MaxWidth = 120;

                band.Columns["startcolumn"].Hidden = true;
                band.Columns["endcolumn"].Hidden = true;
                band.Columns["startrow"].Hidden = true;
                band.Columns["endrow"].Hidden = true;
                BaseClass.FixGrid(uG_DinhKem, false, false);

                // Rows the user can name themselves (MaLienKet "0") get an editable name cell;
                // rows from other links are locked.
                foreach (UltraGridRow row in uG_DinhKem.Rows)
                {
                    if (row.Cells["MaLienKet"].Text.Equals("0"))
                    {
                        row.Cells["TEN_CT"].Activation = Activation.AllowEdit;
                        row.Cells["TEN_CT"].Activate();
                        uG_DinhKem.PerformAction(UltraGridAction.EnterEditMode);
                    }
                    else
                        row.Cells["TEN_CT"].Activation = Activation.Disabled;
                }
                // The Escape mappings are gathered first and removed afterwards, because removing
                // them during the foreach would change the collection being enumerated.
                List<GridKeyActionMapping> defaultMaps = new List<GridKeyActionMapping>();
                foreach (GridKeyActionMapping map in uG_DinhKem.KeyActionMappings)
                {
                    if (map.KeyCode == Keys.Escape)
                    {
                        defaultMaps.Add(map);
                    }
                }
                foreach (GridKeyActionMapping map in defaultMaps)
                    uG_DinhKem.KeyActionMappings.Remove(map);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Turns off the grid's own confirmation prompt, so rows removed in code are deleted
        /// without asking.
        /// </summary>
        private void uG_DinhKem_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
        }


        /// <summary>
        /// Handles the DinhKem button. It checks the picked file against a per-file limit and
        /// against the total of all other rows' files plus this file, then copies it or converts it
        /// to PDF under a name made from the current time.
        /// </summary>
        private void uG_DinhKem_ClickCellButton(object sender, CellEventArgs e)
        {

            try
            {
                
                var ngayHienTai = DateTime.Now.ToString("ddMMyyyyHHmmss");
                string type = string.Empty;
                if (MaThuTuc== 6500 || MaThuTuc== 6600)
                {
                    type = "Tất cả các tập tin (*)|*";
                }
                else
                {
                    type= "Tất cả các tập tin (*)|*";
                }

                if (e.Cell.Column.Key == "DinhKem")
                {
                    OpenFileDialog openFile = new OpenFileDialog
                    {
                        RestoreDirectory = true,
                        Filter =
                            type,
                        Multiselect = false,
                        Title = MainResource.txtChontepdinhkem,
                        CheckFileExists = true,
                        CheckPathExists = true
                    };
                    // The total is rebuilt on each click from the other rows only, so a file that
                    // this row is replacing is not counted twice.
                    ToTalSizeFileDinhKem = 0;
                    foreach (UltraGridRow row in uG_DinhKem.Rows)
                    {
                        if (e.Cell.Row == row)
                        {
                            continue;
                        }
                        else
                        {
                            //Tinh tong file
                            string s1 = Application.StartupPath + @"\DinhKem\" + row.Cells["FilePath"].Value.ToString();
                            // FilePath holds "../DinhKem/name", so the combined path is
                            // StartupPath\DinhKem\../DinhKem/name, which points to
                            // StartupPath\DinhKem\name.
                            if (!ConvertProcess.StrIsNullOrEmpty(s1) && File.Exists(s1))
                            {
                                var fileSize = new FileInfo(s1).Length;
                                ToTalSizeFileDinhKem += fileSize;
                            }
                        }

                    }



                    // Nothing changes if the dialog is cancelled.
                    if (openFile.ShowDialog() == DialogResult.OK)
                    {
                        string s = openFile.FileName;
                        var fileSize = new FileInfo(openFile.FileName).Length;
         
                        // Both limits are read from resource strings as byte counts, so those
                        // resources must contain whole numbers or Convert.ToInt64 throws.
                        if (fileSize <= Convert.ToInt64(MainResource.txtFileSize))
                        {
                            ToTalSizeFileDinhKem += fileSize;
                            if (ToTalSizeFileDinhKem <= Convert.ToInt64(MainResource.txtTotalFileSize))
                            {
                                // The folder is made under the executable's folder, the same
                                // place the copy target below uses.
                                string dinhKemDir = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "DinhKem");
                                if (!Directory.Exists(dinhKemDir))
                                    Directory.CreateDirectory(dinhKemDir);
                                // The name is the ddMMyyyyHHmmss timestamp plus the lowercased
                                // extension, so "Scan.JPG" becomes fourteen digits followed by
                                // ".jpg". Two picks within the same second produce the same name.
                                string ResultName = ngayHienTai + Path.GetExtension(openFile.FileName).ToLower();
                                // A PDF is copied as it is, replacing any file with that name.
                                if (ResultName.Contains(".PDF") || ResultName.Contains(".pdf"))
                                {
                                    string targetPath =
                                       Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "DinhKem\\" + ResultName);
                                    File.Copy(s, targetPath, true);
                                    e.Cell.Value = "FILENAME 90635751-518d-47b1-8f6c-0b94aee6f63c" + ResultName;
                                    // The stored path is relative to the DinhKem folder; ClickCell
                                    // and the size total both join it to StartupPath\DinhKem\.
                                    e.Cell.Row.Cells["FilePath"].Value = (("../DinhKem/" + ResultName));
                                    e.Cell.ButtonAppearance.Image = Resources.da_chon_dinh_kem;
                                }
                                else if (ResultName.Contains(".jpeg") || ResultName.Contains(".JPEG") || ResultName.Contains(".jpg") || ResultName.Contains(".bmp"))
                                {
                                    // After the rename the converted file has an upper-case ".PDF"
                                    // extension. Formats not listed, such as PNG or GIF, fall
                                    // through to the error message.
                                    ResultName = ResultName.Replace(".JPEG", ".PDF").Replace(".jpeg", ".PDF").Replace(".jpg", ".PDF").Replace(".bmp", ".PDF");
                                    string targetPath =
                                  Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "DinhKem\\" + ResultName);
                                    // The image is written to a single A4 page using PDF 1.5 and
                                    // the highest compression level; SetFullCompression needs that
                                    // version.
                                    var doc2 = new Document(PageSize.A4);
                                    using (var copy = new FileStream(targetPath, FileMode.Create, FileAccess.Write, FileShare.None))
                                    {
                                        PdfWriter wri = PdfWriter.GetInstance(doc2, copy);
                                        wri.SetPdfVersion(PdfWriter.PdfVersion15);
                                        wri.CompressionLevel = 9;
                                        wri.SetFullCompression();
                                        doc2.Open();
                                        using (var src = new FileStream(s, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                                        {
                                            int cutty = 0;
                                            var img = iTextSharp.text.Image.GetInstance(src);
                                            // The scale fits the image to the width between the
                                            // margins. For example, A4's 595 pt minus iTextSharp's
                                            // default 36 pt margins on each side leaves 523, so an
                                            // image 1046 wide is scaled to 50%.
                                            var percentage = (doc2.PageSize.Width - doc2.LeftMargin - doc2.RightMargin - cutty) / img.Width * 100;
                                            img.ScalePercent(percentage);
                                            doc2.Add(img);
                                        }
                                        doc2.Close();
                                    }
                                    e.Cell.Value = "FILENAME 90635751-518d-47b1-8f6c-0b94aee6f63c" + ResultName;
                                    e.Cell.Row.Cells["FilePath"].Value = (("../DinhKem/" + ResultName));
                                    e.Cell.ButtonAppearance.Image = Resources.da_chon_dinh_kem;
                                }
                                else
                                {
                                    MessageBox.Show(MainResource.msgSaiDuLieuTrongFile, "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);

                                }
                            }
                            else
                            {
                                MessageBox.Show(MainResource.msgTotalFileQuaLon, "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);

                            }
                        }
                        else
                        {
                            MessageBox.Show(MainResource.msgFileQuaLon, "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                    }
                }
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception);
            }
        }

        /// <summary>
        /// Clicking the preview column (index 4) opens the row's stored file. An empty path and a
        /// missing file each produce their own message.
        /// </summary>
        private void uG_DinhKem_ClickCell(object sender, ClickCellEventArgs e)
        {
            try
            {
                // "Xem tệp" is the caption rather than the key of column 4, so the index test is
                // what matches.
                if (e.Cell.Column.Key == "Xem tệp" || e.Cell.Column.Index == 4)
                {
                    Process myProcess = new Process();
                    string s = string.Empty;
                    // The same FilePath join as in the size total; for "../DinhKem/x.PDF" it
                    // resolves to DinhKem\x.PDF under StartupPath.
                    s = Application.StartupPath + @"\DinhKem\" + ((uG_DinhKem.Rows[e.Cell.Row.Index].Cells["FilePath"].Value)).ToString();
                    if (((uG_DinhKem.Rows[e.Cell.Row.Index].Cells["FilePath"].Value)).ToString() == "")
                    {
                     
                        MessageBox.Show(MainResource.msgChuaCoFile);
                    }
                    else if (!File.Exists(s))
                    {
                        MessageBox.Show(MainResource.msgFileKhongTonTai);
                    }
                    else
                    {
                        myProcess.StartInfo.FileName = s;
                        myProcess.Start();
                    }

                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Puts the DinhKem button back to the "choose" image when editing leaves column 3.
        /// </summary>
        private void uG_DinhKem_AfterExitEditMode(object sender, EventArgs e)
        {
            UltraGrid grid = (UltraGrid)sender;
            if (grid.ActiveCell.Column.Index == 3)
                grid.ActiveCell.ButtonAppearance.Image = Resources.Chon_dinh_kem;
        }
        /// <summary>
        /// Copies the barcode dialog's result into the active row's hidden range columns only when
        /// the dialog reports trangthai true.
        /// </summary>
        private void LayDuLieu_HSNS(FrmBarcode frmbarcode)
        {
            trangthai = frmbarcode.trangthai;
            if (trangthai == true)
            {
                uG_DinhKem.ActiveRow.Cells["startcolumn"].Value = frmbarcode.startcolumn;
                uG_DinhKem.ActiveRow.Cells["endcolumn"].Value = frmbarcode.endcolumn;
                uG_DinhKem.ActiveRow.Cells["startrow"].Value = frmbarcode.startrow;
                uG_DinhKem.ActiveRow.Cells["endrow"].Value = frmbarcode.endrow;
            }
        }
        /// <summary>
        /// Renumbers STT from 1 in display order after each insert.
        /// </summary>
        private void uG_DinhKem_AfterRowInsert(object sender, RowEventArgs e)
        {
            UltraGrid grid = sender as UltraGrid;
            foreach (UltraGridRow row in grid.Rows)
            {
                row.Cells["STT"].Value = row.Index + 1;
            }
        }

        /// <summary>
        /// Renumbers STT from 1 in display order after rows are deleted, so the numbers stay
        /// consecutive.
        /// </summary>
        private void uG_DinhKem_AfterRowsDeleted(object sender, EventArgs e)
        {
            UltraGrid grid = sender as UltraGrid;
            foreach (UltraGridRow row in grid.Rows)
            {
                row.Cells["STT"].Value = row.Index + 1;
            }
        }

        private void uG_DinhKem_AfterCellActivate(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Reacts only when the CheckBarcode box is changed to checked. That requires a file whose
        /// DinhKem value contains the lower-case ".pdf"; otherwise the box is reset with a warning.
        /// </summary>
        private void uG_DinhKem_CellChange(object sender, CellEventArgs e)
        {


            var _file= uG_DinhKem.ActiveRow.Cells["DinhKem"].Value;
            if(uG_DinhKem.ActiveCell.Column.Key == "CheckBarcode")
            {
                var checkb = uG_DinhKem.ActiveCell.Row.Cells["CheckBarcode"].Text.ToString();

                // The comparison uses the cell's text, and only the lower-case "true" counts, so
                // unchecking does nothing here.
                if (checkb.Equals("true"))
                {
                    if (_file != null && !string.IsNullOrEmpty(_file.ToString()))
                    {
                        if (_file.ToString().Contains(".pdf"))
                        {
                            // The dialog is modal, so its values are read and it is disposed only
                            // after the user closes it.
                            FrmBarcode frmbarcode = new FrmBarcode(IdRef);
                            frmbarcode.ShowDialog();
                            LayDuLieu_HSNS(frmbarcode);
                            frmbarcode.Dispose();
                            // If the dialog did not report success, the box is turned off again so
                            // the row is not saved with barcode checking on.
                            if (trangthai ==false)
                            {
                                uG_DinhKem.ActiveCell.Row.Cells["CheckBarcode"].Value = "False";
                            }
                            
                        }
                        else
                        {
                            ZMessageNotify.OkWarning("Vui lòng chọn tệp có đuôi .pdf","Thông báo");
                            uG_DinhKem.ActiveCell.Row.Cells["CheckBarcode"].Value = "False";
                            
                        }
                    }
                    else
                    {
                        ZMessageNotify.OkWarning("Vui lòng chọn tệp .pdf để lọc barcode!", "Thông báo");
                        uG_DinhKem.ActiveCell.Row.Cells["CheckBarcode"].Value = "False";                       
                    }
                }

            }
           
       
        }

        /// <summary>
        /// Saves every row without the strict checks, then saves the master record and reloads,
        /// which also puts check back to true.
        /// </summary>
        public void SaveTemporary()
        {
            
            check = false;
            SaveDetail();
            SaveMaster();
            LoadData();
            


        }

        #endregion

        #region Param

        private DataTable _tableDinhkem = new DataTable();
        private readonly Ihs_attachfileService _hsAttachfileSrv;
        private readonly IkykekhaiService ikykekhaiService;
        private readonly IhosoService _hosoSrv;
        private readonly IList<string> _idDinhKem = new List<string>();

        private readonly ValidateHighlight _validateHighlight;

        PropertyDefault<hs_attachfile> _mapName = new PropertyDefault<hs_attachfile>();
        #endregion
        /// <summary>
        /// true (the default, set again by LoadData and after each save) means strict saving; false
        /// is set only by SaveTemporary.
        /// </summary>
        private bool check = true;
        /// <summary>
        /// The procedure code given to the constructor; SaveDetail uses it to decide whether an
        /// empty insert list blocks saving.
        /// </summary>
        private int MaThuTuc;

        /// <summary>
        /// Byte total of the files in the other rows plus the newly picked file, rebuilt on each
        /// DinhKem button click.
        /// </summary>
        private long ToTalSizeFileDinhKem { get; set; }

    }
}
