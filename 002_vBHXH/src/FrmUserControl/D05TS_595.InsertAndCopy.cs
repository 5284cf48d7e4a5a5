/*
 * Adds rows to and copies declaration data into the ugDanhSach grid, whose DataSource is the
 * DataTable `_tableNhanSu`. InsertRow puts one blank row under the active row of an editable
 * section. SaoChep rebuilds the whole table from the blank template rows, the rows of another
 * declaration and, optionally, the rows already on screen. While doing so it reassigns member
 * links through fresh keys tracked in `listkey`. It also queues database IDs for removal in
 * `IdDelete` and `DanhSachTVDelete`. ShowDialogSaoChep opens the copy dialog, and its close
 * handler `frm_Closed` is where the copy is driven from.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using vBHXH.FrmUserControl;
using vBHXH.Utils;
using nhibernateCor.IService;
using nhibernateCor.Domain;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using System.Linq;
using Infragistics.Win.UltraWinMaskedEdit;

namespace vBHXH.FrmUserControl
{
    public partial class D05TS_595 : vBHXH.Base.FunctionControlHasGrid
    {
        /// <summary>
        /// Returns true on every path, including when nothing is inserted or an exception was
        /// shown, so callers cannot use the result to tell whether a row was added.
        /// </summary>
        protected override bool InsertRow()
        {
            try
            {
                if ((ugDanhSach.ActiveRow is null == false && CheckEnumD03TS595.IsColumnEdit(ugDanhSach.ActiveRow))
                    || (ugDanhSach.ActiveCell is null == false && CheckEnumD03TS595.IsColumnEdit(ugDanhSach.ActiveCell.Row)))
                {
                    // Prefers the active row and falls back to the row of the active cell; the
                    // grid index doubles as the DataTable position for the insert below.
                    int vtritaodong = ugDanhSach.ActiveRow is null == false ? ugDanhSach.ActiveRow.Index : ugDanhSach.ActiveCell is null == false ? ugDanhSach.ActiveCell.Row.Index : -1;
                    if (vtritaodong == -1) return true;

                    UltraGridRow dongcurent = ugDanhSach.Rows[vtritaodong];
                    _tableNhanSu = (DataTable)ugDanhSach.DataSource;
                    DataRow dr = _tableNhanSu.NewRow();
                    // RanDomGuid is given `listkey` and the result is added to it at once, so each
                    // row gets a key distinct from the ones already handed out.
                    string keyRandom = RanDomGuid(listkey);
                    listkey.Add(keyRandom);
                    dr[_mapName.NameProperty(x => x.ID)] = 0;
                    dr[_mapName.NameProperty(x => x.STT)] = dongcurent.Cells[_mapName.NameProperty(x => x.STT)].Value;
                    dr[_mapName.NameProperty(x => x.ID_TK01)] = keyRandom;
                    dr[_mapName.NameProperty(x => x.PhuLuc)] = "8.2";
                    dr[_mapName.NameProperty(x => x.DaCoPhuLuc)] = false;
                    dr[_mapName.NameProperty(x => x.CT01)] = dongcurent.Cells[_mapName.NameProperty(x => x.CT01)].Value;

                    // Inserting at index + 1 places the new row directly under the current one, in
                    // the same section because STT and CT01 were copied from it.
                    _tableNhanSu.Rows.InsertAt(dr, vtritaodong + 1);
                    ugDanhSach.DataSource = _tableNhanSu;
                    Stt();
                    ugDanhSach.ActiveCell = ugDanhSach.Rows[vtritaodong + 1].Cells[_mapName.NameProperty(x => x.HoTen)];
                    ugDanhSach.Rows[vtritaodong + 1].Cells[_mapName.NameProperty(x => x.HoTen)].Activate();
                    // After the rebind and renumbering, focus moves to the new row's HoTen cell
                    // and the grid enters edit mode, so typing goes straight into the name.
                    ugDanhSach.PerformAction(UltraGridAction.EnterEditMode);
                }
            }
            catch (Exception ex)
            {
                Utils.FormatProcess.ShowException(ex);
            }
            return true;
        }
        /// <summary>
        /// Copies the declaration `IdRefSaoChep` into `IdRef`. With `khongXoa` false, on-screen
        /// rows and members are replaced and their saved IDs are queued for deletion. With it true,
        /// source rows and members are added and rows already shown are kept per section.
        /// </summary>
        private void SaoChep(int IdRef, int IdRefSaoChep, bool khongXoa)
        {
            try
            {
                //get thong tin mau so
                hs_D05TS_595_ms ms = _msService.Get(IdRefSaoChep.ToString());
                // A missing header, an ID of 0 or an empty SoSoBHXH resets both header fields to
                // 0.
                if (ms != null && ms.ID > 0 && ms.SoSoBHXH.HasValue)
                {
                    txtSoSoBHXH.Value = ms.SoSoBHXH.Value;
                    txtMucChuanNgheo.Value = ms.MucChuanNgheo ?? "0";
                }
                else
                {
                    txtSoSoBHXH.Value = 0;
                    txtMucChuanNgheo.Value = "0";
                }

                // The snapshot is taken before Clear empties the bound table in place; the rest of
                // the method reads old rows only from `dttemp`.
                DataTable dttemp = ((DataTable)ugDanhSach.DataSource).Copy();
                _tableNhanSu = (DataTable)ugDanhSach.DataSource;
                _tableNhanSu.Clear();

                //get thong tin dieu chinh
                IList<hs_D05TS_595_dt> ls = _dtService.GetAllByIDRef(IdRefSaoChep);
                // If the source has no detail list, the method returns with the grid already
                // cleared and the header already overwritten.
                if (ls != null)
                {
                    if (!khongXoa)
                    {
                        foreach (ThanhVien_595 v in listThanhVien)
                        {
                            if (v.ID > 0)
                                DanhSachTVDelete.Add(v.ID);
                        }
                        // Every member shown before with a saved ID is queued in DanhSachTVDelete
                        // before the list is replaced. Copied members get new keys, ID 0 and the
                        // target IdRef, so they save as new records.
                        listThanhVien = _thanhvienSrv.GetListByIdRef(IdRefSaoChep);
                        listThanhVien.ForEach(delegate (ThanhVien_595 br) { br.Id_TK01 = RanDomGuid(listkey); listkey.Add(br.Id_TK01); br.ID = 0; br.IdRef = IdRef; });
                    } 
                    else
                    {
                        // Appended members keep their Id_TK01 for now, so the section loop below
                        // can match them to source rows and move them to the new row keys.
                        List<ThanhVien_595> ltv = _thanhvienSrv.GetListByIdRef(IdRefSaoChep);
                        ltv.ForEach(delegate (ThanhVien_595 br) { br.ID = 0; br.IdRef = IdRef; }) ;
                        listThanhVien.AddRange(ltv);
                    }
                    //get du lieu danh sach them moi
                    IList<hs_D05TS_595_dt> ListInsert = _dtService.GetAllByIDRef(-1);
                    if (ListInsert is null == false && ListInsert.Count > 0)
                    {
                        foreach (hs_D05TS_595_dt cts12 in ListInsert)
                        {
                            D05TS595Enum dsTsEnum = (D05TS595Enum)cts12.STT;
                            if (CheckEnumD05TS595.IsColumnEdit(dsTsEnum))
                            {
                                cts12.ID = 0;
                                // The table must already hold a row, and the source must have rows
                                // with this STT, before the source rows of the section are added.
                                if (ls != null && ls.Count > 0 && ls.Where(x => x.STT == (int)dsTsEnum).ToList().Count > 0 && !(_tableNhanSu.Rows.Count < 1))
                                {
                                    List<hs_D05TS_595_dt> table2 = ls.Where(x => x.STT == (int)dsTsEnum).ToList();
                                    foreach (hs_D05TS_595_dt lss in table2)
                                    {
                                        lss.ID = 0;
                                        DataRow r = DataTableProcess.CreateRow(_tableNhanSu, lss);
                                        r[_mapName.NameProperty(x => x.ID)] = 0;
                                        string keyRandom = RanDomGuid(listkey);
                                        listkey.Add(keyRandom);
                                        // Members linked to the source row's old key are moved to
                                        // the new key, so they stay attached to the copied row.
                                        foreach (ThanhVien_595 tt in listThanhVien.Where(x => x.Id_TK01 == lss.ID_TK01).ToList())
                                        {
                                            tt.ID = 0;
                                            tt.Id_TK01 = keyRandom;
                                            tt.IdRef = IdRef;
                                        };

                                        r[_mapName.NameProperty(x => x.ID_TK01)] = keyRandom;
                                        _tableNhanSu.Rows.Add(r);
                                    }
                                }
                                // The Any check also guarantees CopyToDataTable gets at least one
                                // row, because it throws on an empty sequence. Kept rows are
                                // copied column by column and keep their original IDs.
                                if (khongXoa && dttemp.AsEnumerable().Any(p => p.Field<int?>(_mapName.NameProperty(x => x.STT)) == (int)dsTsEnum) && !(_tableNhanSu.Rows.Count < 1))
                                {

                                    foreach (DataRow dr in dttemp.AsEnumerable().Where(p => p.Field<int?>(_mapName.NameProperty(x => x.STT)) == (int)dsTsEnum).CopyToDataTable().Rows)
                                    {
                                        DataRow newRow = _tableNhanSu.NewRow();
                                        foreach (DataColumn dc in newRow.Table.Columns)
                                        {
                                            newRow[dc.ColumnName] = dr[dc.ColumnName];
                                        }
                                        _tableNhanSu.Rows.Add(newRow);
                                    }
                                }
                                else
                                {
                                    // When old rows are not kept, their saved IDs are queued for
                                    // deletion and the blank template row stands in for the
                                    // section.
                                    foreach (DataRow dr in dttemp.AsEnumerable().Where(p => p.Field<int?>(_mapName.NameProperty(x => x.STT)) == (int)dsTsEnum).ToList())
                                    {
                                        if ((int)dr[_mapName.NameProperty(x => x.ID)] > 0) IdDelete.Add((int)dr[_mapName.NameProperty(x => x.ID)]);
                                    }
                                    _tableNhanSu.Rows.Add(DataTableProcess.CreateRow(_tableNhanSu, cts12));
                                }

                            }
                            else
                            {
                                // Rows outside editable sections always come from the template
                                // with ID 0, whatever the source or screen held.
                                DataRow copyRsdinh = DataTableProcess.CreateRow(_tableNhanSu, cts12);
                                copyRsdinh[_mapName.NameProperty(x => x.ID)] = 0;
                                _tableNhanSu.Rows.Add(copyRsdinh);
                            }
                        }
                    }

                    // The rebuilt table is rebound before ChangeColor and UpdateGrid, which work
                    // on the grid rows.
                    ugDanhSach.DataSource = _tableNhanSu;
                    ChangeColor(ugDanhSach.DisplayLayout.Bands[0]);
                    UpdateGrid();
                }
                else
                {
                    return;
                }
                if (khongXoa)
                {
                    // The saved old rows not put back (the section rows, rebuilt with ID 0) are queued in
                    // IdDelete, so a save keeps each section row once.
                    foreach (DataRow dr in dttemp.Rows)
                    {
                        if ((int)dr[_mapName.NameProperty(x => x.ID)] > 0 && !_tableNhanSu.AsEnumerable().Any(n => n[_mapName.NameProperty(x => x.ID)].Equals(dr[_mapName.NameProperty(x => x.ID)])))
                            IdDelete.Add((int)dr[_mapName.NameProperty(x => x.ID)]);
                    }
                }
                else
                {

                    // Replace mode: every old row with a saved ID is queued, for example rows with
                    // IDs 5 and 7 add 5 and 7 to IdDelete.
                    foreach (DataRow dr in dttemp.Rows)
                    {
                        if ((int)dr[_mapName.NameProperty(x => x.ID)] > 0) IdDelete.Add((int)dr[_mapName.NameProperty(x => x.ID)]);
                    }
                }


            }
            catch (Exception ex)
            {
                Utils.FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Renumbers through Stt, then runs LoadList on each grid row in display order.
        /// </summary>
        private void UpdateGrid()
        {
            Stt();
            foreach (UltraGridRow row in ugDanhSach.Rows)
            {
                LoadList(row);
            }
        }

        /// <summary>
        /// The Closed handler is attached before ShowDialog so it runs when the modal dialog
        /// closes.
        /// </summary>
        public void ShowDialogSaoChep(string loai, int idref, kykekhai kyKeKhai)
        {
            vBHXH.Frm.FrmCopyData frm = new vBHXH.Frm.FrmCopyData(loai, idref, kyKeKhai);
            frm.Closed += new EventHandler(frm_Closed);
            frm.ShowDialog();
            // A form shown with ShowDialog is hidden rather than disposed when it closes, so it is
            // disposed here once the handler has run.
            frm.Dispose();
        }


    }
}
