/*
 * Copies a saved C70A declaration into this form: the header text boxes and the sickness,
 * maternity and convalescence detail grids. ShowDialogSaoChep opens FrmCopyData modally. SaoChep
 * either appends the source's details to the grids' current tables or queues the saved rows for
 * deletion and starts over. The counters OD, TS, DS and _IdC70A are shared. Both copying and
 * SetMaForCell, through GetMaC70, take new Ma and IdC70A codes from them, so codes stay unique
 * within the form. LocDuLieu loads the company's personnel list into _nhansu.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using vBHXH.Base;
using vBHXH.Frm;
using static vBHXH.Frm.DangNhap;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl.QD_636
{
    public partial class C70A_636 : FunctionControlHasGrid
    {
        #region Method

        /// <summary>
        /// The Closed handler is attached before ShowDialog, which blocks until the dialog is
        /// closed, so the handler runs when the dialog closes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowDialogSaoChep(string loai, int idref, kykekhai kykekhai)
        {
            var frm = new FrmCopyData(loai, idref, kykekhai);
            frm.Closed += frm_Closed;
            frm.ShowDialog();

        }

        /// <summary>
        /// Copies the declaration with IdRef idrefSaoChep into the form; khongXoa true keeps the
        /// rows already in the grids and adds the copies after them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaoChep(int idrefSaoChep, bool khongXoa)
        {
            var master = _c70amsservice.GetByIDRef(idrefSaoChep);
            // In keep mode OD, TS and DS are not taken from the source, so new codes continue the
            // form's own numbering and do not clash with rows already present.
            if (khongXoa)
            {
                _tableOmDau = (DataTable)ugDanhSachOmDau.DataSource;
                _tableThaiSan = (DataTable)ugDanhSachThaiSan.DataSource;
                _tableDuongSuc = (DataTable)ugDanhSachDuongSuc.DataSource;
                // Header fields are overwritten only when the source master was found; otherwise
                // the current values stay.
                if (ConvertProcess.IsNotNullOrEmpty(master))
                {
                    txtChiNhanh.Text = master.ChiNhanh;
                    txtMaDonVi.Text = master.MaDonVi;
                    txtSoDienThoai.Text = master.SoDienThoai;
                    txtSoTaiKhoan.Text = master.SoTaiKhoan;
                    txtMoTai.Text = master.MoTai;
                    ultraComboDinhKem.Value = master.CoDinhKem;
                }
            }
            else
            {
                // In replace mode the counters come from the source master, so copied codes
                // continue that master's numbering.
                if (master != null)
                {
                    txtChiNhanh.Text = master.ChiNhanh;
                    txtMaDonVi.Text = master.MaDonVi;
                    txtSoDienThoai.Text = master.SoDienThoai;
                    txtSoTaiKhoan.Text = master.SoTaiKhoan;
                    txtMoTai.Text = master.MoTai;
                    OD = master.OD;
                    TS = master.TS;
                    DS = master.DS;
                    ultraComboDinhKem.Value = master.CoDinhKem;
                }
                // Each row with a positive Id has been saved before, so its Id is queued in
                // IdDelete. Rows with Id 0 or below were never saved and are simply dropped. Id is
                // unboxed directly, so each row must hold an int there.
                DataTable table = (DataTable)ugDanhSachOmDau.DataSource;
                foreach (DataRow tableRow in table.Rows)
                {
                    if ((int)tableRow["Id"] > 0)
                       IdDelete.Add((int)tableRow["Id"]);
                }
                table = (DataTable)ugDanhSachThaiSan.DataSource;
                foreach (DataRow tableRow in table.Rows)
                {
                    if ((int)tableRow["Id"] > 0)
                        IdDelete.Add((int)tableRow["Id"]);
                }
                table = (DataTable)ugDanhSachDuongSuc.DataSource;
                foreach (DataRow tableRow in table.Rows)
                {
                    if ((int)tableRow["Id"] > 0)
                       IdDelete.Add((int)tableRow["Id"]);
                }
                // New tables are fetched per tab key and then cleardt runs, so the copied rows go
                // into tables without the old rows.
                _tableOmDau = GetTable(tab_DauOm.Tab.Key);
                _tableThaiSan = GetTable(tab_ThaiSan.Tab.Key);
                _tableDuongSuc = GetTable(tab_DuongSuc.Tab.Key);
                cleardt();
            }
            // When the source has no details, only the header and the kept or new tables are bound
            // below.
            var details = _c70adtservice.GetAll_ByIDRef(idrefSaoChep);
            if (details != null && details.Count > 0)
            {
                var lstSaoChep = new List<SaoChepC70A>();
                // Details are split by Loai, as they are saved and loaded: 1 rows go to the sickness
                // grid, 2 to maternity and 3 to convalescence. Rows of any other Loai are not copied.
                foreach (var item in details.Where(j => j.Loai == 1).ToList())
                {
                    // ID 0 makes the copied row new, and C70ADetail "1" is what a row typed in the
                    // grid holds.
                    item.ID = 0;
                    item.C70ADetail = "1";
                    // The code uses the counter value before the increment: with OD 3 the row gets
                    // OM_ĐAU3 and OD becomes 4.
                    item.Ma = "OM_ĐAU" + OD;
                    OD++;
                    // The counter is pre-incremented: with _IdC70A at 5 it becomes 6 and c70 is
                    // "C7006". The form's next new row then starts from 7.
                    var c70 = string.Format("C700{0}", ++_IdC70A);
                    // Records the old-to-new IdC70A pairing so that SaoChepToTab can carry each ColumnN
                    // value over to the row's new id.
                    lstSaoChep.Add(new SaoChepC70A { Ma = item.Ma, IdC70a_Cu = item.IdC70A, IdC70A_moi = c70 });
                    item.IdC70A = c70;
                    // The base 10000000 (40000000 for maternity, 70000000 for convalescence) keeps
                    // each group's IdSort in its own range, like the bases in SetMaForCell.
                    item.IdSort = 10000000 + ConvertProcess.ToInt(c70);
                    
                    var dr = _tableOmDau.CreateRow(item);
                    _tableOmDau.Rows.Add(dr);
                }
                foreach (var item in details.Where(j => j.Loai == 2).ToList())
                {
                    item.ID = 0;
                    item.C70ADetail = "1";
                    item.Ma = "THAI_SẢN" + TS;
                    TS++;
                    var c70 = string.Format("C700{0}", ++_IdC70A);
                    // Same steps as the sickness loop, only with the maternity prefix, counter TS
                    // and base 40000000.
                    item.IdSort = 40000000 +ConvertProcess.ToInt(c70);
                    lstSaoChep.Add(new SaoChepC70A { Ma = item.Ma, IdC70a_Cu = item.IdC70A, IdC70A_moi = c70 });
                    item.IdC70A = c70;
                    var dr = _tableThaiSan.CreateRow(item);
                    _tableThaiSan.Rows.Add(dr);
                }
                ugDanhSachThaiSan.DataSource = _tableThaiSan;

                foreach (var item in details.Where(j => j.Loai == 3).ToList())
                {
                    item.ID = 0;
                    item.C70ADetail = "1";
                    item.Ma = "DƯỠNG_SỨC" + DS;
                    DS++;
                    var c70 = string.Format("C700{0}", ++_IdC70A);
                    // Convalescence rows use prefix DƯỠNG_SỨC, counter DS and base 70000000.
                    item.IdSort = 70000000 +ConvertProcess.ToInt(c70);
                    lstSaoChep.Add(new SaoChepC70A { Ma = item.Ma, IdC70a_Cu = item.IdC70A, IdC70A_moi = c70 });
                    item.IdC70A = c70;
                    var dr = _tableDuongSuc.CreateRow(item);
                    _tableDuongSuc.Rows.Add(dr);
                }
                ugDanhSachDuongSuc.DataSource = _tableDuongSuc;
                // SaoChepToTab runs only for the ColumnN fields that hold a value in at least one copied
                // detail.
                if(details.Any(j => j.Column1.IsNotNullOrEmpty()))
                    SaoChepToTab("Column1", khongXoa,idrefSaoChep,lstSaoChep);
                if (details.Any(j => j.Column2.IsNotNullOrEmpty()))
                    SaoChepToTab("Column2", khongXoa, idrefSaoChep, lstSaoChep);
                if (details.Any(j => j.Column3.IsNotNullOrEmpty()))
                    SaoChepToTab("Column3", khongXoa, idrefSaoChep, lstSaoChep);
                if (details.Any(j => j.Column4.IsNotNullOrEmpty()))
                    SaoChepToTab("Column4", khongXoa, idrefSaoChep, lstSaoChep);
                if (details.Any(j => j.Column5.IsNotNullOrEmpty()))
                    SaoChepToTab("Column5", khongXoa, idrefSaoChep, lstSaoChep);
                if (details.Any(j => j.Column6.IsNotNullOrEmpty()))
                    SaoChepToTab("Column6", khongXoa, idrefSaoChep, lstSaoChep);
                if (details.Any(j => j.Column7.IsNotNullOrEmpty()))
                    SaoChepToTab("Column7", khongXoa, idrefSaoChep, lstSaoChep);
                if (details.Any(j => j.Column8.IsNotNullOrEmpty()))
                    SaoChepToTab("Column8", khongXoa, idrefSaoChep, lstSaoChep);
                if (details.Any(j => j.Column9.IsNotNullOrEmpty()))
                    SaoChepToTab("Column9", khongXoa, idrefSaoChep, lstSaoChep);
                if (details.Any(j => j.Column10.IsNotNullOrEmpty()))
                    SaoChepToTab("Column10", khongXoa, idrefSaoChep, lstSaoChep);
                if (details.Any(j => j.Column11.IsNotNullOrEmpty()))
                    SaoChepToTab("Column11", khongXoa, idrefSaoChep, lstSaoChep);
            }
            // Rebinding all three grids shows whichever tables the chosen branch filled. issaved
            // is cleared so the copy counts as unsaved.
            ugDanhSachOmDau.DataSource = _tableOmDau;
            ugDanhSachThaiSan.DataSource = _tableThaiSan;
            ugDanhSachDuongSuc.DataSource = _tableDuongSuc;
            issaved = false;
        }

        /// <summary>
        /// The period fetched by Getbykey is held only in a local. Only the personnel list outlives
        /// this method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LocDuLieu()
        {
            try
            {
                // int.Parse throws FormatException on a non-numeric IdRef. The catch then shows
                // the error and _nhansu is left as it was.
                var kykekhai = _ikykekhaiService.Getbykey(int.Parse(IdRef));
                var src1 = _nsHosonhansuSrv.Get_Alls(ThongTinCongTy.ID);
                // A null result from Get_Alls keeps the previous _nhansu list.
                if (src1 != null)
                    _nhansu = src1.ToList();
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        #endregion

        #region Utils
        /// <summary>
        /// Fills the identity cells of an edited row that are still empty, in the order Ma, IdC70A,
        /// IdSort, C70ADetail. A row typed by hand thus gets the same kind of codes as a copied
        /// one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetMaForCell(CellEventArgs e, UltraGrid ugDanhSach)
        {
            string data = "";
            UltraGridRow row = e.Cell.Row;
            // An isDirty cell holding false is turned on when the row is edited. A blank cell is
            // left unchanged.
            if (!string.IsNullOrEmpty(row.Cells["isDirty"].Value.ToString()) && !(bool)row.Cells["isDirty"].Value)
            {
                row.SetValue("isDirty", true);
            }
            // Ma is set before IdSort, because the IdSort step reads Ma's prefix to pick its
            // range.
            if (row.Cells[_mapName.NameProperty(x => x.Ma)].Value.IsNullOrEmpty())
            {
                 data = GetMaC70(ugDanhSach);
                row.Cells[_mapName.NameProperty(x => x.Ma)].Value = data;
            }
            if (row.Cells[_mapName.NameProperty(x => x.IdC70A)].Value.IsNullOrEmpty())
            {
                // Pre-increments the shared counter, so the row's IdC70A never repeats one given
                // out by SaoChep.
                row.Cells[_mapName.NameProperty(x => x.IdC70A)].Value = string.Format("C700{0}", ++_IdC70A); ;
            }
            if (row.Cells[_mapName.NameProperty(x => x.IdSort)].Value.IsNullOrEmpty())
            {
                data = row.Cells[_mapName.NameProperty(x => x.Ma)].Value.ToString();
                // Worked case: Ma "THAI_SẢN2" with _IdC70A at 6 gives 40000007. Any Ma without the
                // first two prefixes, DƯỠNG_SỨC or empty, falls into the 70000001 range.
                var Sort = data.Contains("OM_ĐAU") ? (10000001 + _IdC70A) : (data.Contains("THAI_SẢN") ? (40000001 + _IdC70A) : (70000001 + _IdC70A));
                row.Cells[_mapName.NameProperty(x => x.IdSort)].Value = Sort;
            }
            // C70ADetail is defaulted to "1" only when the period's Loai is not LANDAU, the same
            // value SaoChep gives copied rows.
            if (_kykekhai.Loai != (int)LoaiDaoTao.LANDAU)
                if (row.Cells[_mapName.NameProperty(x => x.C70ADetail)].Value.IsNullOrEmpty())
                    row.Cells[_mapName.NameProperty(x => x.C70ADetail)].Value = "1";
        }

        /// <summary>
        /// Picks the prefix and counter by the grid control's Name. Any other name returns an empty
        /// string and advances no counter, so the Ma cell stays empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetMaC70(UltraGrid ugDanhSach)
        {
            var outText = "";
            if (ugDanhSach.Name.Equals("ugDanhSachOmDau"))
            {
                outText = "OM_ĐAU" + OD;
                OD++;
            }
            else if (ugDanhSach.Name.Equals("ugDanhSachThaiSan"))
            {
                outText = "THAI_SẢN" + TS;
                TS++;
            }
            else if (ugDanhSach.Name.Equals("ugDanhSachDuongSuc"))
            {
                outText = "DƯỠNG_SỨC" + DS;
                DS++;
            }
            return outText;
        }


        #endregion
    }
}
