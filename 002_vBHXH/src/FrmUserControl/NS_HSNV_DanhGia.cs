/*
 * A grid editor for one employee's evaluation records. LoadDetail builds a DataTable from
 * GetTable's schema, fills it from the service by employee id and binds it to the grid. Edits made
 * in the grid flag their row through the hidden "select" column. SaveObj then sends any pending
 * deletions, writes new and flagged rows back through the service, and reloads the grid. The
 * toolbar buttons only change the grid; nothing is stored until SaveObj runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using System.Linq.Expressions;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
public class NS_HSNV_DanhGia : BaseGridNhanSu
{
/// <summary>
/// Resolved from the IoC container in the constructor and used for loading, deleting and saving.
/// </summary>
private readonly Ins_hosonhansu_DanhGiaService _iNsHosonhansuDanhGiaService;
/// <summary>
/// Supplies the column names, taken from ns_hosonhansu_DanhGia property expressions, so grid
/// columns and entity properties stay matched.
/// </summary>
private readonly PropertyDefault<ns_hosonhansu_DanhGia> _mapName;
/// <summary>
/// Fixed at construction; LoadDetail always reads records for this employee.
/// </summary>
private readonly int _nhanvienId;
/// <summary>
/// Các entity add mdifiel of nhan vien
/// </summary>
private IList<ns_hosonhansu_DanhGia> _addOrUpdateList;
private IContainer components;
private Panel panel2;
private UltraPanel ultraPanel2;
private UltraGrid ugDanhSach;
private UltraPanel ultraPanel1;
private UltraButton btXoa;
private UltraButton btThemMoi;
/// <summary>
/// Constructer
/// </summary>
public NS_HSNV_DanhGia(int nvid)
{
this._mapName = new PropertyDefault<ns_hosonhansu_DanhGia>();
this._addOrUpdateList = new List<ns_hosonhansu_DanhGia>();
this.components = null;
this._nhanvienId = nvid;
this.InitializeComponent();
this._iNsHosonhansuDanhGiaService = nhibernateHlp.IoC.Resolve<Ins_hosonhansu_DanhGiaService>();
this.ugDanhSach.AfterCellUpdate += new CellEventHandler(this.UgDanhSach_AfterCellUpdate);
this.ugDanhSach.AfterRowInsert += new RowEventHandler(this.UgDanhSach_AfterRowInsert);
this.LoadForm();
}
public override bool XoaDong()
{
// On an empty grid nothing is removed. The method returns false in every case.
if (this.ugDanhSach.Rows.Count > 0)
this.DeleteRowGrid(this.ugDanhSach);
return false;
}
public override DataTable GetTable()
{
// Column names must match the entity property names, because DataTableProcess maps rows to
// entities by those names in both directions.
DataTable dataTable = new DataTable();
dataTable.Columns.Add("ID", typeof (int));
DataColumn dataColumn;
dataTable.Columns.Add(this._mapName.NameProperty(t => t.LoaiDanhGia), typeof (string));
dataTable.Columns.Add(this._mapName.NameProperty(t => t.NgayDanhGia), typeof (DateTime));
dataTable.Columns.Add(this._mapName.NameProperty(t => t.DanhGiaChuyenMon), typeof (string));
dataTable.Columns.Add(this._mapName.NameProperty(t => t.DanhGiaDaoDuc), typeof (string));
dataTable.Columns.Add(this._mapName.NameProperty(t => t.DanhGiaKyLuat), typeof (string));
dataTable.Columns.Add(this._mapName.NameProperty(t => t.DanhGiaKhac), typeof (string));
dataTable.Columns.Add(this._mapName.NameProperty(t => t.Index), typeof (int));
// "select" marks a loaded row as edited. It defaults to false, so freshly loaded rows count as
// unchanged.
dataColumn = dataTable.Columns.Add("select", typeof (bool));
dataColumn.DefaultValue = false;
return dataTable;
}
protected override void LoadDetail()
{
DataTable table = this.GetTable();
try
{
// A null result leaves the table empty, but the empty table is still bound so the grid shows its
// columns.
IList<ns_hosonhansu_DanhGia> all = this._iNsHosonhansuDanhGiaService.Get_ByIDNhanVien(this._nhanvienId);
if (all != null)
{
foreach (ns_hosonhansu_DanhGia nsHosonhansuDanhGia in all)
{
DataRow row = DataTableProcess.CreateRow<ns_hosonhansu_DanhGia>(table, nsHosonhansuDanhGia);
table.Rows.Add(row);
}
}
this.ugDanhSach.DataSource = table;
}
catch (Exception ex)
{
FormatProcess.ShowException(ex, false, "");
}
}
public override bool ValidateData()
{
return false;
}
public bool SaveObj(int idNhanVien)
{
try
{
// Deletions are sent before the remaining rows are collected.
this._addOrUpdateList.Clear();
if (this.IdDelete.Count > 0)
this._iNsHosonhansuDanhGiaService.Delete(this.IdDelete);
foreach (DataRow row in ((DataTable) this.ugDanhSach.DataSource).Rows)
{
ns_hosonhansu_DanhGia entity = DataTableProcess.CreateEntity<ns_hosonhansu_DanhGia>(row, this._mapName);
// Example: a loaded row with ID 5 that was edited has select set to true, so it is saved as an
// update. A new row with ID 0 goes to the else branch and is added. An unedited row with ID 5 is
// skipped.
if (ConvertProcess.CastInt(row[this._mapName.NameProperty(t => t.ID)]) > 0 && ConvertProcess.CastBool(row["select"]))
{
entity.MaNhanVien = idNhanVien;
this._addOrUpdateList.Add(entity);
}
else
{
if (!(ConvertProcess.CastInt(row[this._mapName.NameProperty(t => t.ID)]) > 0))
{
entity.MaNhanVien = idNhanVien;
this._addOrUpdateList.Add(entity);
}
}
}
// Added and changed rows go to the service together in one Update call.
if (this._addOrUpdateList.Count > 0)
{
Ins_hosonhansu_DanhGiaService danhGiaService = this._iNsHosonhansuDanhGiaService;
IList<ns_hosonhansu_DanhGia> addOrUpdateList = this._addOrUpdateList;
IEnumerable<ns_hosonhansu_DanhGia> scu = addOrUpdateList.AsEnumerable<ns_hosonhansu_DanhGia>();
danhGiaService.Update(scu);
}
// Clears the pending lists and reloads the grid from the service, so it shows the stored state.
this.ResetAttr();
}
catch (Exception)
{
// Any failure returns false without showing the error, unlike the other handlers.
return false;
}
return true;
}
protected override bool InsertRow()
{
try
{
// AddNew also raises AfterRowInsert, which runs SetValueRowInsert on the same row.
UltraGridRow row = this.ugDanhSach.DisplayLayout.Bands[0].AddNew();
this.SetValueRowInsert(row);
// Focus moves to the first visible editable column so the user can start typing at once.
row.Cells[this._mapName.NameProperty(t => t.LoaiDanhGia)].Activate();
this.ugDanhSach.PerformAction(UltraGridAction.EnterEditMode);
}
catch (Exception ex)
{
FormatProcess.ShowException(ex, false, "");
return false;
}
return true;
}
private void SetValueRowInsert(UltraGridRow row)
{
// An ID of 0 is what SaveObj reads as "new row, insert it".
row.Cells[this._mapName.NameProperty(t => t.Index)].Value = 0;
row.Cells["Index"].Value = 0;
row.Cells["ID"].Value = 0;
}
public void ResetAttr()
{
this._addOrUpdateList = new List<ns_hosonhansu_DanhGia>();
this.IdDelete = new List<int>();
this.LoadDetail();
}
private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
{
try
{
UltraGridBand band = e.Layout.Bands[0];
band.Columns["ID"].Hidden = true;
// ID and the Index property column are hidden. The "Index" column is shown but disabled, so it
// cannot trigger the edit flag.
band.Columns[this._mapName.NameProperty(t => t.Index)].Hidden = true;
band.Columns["Index"].Header.Caption = "Ch\x1ECDn";
band.Columns[this._mapName.NameProperty(t => t.LoaiDanhGia)].Header.Caption = "Lo\x1EA1i \x111\xE1nh gi\xE1";
band.Columns[this._mapName.NameProperty(t => t.NgayDanhGia)].Header.Caption = "Ng\xE0y \x111\xE1nh gi\xE1";
band.Columns[this._mapName.NameProperty(t => t.DanhGiaChuyenMon)].Header.Caption = "\x110\xE1nh gi\xE1 chuy\xEAn m\xF4n";
band.Columns[this._mapName.NameProperty(t => t.DanhGiaDaoDuc)].Header.Caption = "\x110\xE1nh gi\xE1 \x111\x1EA1o \x111\u1EE9c";
band.Columns[this._mapName.NameProperty(t => t.DanhGiaKyLuat)].Header.Caption = "\x110\xE1nh gi\xE1 k\u1EF7 lu\u1EADt";
band.Columns[this._mapName.NameProperty(t => t.DanhGiaKhac)].Header.Caption = "\x110\xE1nh gi\xE1 kh\xE1c";
band.Override.HeaderAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
band.Override.HeaderAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
band.Columns["Index"].CellActivation = Activation.Disabled;
band.Columns["Index"].CellAppearance.BackColor = System.Drawing.Color.LightCyan;
band.Columns["Index"].Width = 40;
band.Columns[this._mapName.NameProperty(t => t.LoaiDanhGia)].Width = 200;
band.Columns[this._mapName.NameProperty(t => t.DanhGiaDaoDuc)].Width = 200;
band.Columns[this._mapName.NameProperty(t => t.DanhGiaChuyenMon)].Width = 200;
band.Columns[this._mapName.NameProperty(t => t.DanhGiaKyLuat)].Width = 200;
band.Columns[this._mapName.NameProperty(t => t.DanhGiaKhac)].Width = 200;
// Fixed headers keep Index and the first three data columns in view while the grid scrolls
// sideways.
e.Layout.UseFixedHeaders = true;
band.Override.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.Button;
band.Columns["Index"].Header.Fixed = true;
band.Columns[this._mapName.NameProperty(t => t.LoaiDanhGia)].Header.Fixed = true;
band.Columns[this._mapName.NameProperty(t => t.NgayDanhGia)].Header.Fixed = true;
band.Columns[this._mapName.NameProperty(t => t.DanhGiaChuyenMon)].Header.Fixed = true;
((UltraGridBase) sender).DisplayLayout.Override.SupportDataErrorInfo = SupportDataErrorInfo.RowsAndCells;
BaseClass.FixGrid((UltraGrid) sender, true, false);
}
catch (Exception ex)
{
FormatProcess.ShowException(ex, false, "");
}
}
private void btnThem_Click(object sender, EventArgs e)
{
// The row is added to the grid and stays unsaved until SaveObj runs.
this.InsertRow();
}
private void btnXoa_Click(object sender, EventArgs e)
{
// The row is removed from the grid; the deletion is sent when SaveObj runs.
this.XoaDong();
}
private void UgDanhSach_AfterCellUpdate(object sender, CellEventArgs e)
{
// The handler skips edits to "Index" or to hidden columns, and rows already marked. Any other edit
// sets select, so SaveObj will include the row as an update.
if (e.Cell.Column.Key == "Index" || e.Cell == null || (e.Cell.Row.Cells["select"] == null || e.Cell.Column.Hidden) || (bool) e.Cell.Row.Cells["select"].Value)
return;
e.Cell.Row.Cells["select"].Value = true;
}
private void UgDanhSach_AfterRowInsert(object sender, RowEventArgs e)
{
// Rows added by the grid itself, not only through InsertRow, get an ID of 0 and are therefore
// treated as new.
this.SetValueRowInsert(e.Row);
}
protected override void Dispose(bool disposing)
{
if (disposing && this.components != null)
this.components.Dispose();
base.Dispose(disposing);
}
private void InitializeComponent()
{
Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
this.panel2 = new Panel();
this.ultraPanel2 = new UltraPanel();
this.ugDanhSach = new UltraGrid();
this.ultraPanel1 = new UltraPanel();
this.btXoa = new UltraButton();
this.btThemMoi = new UltraButton();
this.panel2.SuspendLayout();
this.ultraPanel2.ClientArea.SuspendLayout();
this.ultraPanel2.SuspendLayout();
((System.ComponentModel.ISupportInitialize) this.ugDanhSach).BeginInit();
this.ultraPanel1.ClientArea.SuspendLayout();
this.ultraPanel1.SuspendLayout();
this.SuspendLayout();
this.panel2.Controls.Add(this.ultraPanel2);
this.panel2.Controls.Add(this.ultraPanel1);
this.panel2.Dock = DockStyle.Fill;
this.panel2.Location = new System.Drawing.Point(0, 0);
this.panel2.Margin = new Padding(3, 4, 3, 4);
this.panel2.Name = "panel2";
this.panel2.Size = new System.Drawing.Size(524, 201);
this.panel2.TabIndex = 36;
this.ultraPanel2.ClientArea.Controls.Add(this.ugDanhSach);
this.ultraPanel2.Dock = DockStyle.Fill;
this.ultraPanel2.Font = new System.Drawing.Font("Times New Roman", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
this.ultraPanel2.Location = new System.Drawing.Point(0, 41);
this.ultraPanel2.Margin = new Padding(3, 5, 3, 5);
this.ultraPanel2.Name = "ultraPanel2";
this.ultraPanel2.Size = new System.Drawing.Size(524, 160);
this.ultraPanel2.TabIndex = 38;
this.ugDanhSach.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
this.ugDanhSach.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
this.ugDanhSach.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem;
this.ugDanhSach.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
this.ugDanhSach.Dock = DockStyle.Fill;
this.ugDanhSach.Font = new System.Drawing.Font("Times New Roman", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
this.ugDanhSach.Location = new System.Drawing.Point(0, 0);
this.ugDanhSach.Margin = new Padding(3, 5, 3, 5);
this.ugDanhSach.Name = "ugDanhSach";
this.ugDanhSach.Size = new System.Drawing.Size(524, 160);
this.ugDanhSach.TabIndex = 34;
this.ugDanhSach.InitializeLayout += new InitializeLayoutEventHandler(this.ugDanhSach_InitializeLayout);
this.ultraPanel1.ClientArea.Controls.Add(this.btXoa);
this.ultraPanel1.ClientArea.Controls.Add(this.btThemMoi);
this.ultraPanel1.Dock = DockStyle.Top;
this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
this.ultraPanel1.Margin = new Padding(3, 5, 3, 5);
this.ultraPanel1.Name = "ultraPanel1";
this.ultraPanel1.Size = new System.Drawing.Size(524, 41);
this.ultraPanel1.TabIndex = 37;
appearance1.Image = vBHXH.Properties.Resources.Error;
this.btXoa.Appearance = appearance1;
this.btXoa.Enabled = false;
this.btXoa.Location = new System.Drawing.Point(195, 4);
this.btXoa.Margin = new Padding(3, 5, 3, 5);
this.btXoa.Name = "btXoa";
this.btXoa.Size = new System.Drawing.Size(180, 30);
this.btXoa.TabIndex = 1;
this.btXoa.Text = "\x1EA8n d\xF2ng";
this.btXoa.Click += new EventHandler(this.btnXoa_Click);
appearance2.Image = vBHXH.Properties.Resources.Add1;
this.btThemMoi.Appearance = appearance2;
this.btThemMoi.Enabled = false;
this.btThemMoi.Location = new System.Drawing.Point(3, 4);
this.btThemMoi.Margin = new Padding(3, 5, 3, 5);
this.btThemMoi.Name = "btThemMoi";
this.btThemMoi.Size = new System.Drawing.Size(171, 30);
this.btThemMoi.TabIndex = 0;
this.btThemMoi.Text = "Th\x1EA1i \x111\xE1nh gi\xE1";
this.btThemMoi.Click += new EventHandler(this.btnThem_Click);
this.AutoScaleDimensions = new System.Drawing.SizeF(7f, 17f);
this.AutoScaleMode = AutoScaleMode.Font;
this.Controls.Add(this.panel2);
this.Font = new System.Drawing.Font("Times New Roman", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
this.Margin = new Padding(3, 4, 3, 4);
this.Name = "NS_HSNV_DanhGia";
this.Size = new System.Drawing.Size(524, 201);
this.panel2.ResumeLayout(false);
this.ultraPanel2.ClientArea.ResumeLayout(false);
this.ultraPanel2.ResumeLayout(false);
((System.ComponentModel.ISupportInitialize) this.ugDanhSach).EndInit();
this.ultraPanel1.ClientArea.ResumeLayout(false);
this.ultraPanel1.ResumeLayout(false);
this.ResumeLayout(false);
}
}
}
