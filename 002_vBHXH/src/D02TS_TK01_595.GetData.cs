/*
 * Adds a blank row under the selected row of the ugDanhSach grid and loads lists of dm_phuongan
 * and ns_hosonhansu from their services into form fields. The insert works on the DataTable bound
 * to the grid, then puts the focus on the new row's HoTen cell.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using vBHXH.Utils;
using vBHXH.Frm;
using System.Linq.Expressions;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using vBHXH.Base;
using NHibernate.Criterion;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using System.Runtime.CompilerServices;
namespace vBHXH
{
    public partial class D02TS_TK01_595 : FunctionControlHasGrid
    {
        [MethodImpl(MethodImplOptions.NoInlining)]//cấm inline
        private void InsertUltraGridRow()
        {

            // Nothing happens unless the active row, or the row of the active cell, passes
            // CheckEnumD02TS595.IsColumnEdit.
            if ((this.ugDanhSach.ActiveRow != null && CheckEnumD02TS595.IsColumnEdit(this.ugDanhSach.ActiveRow))
                  || (this.ugDanhSach.ActiveCell != null && CheckEnumD02TS595.IsColumnEdit(this.ugDanhSach.ActiveCell.Row)))
            {
                ResetMaster();
                // Uses the active row first and falls back to the active cell's row. If the active
                // row's index is 3, the new row goes in at 4.
                int index = (this.ugDanhSach.ActiveRow != null)
                    ? this.ugDanhSach.ActiveRow.Index
                    : ((this.ugDanhSach.ActiveCell != null) ? this.ugDanhSach.ActiveCell.Row.Index : -1);
                if (index == -1) return;

                UltraGridRow gridRow = this.ugDanhSach.Rows[index];
                _tableNhanSu = (DataTable)this.ugDanhSach.DataSource;
                DataRow newRow = _tableNhanSu.NewRow();
                // The new key is added to listkey, so later RanDomGuid calls receive it among the
                // keys already issued.
                this.key = RanDomGuid(listkey);
                listkey.Add(key);
                newRow[_mapName.NameProperty(a => a.ID_D02)] = this.key;
                newRow["ID_HSNS"] = "00000000-0000-0000-0000-000000000000";
                newRow["Id_Hienthi"] = "00000000-0000-0000-0000-000000000000";
                // The new row takes its BHXH value from the row it is inserted below.
                newRow["BHXH"] = gridRow.Cells["BHXH"].Value;


                // Inserting into the bound table at index + 1 puts the new row directly below the
                // source row.
                _tableNhanSu.Rows.InsertAt(newRow, index + 1);
                this.ugDanhSach.DataSource = _tableNhanSu;
                this.ugDanhSach.UpdateData();
                this.ugDanhSach.Update();
                Stt();
                // di chuyển tới dòng mới thêm vào & active cell
                this.ugDanhSach.ActiveCell = this.ugDanhSach.Rows[index + 1].Cells[_mapName.NameProperty(a => a.HoTen)];
                this.ugDanhSach.Rows[index + 1].Cells[_mapName.NameProperty(a => a.HoTen)].Activate();

                this.ugDanhSach.PerformAction(UltraGridAction.EnterEditMode);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]//cấm inline
        private void GetDataPhuongAn()
        {
            try
            {
                // A null result or an exception leaves _lstPhuongAn as it was. Exceptions are only
                // reported through ShowException.
                IList<dm_phuongan> GetPhuongAn = _ns_phuonganService.Get_All();
                if (GetPhuongAn != null)
                {
                    this._lstPhuongAn = GetPhuongAn.ToList(); // cập nhật field danh sách hiển thị ra grid
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]//cấm inline
        private void GetDataNhanSu()
        {
            try
            {
                // Only personnel of the logged-in company, DangNhap.ThongTinCongTy.ID, are
                // requested. A null result or an exception leaves _lstNhanSu unchanged.
                IList<ns_hosonhansu> _getData = this._nsHosonhansuSrv.Get_Alls(DangNhap.ThongTinCongTy.ID); //lấy dữ liệu hiển thị từ csdl
                if (_getData != null)
                {
                    this._lstNhanSu = _getData.ToList(); // cập nhật field danh sách hiển thị ra grid
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }
    }
}
