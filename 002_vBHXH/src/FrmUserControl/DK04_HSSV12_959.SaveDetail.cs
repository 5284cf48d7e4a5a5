/*
 * Saves the grid's detail rows through _hsdk04HSSV12Service by building one hs_DK04_HSSV12_959_dt
 * per row that has a csMaThanhNhan value and linking it to the parent through IdRef. Rows are
 * sorted into a list of additions and a list of updates, and the IdDelete ids are deleted after
 * both. Most cells are found by the property name that _mapName.NameProperty returns, but
 * csMaThanhNhan, csCMT and TrangThai are keyed directly.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using vBHXH.Base;
using vBHXH.Utils;
using sdenum;
using qualaza;

namespace vBHXH.FrmUserControl
{
    public partial class DK04_HSSV12_959 : FunctionControlHasGrid
    {
        /// <summary>
        /// Turns each filled grid row into a record, inserts new rows, updates changed ones, then
        /// deletes those listed in IdDelete; an exception is shown and gives false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool SaveDetail()
        {
            // Parsing and all three service calls share this try, so a failure at any step returns
            // false, and calls that finished before it are not undone here.
            try
            {
                // Rows are gathered first so that each service call receives a single batch.
                List<hs_DK04_HSSV12_959_dt> lstUpdate = new List<hs_DK04_HSSV12_959_dt>();
                List<hs_DK04_HSSV12_959_dt> lstAdd = new List<hs_DK04_HSSV12_959_dt>();
                foreach (UltraGridRow row in uG_DK04_959.Rows)
                {
                    // Rows with a DBNull or empty csMaThanhNhan, such as a blank row, are skipped
                    // and are neither added nor updated.
                    if (row.Cells["csMaThanhNhan"].Value != DBNull.Value && !string.IsNullOrEmpty(row.Cells["csMaThanhNhan"].Value.ToString()))
                    {
                        hs_DK04_HSSV12_959_dt up = null;
                        // An empty column 0 parses as ID 0, which marks the row as new. Text
                        // fields have caps: HoTen 150, SoDinhDanh and csCMT 50, and DiaChi,
                        // GhiChu, MaLop and TenLop 250. A longer value is trimmed and then cut, so
                        // a 160-character name keeps its first 150 characters. Shorter values stay
                        // untrimmed, except HoTen, which is always trimmed. A DBNull cell becomes
                        // an empty string.
                        hs_DK04_HSSV12_959_dt item = new hs_DK04_HSSV12_959_dt
                        {
                            ID = int.Parse(string.IsNullOrEmpty(row.Cells[0].Value.ToString()) ? "0" : row.Cells[0].Value.ToString()),
                            IdRef = int.Parse(this.IdRef),
                            HoTen = row.Cells[_mapName.NameProperty(p => p.HoTen)].Value == DBNull.Value || row.Cells[_mapName.NameProperty(p => p.HoTen)].Value.ToString().Trim().Length <= 150 ? row.Cells[_mapName.NameProperty(p => p.HoTen)].Value.ToString().Trim() : row.Cells[_mapName.NameProperty(p => p.HoTen)].Value.ToString().Trim().Substring(0, 150),
                            SoDinhDanh = row.Cells[_mapName.NameProperty(p => p.SoDinhDanh)].Value == DBNull.Value || row.Cells[_mapName.NameProperty(p => p.SoDinhDanh)].Value.ToString().Trim().Length <= 50 ? row.Cells[_mapName.NameProperty(p => p.SoDinhDanh)].Value.ToString() : row.Cells[_mapName.NameProperty(p => p.SoDinhDanh)].Value.ToString().Trim().Substring(0, 50),
                            NgaySinh = row.Cells[_mapName.NameProperty(p => p.NgaySinh)].Value.ToString(),
                            GioiTinh = row.Cells[_mapName.NameProperty(p => p.GioiTinh)].Value.ToString(),
                            DiaChi = row.Cells[_mapName.NameProperty(p => p.DiaChi)].Value == DBNull.Value || row.Cells[_mapName.NameProperty(p => p.DiaChi)].Value.ToString().Trim().Length <= 250 ? row.Cells[_mapName.NameProperty(p => p.DiaChi)].Value.ToString() : row.Cells[_mapName.NameProperty(p => p.DiaChi)].Value.ToString().Trim().Substring(0, 250),
                            SoThangDong = row.Cells[_mapName.NameProperty(p => p.SoThangDong)].Value.ToString(),
                            SoTienDong = row.Cells[_mapName.NameProperty(p => p.SoTienDong)].Value.ToString(),

                            MaTinhKCB = row.Cells[_mapName.NameProperty(p => p.MaTinhKCB)].Value.ToString(),
                            MaBenhVienKCB = row.Cells[_mapName.NameProperty(p => p.MaBenhVienKCB)].Value.ToString(),
                            GhiChu = row.Cells[_mapName.NameProperty(p => p.GhiChu)].Value == DBNull.Value || row.Cells[_mapName.NameProperty(p => p.GhiChu)].Value.ToString().Trim().Length <= 250 ? row.Cells[_mapName.NameProperty(p => p.GhiChu)].Value.ToString() : row.Cells[_mapName.NameProperty(p => p.GhiChu)].Value.ToString().Trim().Substring(0, 250),
                            PhuongAn = row.Cells[_mapName.NameProperty(p => p.PhuongAn)].Value.ToString(),
                            CMT = row.Cells["csCMT"].Value == DBNull.Value || row.Cells["csCMT"].Value.ToString().Trim().Length <= 50 ? row.Cells["csCMT"].Value.ToString() : row.Cells["csCMT"].Value.ToString().Trim().Substring(0, 50),
                            MaLop = row.Cells[_mapName.NameProperty(p => p.MaLop)].Value == DBNull.Value || row.Cells[_mapName.NameProperty(p => p.MaLop)].Value.ToString().Trim().Length <= 250 ? row.Cells[_mapName.NameProperty(p => p.MaLop)].Value.ToString() : row.Cells[_mapName.NameProperty(p => p.MaLop)].Value.ToString().Trim().Substring(0, 250),
                            TenLop = row.Cells[_mapName.NameProperty(p => p.TenLop)].Value == DBNull.Value || row.Cells[_mapName.NameProperty(p => p.TenLop)].Value.ToString().Trim().Length <= 250 ? row.Cells[_mapName.NameProperty(p => p.TenLop)].Value.ToString() : row.Cells[_mapName.NameProperty(p => p.TenLop)].Value.ToString().Trim().Substring(0, 250),
                            GiaTriSDTuThang = row.Cells[_mapName.NameProperty(p => p.GiaTriSDTuThang)].Value.ToString(),
                        };

                        up = item;
                        // A row with a positive ID is updated only when its TrangThai cell is
                        // true, and the cast expects that cell to hold a bool. A row with a
                        // positive ID and TrangThai false is left out of both lists.
                        if (up.ID > 0 && (bool)row.Cells["TrangThai"].Value)
                        {
                            lstUpdate.Add(up);
                        }
                        else if (up.ID <= 0)
                        {
                            // Any ID of zero or below counts as new, so negative ids are inserted
                            // too.
                            lstAdd.Add(up);
                        }
                    }
                }

                // Additions go first, then updates, then deletions, and each call is skipped when
                // its list is empty.
                if (lstAdd.Count > 0)
                {
                    _hsdk04HSSV12Service.Add(lstAdd);
                }

                if (lstUpdate.Count > 0)
                {
                    _hsdk04HSSV12Service.Update(lstUpdate);
                }
                if (IdDelete.Count > 0)
                {
                    // IdDelete is sent as it stands and is not cleared by this method.
                    _hsdk04HSSV12Service.Delete(IdDelete);
                }

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
                return false;
            }
            // True is returned only when parsing and every service call that ran finished without
            // an exception.
            return true;

        }
    }
}
