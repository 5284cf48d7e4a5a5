/*
 * Handles editing for a form with two grids, ugDanhSach and ugDanhSachTH2, plus a set of combo and
 * text fields. Deleting grid rows puts the ids of saved rows into IdDelete or IdDelete2, and sets
 * issaved to false. Controll_ValueChanged and Controll_Leave share the change and leave flags, so
 * a combo is handled on leave only after its value has changed. Leaving cbbHovaTenNguoiChet copies
 * the matching _lstNhanSu entry into the fields. Leaving cbbCCNS queues the current ugDanhSach
 * rows for deletion and rebinds the grid to family records. KeyInsert adds a row to whichever grid
 * NameGridActive names.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using PerpetuumSoft.Reporting.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.Utils;


namespace vBHXH.FrmUserControl
{
    /// <summary>
    /// Hồ sơ hưởng chế độ tử tuất
    /// </summary>
    public partial class HSG_09a_HSB : FunctionControlHasGrid
    {
        #region Function

        /// <summary>
        /// Xóa dòng trong ultragrid hoặc các dòng đã chọn trong ultragrid
        /// </summary>
        /// <param name="grid"></param>
        /// <returns></returns>
        bool DeleteUltraGridRow(UltraGrid grid)
        {
            // Any exception returns false, for example a null Id cell or non-numeric Id text, and
            // the grid may already be partly changed when that happens.
            try
            {
                //Nếu dữ liệu không focus được dòng hoặc ô nào cả
                //Ngoài việc xóa dòng mặc định
                //Ta sẽ xóa dòng đã chọn
                if (grid.ActiveCell != null)
                {
                    // An active cell takes priority, so only its row is deleted even when other
                    // rows are also selected.
                    var _var = grid.Rows[grid.ActiveCell.Row.Index].Cells[_mapName.NameProperty(p => p.Id)].Value.ToString();
                    // An empty Id becomes 0, which marks a row never saved: "" gives 0 and nothing
                    // is queued, while "15" queues 15.
                    var id = int.Parse(string.IsNullOrEmpty(_var) ? "0" : _var);
                    if (id > 0)
                    {
                        // Ids from the grid named "ugDanhSach" go to IdDelete, and ids from any
                        // other grid go to IdDelete2.
                        if (grid.Name.Equals("ugDanhSach"))
                            IdDelete.Add(id);
                        else IdDelete2.Add(id);
                    }
                    // Passing false deletes the row without the grid's confirmation prompt.
                    grid.Rows[grid.ActiveCell.Row.Index].Delete(false);
                    issaved = false;
                }
                else if (grid.Selected.Rows.Count > 0)
                {
                    // The selected rows are copied into a separate list before the selection is
                    // touched.
                    List<UltraGridRow> rowsList = new List<UltraGridRow>();
                    foreach (UltraGridRow row in grid.Selected.Rows)
                    {
                        //kiêm tra nếu dòng nào được chọn đã được save xuống csdl thì thêm vào lstidtodelete
                        var _var = row.Cells[_mapName.NameProperty(p => p.Id)].Value.ToString();
                        var id = int.Parse(string.IsNullOrEmpty(_var) ? "0" : _var);
                        if (id > 0)
                            if (grid.Name.Equals("ugDanhSach"))
                            {
                                IdDelete.Add(id);
                            }
                            else IdDelete2.Add(id);
                        rowsList.Add(row);

                    }
                    // The selection is cleared and rebuilt from the copy, so DeleteSelectedRows
                    // acts on exactly the rows whose ids were just queued.
                    grid.Selected.Rows.Clear();
                    grid.Selected.Rows.AddRange(rowsList.ToArray());
                    grid.DeleteSelectedRows(false);
                    // Only this multi-row branch goes on to renumber the stt column. The
                    // active-cell branch does not.
                    issaved = false;
                    //Cập nhật lại cột stt khi xóa dòng
                    CapNhatStt(grid);
                }
                // Also returns true when there is neither an active cell nor a selection, and then
                // nothing is deleted.
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        #endregion

        #region Su kien

        /// <summary>
        /// Init layout grid thông tin hồ sơ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ugDanhSachTH2_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                UltraGridBand band = e.Layout.Bands[0];
                band.Columns["Id"].Hidden = true;
                // Column widths and lengths are set by name, so each named column must exist in
                // the bound source or the lookup throws.
                band.Columns[_mapName2.NameProperty(p => p.HovaTen_NTC)].Width = 200;
                band.Columns[_mapName2.NameProperty(p => p.HovaTen_HTC)].Width = 200;
                band.Columns[_mapName2.NameProperty(p => p.DiaChi)].Width = 300;
                List<string> lstname = new List<string>();
                lstname.Add(_mapName2.NameProperty(p => p.MoiQuanHe));
                // The MoiQuanHe column name is passed with the band to CaseClass.CreateCombo.
                CaseClass.CreateCombo(lstname, band);

                band.Columns[_mapName2.NameProperty(p => p.HovaTen_NTC)].MaxLength = 100;
                band.Columns[_mapName.NameProperty(p => p.MoiQuanHe)].MaxLength = 100;
                band.Columns[_mapName.NameProperty(p => p.SoDinhDanh)].MaxLength = 20;
                band.Columns[_mapName2.NameProperty(p => p.HovaTen_HTC)].MaxLength = 100;
                band.Columns[_mapName2.NameProperty(p => p.DiaChi)].MaxLength = 255;
                band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
                band.Override.HeaderAppearance.TextHAlign = HAlign.Center;
                // Fixed headers with a button indicator let the user pin columns from their
                // headers.
                e.Layout.UseFixedHeaders = true;
                band.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
                BaseClass.FixGrid((UltraGrid)sender, true, false);
            }
            catch (Exception ex)
            {
                // Layout errors are shown to the user rather than rethrown, so the grid may be
                // left only partly configured.
                ex.ShowException();
            }
        }


        /// <summary>
        /// Kiểm tra dữ liệu khi control dữ liệu mến bị leave
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Controll_Leave(object sender, EventArgs e)
        {
            // The leave flag blocks re-entry while the handler runs. The handler acts only when
            // Controll_ValueChanged has set change since the last run.
            if (!leave && change)
            {
                leave = true;
                if (change)
                {
                    // A sender that is not an UltraCombo, or a combo with an empty value, skips
                    // all work, but the flags are still reset below.
                    var cbb = sender as UltraCombo;
                    if (cbb != null && cbb.Value.IsNotNullOrEmpty())
                    {
                        // The combo value is matched against each Id with Equals, so nothing
                        // happens when no entry matches or _lstNhanSu is null or empty.
                        if (_lstNhanSu != null && _lstNhanSu.Count > 0 && _lstNhanSu.Any(a => a.Id.Equals(cbb.Value)))
                        {
                            var ns =
                                _lstNhanSu.First(
                                    a => a.Id.Equals(cbb.Value));
                            if (cbb.Name.Equals("cbbHovaTenNguoiChet"))
                            {
                                dtNgaySinhNguoiKhai.Value = ns.NgaySinh;
                                cbGioiTinhNguoiKhai.Value = ns.GioiTinh;
                                cbbCCNS.Value = ns.CCNS;
                                txtCMND.Text = ns.CMT;
                                cbbNoiCap.Value = ns.NoiCap;
                                dtNgayCap.Value = ns.NgayCap;
                                txtSoDinhDanh.Text = ns.MaSoBHXH;
                            }


                            else if (cbb.Name.Equals("cbbCCNS"))
                            {
                                // Every saved row now in ugDanhSach is queued for deletion,
                                // skipping ids already in IdDelete, because the grid's data source
                                // is replaced below.
                                foreach (var row1 in ugDanhSach.Rows)
                                {
                                    var id1 = row1.Cells["Id"].Value.ToInt();
                                    if (id1 > 0)
                                    {
                                        if (!IdDelete.Exists(id => id == id1)) IdDelete.Add(id1);
                                    }
                                }
                                txtSoBHXH.Text = ns.MaSoBHXH;
                                // Family records are looked up by the value of
                                // cbbHovaTenNguoiChet. When that value is empty, the list is null
                                // and the grid gets the table without added rows.
                                List<ns_hosonhansu_GiaDinh> _lstGiaDinh = cbbHovaTenNguoiChet.Value.IsNotNullOrEmpty() ? _Ins_hosonhansu_GiaDinhService.Get_ByMaNhanVien(cbbHovaTenNguoiChet.Value.ToString()) : null;
                                // The table from GetTable is the starting point, and the duplicate
                                // check below compares only against rows in this table.
                                DataTable dttemp = GetTable("hsg_09A_HSB_dt2");
                                if (_lstGiaDinh != null && _lstGiaDinh.Count > 0)
                                {
                                    // Pending cell edits are committed first.
                                    ugDanhSach.UpdateData();
                                    foreach (var item in _lstGiaDinh)
                                    {
                                        // A family member is skipped when both name and
                                        // relationship match a row already added to the new
                                        // table; a null cell and an empty string compare as equal.
                                        if (!dttemp.Rows.Cast<DataRow>().Any(r => (r[_mapName.NameProperty(p => p.HovaTen)] ?? "").ToString() == (string.IsNullOrEmpty(item.HoTen) ? "" : item.HoTen) && (r[_mapName.NameProperty(p => p.MoiQuanHe)] ?? "").ToString() == (string.IsNullOrEmpty(item.QuanHe) ? "" : item.QuanHe)))
                                        {
                                            // New rows get no Id value. When the Id cell is empty,
                                            // DeleteUltraGridRow reads it as 0 and treats the row
                                            // as unsaved.
                                            var row = dttemp.NewRow();
                                            row[_mapName.NameProperty(p => p.HovaTen)] = item.HoTen;
                                            row[_mapName.NameProperty(p => p.MoiQuanHe)] = item.QuanHe;
                                            // MaGiaDinh keeps the ID of the source family record.
                                            row[_mapName.NameProperty(p => p.MaGiaDinh)] = item.ID;
                                            row[_mapName.NameProperty(p => p.CCNS)] = item.CCNS;
                                            row[_mapName.NameProperty(p => p.NgaySinh)] = item.NamSinh;
                                            row[_mapName.NameProperty(p => p.GioiTinh)] = item.GioiTinh;
                                            row[_mapName.NameProperty(p => p.DiaChi)] = item.DiaChi;
                                            row[_mapName.NameProperty(p => p.SoDinhDanh)] = item.MaSoBHXH;
                                            dttemp.Rows.Add(row);
                                        }
                                    }
                                }
                                // Rebinding replaces every earlier row in ugDanhSach, and those
                                // rows were queued above.
                                ugDanhSach.DataSource = dttemp;
                            }
                        }
                    }
                }
                // Both flags are cleared after every run, including runs where nothing matched, so
                // another leave does nothing until the value changes again.
                leave = false;
                change = false;
            }
        }
        /// <summary>
        /// Theo dõi sự kiện thay đổi  của combobox :người chết ,ccns
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Controll_ValueChanged(object sender, EventArgs e)
        {
            // This handler only sets the flag. Controll_Leave clears it.
            if (!change) change = true;
        }
        #endregion
        /// <summary>
        /// Any other NameGridActive value inserts nothing.
        /// </summary>
        public override bool KeyInsert()
        {
            if (NameGridActive.Equals("ugDanhSach"))
                insertrow(ugDanhSach);
            else if (NameGridActive.Equals("ugDanhSachTH2"))
                insertrow(ugDanhSachTH2);
           
            // Returns true whether or not a row was inserted.
            return true;
        }
    }
}
