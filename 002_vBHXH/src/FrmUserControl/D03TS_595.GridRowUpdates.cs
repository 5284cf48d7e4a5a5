/*
 * Keeps the ugDanhSach grid and its bound DataTable _tableNhanSu in order: it adds detail rows
 * under a section title row or under the active row, renumbers the CT01 cell of editable rows
 * beneath each title, and adds any missing section detail rows. It also loads personnel records
 * for the company, counts rows that have a health-insurance card number, and deletes stored data
 * by IdRef. Each new row gets a random key that is added to listkey before the row is inserted.
 * After inserting a row, the code calls Stt again so the numbering and title-row styling match the
 * new order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using System.Data;
using vBHXH.Base;
using static vBHXH.Frm.DangNhap;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using vBHXH.Utils;
using System.Windows;

namespace vBHXH.FrmUserControl
{
    public partial class D03TS_595 : FunctionControlHasGrid
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateGrid()
        {
            // Stt runs before LoadList so that each row already has its renumbered CT01 when it is
            // loaded.
            Stt();
            foreach (var item in ugDanhSach.Rows)
            {
                LoadList(item);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshRow()
        {
            // The grid must be bound to a DataTable, otherwise this cast throws.
            _tableNhanSu = (DataTable)ugDanhSach.DataSource;
            DataRow dr;
            UltraGridRow rowAdd;
            string idtkrand = "";
            // Each pair maps a section title enum to the detail enum whose row should sit directly
            // below that title.
            Dictionary<D03TS595Enum, D03TS595Enum> lstcolumns = new Dictionary<D03TS595Enum, D03TS595Enum>();
            lstcolumns.Add(D03TS595Enum.TangTieuDeLaoDong, D03TS595Enum.TangLaoDong);
            lstcolumns.Add(D03TS595Enum.TangTieuDeMucDong, D03TS595Enum.TangLaoDongMucDong);
            lstcolumns.Add(D03TS595Enum.GiamTieuDeLaoDong, D03TS595Enum.GiamLaoDong);
            lstcolumns.Add(D03TS595Enum.GiamTieuDeMucDong, D03TS595Enum.GiamLaoDongMucDong);

            foreach (var item in lstcolumns)
            {
                // A detail row is added only when no grid row has a CT01 equal to the detail
                // enum's integer value, so a second call adds no duplicates.
                if (ugDanhSach.Rows.Where(fd => fd.Cells[_mapName.NameProperty(fl => fl.CT01)].Value != null && fd.Cells[_mapName.NameProperty(fl => fl.CT01)].Value.ToString() == ((int)item.Value).ToString()).Count() == 0)
                {
                    dr = _tableNhanSu.NewRow();
                    idtkrand = RanDomGuid(listkey);
                    listkey.Add(idtkrand);
                    rowAdd = ugDanhSach.Rows.Where(c => c.Cells[_mapName.NameProperty(n => n.CT01)].Value != null && c.Cells[_mapName.NameProperty(n => n.CT01)].Value.ToString() == ((int)item.Key).ToString()).FirstOrDefault();
                    dr[_mapName.NameProperty(fl => fl.ID)] = 0;
                    // The new row takes the title row's CT01, while STT holds the detail enum
                    // value.
                    dr[_mapName.NameProperty(fl => fl.CT01)] = rowAdd.Cells[_mapName.NameProperty(n => n.CT01)].Value;
                    dr[_mapName.NameProperty(fl => fl.ID_TK01)] = idtkrand;
                    dr[_mapName.NameProperty(fl => fl.PhuLuc)] = "595";
                    dr[_mapName.NameProperty(fl => fl.DaCoPhuLuc)] = false;
                    dr[_mapName.NameProperty(fl => fl.STT)] = item.Value;
                    // The grid index of the title row plus one is used as the table position, so
                    // the new row lands directly under its title.
                    _tableNhanSu.Rows.InsertAt(dr, rowAdd.Index + 1);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetDataNhanSu()
        {
            try
            {
                // If the query fails, the error is shown and _lstNhanSu keeps its previous value.
                _lstNhanSu = _nsHosonhansuSrv.Get_Alls(ThongTinCongTy.ID).ToList();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Stt()
        {
            try
            {
                int iRowCount = ugDanhSach.Rows.Count;

                if (iRowCount <= 0) return;

                // stt counts editable rows under the current title, and sma holds that title's
                // CT01. For example, a title with CT01 "A" followed by three editable rows gives
                // "A.1", "A.2" and "A.3". Editable rows that come before any title get
                // "[chitiet].1" and so on.
                int stt = 0;
                string sma = "";
                foreach (UltraGridRow row in ugDanhSach.Rows)
                {
                    // CT01 is read before it can be overwritten, because a title row's own value
                    // becomes the prefix for the rows below it.
                    var ct01 = row.Cells[_mapName.NameProperty(s => s.CT01)].Value.ToString();
                    if (CheckEnumD03TS595.IsColumnEdit(row))// check xem cells đó là ct có sẽ được edit
                    {
                        stt += 1;
                        row.Cells[_mapName.NameProperty(s => s.CT01)].Value = !string.IsNullOrEmpty(sma) ? string.Format("{0}.{1}", sma, stt.ToString()) : string.Format("[chitiet].{0}", stt.ToString());
                    }
                    else
                    {
                        // Every non-editable row is treated as a title: it resets the counter, is
                        // locked, and is shown bold on a light cyan background.
                        stt = 0;
                        sma = ct01;
                        row.Activation = Activation.NoEdit;
                        row.Appearance.BackColor = System.Drawing.Color.LightCyan;
                        row.Appearance.FontData.Bold = DefaultableBoolean.True;
                    }
                }
                ugDanhSach.Selected.Rows.Clear();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateSoTheBHYT()
        {
            // Counts rows whose SoTheBHYT cell text is not empty.
            txtSoTheBHYT.Value = ugDanhSach.Rows.AsEnumerable().Where(fsx => fsx.Cells["SoTheBHYT"].Value.ToString() != "").Count();
        }



        /// <summary>
        /// xóa dữ liệu
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool Delete()
        {
            bool rs = true;
            try
            {
                // A non-numeric IdRef makes int.Parse throw. Any failure here is shown to the user
                // and the method returns false.
                _dtService.DeleteByIdRef(int.Parse(this.IdRef));
                _msService.DeleteByIdRef(int.Parse(this.IdRef));
                _thanhvienSrv.DeleteAll(int.Parse(this.IdRef));
                DanhSachTVDelete = new List<int>();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return false;
            }

            return rs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InsertUltraGridRow()
        {
            #region dong bo

            // A row is inserted only when the active row, or the row of the active cell, is
            // editable.
            if ((ugDanhSach.ActiveRow != null && CheckEnumD03TS595.IsColumnEdit(ugDanhSach.ActiveRow)) || (ugDanhSach.ActiveCell != null && CheckEnumD03TS595.IsColumnEdit(ugDanhSach.ActiveCell.Row)))
            {
                // The active row's index is preferred, and the active cell's row is used when
                // there is no active row.
                int activeRowIndex = ugDanhSach.ActiveRow != null ? ugDanhSach.ActiveRow.Index : (ugDanhSach.ActiveCell != null ? ugDanhSach.ActiveCell.Row.Index : -1);
                if (activeRowIndex == -1)
                    return;
                UltraGridRow activeRow = ugDanhSach.Rows[activeRowIndex];
                _tableNhanSu = (DataTable)ugDanhSach.DataSource;
                DataRow dr = _tableNhanSu.NewRow();
                var idtkrand = RanDomGuid(listkey);
                listkey.Add(idtkrand);
                dr[_mapName.NameProperty(fl => fl.ID)] = 0;
                // STT and CT01 are copied from the active row, and Stt then renumbers CT01 after
                // rebinding.
                dr[_mapName.NameProperty(fl => fl.STT)] = ugDanhSach.Rows[activeRowIndex].Cells[_mapName.NameProperty(fl => fl.STT)].Value;
                dr[_mapName.NameProperty(fl => fl.ID_TK01)] = idtkrand;
                dr[_mapName.NameProperty(fl => fl.PhuLuc)] = "595";
                dr[_mapName.NameProperty(fl => fl.DaCoPhuLuc)] = false;
                dr[_mapName.NameProperty(fl => fl.CT01)] = activeRow.Cells[_mapName.NameProperty(fl => fl.CT01)].Value;
                _tableNhanSu.Rows.InsertAt(dr, activeRowIndex + 1);
                ugDanhSach.DataSource = _tableNhanSu;
                Stt();
                //// active+ focus
                ugDanhSach.ActiveCell = ugDanhSach.Rows[activeRowIndex + 1].Cells[_mapName.NameProperty(fl => fl.HoTen)];
                ugDanhSach.Rows[activeRowIndex + 1].Cells[_mapName.NameProperty(fl => fl.HoTen)].Activate();
                ugDanhSach.PerformAction(UltraGridAction.EnterEditMode);
            }
            #endregion
        }
    }
}
