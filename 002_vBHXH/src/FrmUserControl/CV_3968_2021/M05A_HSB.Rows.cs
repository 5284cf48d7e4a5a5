/*
 * Backs a form made of header fields and three detail grids (ugDanhSach1, ugDanhSach2,
 * ugDanhSach3) that are all keyed by the IdRef string. SaveDetail turns each grid's marked rows
 * into entities and hands each list to its service, together with the matching IdDelete list of
 * ids queued for removal. It then updates the declaration through _ikykekhaiService using the
 * check flag. SaoChep fills the fields and grids from another IdRef. It either keeps the current
 * rows or queues their stored ids into IdDelete1 to IdDelete3, so those deletions only reach the
 * database on the next SaveDetail. The flags check and issaved are shared with the rest of the
 * class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using nhibernateCor.Domain;
using vBHXH.Utils;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Frm;
using System.Runtime.CompilerServices;

namespace vBHXH.FrmUserControl.CV_3968_2021
{
    public partial class M05A_HSB : Base.FunctionControlHasGrid
    {
        /// <summary>
        /// Saves the three selected-row lists and marks the declaration as saved. An exception is
        /// shown and gives false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool SaveDetail()
        {
            // The three service calls run one after another. If a later step throws, the earlier
            // AddUpdateDelete calls have already run, and the catch only reports the error and
            // returns false.
            try
            {
                List<hs_M05A_HSB_DSDonVi> listDonVi = new List<hs_M05A_HSB_DSDonVi>();
                // Only rows whose marker cell holds a boxed true are saved, so false or null are
                // skipped. Each saved row gets IdRef stamped from the parsed IdRef, and a
                // non-numeric IdRef throws FormatException into the catch.
                foreach (UltraGridRow row in ugDanhSach1.Rows.Where(x => x.Cells[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1102585)].Value is true).ToList())
                {
                    hs_M05A_HSB_DSDonVi donvi = null;
                    donvi = ((DataRowView)(row.ListObject)).Row.CreateEntity<hs_M05A_HSB_DSDonVi>(new PropertyDefault<hs_M05A_HSB_DSDonVi>().Add(x => x.IdRef, int.Parse(IdRef)), tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(954101));
                    listDonVi.Add(donvi);
                }
                // The service is skipped only when there is nothing to write and nothing queued
                // for deletion.
                if (listDonVi.Count > 0 || IdDelete1.Count >  0)
                {
                    ihs_M05A_HSB_DSDonViService.AddUpdateDelete(listDonVi, IdDelete1);
                }
                List<hs_M05A_HSB_DSTaiNanLD> listLDHN = new List<hs_M05A_HSB_DSTaiNanLD>();
                foreach (UltraGridRow row in ugDanhSach2.Rows.Where(x => x.Cells[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1102585)].Value is true).ToList())
                {
                    hs_M05A_HSB_DSTaiNanLD LDHN = null;
                    LDHN = ((DataRowView)(row.ListObject)).Row.CreateEntity<hs_M05A_HSB_DSTaiNanLD>(new PropertyDefault<hs_M05A_HSB_DSTaiNanLD>().Add(x => x.IdRef, int.Parse(IdRef)), tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(954101));
                    listLDHN.Add(LDHN);
                }
                if (listLDHN.Count > 0 || IdDelete2.Count > 0)
                {
                    ihs_M05A_HSB_DSTaiNanLDService.AddUpdateDelete(listLDHN, IdDelete2);
                }
                List<hs_M05A_HSB_DSBenhNN> listBNN = new List<hs_M05A_HSB_DSBenhNN>();
                foreach (UltraGridRow row in ugDanhSach3.Rows.Where(x => x.Cells[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1102585)].Value is true).ToList())
                {
                    hs_M05A_HSB_DSBenhNN BNN = null;
                    BNN = ((DataRowView)(row.ListObject)).Row.CreateEntity<hs_M05A_HSB_DSBenhNN>(new PropertyDefault<hs_M05A_HSB_DSBenhNN>().Add(x => x.IdRef, int.Parse(IdRef)), tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(954101));
                    listBNN.Add(BNN);
                }
                if (listBNN.Count > 0 || IdDelete3.Count > 0)
                {
                    ihs_M05A_HSB_DSBenhNNService.AddUpdateDelete(listBNN, IdDelete3);
                }
                
                // The status passed is 1 if check was already true before this save and 2
                // otherwise. For example, a first save with check false passes 2, and the next
                // save passes 1 because check is set just below.
                _ikykekhaiService.UpdateByID(Convert.ToInt32(IdRef), check ? 1 : 2);

                // These flags are set only after every call above has succeeded.
                check = true;
                issaved = true;
            }
            catch (Exception ex)
            {
                ex.ShowException();
                return false;
            }
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool Delete()
        {
            // The four child collections are removed by IdRef in this order. The first exception
            // stops the remaining calls and makes the method return false.
            bool resul = true;
            try
            {
                ihs_M05A_HSB_DSBenhNNService.DeleteByIdRef(int.Parse(IdRef));
                ihs_M05A_HSB_DSDonViService.DeleteByIdRef(int.Parse(IdRef));
                ihs_M05A_HSB_DSTaiNanLDService.DeleteByIdRef(int.Parse(IdRef));
                ihs_M05A_HSB_NoiDungService.DeleteByIdRef(int.Parse(IdRef));
            }
            catch (Exception ex)
            {
                ex.ShowException();
                resul = false;
            }
            return resul;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool DeleteRow()
        {
            try
            {
                // Only the first grid is affected, and the method returns true even when an
                // exception was caught and shown.
                DeleteRowGrid(ugDanhSach1);
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool InsertRow()
        {
            // The new row goes into band 0 of the first grid with one cell preset to 0, and Stt
            // runs afterwards over the updated rows.
            UltraGridRow addrow = ugDanhSach1.DisplayLayout.Bands[0].AddNew();
            addrow.Cells[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(956670)].Value = 0;
            Stt();
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaoChep(int IdRef, int IdRefSaoChep, bool khongXoa)
        {
            try
            {
                // Only the first header record of the source IdRefSaoChep is used. The
                // null-conditional gives null when the service returns no list, and then the
                // fields are left unchanged.
                hs_M05A_HSB_NoiDung NoiDung = ihs_M05A_HSB_NoiDungService.GetAll_ByIDRef(IdRefSaoChep)?.FirstOrDefault();
                // These are separate sequence counters for the three grids, and each starts at 1
                // for the copied rows.
                int stt1 = 1, stt2 = 1, stt3 = 1;
                if (NoiDung != null)
                {
                    cbbHovaTen.Value = NoiDung.HoTen;
                    txtMaSoBHXH.Text = NoiDung.MasoBhxh ?? "";
                    txtDienThoai.Text = NoiDung.DienthoaiLh ?? "";
                    txtNgheNghiep.Text = NoiDung.Cmnd ?? "";
                    txtDiaChi.Text = NoiDung.NoiCapCmnd ?? "";
                    dtNgayCap.Value = NoiDung.NgayCapCmnd ?? "";

                    txtNgheNghiep.Text = NoiDung.NgheNghiep ?? "";
                    txtDiaChi.Text=NoiDung.DiachiDss??"";
                    cbbTinh.Value = NoiDung.MatinhDss ?? "";
                    cbbHuyen.Value = NoiDung.MahuyenDss ?? "";
                    cbbXa.Value = NoiDung.MaxaDss ?? "";

                    ubbTinhNH.Value = NoiDung.MaTinhNH ?? "";
                    cbbHinhThucNhan.Value = NoiDung.HinhThucNhan ?? "";
                    txtSoTK.Text = NoiDung.SoTaiKhoan ?? "";
                    txtChuTK.Text = NoiDung.TenChuTaiKhoan ?? "";
                    cbbNganHang.Value = NoiDung.MaNganHang ?? "";
                    txtLyDo.Text = NoiDung.LyDoNopCham ?? "";

                    txtCMND.Text = NoiDung.Cmnd??"";
                    txtNoiCap.Text = NoiDung.NoiCapCmnd ?? "";

                    NoiDung.IdRef = IdRef;
                }

                DataTable tbl_dv = GetTable(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1960712));
                IList<hs_M05A_HSB_DSDonVi> listDonVi = ihs_M05A_HSB_DSDonViService.GetAll_ByIDRef(IdRefSaoChep);
                if (listDonVi != null && listDonVi.Count > 0)
                {
                    foreach (var dv in listDonVi)
                    {
                        // The values are positional and must match the column order of the table
                        // from GetTable. Id 0 marks the row as not yet stored, unlike stored rows
                        // whose Id is positive, and the trailing false leaves the marker cell
                        // unset.
                        tbl_dv.Rows.Add(new object[] { 0, stt1++, dv.Ten, dv.Ma, false });
                    }
                }
                var tblDonVi = (DataTable)ugDanhSach1.DataSource;
                // With khongXoa true, the rows already shown are merged into the new table after
                // the copied ones. With false, they are dropped and only their positive ids are
                // queued. For example, shown rows with Id 7 and Id 0 queue only 7, and the unsaved
                // row simply disappears.
                if (khongXoa)
                    tbl_dv.Merge(tblDonVi);
                else
                {
                    foreach (var dr in tblDonVi.Rows.Cast<DataRow>())
                    {
                        // The int cast needs the Id column to hold a boxed int, so a DBNull there
                        // throws into the catch and stops the copy partway.
                        if ((int)dr[_mapName1.NameProperty(x => x.Id)] > 0)
                        {
                            IdDelete1.Add((int)dr[_mapName1.NameProperty(x => x.Id)]);
                        }
                    }
                }
                // The DataSource is swapped before CapNhatStt, so CapNhatStt works on the new
                // table.
                ugDanhSach1.DataSource = tbl_dv;
                CapNhatStt(ugDanhSach1);

                DataTable dtLDHN = GetTable(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1960655));
                IList<hs_M05A_HSB_DSTaiNanLD> listLDHN = ihs_M05A_HSB_DSTaiNanLDService.GetAll_ByIDRef(IdRefSaoChep);
                if (listLDHN != null && listLDHN.Count > 0)
                {
                    foreach (var dv in listLDHN)
                    {
                        // This fills the fifteen positional values for the second grid's table.
                        // The copied date and case fields are carried over and the marker cell
                        // ends as false.
                        dtLDHN.Rows.Add(new object[] { 0, stt2++, dv.Ngay, dv.BienBanTnldSo, dv.BienBanTnldNgay, dv.NoiCap,
                            dv.TruongHop0, dv.TruongHop1, dv.TruongHop2, dv.TruongHop3, dv.TruongHop4, dv.TruongHop5,
                            dv.BienBanTngtSo, dv.BienBanTngtNgay,false});
                    }
                }
                // The second grid follows the same keep-or-queue rule, queuing into IdDelete2.
                var tblLDHN = (DataTable)ugDanhSach2.DataSource;
                if (khongXoa)
                    dtLDHN.Merge(tblLDHN);
                else
                {
                    foreach (var dr in tblLDHN.Rows.Cast<DataRow>())
                    {
                        if ((int)dr[_mapName2.NameProperty(x => x.Id)] > 0)
                        {
                            IdDelete2.Add((int)dr[_mapName2.NameProperty(x => x.Id)]);
                        }
                    }
                }
                ugDanhSach2.DataSource = dtLDHN;
                CapNhatStt(ugDanhSach2);

                DataTable dtBNN = GetTable(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1960681));
                IList<hs_M05A_HSB_DSBenhNN> listBNN = ihs_M05A_HSB_DSBenhNNService.GetAll_ByIDRef(IdRefSaoChep);
                if (listBNN != null && listBNN.Count > 0)
                {
                    foreach (var dr in listBNN)
                    {
                        // This fills the seven positional values for the third grid, with Id 0
                        // first and an unmarked flag last.
                        dtBNN.Rows.Add(new object[] { 0, stt3++, dr.Ngay, dr.GiayKhamSo, dr.GiayKhamNgay, dr.NoiCap,false});
                    }
                }
                // The third grid follows the same rule, queuing into IdDelete3.
                var tblBNN = (DataTable)ugDanhSach3.DataSource;
                if (khongXoa)
                    dtBNN.Merge(tblBNN);
                else
                {
                    foreach (var dr in tblBNN.Rows.Cast<DataRow>())
                    {
                        if ((int)dr[_mapName3.NameProperty(x => x.Id)] > 0)
                        {
                            IdDelete3.Add((int)dr[_mapName3.NameProperty(x => x.Id)]);
                        }
                    }
                }
                ugDanhSach3.DataSource = dtBNN;
                CapNhatStt(ugDanhSach3);
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowDialogSaoChep(string loai, int idref, kykekhai kyKeKhai)
        {
            FrmCopyData frm = new FrmCopyData(loai, idref, kyKeKhai);
            // The handler is attached before the modal ShowDialog so that it runs when the dialog
            // closes. The form is disposed only after ShowDialog returns.
            frm.Closed += new EventHandler(frm_Closed);
            frm.ShowDialog();
            frm.Dispose();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void FocusElement()
        {
            // An empty first grid leaves focus untouched. Otherwise the cell at index 2 of the
            // first row becomes active and editing starts.
            if (!(ugDanhSach1.Rows.Count()  > 0)) return;
            ugDanhSach1.Rows[0].Cells[2].Activate();
            ugDanhSach1.PerformAction(UltraGridAction.EnterEditMode);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                UltraGridBand band = e.Layout.Bands[0];
                // Every column lookup here uses _mapName1 names, so this layout expects the first
                // grid's columns. Any failure is shown instead of stopping the grid's
                // initialisation.
                band.Columns[tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(965540)].Hidden = true;

                band.Columns[_mapName1.NameProperty(x => x.Ma)].Width = 500;
                band.Columns[_mapName1.NameProperty(x => x.Ten)].Width = 600;

                band.Columns[_mapName1.NameProperty(x => x.Ma)].MaxLength = 100;
                band.Columns[_mapName1.NameProperty(x => x.Ten)].MaxLength = 500;
                band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
                band.Override.HeaderAppearance.TextHAlign = HAlign.Center;
                e.Layout.UseFixedHeaders = true;
                band.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
                // Grid-wide fixing runs last, after the band's column and header settings have
                // been applied.
                BaseClass.FixGrid((UltraGrid)sender, true, false);
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
    }
}
