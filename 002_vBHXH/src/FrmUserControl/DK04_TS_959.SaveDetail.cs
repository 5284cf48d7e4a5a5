/*
 * Saves the detail rows of a grid. Each row with a value in its SaveColumns.HoTen cell becomes an
 * hs_DK04_TS_959_dt object. Rows with no ID go into an insert list, and flagged rows that already
 * have an ID go into an update list. The method then calls _hsdk04Service to add, then update,
 * then delete the ids held in IdDelete. Any exception is shown to the user and reported as a false
 * return.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.Properties;
using vBHXH.Utils;

using nhibernateCor.Domain;
using System.Linq.Expressions;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinGrid;

namespace vBHXH.FrmUserControl
{
    public partial class DK04_TS_959 : Base.FunctionControlHasGrid
    {
        #region-Protected Method-

        /// <summary>
        /// Save detail
        /// </summary>
        /// <returns></returns>
        protected override bool SaveDetail()
        {
            // Every step, including the service calls, runs inside this try, so a failed parse or
            // service call ends the save with false rather than throwing.
            try
            {
                // Holds rows that already have a positive ID and are flagged for saving; they are
                // sent together to Update.
                List<hs_DK04_TS_959_dt> objupdates = new List<hs_DK04_TS_959_dt>();
                // Holds rows whose ID is zero or less; they are sent together to Add.
                List<hs_DK04_TS_959_dt> objinserts = new List<hs_DK04_TS_959_dt>();

                // Rows are read in grid order, so each list keeps the grid's row order.
                foreach (UltraGridRow row in uG_DK04_959.Rows)
                {
                    // Rows whose SaveColumns.HoTen cell is DBNull or empty are skipped entirely, so a
                    // partly filled grid row is never saved.
                    if (row.Cells[SaveColumns.HoTen].Value != DBNull.Value && !string.IsNullOrEmpty(row.Cells[SaveColumns.HoTen].Value.ToString()))
                    {
                        hs_DK04_TS_959_dt obj = null;
                        // An empty first cell gives ID 0, so the row is inserted. int.Parse(IdRef)
                        // throws if IdRef is not numeric, which ends in the catch. Longer text
                        // fields are trimmed and cut to a fixed length (150 for HoTen; 50 or 250
                        // for others). For example, a 260-character DiaChi is stored as its first
                        // 250 trimmed characters, while one of 250 or fewer keeps its raw value.
                        hs_DK04_TS_959_dt item = new hs_DK04_TS_959_dt
                        {                            
                            ID = int.Parse(string.IsNullOrEmpty(row.Cells[0].Value.ToString())?"0":row.Cells[0].Value.ToString()),
                            IdRef = int.Parse(IdRef),
                            HoTen = (row.Cells[_mapName.NameProperty(column => column.HoTen)].Value == DBNull.Value || row.Cells[_mapName.NameProperty(column => column.HoTen)].Value.ToString().Trim().Length <= 150?row.Cells[_mapName.NameProperty(column => column.HoTen)].Value.ToString().Trim():row.Cells[_mapName.NameProperty(column => column.HoTen)].Value.ToString().Trim().Substring(0, 150)),
                            SoDinhDanh = (row.Cells[_mapName.NameProperty(column => column.SoDinhDanh)].Value == DBNull.Value || row.Cells[_mapName.NameProperty(column => column.SoDinhDanh)].Value.ToString().Trim().Length <= 50?row.Cells[_mapName.NameProperty(column => column.SoDinhDanh)].Value.ToString():row.Cells[_mapName.NameProperty(column => column.SoDinhDanh)].Value.ToString().Trim().Substring(0, 50)),
                            NgaySinh = row.Cells[_mapName.NameProperty(column => column.NgaySinh)].Value.ToString(),
                            GioiTinh = row.Cells[_mapName.NameProperty(column => column.GioiTinh)].Value.ToString(),
                            DiaChi = (row.Cells[_mapName.NameProperty(column => column.DiaChi)].Value == DBNull.Value || row.Cells[_mapName.NameProperty(column => column.DiaChi)].Value.ToString().Trim().Length <= 250?row.Cells[_mapName.NameProperty(column => column.DiaChi)].Value.ToString():row.Cells[_mapName.NameProperty(column => column.DiaChi)].Value.ToString().Trim().Substring(0, 250)),
                            SoThangDong = row.Cells[_mapName.NameProperty(column => column.SoThangDong)].Value.ToString(),
                            SoTienDong = row.Cells[_mapName.NameProperty(column => column.SoTienDong)].Value.ToString(),
                            MaTinhKCB=row.Cells[_mapName.NameProperty(column => column.MaTinhKCB)].Value.ToString(),
                            MaBenhVienKCB = row.Cells[_mapName.NameProperty(column => column.MaBenhVienKCB)].Value.ToString(),
                            GhiChu = (row.Cells[_mapName.NameProperty(column => column.GhiChu)].Value == DBNull.Value || row.Cells[_mapName.NameProperty(column => column.GhiChu)].Value.ToString().Trim().Length <= 250?row.Cells[_mapName.NameProperty(column => column.GhiChu)].Value.ToString():
                            row.Cells[_mapName.NameProperty(column => column.GhiChu)].Value.ToString().Trim().Substring(0, 250)),
                            PhuongAn = row.Cells[_mapName.NameProperty(column => column.PhuongAn)].Value.ToString(),
                            CMT = row.Cells[SaveColumns.HoTen].Value != DBNull.Value && row.Cells[SaveColumns.HoTen].Value.ToString().Trim().Length > 50?row.Cells[SaveColumns.HoTen].Value.ToString().Trim().Substring(0, 50):
                            row.Cells[SaveColumns.HoTen].Value.ToString(),
                            MaLop=(row.Cells[_mapName.NameProperty(column => column.MaLop)].Value == DBNull.Value || row.Cells[_mapName.NameProperty(column => column.MaLop)].Value.ToString().Trim().Length <= 250?row.Cells[_mapName.NameProperty(column => column.MaLop)].Value.ToString():row.Cells[_mapName.NameProperty(column => column.MaLop)].Value.ToString().Trim().Substring(0, 250)),
                            TenLop = (row.Cells[_mapName.NameProperty(column => column.TenLop)].Value == DBNull.Value || row.Cells[_mapName.NameProperty(column => column.TenLop)].Value.ToString().Trim().Length <= 250?row.Cells[_mapName.NameProperty(column => column.TenLop)].Value.ToString():row.Cells[_mapName.NameProperty(column => column.TenLop)].Value.ToString().Trim().Substring(0, 250)),
                            GiaTriSDTuThang = row.Cells[_mapName.NameProperty(column => column.GiaTriSDTuThang)].Value.ToString(),
                            STLT = row.Cells[_mapName.NameProperty(column => column.STLT)].Value.ToString()
                        };
                        // The cast of SaveColumns.Check to bool throws if that cell is DBNull,
                        // which also leads to a false return.
                        obj = item;
                        // Rows with a positive ID are updated only when their SaveColumns.Check cell is
                        // true. Rows with a positive ID and a false flag are skipped, so they are
                        // neither inserted nor updated.
                        if (obj.ID > 0 && (bool)row.Cells[SaveColumns.Check].Value)
                            objupdates.Add(obj);
                        else if (obj.ID <= 0)
                            objinserts.Add(obj);
                    }
                }
                // Inserts are sent first, then updates, then deletes. If a later call fails, this
                // method does not undo the earlier ones.
                if (objinserts.Count > 0)
                {
                    // The whole insert list goes to the service in one call.
                    _hsdk04Service.Add(objinserts);
                }

                // Updates run only when at least one row with an existing ID was flagged.
                if (objupdates.Count > 0)
                {
                    // Passes only the flagged existing rows, each built from the grid's current
                    // cell values.
                    _hsdk04Service.Update(objupdates);
                }

                // IdDelete is not filled here. Its ids are deleted whether or not any rows were
                // inserted or updated.
                if (IdDelete.Count > 0)
                {
                    // Deletes run last, after inserts and updates have been handed to the service.
                    _hsdk04Service.Delete(IdDelete);
                }
            }
            catch (Exception ex)
            {
                // The exception is shown to the user instead of being rethrown, so the caller sees
                // only the false result.
                FormatProcess.ShowException(ex, false, "");
                // Returning false tells the caller the save did not finish. Some service calls may
                // already have run by this point.
                return false;
            }
            // Reached when the loop and every service call that ran finished without throwing,
            // including when the grid had no qualifying rows.
            return true;
        }
        #endregion           

    }
}
