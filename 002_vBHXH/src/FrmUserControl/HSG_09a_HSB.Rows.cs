/*
 * Edits and saves the detail rows of one declaration, identified by IdRef, held in two grids:
 * ugDanhSach (hsg_09A_HSB_dt rows) and ugDanhSachTH2 (hsg_09A_HSB_dt2 rows). SaveDetail builds
 * entities from the non-blank bound rows and upserts them. It then deletes the ids queued in
 * IdDelete and IdDelete2 and updates the kykekhai record. Copying starts in ShowDialogSaoChep,
 * whose dialog-closed handler calls SaoChep. SaoChep loads the header fields and both grids from
 * another IdRef, either merging them with the current rows or replacing those rows and queuing the
 * saved ones for deletion on the next save.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using vBHXH.Frm;
using vBHXH.Utils;
using Infragistics.Win.UltraWinGrid;
using System.Linq.Expressions;
using System.Windows.Forms;
using nhibernateCor.Domain;

namespace vBHXH.FrmUserControl
{
    public partial class HSG_09a_HSB : Base.FunctionControlHasGrid
    {
        protected override bool SaveDetail()
        {
            try
            {
                List<hsg_09A_HSB_dt> insertList = new List<hsg_09A_HSB_dt>();
                // A row is kept when either MucThuNhap or HovaTen has text. string.Format("{0}",
                // null) yields an empty string, so null cells count as blank and fully blank rows
                // are skipped.
                foreach (var item in ugDanhSach.Rows.Where(row => !string.IsNullOrEmpty(string.Format("{0}", row.Cells["MucThuNhap"].Text)) || !string.IsNullOrEmpty(string.Format("{0}", row.Cells["HovaTen"].Text))))
                {
                    var entity = (hsg_09A_HSB_dt)null;
                    PropertyDefault<hsg_09A_HSB_dt> clauses = new PropertyDefault<hsg_09A_HSB_dt>();
                    // int.Parse throws if IdRef is not numeric. The catch below then reports the
                    // error and SaveDetail returns false.
                    clauses.Add(d => d.IdRef, int.Parse(IdRef));
                    // Each grid row is bound to a DataRowView, so the entity is built from the
                    // underlying DataRow, with IdRef forced to the current declaration through the
                    // clauses.
                    entity = DataTableProcess.CreateEntity<hsg_09A_HSB_dt>(((System.Data.DataRowView)(item.ListObject)).Row, clauses);
                    // Normalises the income text by passing it through ConvertProcess.ToDecimal
                    // and storing that decimal's string form.
                    entity.MucThuNhap = ConvertProcess.ToDecimal(entity.MucThuNhap).ToString() ?? "";
                    insertList.Add(entity);
                }
                // Upserts run before deletes. IdDelete holds ids of saved rows that were dropped
                // from the grid, for example by SaoChep when it replaces rows.
                if (insertList.Count > 0) _dtService.AddOrUpdate(insertList);
                if (IdDelete.Count > 0) _dtService.Delete(IdDelete);

                var insertList2 = new List<hsg_09A_HSB_dt2>();
                // The second grid uses a different filter: only rows whose HovaTen_HTC cell has
                // text are saved.
                foreach (var item in ugDanhSachTH2.Rows.Where(row => !string.IsNullOrEmpty(string.Format("{0}", row.Cells["HovaTen_HTC"].Text))))
                {
                    var entity = (hsg_09A_HSB_dt2)null;
                    PropertyDefault<hsg_09A_HSB_dt2> clauses = new PropertyDefault<hsg_09A_HSB_dt2>();
                    clauses.Add(d => d.IdRef, int.Parse(IdRef));
                    entity = DataTableProcess.CreateEntity<hsg_09A_HSB_dt2>(((System.Data.DataRowView)(item.ListObject)).Row, clauses);
                    insertList2.Add(entity);
                }
                if (insertList2.Count > 0) _dt2Service.AddOrUpdate(insertList2);
                if (IdDelete2.Count > 0) _dt2Service.Delete(IdDelete2);

                // This runs after both tables are written. It passes 1 when check is true and 2
                // otherwise, and check is then set true, so later saves from this instance pass 1.
                _iKykekhaiService.UpdateByID( Convert.ToInt32(IdRef),check ? 1 : 2);
                check = true;
                return true;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Removes everything stored under IdRef in the order dt, dt2, then ms. On an exception the
        /// message is shown and false is returned.
        /// </summary>
        protected override bool Delete()
        {
            bool result = true;
            try
            {
                _dtService.DeleteByIdRef(int.Parse(IdRef));
                _dt2Service.DeleteByIdRef(int.Parse(IdRef));
                _msService.DeleteByIdRef(int.Parse(IdRef));
                return true;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Acts only on the main grid. Errors are shown, but the method still reports true.
        /// </summary>
        protected override bool DeleteRow()
        {
            try
            {
                DeleteRowGrid(ugDanhSach);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
            return true;
        }

        protected override bool InsertRow()
        {
            // AddNew on band 0 appends an editable row. CCNS starts at 0, and Stt renumbers the
            // rows.
            var row = ugDanhSach.DisplayLayout.Bands[0].AddNew();
            row.Cells["CCNS"].Value = 0;
            Stt();
            return true;
        }

        /// <summary>
        /// Copies the data of declaration IdRefSaoChep into the open form for IdRef. khongXoa
        /// chooses whether the current grid rows are kept alongside the copied ones.
        /// </summary>
        private void SaoChep(int IdRef, int IdRefSaoChep, bool khongXoa)
        {
            try
            {
                //insert bảng mã số
                hsg_09A_HSB_ms dataMS = _msService.Get(IdRefSaoChep.ToString());
                int stt = 1;
                // The header controls are filled only when the source has a header record. IdRef
                // is set on the fetched object, but it is not saved here.
                if(dataMS != null)
                {
                    cbbHovaTenNguoiKhai.Value = dataMS.HovaTen;
                    cbbCCNS.Value = dataMS.CCNS;
                    cbbHovaTenNguoiChet.Value = dataMS.HovaTen_NC;
                    dtNgaySinhNguoiKhai.Value = dataMS.NgaySinh;
                    dtNgayChet.Value = dataMS.NgayChet_NC;
                    dtNgayCap.Value = dataMS.NgayCap;
                    cbGioiTinhNguoiKhai.Value = dataMS.GioiTinh;
                    txtQuanHeVoiNguoiChet.Text = dataMS.QuanHe;
                    txtSoDinhDanh.Text = dataMS.SoDinhDanh;
                    txtCMND.Text = dataMS.CMT;
                    cbbNoiCap.Value = dataMS.NoiCap;
                    txtNoiCuTru.Text = dataMS.DiaChi;
                    txtSoBHXH.Text = dataMS.SoSoBHXH_NC;
                    txtNoiDongBHXH.Text = dataMS.DiaChi_NC;
                    cbPhuongAnTroCapTuat.Value = dataMS.LoaiNhanTroCap;
                    dataMS.IdRef = IdRef;
                }

                //insert bảng thân nhân
                DataTable dtTable = GetTable("hsg_09A_HSB_dt");
                List<hsg_09A_HSB_dt> listTN = _dtService.GetAllByIdref(IdRefSaoChep);
                // If the source has no dependent rows the method returns, and the second grid is
                // not copied either.
                if (listTN != null && listTN.Count > 0)
                {
                    foreach (var item in listTN)
                    {
                        // Id 0 marks each copied row as new, so SaveDetail inserts it. stt numbers
                        // the rows 1, 2, 3 and so on.
                        dtTable.Rows.Add(0, stt++, null, item.HovaTen, item.MoiQuanHe, item.CCNS, item.NgaySinh, item.GioiTinh, item.DiaChi, item.SoDinhDanh, item.MucThuNhap, item.TyLe, item.DieuKien, item.MaGiaDinh, false);
                    }
                }
                else
                    return;
                DataTable dt = (DataTable)ugDanhSach.DataSource;
                // When khongXoa is true, the current rows are merged into the copied table, so
                // both sets remain. Otherwise the current rows are discarded.
                if (khongXoa)
                    dtTable.Merge(dt);
                else
                    foreach (DataRow row in dt.Rows)
                    {
                        // Only rows with Id above 0 were ever saved. These are queued in IdDelete
                        // so the next SaveDetail removes them, and unsaved rows are simply
                        // dropped.
                        if ((int)row[_mapName.NameProperty<hsg_09A_HSB_dt>(p => p.Id)] > 0)
                            IdDelete.Add((int)row[_mapName.NameProperty<hsg_09A_HSB_dt>(p => p.Id)]);
                    }
                ugDanhSach.DataSource = dtTable;
                // Renumbers the rows, since merged rows carry their own Stt values.
                CapNhatStt(ugDanhSach);
                //insert danh sách hưởng trợ cấp khi chết
                dtTable = GetTable("TH2");
                List<hsg_09A_HSB_dt2> listHTC = _dt2Service.GetAllByIdref(IdRefSaoChep);
                // An empty source list returns here, after the first grid has already been
                // replaced.
                if (listHTC != null && listHTC.Count > 0)
                {
                    foreach (var item in listHTC)
                    {
                        // Stt is written as 0 here and fixed by CapNhatStt once the table is
                        // bound.
                        dtTable.Rows.Add(0, 0, null, item.HovaTen_HTC, item.HovaTen_NTC, item.MoiQuanHe, item.SoDinhDanh, item.DiaChi, false);
                    }
                }
                else
                    return;
                DataTable dtHTC = (DataTable)ugDanhSachTH2.DataSource;
                if (khongXoa)
                    dtTable.Merge(dtHTC);
                else
                    foreach (DataRow row in dtHTC.Rows)
                    {
                        if ((int)row[_mapName2.NameProperty<hsg_09A_HSB_dt2>(p => p.Id)] > 0)
                            IdDelete2.Add((int)row[_mapName2.NameProperty<hsg_09A_HSB_dt2>(p => p.Id)]);
                    }
                ugDanhSachTH2.DataSource = dtTable;
                CapNhatStt(ugDanhSachTH2);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }
        /// <summary>
        /// Closed is hooked before the modal ShowDialog, so the copy runs when the dialog closes.
        /// </summary>
        public void ShowDialogSaoChep(string loai, int idref, kykekhai kyKeKhai)
        {
            FrmCopyData frm = new FrmCopyData(loai, idref, kyKeKhai);
            frm.Closed += new EventHandler(frm_Closed);
            frm.ShowDialog();
        }
        public override void FocusElement()
        {
            // An empty grid is left untouched. Otherwise the third cell of the first row is
            // activated and put into edit mode.
            if (ugDanhSach.Rows.Count() <= 0) return;
            ugDanhSach.Rows[0].Cells[2].Activate();
            ugDanhSach.PerformAction(UltraGridAction.EnterEditMode);
        }
        public override void CreateCombo()
        {
            // Turns the GioiTinh and MoiQuanHe columns into drop-down lists.
            var listCbbName = new List<string>() { _mapName.NameProperty<hsg_09A_HSB_dt>(p => p.GioiTinh), _mapName.NameProperty<hsg_09A_HSB_dt>(p => p.MoiQuanHe) };
            Base.CaseClass.CreateCombo(listCbbName, ugDanhSach.DisplayLayout.Bands[0]);
        }

        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                // Hides the Id and MaGiaDinh columns, caps name, id-number and relation lengths at
                // 100, 20 and 100 characters, and applies numeric formats to MucThuNhap and TyLe.
                UltraGridBand band = e.Layout.Bands[0];
                band.Columns["Id"].Hidden = true;
                band.Columns[_mapName.NameProperty<hsg_09A_HSB_dt>(p => p.MaGiaDinh)].Hidden = true;
                band.Columns[_mapName.NameProperty<hsg_09A_HSB_dt>(p => p.HovaTen)].Width = 200;
                FormatProcess.GetValueListCCNS(band.Columns[_mapName.NameProperty<hsg_09A_HSB_dt>(p => p.CCNS)], true);
                band.Columns[_mapName.NameProperty<hsg_09A_HSB_dt>(p => p.HovaTen)].MaxLength = 100;
                band.Columns[_mapName.NameProperty<hsg_09A_HSB_dt>(p => p.SoDinhDanh)].MaxLength = 20;
                band.Columns[_mapName.NameProperty<hsg_09A_HSB_dt>(p => p.MoiQuanHe)].MaxLength = 100;
                FormatProcess.FormatTienHeSo(band.Columns[_mapName.NameProperty<hsg_09A_HSB_dt>(p => p.MucThuNhap)], 10, 0);
                FormatProcess.FormatTienHeSo(band.Columns[_mapName.NameProperty<hsg_09A_HSB_dt>(p => p.TyLe)], 2, 1);
                CreateCombo();
                //Định dạng Header
                band.Override.HeaderAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                band.Override.HeaderAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                //Cố định header        
                e.Layout.UseFixedHeaders = true;
                band.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
                BaseClass.FixGrid((Infragistics.Win.UltraWinGrid.UltraGrid)sender, true, false);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }
        private void frm_Closed(object sender, EventArgs e)
        {
            try
            {
                FrmCopyData frm = (FrmCopyData)sender;
                // SaoChep runs only when the dialog ends with OK. It receives the target IdRef,
                // the source IdRef and the khongXoa choice from the dialog.
                if (frm.DialogResult == DialogResult.OK)
                {
                    if (!string.IsNullOrEmpty(frm.IdrefSaoChep.ToString()) && !string.IsNullOrEmpty(frm.khongXoa.ToString()))
                        SaoChep(frm.IdRef, frm.IdrefSaoChep, frm.khongXoa);
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }

        public override bool XoaDong()
        {
            // The && short-circuits, so the second grid is processed only when deleting from the
            // main grid returns true.
            return DeleteUltraGridRow(ugDanhSach) && DeleteUltraGridRow(ugDanhSachTH2);
        }
    }
}
