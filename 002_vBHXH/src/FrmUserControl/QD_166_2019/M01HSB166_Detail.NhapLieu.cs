/*
 * Gives the detail form its data-entry helpers: choosing which grid columns get drop-down lists,
 * resetting the detail grid to a single blank row linked to its parent record, and checking two
 * free-text formats. CreateCombo gathers property names through _mapName and passes them to
 * CaseClass.CreateCombo. DeleteData reads ActiveGrid and its entry in _parrentGrid, so both grids
 * need an active row when it runs.
 */
using nhibernateCor.Domain;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl.QD_166_2019
{
    public partial class M01HSB166_Detail : FunctionControlHasGrid
    {
        #region "Nhập liệu"

        public void CreateCombo(Infragistics.Win.UltraWinGrid.UltraGrid ug)
        {
            #region Combo chung 
            // These columns get a combo on every grid, and the grid name then decides which extra
            // columns are added.
            var req = new List<string>();
            req.Add(_mapName.NameProperty(n => n.MaNhomHuong));
            req.Add(_mapName.NameProperty(n => n.HinhThucNhan));
            req.Add(_mapName.NameProperty(n => n.PhatSinh_DieuChinh));
            req.Add(_mapName.NameProperty(n => n.MaNganhang));
            req.Add(_mapName.NameProperty(n => n.MaTinh_NH));
            #endregion

            // "_1" is tested first, so a name holding both "_1" and "_2" gets only the first set,
            // and a name with neither keeps just the common columns.
            if (ug.Name.Contains("_1"))
            {
                // combo bệnh thông thường                     
                req.Add(_mapName.NameProperty(n => n.TuyenBenhVien));
                req.Add(_mapName.NameProperty(n => n.MaBenhDaiNgay));
                req.Add(_mapName.NameProperty(n => n.DieuKienLamViec));
                req.Add(_mapName.NameProperty(n => n.NghiDuongThai));
            }
            else if (ug.Name.Contains("_2"))
            {
                //combo Chế độ thai
                req.Add(_mapName.NameProperty(n => n.DieuKienSinhCon));
                req.Add(_mapName.NameProperty(n => n.DieuKienKhamThai));
                req.Add(_mapName.NameProperty(n => n.BienPhapKHHGD));
                req.Add(_mapName.NameProperty(n => n.PhauThuatThai32));
                req.Add(_mapName.NameProperty(n => n.ChaNghiChamCon));
                req.Add(_mapName.NameProperty(n => n.NghiDuongThai));
            }
            // Tao combo theo req
            CaseClass.CreateCombo(req, ug.DisplayLayout.Bands[0]);
        }


        public void DeleteData()
        {           
            
            DataTable dt = (DataTable)ActiveGrid.DataSource;
            var activeRow = ActiveGrid.ActiveRow; // dòng grid đang Active
            var parentRow = _parrentGrid[ActiveGrid.Name].ActiveRow; // dòng cha của grid.
            
            // Every row is cleared, not just the active one, and one new row with
            // PhatSinh_DieuChinh = 1 and the parent's MaThe is added, so the grid is never left
            // empty.
            if (activeRow.ListObject != null)
            {
                dt.Clear(); // reset
                var row = dt.CreateRow(new hs_M01_HSB_166_dt()
                {
                    PhatSinh_DieuChinh = 1,
                });
                row[_mapName.NameProperty(n => n.MaThe)] = parentRow.Cells[_mapName.NameProperty(n => n.MaThe)].Value;

                dt.Rows.Add(row);

                // Opens the new row's card so it is not shown compressed.
                ActiveGrid.Rows[0].IsCardCompressed = false;
            }
        }

        #endregion

        #region "Kiểm tra qua trường hợp 5"
        /// <summary>
        /// Kiểm tra với nhập Manh hưởng Mỗi tuần đi khám thêm 1 buổi
        /// </summary>
        /// <param name="req"></param> dd/MM/yyyy
        /// <returns>True/False</returns>
        private bool CheckAdditionalBatch(string req)
        {
            try
            {
                // The text must have exactly two space-separated parts, the first a positive
                // integer and the second accepted by CaseClass.CheckNhapThangNam2. A double space
                // gives three parts and fails.
                var arr = req.Split(' ').ToList();
                return (arr.Count == 2 && arr[0].ToInt() > 0) && CaseClass.CheckNhapThangNam2(arr[1]).IsNotNullOrEmpty();
            }
            catch (Exception)
            {
                // Any exception, such as one from a null input, gives false instead of being
                // thrown.
                return false;
            }
        }

        /// <summary>
        /// Kiểm tra với nhập Ngày Thứ 2-->7
        /// </summary>
        /// <param name="req"></param>
        /// <returns>True/False</returns>
        private bool CheckDayOfWeek(string req)
        {
            try
            {
                req = req.ToLower();
                // Parts are not trimmed, so "Thứ 2;thu 5" passes after lowercasing, but "thứ 2;
                // thứ 3" fails on the space, and an empty string fails as one empty part.
                var arr = req.Split(';').ToList();
                return arr.All(n => n == "thứ 2" || n == "thu 2" || n == "thứ 3" || n == "thu 3" || n == "thứ 4" || n == "thu 4" || n == "thứ 5" || n == "thu 5" || n == "thứ 6" || n == "thu 6"
                         || n == "thứ 7" || n == "thu 7"
                );
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion
    }
}
