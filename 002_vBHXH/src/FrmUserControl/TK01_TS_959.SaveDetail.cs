/*
 * Saves the rows of the 959 detail grid to the database in one stateless NHibernate transaction.
 * Each grid row becomes an hs_TK01TS_959_dt and is sorted into an insert list or an update list by
 * its ID and IsSave cell. The inserts, the updates and the deletions queued in IdDelete are then
 * written, and the transaction commits. Any failure rolls back and is rethrown to the outer
 * handler, which shows it and returns false.
 */
using AppLimit.CloudComputing.SharpBox;
using Infragistics.Win.UltraWinGrid;
using NHibernate;
using nhibernateCor;
using nhibernateCor.Domain;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public partial class TK01_TS_959 : FunctionControlHasGrid
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool SaveDetail()
        {
            // The method returns true only when the commit succeeded. Any exception, whether from
            // reading the grid or from the database, ends in false.
            try
            {
                // Rows are gathered into lists before any database call. A row whose cells fail to
                // parse therefore aborts the save before anything is written.
                List<hs_TK01TS_959_dt> ListUpdate = new List<hs_TK01TS_959_dt>();
                List<hs_TK01TS_959_dt> ListInsert = new List<hs_TK01TS_959_dt>();
                // A stateless session does not track entities, so every insert, update and delete
                // is issued explicitly through the service calls below.
                using (var sessionStateless = _hstk01Service.SessonFactory.OpenStatelessSession())
                {
                    using (var transaction = sessionStateless.BeginTransaction())
                    {
                        try
                        {
                            #region //Process Grid
                            foreach (UltraGridRow row in uG_TK01_959.Rows)
                            {
                                hs_TK01TS_959_dt preUpdate_959 = null;
                                #region Make_hs_TK01TS_dt
                                // IdRef is parsed from the form's IdRef value for every row. An
                                // empty ID cell becomes "0", and so 0, which marks a new row; for
                                // example, a blank ID sends the row to ListInsert. Empty IDD02,
                                // MapDK05 and MapDK04 cells are stored as null rather than as
                                // empty strings. The CCNS field is read from the CCNSBool column.
                                hs_TK01TS_959_dt _hsD3 = new hs_TK01TS_959_dt()
                                {
                                    IdRef = int.Parse(IdRef),
                                    ID = int.Parse(string.IsNullOrEmpty(row.Cells[nameof(has_IdentityInt.ID)].Value.ToString()) ? "0" : row.Cells[nameof(has_IdentityInt.ID)].Value.ToString()),
                                    HoTen = row.Cells[mapName.NameProperty(x => x.HoTen)].Value.ToString().Trim(),
                                    SoDinhDanh = row.Cells[mapName.NameProperty(x => x.SoDinhDanh)].Value.ToString().Trim(),
                                    NgaySinh = row.Cells[mapName.NameProperty(x => x.NgaySinh)].Value.ToString(),
                                    CCNS = row.Cells[mapName.NameProperty(x => x.CCNSBool)].Value.ToString(),
                                    GioiTinh = row.Cells[mapName.NameProperty(x => x.GioiTinh)].Value.ToString(),
                                    QuocTich = row.Cells[mapName.NameProperty(x => x.QuocTich)].Value.ToString(),
                                    MaTinh_KS = row.Cells[mapName.NameProperty(x => x.MaTinh_KS)].Value.ToString(),
                                    MaHuyen_KS = CaseClass.GetValue(row.Cells[mapName.NameProperty(x => x.MaHuyen_KS)].Value.ToString()),
                                    MaXa_KS = CaseClass.GetValue(row.Cells[mapName.NameProperty(x => x.MaXa_KS)].Value.ToString()),
                                    CMND = row.Cells[mapName.NameProperty(x => x.CMND)].Value.ToString().Trim(),
                                    MaTinh_HK = row.Cells[mapName.NameProperty(x => x.MaTinh_HK)].Value.ToString(),
                                    MaHuyen_HK = CaseClass.GetValue(row.Cells[mapName.NameProperty(x => x.MaHuyen_HK)].Value.ToString()),
                                    MaXa_HK = CaseClass.GetValue(row.Cells[mapName.NameProperty(x => x.MaXa_HK)].Value.ToString()),
                                    DiaChi_HK = row.Cells[mapName.NameProperty(x => x.DiaChi_HK)].Value.ToString().Trim(),
                                    MaTinh_LH = row.Cells[mapName.NameProperty(x => x.MaTinh_LH)].Value.ToString(),
                                    MaHuyen_LH = CaseClass.GetValue(row.Cells[mapName.NameProperty(x => x.MaHuyen_LH)].Value.ToString()),
                                    MaXa_LH = CaseClass.GetValue(row.Cells[mapName.NameProperty(x => x.MaXa_LH)].Value.ToString()),
                                    DiaChi_LH = row.Cells[mapName.NameProperty(x => x.DiaChi_LH)].Value.ToString().Trim(),
                                    MucDong = row.Cells[mapName.NameProperty(x => x.MucDong)].Value.ToString().Trim(),
                                    PhuongThuc = row.Cells[mapName.NameProperty(x => x.PhuongThuc)].Value.ToString().Trim(),
                                    MaTinhBenhVien = row.Cells[mapName.NameProperty(x => x.MaTinhBenhVien)].Value.ToString(),
                                    NoiDangKCBBanDau = CaseClass.GetValue(row.Cells[mapName.NameProperty(x => x.NoiDangKCBBanDau)].Value.ToString()),
                                    NoiDung = row.Cells[mapName.NameProperty(x => x.NoiDung)].Value.ToString().Trim(),
                                    TaiLieuKemTheo = row.Cells[mapName.NameProperty(x => x.TaiLieuKemTheo)].Value.ToString().Trim(),
                                    IDD02 = row.Cells[mapName.NameProperty(x => x.IDD02)].Value.ToString() == "" ? null : row.Cells[mapName.NameProperty(x => x.IDD02)].Value.ToString(),
                                    MapDK05 = row.Cells[mapName.NameProperty(x => x.MapDK05)].Value.ToString() == "" ? null : row.Cells[mapName.NameProperty(x => x.MapDK05)].Value.ToString(),
                                    MapDK04 = row.Cells[mapName.NameProperty(x => x.MapDK04)].Value.ToString() == "" ? null : row.Cells[mapName.NameProperty(x => x.MapDK04)].Value.ToString()
                                };
                                #endregion
                                // preUpdate_959 refers to the same object as _hsD3. The birth-date
                                // conversion below therefore changes the entity that gets saved.
                                preUpdate_959 = _hsD3;
                                #region Check update and process CCNS
                                // Only a non-empty birth date is converted, and only when the
                                // entity's CCNSBool is true.
                                if (preUpdate_959.NgaySinh != "")
                                {
                                    if (preUpdate_959.CCNSBool == true)
                                    {
                                        preUpdate_959.NgaySinh = ConvertProcess.ConvertCCNS(preUpdate_959.NgaySinh);
                                    }
                                }
                                // A row with a positive ID is updated only when its IsSave cell is
                                // true. For example, ID 15 with IsSave false goes into neither
                                // list and is left unchanged. The cast requires the cell to hold a
                                // bool; any other value throws and rolls back the whole save.
                                if (preUpdate_959.ID > 0 && (bool)row.Cells[nameof(has_IdentityInt.IsSave)].Value == true)
                                {
                                    ListUpdate.Add(preUpdate_959);
                                }
                                else if (preUpdate_959.ID <= 0)
                                {
                                    ListInsert.Add(preUpdate_959);
                                }
                                #endregion
                            }
                            if (ListInsert.Count > 0)
                            {
                                foreach (var item in ListInsert)
                                {
                                    // New rows with a null or empty HoTen are not inserted, which
                                    // skips blank grid rows. HoTen was trimmed, so a name made
                                    // only of spaces is skipped too.
                                    if (item.HoTen != null && !string.IsNullOrEmpty(item.HoTen.ToString()))
                                    {
                                        _hstk01Service.Add(sessionStateless, item);

                                    }
                                }
                            }
                            if (ListUpdate.Count > 0)
                            {
                                foreach (var item in ListUpdate)
                                {
                                    // Updates are not filtered by HoTen, unlike inserts.
                                    _hstk01Service.Update_hs_TK01TS_959_dt(sessionStateless, item);
                                }
                            }
                            // Deletions run last, inside the same transaction, so they commit or
                            // roll back together with the inserts and updates.
                            if (IdDelete.Count > 0)
                            {
                                _hstk01Service.Delete(sessionStateless, IdDelete);
                            }
                            transaction.Commit();
                        }
                        catch (Exception ex)
                        {
                            // The transaction is rolled back before the exception is rethrown. The
                            // outer catch then reports the error, and nothing from this save stays
                            // in the database.
                            transaction.Rollback();
                            throw;
                        }

                    }
                }
                // After the session is closed, each row is passed to ChangeDataRow with
                // tk01Change when CoD02 is set. This runs only after the transaction committed.
                if (CoD02)
                {
                    foreach (UltraGridRow row in uG_TK01_959.Rows)
                    {

                        // The null-conditional call does nothing when no handler is attached to
                        // ChangeDataRow.
                        ChangeDataRow?.Invoke(row, tk01Change);

                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Errors are shown through FormatProcess.ShowException and reported to the caller
                // as false instead of being propagated.
                FormatProcess.ShowException(ex, false, "");
                return false;
            }
            return true;
        }
    }
}
