/*
 * Handles control events for a grid-based form. A suggesting name combo is built from the staff
 * list `_nhansu`. Edited grid rows get their update flag set, and a row is filled from the
 * matching staff record when an insurance number is entered. Chosen display texts are turned into
 * codes, and button clicks are forwarded as named commands through `_event`. The handlers share
 * the form fields `issaved` (cleared whenever row data changes), `ugactive` (which tab's grid is
 * current) and `editname`. `_nhansu` must be loaded before the combo is built or a lookup can find
 * anything.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using nhibernateCor.Domain;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl.QD_166_2019
{
    public partial class M01_HSB_166 : FunctionControlHasGrid
    {
        #region Khởi tạo control
        /// <summary>
        /// Builds a combo over `_nhansu` that shows STT, full name and insurance book number,
        /// displays HoTen and stores MaSoBHXH. It becomes the value list of the HoTen column, where
        /// suggest-append with a Contains filter offers every staff name holding the typed text
        /// anywhere, not just at the start.
        /// </summary>
        private void CreateComboNhanSu(UltraGridBand band)
        {
            var _with1 = new Dictionary<string, ItemCombo>();
            _with1.Add("STT", new ItemCombo {Hidden = false, Caption = "STT"});
            _with1.Add("HoTen", new ItemCombo {Hidden = false, Caption = "Họ và tên"});
            _with1.Add("MaSoBHXH", new ItemCombo {Hidden = false, Caption = "Số sổ BHXH"});
            UltraCombo combo = CaseClass.CreateComboValueList<ns_hosonhansu>(this, _nhansu, "HoTen", "MaSoBHXH",
                _with1);
            band.Columns[_mapName.NameProperty(x => x.HoTen)].ValueList = combo;
            band.Columns[_mapName.NameProperty(x => x.HoTen)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            band.Columns[_mapName.NameProperty(x => x.HoTen)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
        }

        #endregion

        #region Các biến cố điều khiển sự kiện

        /// <summary>
        /// Runs when a grid cell leaves edit mode. The row is taken from the active cell, so
        /// nothing happens if no cell is active.
        /// </summary>
        private void ugDanhSach_AfterExitEditMode(object sender, EventArgs e)
        {
            var ug = (UltraGrid) sender;
            UltraGridRow _row = ug.ActiveCell != null ? ug.ActiveCell.Row : null;
            if (ug.ActiveCell != null)
            {
                // Editing any column other than IsUpdate flips IsUpdate from false to true. An
                // IsUpdate cell that is null or empty is left untouched rather than set.
                if (ug.ActiveCell.Column.Key != "IsUpdate")
                {
                    if (ConvertProcess.IsNotNullOrEmpty(_row.Cells["IsUpdate"].Value) &&
                        (bool) (_row.Cells["IsUpdate"].Value) == false)
                    {
                        _row.Cells["IsUpdate"].Value = true;
                    }
                }

                // A non-empty SoSoBHXH value is matched against the MaSoBHXH of each staff record
                // as text. The first match has its data copied into the row through `Fill_Data`
                // using `MapTableName`. With no match, or an empty value, the row keeps what it
                // had.
                if (ug.ActiveCell.Column.Key == "SoSoBHXH")
                {
                    var aa = new
                    {
                        ma = ug.ActiveCell.Value
                    };
                    if (aa.ma != null && !string.IsNullOrEmpty(aa.ma.ToString()))
                    {
                        if (_nhansu != null)
                        {
                            ns_hosonhansu _hosonhansu = _nhansu.FirstOrDefault(x => x.MaSoBHXH == aa.ma.ToString());
                            if (_hosonhansu != null)
                            {
                                _row.Fill_Data(_hosonhansu,MapTableName);

                                if (_hosonhansu.MaSoBHXH.IsNullOrEmpty() && _hosonhansu.SoSoBHXH.IsNotNullOrEmpty())
                                {
                                    CaseClass.SetValue(_row, _mapName.Name(x => x.SoBHXH), _hosonhansu.SoSoBHXH);
                                    issaved = false;
                                }
                            }
                        }
                    }
                }

                else if (ug.ActiveCell.Column.Key == _mapName.NameProperty(x => x.NgayNghiTuan))
                {
                    //Kiểm tra dl nhập ngày nghỉ tuần viết thường 
                    ug.ActiveCell.Value = ug.ActiveCell.Value.ToString().ToLower();
                    issaved = false;
                }
            }
        }

        #endregion

        private void ultraTab1_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            var ultra = (ultraTab) sender;
            if (tab_DauOm.Tab.Active)
            {
                // Records which tab's grid is current: 1 for the sickness tab, 2 for maternity, 3
                // for convalescence. If none of these tabs is active, `ugactive` keeps its
                // previous value.
                ugactive = 1;
            }
            else if (tab_ThaiSan.Tab.Active)
            {
                ugactive = 2;
            }
            else if (tab_DuongSuc.Tab.Active)
            {
                ugactive = 3;
            }
        }
        #region Event
        private void TxtLyDoNopCham_ValueChanged(object sender, EventArgs e)
        {
        }

        private void TxtChiNhanh_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Removes the validation highlight from the procedure combo as soon as it holds a value.
        /// Clearing the combo does not restore the highlight here.
        /// </summary>
        private void UltraCBThuTuc_ValueChanged(object sender, EventArgs e)
        {
            if (ConvertProcess.IsNotNullOrEmpty(ultraCBThuTuc.Value))
            {
                ValidateHighlight.HighlightDelete(ultraCBThuTuc);
            }
        }

        private void TxtMoTai_ValueChanged(object sender, EventArgs e)
        {
        }

        #endregion

        private void UltraCBThuTuc_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
        }

        private void UgDanhSachOmDau_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
        }

        /// <summary>
        /// The three buttons only forward a command name to `_event`. The delete button sends
        /// "btnXoaRow", not its own control name, so the handler on the other side must match that
        /// key.
        /// </summary>
        private void btnSaoChep_Click(object sender, EventArgs e)
        {
            _event.Invoke("btnSaoChep");
        }

        private void btnNapDuLieu_Click(object sender, EventArgs e)
        {
            _event.Invoke("btnNapDuLieu");
        }

        private void btnXoa_Click(object sender, EventArgs e)
        {
            _event.Invoke("btnXoaRow");
        }

        /// <summary>
        /// Runs after a cell's value is committed and branches on the column key. Most branches
        /// recompute the row's codes through `SetMaForCell` and mark the form unsaved.
        /// </summary>
        private void ugDanhSach_AfterCellUpdate(object sender, CellEventArgs e)
        {
            var ug = (UltraGrid) sender;
            string value = "";
            var _rowdata = (e.Cell.Row.ListObject as DataRowView).Row;
            switch (e.Cell.Column.Key)
            {
                // IsUpdate and TaiNan return at once. Setting the change flag, as the exit-edit
                // handler does, therefore neither recomputes codes nor clears `issaved`.
                case "IsUpdate":
                case "TaiNan":
                    return;
                // When IsManhElbevo holds any value other than "C", the account number, account
                // holder and bank code are blanked. An empty value keeps them. Codes are
                // recomputed in every case.
                case "IsManhElbevo":
                    if (ConvertProcess.IsNotNullOrEmpty(e.Cell.Value)
                        && e.Cell.Value.ToString() != "C")
                    {
                        e.Cell.Row.SetValue(_mapName.NameProperty(x => x.SoTaiKhoan),
                            "");
                        e.Cell.Row.SetValue(_mapName.NameProperty(x => x.TenChuTaiKhoan),
                            "");
                        e.Cell.Row.SetValue(_mapName.NameProperty(x => x.MaNganhang),
                            "");
                    }
                    SetMaForCell(e.Cell.Row);
                    issaved = false;
                    break;

                // IngNgayTS changes nothing and leaves `issaved` as it is.
                case "IngNgayTS":
                    break;

                // Maps the late-submission reason to a benefit group code: "Chậm tháng thứ 1"
                // gives B06, "Chậm tháng thứ 2" gives B07, and "Chậm tháng thứ 3 trở đi" gives
                // B09. Any other text leaves MaNhomHuongC2 unchanged. `InitCombobox` runs after
                // every change, matched or not, and this branch does not touch `issaved`.
                case "LyDoCham":
                    if (e.Cell.Value.ToString() == "Chậm tháng thứ 1")
                    {
                        e.Cell.Row.SetValue(_mapName.NameProperty(x => x.MaNhomHuongC2),
                            "B06");
                    }
                    else if (e.Cell.Value.ToString() == "Chậm tháng thứ 2")
                    {
                        e.Cell.Row.SetValue(_mapName.NameProperty(x => x.MaNhomHuongC2),
                            "B07");
                    }
                    else if (e.Cell.Value.ToString() == "Chậm tháng thứ 3 trở đi")
                    {
                        e.Cell.Row.SetValue(_mapName.NameProperty(x => x.MaNhomHuongC2),
                            "B09");
                    }
                    InitCombobox();
                    break;

                #region Biện pháp KHHGD
                case "BienPhapKHHGD":
                    if (e.Cell.Value.ToString() == "Mổ/triệt sản Nam")
                    {
                        e.Cell.Row.SetValue(_mapName.NameProperty(x => x.BienPhapKHHGD),
                            "01");
                    }
                    else if (e.Cell.Value.ToString() == "Mổ/triệt sản Nữ")
                    {
                        e.Cell.Row.SetValue(_mapName.NameProperty(x => x.BienPhapKHHGD),
                            "02");
                    }
                    else
                    {
                        e.Cell.Row.SetValue(_mapName.NameProperty(x => x.BienPhapKHHGD),
                            "");
                    }
                    break;

                #endregion
               
                case "OmDauKhamThai":
                    SetMaForCell(e.Cell.Row);
                    issaved = false;
                    break;
                // Sets `editname` when the entered number matches a staff record's MaSoBHXH.
                // Nothing in this handler resets it. Codes are recomputed and the form is marked
                // unsaved even when no record matches.
                case "SoSoBHXH":
                    if (ConvertProcess.IsNotNullOrEmpty(e.Cell.Value) && _nhansu != null)
                    {
                        ns_hosonhansu _hs = _nhansu.FirstOrDefault(x => x.MaSoBHXH == e.Cell.Value.ToString());
                        if (_hs != null)
                        {
                            editname = true;
                        }
                    }
                    SetMaForCell(e.Cell.Row);
                    issaved = false;
                    break;
                // Changes to IsNgayElbevo or HoTen reload the row's lists through `LoadList`, but
                // only in the grid named ugDanhSachOmDau. In any other grid these columns do
                // nothing and `issaved` stays as it is.
                case "IsNgayElbevo":
                case "HoTen":
                    if (ug.Name.Equals("ugDanhSachOmDau"))
                    {
                        LoadList(e.Cell.Row);
                        issaved = false;
                    }
                    break;
                // Every column not listed above recomputes the row's codes and marks the form
                // unsaved.
                default:
                    SetMaForCell(e.Cell.Row);
                    issaved = false;
                    break;
            }
        }

        private void ugDanhSachOmDau_KeyDown(object sender, KeyEventArgs e)
        {
        }
    }
}
