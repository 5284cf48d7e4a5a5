/*
 * A grid-based WinForms screen for detail rows of type CapTheMau01_dt. Services come from the IoC
 * container in the constructor, and grid events are wired there too. A staff list (_lstNhanSus)
 * feeds a combo on the HoTen column; choosing an entry copies that staff record into the row. Any
 * non-empty edit ticks the row's CHECK cell and marks the screen unsaved. After rows are deleted,
 * the grid is walked top to bottom: group headers are restyled, and the CT01 codes of the editable
 * rows under each header are renumbered in the bound DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Linq.Expressions;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using qualaza;
using Castle.Components.DictionaryAdapter;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH
{
    public partial class CapTheMau01 : FunctionControlHasGrid
    {
        //services
        private readonly ICapTheMau01_dtService _icapthemau01_dt;
        private readonly ICapTheMau01_msService _icapthemau01_ms;
        private readonly nhibernateCor.IService.Ins_hosonhansuService _nsHosonhansuSrv;
        private readonly IkykekhaiService _iKykekhaiService;

        private bool check = true;
        private readonly vBHXH.Utils.ValidateHighlight _validateHighlight;
        /// <summary>
        /// Province list built once, when the field is initialised.
        /// </summary>
        private ValueList _vlst_dmTinhAll = Base.CaseClass.VlstTinhsAll(); // dm tinh
        private List<nhibernateCor.Domain.dm_huyen> dmHuyen;
        private List<nhibernateCor.Domain.dm_xa> dmXa;
        private List<nhibernateCor.Domain.dm_benhvien> dmBenhVien;
        /// <summary>
        /// Replaced by the grid's DataSource in ugDanhSach_AfterRowsDeleted, so that source must be
        /// a DataTable for the cast there to succeed.
        /// </summary>
        private DataTable TableNhanSu = new DataTable();
        /// <summary>
        /// Turns property lambdas of CapTheMau01_dt into their name strings, which serve as grid
        /// column and DataTable column keys.
        /// </summary>
        private vBHXH.Utils.PropertyDefault<nhibernateCor.Domain.CapTheMau01_dt> _mapName = new vBHXH.Utils.PropertyDefault<nhibernateCor.Domain.CapTheMau01_dt>();
        private Dictionary<int, string> flagHoSoNS = new Dictionary<int, string>();
        /// <summary>
        /// Staff records matched by STT. Each handler that uses this list checks it for null (and
        /// AddValueListNhanSu also checks for empty) before reading it.
        /// </summary>
        private List<nhibernateCor.Domain.ns_hosonhansu> _lstNhanSus;

        private System.ComponentModel.IContainer components = null;
        public Infragistics.Win.UltraWinGrid.UltraGrid ugDanhSach;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private Infragistics.Win.Misc.UltraLabel label14;
        private Infragistics.Win.Misc.UltraLabel label1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDot;
        private Infragistics.Win.Misc.UltraLabel label4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNam;
        private Infragistics.Win.Misc.UltraLabel label3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtThang;
        private Infragistics.Win.Misc.UltraLabel label2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.LinkLabel lnkFileMauTH;
        private System.Windows.Forms.LinkLabel lnkFileMauTachRoi;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDenThang;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private System.Windows.Forms.Button btnLinkdata;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtSoNguoi;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtLDNC;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtTuNgay;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtDenNgay;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtNamCT;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtNamKCT;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtNamOD;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtNguoiKCT;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtNguoiOD;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;

        public CapTheMau01()
        {
            InitializeComponent();
            _iKykekhaiService = nhibernateHlp.IoC.Resolve<IkykekhaiService>();
            _icapthemau01_dt = nhibernateHlp.IoC.Resolve<ICapTheMau01_dtService>();
            _icapthemau01_ms = nhibernateHlp.IoC.Resolve<ICapTheMau01_msService>();
            _nsHosonhansuSrv = nhibernateHlp.IoC.Resolve<nhibernateCor.IService.Ins_hosonhansuService>();
            _iKykekhaiService = nhibernateHlp.IoC.Resolve<IkykekhaiService>();
            _validateHighlight = new vBHXH.Utils.ValidateHighlight();
            // Starts as an empty set of input rules.
            InputValidate = new Dictionary<string, InputType>();

            // The grid handlers are attached after InitializeComponent, because ugDanhSach must
            // already exist.
            ugDanhSach.InitializeLayout += ugDanhSach_InitializeLayout;
            ugDanhSach.AfterExitEditMode += ugDanhSach_AfterExitEditMode;
            ugDanhSach.AfterCellUpdate += ugDanhSach_AfterCellUpdate;
            ugDanhSach.AfterRowsDeleted += ugDanhSach_AfterRowsDeleted;
        }

        /// <summary>
        /// When the user leaves a HoTen cell, the cell value is read as a staff STT, since the
        /// HoTen combo uses STT as its value member. For example, picking the staff member whose
        /// STT is 5 stores 5 in the cell; the record with STT 5 is found and copied into the active
        /// row. An empty value or an STT with no match leaves the row as it is.
        /// </summary>
        private void ugDanhSach_AfterExitEditMode(object sender, EventArgs e)
        {
            var data = new { ma = ugDanhSach.ActiveCell.Value, key = ugDanhSach.ActiveCell.Column.Key};
            var key = data.key;
            if (key == CapTheMau01.CheckEnumMau01.c_HoTen.ToString())
            {
                if(data.ma != null && !string.IsNullOrEmpty(data.ma.ToString()))
                {
                    if (_lstNhanSus!= null)
                    {
                        // ToInt converts the cell value before comparing it with each record's
                        // STT.
                        ns_hosonhansu objHsNhanVien = _lstNhanSus.FirstOrDefault(c => c.STT == data.ma.ToInt());
                        if(objHsNhanVien != null)
                        {
                            if (objHsNhanVien != null)
                            {
                                // Fields are copied into the row's cells using the MapTableName
                                // mapping.
                                ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index].Fill_Data<ns_hosonhansu>(objHsNhanVien, MapTableName);
                                // The five per-row combos are recreated only after the fill, once
                                // the row already holds the copied values.
                                createComboForRow(ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index]);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True when the service returns at least one detail record for IdRef. int.Parse throws if
        /// IdRef is not an integer string.
        /// </summary>
        public override bool HasData()
        {
            return _icapthemau01_dt.GetAllByIdRef(int.Parse(IdRef)).Count > 0;

        }

        void ugDanhSach_AfterCellUpdate(object sender, CellEventArgs e)
        {
            if (!string.IsNullOrEmpty(e.Cell.Value.ToString()))
            {
                // Any non-empty edit ticks CHECK for that row. The cast needs CHECK to hold a
                // bool.
                if (!(bool)e.Cell.Row.Cells["CHECK"].Value)
                {
                    e.Cell.Row.Cells["CHECK"].Value = true;
                }
                // Any non-empty edit, in any cell, flags the screen as having unsaved changes.
                issaved = false;
            }
        }

        /// <summary>
        /// Recreates value lists for the district, commune and hospital columns of one row. Column
        /// keys come from _mapName, so renaming a property renames the key.
        /// </summary>
        private void createComboForRow(UltraGridRow row)
        {
            createComboValue(row, _mapName.NameProperty(d => d.Huyen_HK));
            createComboValue(row, _mapName.NameProperty(d => d.Huyen_LH));
            createComboValue(row, _mapName.NameProperty(d => d.Xa_HK));
            createComboValue(row, _mapName.NameProperty(d => d.Xa_LH));
            createComboValue(row, _mapName.NameProperty(d => d.BenhVien));
        }

        private void ugDanhSach_AfterRowsDeleted(object sender, EventArgs e)
        {
            try
            {

                // An empty grid is left untouched.
                int iRow = ugDanhSach.Rows.Count;
                if (iRow > 0)
                {
                    int stt = 0;
                    string ct01Value = string.Empty;
                    TableNhanSu = (DataTable)ugDanhSach.DataSource;
                    // Rows come in groups: an editable row belongs to the nearest non-editable row
                    // above it, which acts as the group header. The loop runs to the last row, so
                    // Rows[row.Index + 1] is read further down only when that row exists.
                    for (var i = 0; i < ugDanhSach.Rows.Count; i++)
                    {
                        UltraGridRow row = ugDanhSach.Rows[i];
                        // The row's current CT01 text. It becomes the prefix for the rows below it
                        // only when this row turns out to be a header.
                        string ck = row.Cells[_mapName.NameProperty(d => d.CT01)].Value.ToString();
                        if (CheckEnumMau01.IsColumnEdit(row))
                        {
                            // The header's CT01 plus a running counter. For example, if header "A"
                            // has rows "A1", "A2", "A3" and "A2" is deleted, the remaining rows
                            // become "A1" and "A2".
                            row.Cells[_mapName.NameProperty(d => d.CT01)].Value =  string.Format("{0}{1}", ct01Value, ++stt);
                        }
                        else
                        {
                            // A new header restarts the count and supplies the prefix for the
                            // following rows.
                            stt = 0;
                            ct01Value = ck;
                            foreach (UltraGridCell cell in row.Cells)
                            {
                                // Header rows are locked, made bold and shaded light cyan on every
                                // pass, so they stay read-only after the rebind.
                                cell.Activation = Activation.NoEdit;
                                cell.Appearance.FontData.Bold = DefaultableBoolean.True;
                                cell.Appearance.BackColor = System.Drawing.Color.LightCyan;
                            }
                            // A header that has a HoTen but is directly followed by another header
                            // has lost all its rows. One blank row is inserted under it. A header
                            // in the last grid row fails the bounds test and gets no inserted row.
                            if (!string.IsNullOrEmpty(ugDanhSach.Rows[row.Index].Cells["HoTen"].Value.ToString()) && row.Index + 1 < ugDanhSach.Rows.Count && !CheckEnumMau01.IsColumnEdit(ugDanhSach.Rows[row.Index + 1]))
                            {
                                DataRow dtRow = TableNhanSu.NewRow();
                                // The new STT is the header's STT plus one. The cast needs the STT
                                // cell to hold a boxed int.
                                dtRow[_mapName.NameProperty(d => d.STT)] = (int)(row.Cells[_mapName.NameProperty(d => d.STT)].Value) + 1;
                                dtRow[_mapName.NameProperty(d => d.CT01)] = string.Format("{0}{1}", ct01Value, ++stt);
                                // The row is inserted into the bound table at the grid position
                                // just below the header.
                                TableNhanSu.Rows.InsertAt(dtRow, row.Index + 1);
                                // Steps over the inserted row so the loop does not treat it as the
                                // next row to number.
                                i++;
                            }

                        }
                    }
                    // The selection is cleared before the table is bound to the grid again.
                    ugDanhSach.Selected.Rows.Clear();
                    ugDanhSach.DataSource = TableNhanSu;
                }
            }
            catch (Exception ex)
            {
                // Any exception during renumbering is shown to the user and not rethrown.
                vBHXH.Utils.FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Extracts a workbook from an embedded zip resource and opens it, passing a title and a
        /// one-item string array to the helper.
        /// </summary>
        public void FileMau()
        {
            vBHXH.Utils.FormatProcess.SaveAndRunFileEmbedded("fileBraverixThoiDKBiendong.zip", "Phuluc01CTM01.xls", "BIÊN BẢN ĐIỀU TRA NGUY CƠ BỊ ỐM ĐAU, THAI SẢN, DƯỠNG SỨC", new string[] { "Email" });
        }

        #region hàm dùng chung

        /// <summary>
        /// Builds a staff combo and attaches it to the HoTen column. It shows two columns, the
        /// CheckEnumMau01.c_CCCD and c_Ngay_sinh keys, with captions taken from MapTableName. STT
        /// is its value member, which is what ugDanhSach_AfterExitEditMode looks up. Typing
        /// suggests and appends matches, and the suggestion list filters on text contained anywhere
        /// in an entry. With no staff loaded, the column keeps its current value list.
        /// </summary>
        private void AddValueListNhanSu()
        {
            var band = ugDanhSach.DisplayLayout.Bands[0];
            //Nhan Su
            if (_lstNhanSus != null && _lstNhanSus.Count > 0)
            {
                Dictionary<string, vBHXH.Base.ItemCombo> lstCombo = new Dictionary<string, ItemCombo>();
                lstCombo.Add(CapTheMau01.CheckEnumMau01.c_CCCD.ToString(), new vBHXH.Base.ItemCombo { Hidden = false, Caption = MapTableName[CapTheMau01.CheckEnumMau01.c_CCCD.ToString()] });
                lstCombo.Add(CapTheMau01.CheckEnumMau01.c_Ngay_sinh.ToString(), new vBHXH.Base.ItemCombo { Hidden = false, Caption = MapTableName[CapTheMau01.CheckEnumMau01.c_Ngay_sinh.ToString()] });
                UltraCombo cbo = CaseClass.CreateComboValueList(this, _lstNhanSus, CapTheMau01.CheckEnumMau01.c_CCCD.ToString(), _mapName.NameProperty(c => c.STT), lstCombo);
                band.Columns[_mapName.NameProperty(c => c.HoTen)].ValueList = cbo;
                band.Columns[_mapName.NameProperty(c => c.HoTen)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
                band.Columns[_mapName.NameProperty(c => c.HoTen)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            }
        }
        #endregion

    }
}
