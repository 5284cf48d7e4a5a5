/*
 * Keeps dependent dropdown cells in the grid rows consistent with their parent cells. When a
 * parent cell (the bank's province, or the benefit group) is edited, its child cell is cleared.
 * When a child cell is activated, its dropdown is rebuilt from the shared CaseClass lists,
 * filtered by the parent cell's current text. Clearing and auto-filling MaNhomHuongC2 apply only
 * to grids whose name contains M03HSB_25, and InitCombobox gives that column a column-wide list
 * with validation and autocomplete.
 */
using Infragistics.Win;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.UltraWinGrid;
using log4net;
using nhibernateCor.Domain;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl.QD_166_2019
{
    public partial class M01HSB166_Detail : FunctionControlHasGrid
    {
        #region Sự kiện Click cho grid


        /// <summary>
        /// Hàm xủ lý sự kiện khi bắt đầu thay đổi giá trị của gird
        /// </summary>
        /// <param name="sender">Đối tượng</param>
        /// <param name="e">tham số truyền thay đổi</param>
        void UgDanhSach_CellChange(object sender, CellEventArgs e)
        {
            // Đối tượng Ultragrid
            var ugDanhSach = (UltraGrid)sender;
            // Giá trị của KEY
            var key = e.Cell.Column.Key;
            // Only the two parent columns react here; edits to any other column pass through the
            // switch without effect.
            switch (key)
            {
                case nameof(hs_M01_HSB_166_dt.MaTinh_NH):
                    {
                        // Clearing the bank when the province changes stops a bank from another
                        // province staying in the row; the bank list for the new province is built
                        // when the bank cell is next activated.
                        e.Cell.Row.Cells[nameof(hs_M01_HSB_166_dt.MaNganhang)].Value = "";
                        break;
                    }
                case nameof(hs_M01_HSB_166_dt.MaNhomHuong):
                    {
                        // The grid name is matched as a substring, so any grid whose name contains
                        // M03HSB_25 is included.
                        if (ugDanhSach.Name.Contains("M03HSB_25"))
                        {
                            // Clearing the second-level group stops an old value outliving a
                            // changed first-level group.
                            e.Cell.Row.Cells[nameof(hs_M01_HSB_166_dt.MaNhomHuongC2)].Value = "";
                        }
                        break;
                    }
            }

        }
        /// <summary>
        ///  Hàm load dữ liệu cho các combobox trong nhóm Hưởng
        /// </summary>    
        /// <param name="sender"></param>    
        /// <param name="e"></param>      
        private void UgDanhSach_AfterCellActivate(object sender, EventArgs e)
        {
            var ugDanhSach = (UltraGrid)sender;
            var key = ugDanhSach.ActiveCell.Column.Key;
            // An empty list, used as the dropdown for a child cell whose parent cell is blank, so
            // nothing can be picked until the parent is chosen.
            var lstNgHang = new ValueList();

            switch (key)
            {
                case nameof(hs_M01_HSB_166_dt.MaNganhang):
                    {
                        // Reads the displayed text of the province cell, which is compared with
                        // each bank's Ma_Tinh.
                        var tinhTCScha = ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.MaTinh_NH)].Text.ToString();
                        if (tinhTCScha == "")
                        {
                            ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.MaNganhang)].ValueList = lstNgHang;
                        }
                        else
                        {
                            // Only banks whose Ma_Tinh equals the province text are kept, and the
                            // filtered list is also stored in the dmNganHang field.
                            dmNganHang = CaseClass.lstNganHang.Where(x => x.Ma_Tinh == tinhTCScha).ToList();
                            ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.MaNganhang)].ValueList = CaseClass.LoadValueListForCellNganhangCelect(dmNganHang);
                        }
                        break;
                    }
                case nameof(hs_M01_HSB_166_dt.MaNhomHuong):
                    {
                        var maNhomHuong = ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.MaNhomHuong)].Value.ToString();
                        #region Kiểm tra record là nghỉ ngày, nghỉ giờ hay nghỉ lễ tết
                        if (ugDanhSach.Name.Contains("M03HSB_25"))
                        {
                            // The checks run in order and the first match wins: for 1015.1 the
                            // whole group code is copied into MaNhomHuongC2, while for the others
                            // only the matched literal is written. For example, a group of
                            // "1017.2" sets C2 to "1017.2", and a code containing none of the four
                            // leaves C2 unchanged.
                            if (maNhomHuong.Contains("1015.1"))
                            {
                                ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.MaNhomHuongC2)].Value = maNhomHuong;
                            }
                            else if (maNhomHuong.Contains("1017.1"))
                            {
                                ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.MaNhomHuongC2)].Value = "1017.1";
                            }
                            else if (maNhomHuong.Contains("1017.2"))
                            {
                                ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.MaNhomHuongC2)].Value = "1017.2";
                            }
                            else if (maNhomHuong.Contains("1104.1"))
                            {
                                ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.MaNhomHuongC2)].Value = "1104.1";
                            }
                        }
                        #endregion
                        break;
                    }
                case nameof(hs_M01_HSB_166_dt.MaNhomHuongC2):
                    {
                        //Bắt đầu load Nhóm hưởng BHXH
                        var maNhomHuongC2 = ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.MaNhomHuong)].Text.ToString();
                        if (maNhomHuongC2 == "")
                        {
                            ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.MaNhomHuongC2)].ValueList = lstNgHang;
                        }
                        else
                        {
                            // Matching here is exact equality, unlike the substring tests used on
                            // the group code above.
                            dmNhomHuong = CaseClass.LstdmNhomHuongC2.Where(x => x.MaNhomHuong == maNhomHuongC2).ToList();
                            ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.MaNhomHuongC2)].ValueList = CaseClass.LoadValueListMaNhomHuongC2(dmNhomHuong);
                        }
                        break;
                    }
            }
        }


        /// <summary>
        /// Khởi tạo combobox cho Grid
        /// </summary>
        /// <param name="name"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void InitCombobox(string name)
        {
            // An exact comparison, whereas the event handlers only require the grid name to
            // contain M03HSB_25.
            if (name.Equals("M03HSB_25"))
            {
                var band = ugDanhSachThaiSan.DisplayLayout.Bands[0];
                // The whole catalogue is set on the column, while the filtered lists from
                // AfterCellActivate are assigned to single cells.
                band.Columns[_mapName.NameProperty(x => x.MaNhomHuongC2)].ValueList = CaseClass.Vlstdm_NhomHuong();
                band.Columns[_mapName.NameProperty(x => x.MaNhomHuongC2)].Style = ColumnStyle.DropDownValidate;
                // DropDownValidate checks typed text against the list, and SuggestAppend with the
                // Contains filter offers entries containing the typed text anywhere.
                band.Columns[_mapName.NameProperty(x => x.MaNhomHuongC2)].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                band.Columns[_mapName.NameProperty(x => x.MaNhomHuongC2)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            }
        }
        #endregion
    }
}
