/*
 * Supplies the form's delegate signatures and small predicate helpers for filtering rows and
 * lookup lists. The three HasHoTen variants check one data row for a non-empty full-name column.
 * Each nested matcher class keeps the value it compares against in a public field, which must be
 * set before its predicate methods are used. The grid matchers read the grid's active cell on
 * every call, so they give the right answer only while that grid has an active cell.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;
using nhibernateCor.Domain;
using Infragistics.Win.UltraWinGrid;
using System.Data;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using System.Windows.Threading;
using Newtonsoft.Json;
using Infragistics.Win.Misc;
using HtmlAgilityPack;

namespace vBHXH.FrmUserControl.QD_166_2019
{
    public partial class M01_HSB_166 : FunctionControlHasGrid
    {
        #region Delegate khai báo

        public delegate void CustomHandler(System.Data.DataRow row, string DataToTab, int type = 0);
        public delegate void CustomHandlerClearDT();
        public delegate void CustomHandlerOpenDT(string tab);
        public delegate void CustomHandlerCopy(string DataToTab, bool khongXoa, int IdSaoChep, List<SaoChepC70A> list);
        public delegate void SendDatatableToGrid(string DataToTab, bool khongXoa, DataTable data);
        public delegate void M01_HSB_Detail(UltraGridRow row);
        #endregion

        #region Kiểm tra dòng có họ tên
        /// <summary>
        /// The column name comes from _mapName.NameProperty for HoTen, not from a literal. The
        /// method returns true only when ConvertProcess.IsNullOrEmpty rejects that cell's value.
        /// </summary>
        private bool HasHoTen(DataRow row)
        {
            return !ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(x => x.HoTen)]);
        }

        /// <summary>
        /// Runs the same test on the same column as HasHoTen.
        /// </summary>
        private bool HasHoTenSecond(DataRow row)
        {
            return !ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(x => x.HoTen)]);
        }

        /// <summary>
        /// Runs the same test on the same column as HasHoTen.
        /// </summary>
        private bool HasHoTenThird(DataRow row)
        {
            return !ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty(x => x.HoTen)]);
        }
        #endregion

        #region Lớp hỗ trợ lọc dữ liệu
        /// <summary>
        /// Instance is shared through a static field. The three cache fields are static and stay
        /// null until something assigns them.
        /// </summary>
        [Serializable]
        private sealed class LoaiFilters
        {
            public static readonly LoaiFilters Instance = new LoaiFilters();
            public static Func<hs_M01_HSB_166_dt, bool> LaLoai1Cache;
            public static Func<hs_M01_HSB_166_dt, bool> LaLoai2Cache;
            public static Func<hs_M01_HSB_166_dt, bool> LaLoai3Cache;

            /// <summary>
            /// Each LaLoai method accepts one Loai value. For example, an item with Loai 2 passes
            /// only LaLoai2.
            /// </summary>
            internal bool LaLoai1(hs_M01_HSB_166_dt c)
            {
                return c.Loai == 1;
            }

            internal bool LaLoai2(hs_M01_HSB_166_dt c)
            {
                return c.Loai == 2;
            }

            internal bool LaLoai3(hs_M01_HSB_166_dt c)
            {
                return c.Loai == 3;
            }
        }

        private sealed class ItemMatcher
        {
            public string item;

            /// <summary>
            /// Uses string equality on values, so a null item matches only a null x.
            /// </summary>
            internal bool IsItem(string x)
            {
                return x == item;
            }
        }

        private sealed class ColumnIdReader
        {
            public string nameColumnId;

            /// <summary>
            /// The cell's value goes through ConvertProcess.ToInt before the comparison. For
            /// example, a cell holding 5 gives true, while 0 or -3 gives false.
            /// </summary>
            internal bool HasPositiveId(UltraGridRow row)
            {
                return ConvertProcess.ToInt(row.Cells[nameColumnId].Value) > 0;
            }

            internal int GetId(UltraGridRow row)
            {
                return ConvertProcess.ToInt(row.Cells[nameColumnId].Value);
            }
        }

        private sealed class NhanSuMaMatcher
        {
            public object ma;

            /// <summary>
            /// Calls ma.ToString() on each check, so ma must not be null, or a
            /// NullReferenceException is thrown.
            /// </summary>
            internal bool IsMatch(ns_hosonhansu bv)
            {
                return bv.Ma == ma.ToString();
            }
        }

        private sealed class NhanSuCellMatcher
        {
            public CellEventArgs e;

            internal bool IsMatch(ns_hosonhansu bv)
            {
                // Reads e.Cell.Value at every call, so the result follows the cell's current
                // value, not its value when e was stored.
                return bv.Ma == e.Cell.Value.ToString();
            }
        }

        private sealed class DanhSachRowMatcher
        {
            public UltraGrid ugDanhSach;
            public M01_HSB_166 owner;

            /// <summary>
            /// Compares the item's province code with the MaTinh_NH cell of the active row in
            /// ugDanhSach. ActiveCell must be non-null.
            /// </summary>
            internal bool IsNganHangTinh(dm_NganHang c)
            {
                CellsCollection cells = ugDanhSach.ActiveCell.Row.Cells;
                return c.Ma_Tinh == cells[owner._mapName.NameProperty(x => x.MaTinh_NH)].Value.ToString();
            }

            internal bool IsNhomHuong(dm_NhomHuongC2 c)
            {
                CellsCollection cells = ugDanhSach.ActiveCell.Row.Cells;
                return c.MaNhomHuong == cells[owner._mapName.NameProperty(x => x.MaNhomHuong)].Value.ToString();
            }
        }

        /// <summary>
        /// Does the same comparisons as DanhSachRowMatcher, but against the active row of ugData.
        /// </summary>
        private sealed class DataRowMatcher
        {
            public UltraGrid ugData;
            public M01_HSB_166 owner;

            internal bool IsNganHangTinh(dm_NganHang c)
            {
                CellsCollection cells = ugData.ActiveCell.Row.Cells;
                return c.Ma_Tinh == cells[owner._mapName.NameProperty(x => x.MaTinh_NH)].Value.ToString();
            }

            internal bool IsNhomHuong(dm_NhomHuongC2 c)
            {
                CellsCollection cells = ugData.ActiveCell.Row.Cells;
                return c.MaNhomHuong == cells[owner._mapName.NameProperty(x => x.MaNhomHuong)].Value.ToString();
            }
        }
        #endregion
    }
}
