/*
 * Saves, deletes and copies one declaration, identified by IdRef, made of a header record and grid
 * detail rows. SaveMaster writes the header. It takes SoTheBHYT from the text box, or counts
 * stored detail rows marked as maternity cases when the box is empty. SaveDetail turns edited grid
 * rows into entities and sends inserts, updates and the queued IdDelete ids to the detail service
 * in one call. Delete removes the header and the details in one transaction. SaoChep rebuilds the
 * grid table from the template rows and another declaration's rows, then refreshes totals and
 * numbering through TinhCong and Stt.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using sdenum;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;
using static vBHXH.D02TS_959_Moi;

namespace vBHXH
{
    public partial class D02TS_959 : FunctionControlHasGrid
    {
        #region Phương thức

        protected override bool SaveMaster()
        {
            try
            {
                // Loads the stored header for this IdRef, or starts a new one. Its ID later
                // decides between insert and update.
                var getMs = _hsD02Ts959MsSrv.Get(IdRef.ToString()) ?? new hs_D02TS_959_ms();
                getMs.IdRef = int.Parse(IdRef);
                getMs.So = txtDot.Text.Trim();
                getMs.Thang = Thang.ToString();
                getMs.Nam = Nam.ToString();
                var SoTheBHYT = 0;
                // With an empty box the count comes from stored rows for this dot, not from the
                // grid. For example, four stored rows with PA "X(THAI SAN)", "Y(ĐẺ)", "5(THAI
                // SAN)" and some other value give "3". Unsaved grid edits are not counted.
                if (txtsotheBHYT.Text == "")
                {
                    _lstHsD02Ts959DTSaoChep = _hsD02Ts959DTSrv.GetAll_hs_d02ts959dt_ByIDRef_ByDot(int.Parse(IdRef), txtDot.Text, D02TSLoai.D02TS_959_QD);
                    if (_lstHsD02Ts959DTSaoChep != null && _lstHsD02Ts959DTSaoChep.Count > 0)
                    {
                        foreach (var item in _lstHsD02Ts959DTSaoChep)
                        {
                            if (!string.IsNullOrEmpty(item.PA))
                            {
                                if (item.PA.Equals("X(THAI SAN)") || item.PA.Equals("Y(ĐẺ)") || item.PA.Equals("5(THAI SAN)"))
                                {
                                    SoTheBHYT = SoTheBHYT + 1;
                                }
                            }
                        }
                    }

                    getMs.SoTheBHYT = SoTheBHYT.ToString();
                }
                else
                {
                    getMs.SoTheBHYT = txtsotheBHYT.Text;
                }

                // An ID of zero or below means the header has never been stored.
                if (getMs.ID <= 0)
                    _hsD02Ts959MsSrv.CreateNew(getMs);
                else
                    _hsD02Ts959MsSrv.Update(getMs);
            }
            catch (Exception ex)
            {
                // Shows the error and returns false so the caller knows the save did not complete.
                ex.ShowException();
                return false;
            }
            return true;
        }
        protected override bool SaveDetail()
        {
            try
            {
                var lstInsert = new List<hs_D02TS_959_dt>();
                var lstUpdate = new List<hs_D02TS_959_dt>();
                // The grid's bound table mixes group header rows and editable detail rows;
                // IsColumnEdit tells them apart.
                _tableNhanSu = (DataTable)ugDanhSach.DataSource;
                foreach (DataRow row in _tableNhanSu.Rows)
                {
                    // Rows that IsColumnEdit rejects and rows with an empty CT04 are not saved at
                    // all.
                    if (!CheckEnumD02TS959.IsColumnEdit(row) || string.IsNullOrEmpty(row[_mapName.NameProperty(x => x.CT04)].ToString()))
                    {
                    }
                    else
                    {
                        // Builds the entity from the row's columns, with IdRef defaulted to this
                        // declaration.
                        var entity = DataTableProcess.CreateEntity(row, new PropertyDefault<hs_D02TS_959_dt>
                        {
                            { x => x.IdRef, int.Parse(IdRef) }
                        }, _mapName.NameProperty(x => x.STT_CT01));
                        entity.DotTrongThang = txtDot.Text;
                        if (entity.CT04 != null)
                        {
                            // A short CT04 (under five characters after trimming) that parses as
                            // an integer is treated as a position id. For example, "12" is looked
                            // up and replaced by that position's Ten. Text such as "abc" or longer
                            // values stay as typed.
                            if (!string.IsNullOrEmpty(entity.CT04) && entity.CT04.Trim().Length < 5)
                            {
                                int idChucVu;
                                if ((entity.CT04.Contains("1") || entity.CT04.Contains("2") || entity.CT04.Contains("3") || entity.CT04.Contains("4")
                                    || entity.CT04.Contains("5") || entity.CT04.Contains("6") || entity.CT04.Contains("7") || entity.CT04.Contains("8")
                                    || entity.CT04.Contains("9")) && int.TryParse(entity.CT04, out idChucVu))
                                {
                                    var getChucVu = _iNsChucvuService.Get_ByID(idChucVu);
                                    if (getChucVu != null)
                                    {
                                        var getFirts = getChucVu.FirstOrDefault();
                                        entity.CT04 = getFirts.Ten;
                                    }
                                }
                            }
                        }

                        // A stored row is updated only when its CHECKROW flag is true; stored rows
                        // without the flag are left out of the call. Rows with no ID are always
                        // inserted.
                        if (entity.ID > 0 && (bool)row["CHECKROW"])
                            lstUpdate.Add(entity);
                        else if (entity.ID <= 0)
                            lstInsert.Add(entity);
                    }
                }
                // Inserts and updates travel together in one list. The service also receives
                // IdDelete, which is filled by row deletion and by SaoChep.
                lstInsert.AddRange(lstUpdate);
                _hsD02Ts959DTSrv.AddUpdateDelete_20160321(lstInsert, IdDelete);
                // Marks that a save has succeeded; Delete clears the flag again.
                CheckClickSave = true;
            }
            catch (Exception ex)
            {
                ex.ShowException();
                return false;
            }
            return true;
        }


        protected override bool Delete()
        {
            var result = true;
            // One stateless session and one transaction mean the header and the details are
            // removed together, or the rollback leaves both in place.
            using (var session = _hsD02Ts959DTSrv.SessonFactory.OpenStatelessSession())
            {
                using (var tx = session.BeginTransaction())
                {
                    try
                    {
                        _hsD02Ts959MsSrv.DeleteAll(session, int.Parse(IdRef));
                        _hsD02Ts959DTSrv.DeleteAll(session, int.Parse(IdRef));
                        tx.Commit();
                    }
                    catch (Exception ex)
                    {
                        tx.Rollback();
                        ex.ShowException();
                        result = false;
                    }
                }
            }
            // Cleared whether or not the delete succeeded.
            CheckClickSave = false;
            return result;
        }
        /// <summary>
        /// Numbers rows in grid order. Each non-editable row is a group header: its STT_CT01
        /// becomes the prefix n and the counter d restarts. Each editable row then gets "n.d". For
        /// example, a header "I" followed by two rows gives "I.1" and "I.2". Rows before any
        /// header, or under a header with an empty STT, get "1.", "2.".
        /// </summary>
        protected override void Stt()
        {
            try
            {
                var soLuong = ugDanhSach.Rows.Count;
                if (soLuong <= 0) return;
                var d = 0;
                var n = "";
                foreach (UltraGridRow row in ugDanhSach.Rows)
                {
                    // The value is read before the branch because the header branch needs it
                    // unchanged as the new prefix.
                    var stt = row.Cells[_mapName.NameProperty(x => x.STT_CT01)].Value.ToString();

                    if (CheckEnumD02TS959.IsColumnEdit(row))
                    {
                        d++;
                        row.Cells[_mapName.NameProperty(x => x.STT_CT01)].Value = !string.IsNullOrEmpty(n)
                            ? string.Format("{0}.{1}", n, d.ToString())
                            : string.Format("{0}.", d.ToString());
                    }
                    else
                    {
                        d = 0;
                        n = stt;
                        // Header rows are locked against editing and shown in bold.
                        foreach (UltraGridCell cell in row.Cells)
                        {
                            cell.Activation = Activation.Disabled;
                            cell.Appearance.FontData.Bold = DefaultableBoolean.True;
                        }
                    }
                }
                ugDanhSach.Selected.Rows.Clear();
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        #endregion

        #region Evens
        protected override bool InsertRow()
        {
            try
            {
                InsertUltraGridRow();
                // Sends a Tab so focus moves on from the newly inserted row.
                SendKeys.Send("{tab}");
                return true;
            }
            catch (Exception ex)
            {
                ex.ShowException();
                return true;
            }
        }
        public override bool KeyInsert()
        {
            try
            {
                // The Insert key goes through the same path as the toolbar insert.
                return InsertRow();
            }
            catch (Exception ex)
            {
                ex.ShowException();
                return true;
            }
        }

        protected override bool DeleteRow()
        {
            try
            {
                DeleteUltraGridRow(ugDanhSach);
                return true;
            }
            catch (Exception ex)
            {
                ex.ShowException();
                return true;
            }
        }
        /// <summary>
        /// frm_Closed is attached before the modal ShowDialog call, so the handler runs when the
        /// dialog closes.
        /// </summary>
        public void ShowDialogSaoChep(string loai, int idref, kykekhai kykekhai)
        {
            FrmCopyData frm = new FrmCopyData(loai, idref, kykekhai);
            frm.Closed += frm_Closed;
            frm.ShowDialog();
        }

        /// <summary>
        /// Copies declaration idrefSaoChep into the grid. When khongXoa is true, rows from the
        /// current grid are carried over into the new table. When it is false, the current rows'
        /// stored ids are queued in IdDelete.
        /// </summary>
        private void SaoChep(int idrefSaoChep, bool khongXoa)
        {
            // Returns with no change when the source has no header. SoTheBHYT is copied only from
            // a stored header (ID > 0).
            var _lstMsSaoChep = _hsD02Ts959MsSrv.Get(idrefSaoChep.ToString());
            if (_lstMsSaoChep != null)
            {
                if (_lstMsSaoChep != null && _lstMsSaoChep.ID > 0)
                {
                    txtsotheBHYT.Text = _lstMsSaoChep.SoTheBHYT;
                }
                else
                {
                    txtsotheBHYT.Text = "";
                }
            }
            else
            {
                return;
            }



            // Starts from a fresh table; rows are added in the order of the template rows.
            _tableNhanSu = GetTable();
            _lstHsD02Ts959DTSaoChep = _hsD02Ts959DTSrv.GetAll_hs_d02ts959dt_ByIDRef(idrefSaoChep, _loai);
            if (_lstHsD02Ts959DTSaoChep != null)
            {
                var dtn = (DataTable)ugDanhSach.DataSource;
                // Template rows are stored under IdRef -1 with type D02TS_959_QD. Casting each
                // row's STT to D02TS959Enum decides whether it is an editable section or a header
                // row.
                var lstMacDinh = _hsD02Ts959DTSrv.GetAll_hs_d02ts959dt_ByIDRef(-1, D02TSLoai.D02TS_959_QD);
                if (lstMacDinh != null && lstMacDinh.Count > 0)
                {
                    foreach (var itMacDinh in lstMacDinh)
                    {
                        var dsTsEnumSaoChep = (D02TS959Enum)itMacDinh.STT;

                        if (CheckEnumD02TS959.IsColumnEdit(dsTsEnumSaoChep))
                        {
                            // The ID is cleared so the template row counts as new if it is added.
                            itMacDinh.ID = 0;
                            if (_lstHsD02Ts959DTSaoChep != null && _lstHsD02Ts959DTSaoChep.Count > 0)
                            {
                                var dtGetSaoChep = _lstHsD02Ts959DTSaoChep.Where(x => x.STT == (int)dsTsEnumSaoChep).ToList();
                                if (dtGetSaoChep.Count > 0)
                                {
                                    if (_tableNhanSu.Rows.Count >= 1)
                                    {
                                        foreach (var itentity in dtGetSaoChep)
                                        {
                                            // Each source row with the same STT is copied. An
                                            // allowance column is zeroed when its matching flag is
                                            // "X"; for example, CT05 "X" sets MucDong to 0.
                                            var rowNew = DataTableProcess.CreateRow(_tableNhanSu, itentity);
                                            if (itentity.CT05 == "X")
                                            {
                                                rowNew[_mapName.NameProperty(x => x.MucDong)] = 0;
                                            }
                                            if (itentity.CT12 == "X")
                                            {
                                                rowNew[_mapName.NameProperty(x => x.HeSoLuong)] = 0;
                                            }
                                            if (itentity.CT06 == "X")
                                            {
                                                rowNew[_mapName.NameProperty(x => x.PhuCapCV)] = 0;
                                            }
                                            if (itentity.CT07 == "X")
                                            {
                                                rowNew[_mapName.NameProperty(x => x.PhuCapTNVK)] = 0;
                                            }
                                            if (itentity.CT08 == "X")
                                            {
                                                rowNew[_mapName.NameProperty(x => x.PhuCapTNN)] = 0;
                                            }
                                            if (itentity.CT09 == "X")
                                            {
                                                rowNew[_mapName.NameProperty(x => x.PhuCapKhac)] = 0;
                                            }

                                            // ID 0 makes the next SaveDetail insert the row, and
                                            // CT50 gets a fresh Guid for each copy.
                                            rowNew["ID"] = 0;
                                            rowNew[_mapName.NameProperty(x => x.CT50)] = Guid.NewGuid();
                                            _tableNhanSu.Rows.Add(rowNew);
                                        }
                                    }
                                }
                            }
                            // This check runs once for each editable template row. When it holds,
                            // every current grid row that IsColumnEdit rejects is copied into the
                            // new table, column by column.
                            if (khongXoa && dtn.AsEnumerable().Any(x => CheckEnumD02TS959.IsColumnEdit(x)) && _tableNhanSu.Rows.Count >= 1)
                            {
                                foreach (DataRow itentity in dtn.AsEnumerable().Where(x => !CheckEnumD02TS959.IsColumnEdit(x)).CopyToDataTable().Rows)
                                {
                                    var rowNew = _tableNhanSu.NewRow();
                                    foreach (DataColumn dc in rowNew.Table.Columns)
                                    {
                                        rowNew[dc.ColumnName] = itentity[dc.ColumnName];
                                    }
                                    _tableNhanSu.Rows.Add(rowNew);
                                }
                            }
                            else
                            {
                                // Otherwise, current editable rows that have a stored ID are
                                // queued for deletion, and the template row itself is added.
                                foreach (DataRow itdelete in dtn.AsEnumerable().Where(x => CheckEnumD02TS959.IsColumnEdit(x)))
                                {
                                    if ((int)itdelete["ID"] > 0)
                                        IdDelete.Add((int)itdelete["ID"]);
                                }
                                _tableNhanSu.Rows.Add(DataTableProcess.CreateRow(_tableNhanSu, itMacDinh));
                            }
                        }
                        else
                        {
                            // Non-editable template rows are always added, with ID 0.
                            var rowNew3 = DataTableProcess.CreateRow(_tableNhanSu, itMacDinh);
                            rowNew3["ID"] = 0;
                            _tableNhanSu.Rows.Add(rowNew3);


                        }

                    }

                }
                // Rebinds the grid, recomputes with TinhCong, renumbers, then passes the grid and
                // d02Change to the ChangeData and MapBBTT delegates.
                ugDanhSach.DataSource = _tableNhanSu;
                TinhCong(true);
                Stt();
                ChangeData.Invoke(ugDanhSach, d02Change);
                MapBBTT.Invoke(ugDanhSach, d02Change);
            }
            else
            {
                return;
            }

            // With khongXoa true, the rebound table is merged into _tableNhanSu.
            if (khongXoa)
            {
                var dtm = (DataTable)ugDanhSach.DataSource;
                _tableNhanSu.Merge(dtm);
            }
            else
            {
                // With khongXoa false, every row in the rebound table with ID > 0 is added to
                // IdDelete, so the next SaveDetail removes it.
                var dtm = (DataTable)ugDanhSach.DataSource;
                foreach (DataRow itdelete in dtm.Rows)
                {
                    if ((int)itdelete["ID"] > 0)
                        IdDelete.Add((int)itdelete["ID"]);
                }
            }
        }
        #endregion
    }
}
