/*
 * Reacts when the user finishes editing a cell in the ugDanhSach grid, choosing what to do from
 * the active cell's column key, which is resolved through _mapName.NameProperty. An employee code
 * is looked up in _lstNhanSus, and the row is filled with that person's record and last salary
 * entry; flagHoSoNS remembers, for each row index, the code last applied. The handler caps the
 * length of the ID number and reruns TinhCongTang and TinhCongGiam after amount edits. It also
 * keeps pairs of columns mutually exclusive by toggling their Activation and checks that a date
 * range is in order. Each section is guarded by its own column-key test, and any exception is
 * passed to FormatProcess.ShowException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using log4net;
using nhibernateCor.Domain;
using vBHXH.Utils;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using vBHXH.Base;
using nhibernateDa;

namespace vBHXH
{
    public partial class D02TSFix : FunctionControlHasGrid
    {

        /// <summary>
        /// The sections run in order, and each tests the active column key, so normally only the
        /// section for the edited column acts. The early return for a null amount value skips every
        /// section after it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void ugDanhSach_AfterExitEditMode(object sender, EventArgs e)
        {
            try
            {
                Boolean CheckLuongMoi = false;
                // Every later step reads ActiveCell, so when no cell is active there is nothing to
                // act on.
                if (ugDanhSach.ActiveCell == null) return;

                if (ugDanhSach.ActiveCell.Column.Key == _mapName.NameProperty(i => i.MaNhanVien))
                {
                    object ma = ugDanhSach.ActiveCell.Value;
                    if (ma != null && !string.IsNullOrEmpty(ma.ToString()))
                    {
                        // Writes the typed code back into the MaNhanVien cell of the active cell's
                        // own row.
                        ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index].Cells[_mapName.NameProperty(i => i.MaNhanVien)].Value = ma;
                        if (_lstNhanSus != null)
                        {
                            // The match compares KhoaSo with the cell text as strings, and the
                            // first match wins if several records share a code.
                            var obj = _lstNhanSus.FirstOrDefault(i => i.KhoaSo == ma.ToString());
                            // CheckLuongMoi is local and stays false in this method, so this
                            // branch depends only on whether a record was found.
                            if (CheckLuongMoi == false && obj != null)
                            {
                                List<ns_hosonhansu_Luong> _ListLuong = _nsHosonhansu_LuongSrv.Get_ByIDNhanVien(obj.ID);
                                // Takes the last entry in the order the service returned it. An
                                // empty list gives null.
                                if (_ListLuong != null)
                                    _Luong = _ListLuong.ToList().LastOrDefault();
                                if (_ListLuong != null)
                                {
                                    ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index].Fill_Data(_Luong, MapTableName);
                                }
                                // The salary entry is filled first and the personnel record
                                // second, so where both map to the same column, the personnel
                                // value is the one left in the row.
                                ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index].Fill_Data(obj, MapTableName);
                                foreach (UltraGridRow row in ugDanhSach.Rows)
                                {
                                    // Value lists are reloaded for every row in the grid, not only
                                    // the edited one.
                                    LoadValueListToRow(row);
                                }
                            }
                            else
                            {
                                // Only rows that already have a recorded code are refilled here. A
                                // code that matches nothing on its first entry leaves the row as
                                // typed.
                                if (flagHoSoNS.ContainsKey(ugDanhSach.ActiveCell.Row.Index))
                                {
                                    // Refills the row only when the code differs from the one
                                    // stored for this row. Re-entering the same code changes
                                    // nothing.
                                    if (!ma.ToString().Equals(flagHoSoNS[ugDanhSach.ActiveCell.Row.Index]))
                                    {
                                        var objnsLucChon = _lstNhanSus.FirstOrDefault(i => i.KhoaSo == ma.ToString());
                                        if (objnsLucChon != null)
                                        {
                                            ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index].Fill_Data(objnsLucChon, MapTableName);
                                        }
                                        else ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index].Fill_Data(new ns_hosonhansu(), MapTableName);
                                    }
                                }
                            }
                            // The code is recorded after either branch. It is keyed by the row's
                            // index position, not by the row object.
                            flagHoSoNS[ugDanhSach.ActiveCell.Row.Index] = ma.ToString();
                        }
                    }
                }


                // The limit is 21 characters. For example, a 22-character value is rejected and a
                // 21-character one is kept.
                if (ugDanhSach.ActiveCell.Column.Key == _mapName.NameProperty(i => i.SOCMND)
                && !String.IsNullOrEmpty(ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(i => i.SOCMND)].Value.ToString()) && ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(i => i.SOCMND)].Value.ToString().Length > 21)
                {
                    System.Windows.Forms.MessageBox.Show("Số chứng minh thư/hộ chiếu của nhân viên vượt quy định. Vui lòng kiểm tra lại", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // The cell is cleared to an empty string rather than DBNull.
                    ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(i => i.SOCMND)].Value = "";
                }


                int columnIndex = ugDanhSach.ActiveCell.Column.Index;
                int rowIndex = ugDanhSach.ActiveRow.Index;
                if (ugDanhSach.ActiveCell.Column.Key == _mapName.NameProperty(i => i.MucDong)
                    || ugDanhSach.ActiveCell.Column.Key == _mapName.NameProperty(i => i.PhuCapCV)
                    || ugDanhSach.ActiveCell.Column.Key == _mapName.NameProperty(i => i.PhuCapKhac))
                {
                    // This return leaves the whole handler. When MucDong is null, the HeSoLuong
                    // activation below is not updated.
                    if (ugDanhSach.Rows[rowIndex].Cells[columnIndex].Value == null)
                        return;

                    // Both recalculations run with true after a change to any of the three amount
                    // columns.
                    TinhCongTang(true);
                    TinhCongGiam(true);
                }


                //Tham gia
                if (ugDanhSach.ActiveCell.Column.Key == _mapName.NameProperty(i => i.MucDong)
                    && ConvertProcess.StrNotNullOrEmpty(ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(i => i.MucDong)].Value.ToString())
                    && ConvertProcess.Castdouble(ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(i => i.MucDong)].Value) > 0)
                {
                    // MucDong and HeSoLuong are kept mutually exclusive. Entering MucDong 5000000
                    // locks HeSoLuong so only one basis can be filled.
                    ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(i => i.HeSoLuong)].Activation = Activation.Disabled;
                }
                else
                {
                    // && binds tighter than ||, so this reads as (non-empty and zero) or empty.
                    // Either case unlocks HeSoLuong again.
                    if (ugDanhSach.ActiveCell.Column.Key == _mapName.NameProperty(i => i.MucDong)
                        && (ConvertProcess.StrNotNullOrEmpty(ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(i => i.MucDong)].Value.ToString())
                        && ConvertProcess.Castdouble(ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(i => i.MucDong)].Value) == 0
                        || ConvertProcess.StrIsNullOrEmpty(ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(i => i.MucDong)].Value.ToString())))
                    {
                        ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(i => i.HeSoLuong)].Activation = Activation.AllowEdit;
                    }
                }


                //Đóng BHTN, BHYT, BHXH
                if (ugDanhSach.ActiveCell.Column.Key == _mapName.NameProperty(i => i.HeSoLuong)
                    && ConvertProcess.StrNotNullOrEmpty(Convert.ToString(ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(i => i.HeSoLuong)].Value))
                    && ConvertProcess.Castdouble(ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(i => i.HeSoLuong)].Value) > 0)
                {
                    // The mirror rule: a positive HeSoLuong, such as 2.34, locks MucDong.
                    ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(i => i.MucDong)].Activation = Activation.Disabled;
                }
                else
                {
                    // Same precedence as above: a zero or empty HeSoLuong makes MucDong editable
                    // again.
                    if (ugDanhSach.ActiveCell.Column.Key == _mapName.NameProperty(i => i.HeSoLuong)
                        && (ConvertProcess.StrNotNullOrEmpty(Convert.ToString(ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(i => i.HeSoLuong)].Value))
                        && ConvertProcess.Castdouble(ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(i => i.HeSoLuong)].Value) == 0
                        || ConvertProcess.StrIsNullOrEmpty(Convert.ToString(ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(i => i.HeSoLuong)].Value))))
                    {
                        ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(i => i.MucDong)].Activation = Activation.AllowEdit;
                    }
                }


                //Đóng BHTN
                if (ugDanhSach.ActiveCell.Column.Key == _mapName.NameProperty(i => i.ML_DK)
                    && ConvertProcess.StrNotNullOrEmpty(Convert.ToString(ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(i => i.ML_DK)].Value))
                    && ConvertProcess.Castdouble(ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(i => i.ML_DK)].Value) > 0)
                {
                    // The same exclusive pairing applies to ML_DK and HSL_DK. A positive ML_DK
                    // locks HSL_DK.
                    ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(i => i.HSL_DK)].Activation = Activation.Disabled;
                }
                else
                {
                    // A zero or empty ML_DK unlocks HSL_DK.
                    if (ugDanhSach.ActiveCell.Column.Key == _mapName.NameProperty(i => i.ML_DK)
                        && (ConvertProcess.StrNotNullOrEmpty(Convert.ToString(ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(i => i.ML_DK)].Value))
                        && ConvertProcess.Castdouble(ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(i => i.ML_DK)].Value) == 0
                        || ConvertProcess.StrIsNullOrEmpty(Convert.ToString(ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(i => i.ML_DK)].Value))))
                    {
                        ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(i => i.HSL_DK)].Activation = Activation.AllowEdit;
                    }
                }



                //Đóng thất nghiệp
                if (ugDanhSach.ActiveCell.Column.Key == _mapName.NameProperty(i => i.HSL_DK)
                    && ConvertProcess.StrNotNullOrEmpty(Convert.ToString(ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(i => i.HSL_DK)].Value))
                    && ConvertProcess.Castdouble(ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(i => i.HSL_DK)].Value) > 0)
                {
                    // A positive HSL_DK locks ML_DK.
                    ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(i => i.ML_DK)].Activation = Activation.Disabled;
                }
                else
                {
                    // A zero or empty HSL_DK unlocks ML_DK.
                    if (ugDanhSach.ActiveCell.Column.Key == _mapName.NameProperty(i => i.HSL_DK)
                        && (ConvertProcess.StrNotNullOrEmpty(Convert.ToString(ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(i => i.HSL_DK)].Value))
                        && ConvertProcess.Castdouble(ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(i => i.HSL_DK)].Value) == 0
                        || ConvertProcess.StrIsNullOrEmpty(Convert.ToString(ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(i => i.HSL_DK)].Value))))
                    {
                        ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(i => i.ML_DK)].Activation = Activation.AllowEdit;
                    }
                }


                //thoi gian thay doi
                if ((ugDanhSach.ActiveCell.Column.Key == _mapName.NameProperty(i => i.TuThangNam)
                    && ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(i => i.TuThangNam)].Value != null
                    && !(ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(i => i.TuThangNam)].Value is DBNull)
                    && !String.IsNullOrEmpty(ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(i => i.TuThangNam)].Value.ToString())
                    || ugDanhSach.ActiveCell.Column.Key == _mapName.NameProperty(i => i.DenThangNam)
                    && ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(i => i.DenThangNam)].Value != null
                    && !(ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(i => i.DenThangNam)].Value is DBNull)
                    && !String.IsNullOrEmpty(ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(i => i.DenThangNam)].Value.ToString()))
                    && ugDanhSach.ActiveCell != null
                    && !string.IsNullOrEmpty(ugDanhSach.ActiveCell.Value.ToString()))
                {
                    // Both ends of the range are read whichever of the two was edited, so the
                    // check runs only once both are set.
                    object objTu = ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(i => i.TuThangNam)].Value;
                    object objDen = ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(i => i.DenThangNam)].Value;
                    if (objTu != null && objDen != null && !(objTu is DBNull) && !(objDen is DBNull))
                    {
                        // A direct cast, so each cell must hold a DateTime.
                        DateTime dtpjTu = (DateTime)objTu;
                        DateTime dtpjDen = (DateTime)objDen;
                        // For example, TuThangNam 01/03 and DenThangNam 01/01 fail this test.
                        // Equal dates pass.
                        if (dtpjDen < dtpjTu)
                        {
                            MessageBox.Show("Thời gian từ không có giá trị trước thời gian đến. Vui lòng kiểm tra lại",
                                "Thông báo");
                            // DenThangNam is the one cleared, even when the user edited TuThangNam
                            // to a later date.
                            ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(i => i.DenThangNam)].Value = DBNull.Value;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Errors from the lookups, the salary service, the value conversions or the date
                // casts all end here. They are shown and not rethrown.
                FormatProcess.ShowException(ex);
            }
        }




    }
}
