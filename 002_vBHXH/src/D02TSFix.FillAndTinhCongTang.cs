/*
 * Builds the employee lookup for the grid's CBNS column, loads the company's personnel records,
 * expands _tableNhanSu with rows made from the _lstNhanSuBenTang and _lstNhanSuBenGiams lists, and
 * totals amounts into a summary row. LocDuLieu fills _lstNhanSus, which AddValueListNhanSu later
 * turns into the CBNS combo, so the combo carries the loaded records only if LocDuLieu ran first.
 * Fill_All_Data inserts rows directly into _tableNhanSu. TinhCongTang reads the MucDong, PhuCapCV
 * and PhuCapKhac values of the increase rows in _tableNhanSu and writes their sums into the
 * summary row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;
using Rectangle = System.Drawing.Rectangle;
using AutoCompleteMode = Infragistics.Win.AutoCompleteMode;

namespace vBHXH
{
	public partial class D02TSFix : FunctionControlHasGrid
	{
        #region Private method

        /// <summary>
        /// Creates a combo over _lstNhanSus whose value member is "ma", with visible columns for
        /// code, name and birth date. It attaches the combo to the CBNS column with suggest-append
        /// autocomplete that matches anywhere in the text.
        /// </summary>
        private void AddValueListNhanSu()
	    {
	        UltraGridBand band = ugDanhSach.DisplayLayout.Bands[0];
	        // The first branch is taken only when the main list has items and both side lists are
	        // null. A side list that is set but empty still leads to the else branch, and so does
	        // a null or empty _lstNhanSus.
	        if (_lstNhanSus != null && _lstNhanSuBenGiams == null && _lstNhanSuBenTang == null && _lstNhanSus.Count > 0)
	        {
	            var dicNhanSu = new Dictionary<string, ItemCombo>
	                                    {
	                                        {
	                                            "ma",
	                                            new ItemCombo
	                                                {
	                                                    Hidden = false,
	                                                    Caption = "Mã NV"
	                                                }
	                                        },
	                                        {
	                                            "ten",
	                                            new ItemCombo
	                                                {
	                                                    Hidden = false,
	                                                    Caption = "Họ và tên"
	                                                }
	                                        },
	                                        {
	                                            "ngaysinh",
	                                            new ItemCombo
	                                                {
	                                                    Hidden = false,
	                                                    Caption = "Ngày sinh"
	                                                }
	                                        }
	                                    };

	            UltraCombo combo =
	                CaseClass.CreateComboValueList(this, _lstNhanSus,
	                                               "CB: nhân sự", "ma",
	                                               dicNhanSu);

	            band.Columns["CBNS"].ValueList = combo;
                band.Columns["CBNS"].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                band.Columns["CBNS"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
	        }
	        else
	        {
	            var dicNhanSu = new Dictionary<string, ItemCombo>
	                                {
	                                    {"ma", new ItemCombo {Hidden = false, Caption = "Mã NV"}},
	                                    {"ten", new ItemCombo {Hidden = false, Caption = "Họ và tên"}},
	                                    {"ngaysinh", new ItemCombo {Hidden = false, Caption = "Ngày sinh"}}
	                                };

	            UltraCombo combo =
	                CaseClass.CreateComboValueList(this, _lstNhanSus,
	                                               "CB: nhân sự", "ma",
	                                               dicNhanSu);
	            band.Columns["CBNS"].ValueList = combo;
                band.Columns["CBNS"].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                band.Columns["CBNS"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                
                // In this branch the same combo is also set on each matching cell, so that cell
                // carries its own list alongside the column-level one.
                UltraCombo ucDsnsTang = combo;
                ValueList lstHoSoNSTang = CreateValueList(_lstNhanSuBenTang);
                ValueList lstHoSoNSGiam = CreateValueList(_lstNhanSuBenGiams);
                foreach (UltraGridRow row in ugDanhSach.Rows)
                {
                    // Rows must pass IsColumnEdit, and an IsNew value that prints as empty, such
                    // as DBNull, is skipped before the cast to D02TSEnum.
                    if (CheckEnumD02TS.IsColumnEdit(row) && !string.IsNullOrEmpty(row.Cells["IsNew"].Value.ToString()))
                    {
                        var maCot = (D02TSEnum) row.Cells["IsNew"].Value;
                        // Rows with any of the four TangLaoDong values, and below them any of the
                        // four GiamLaoDong values, receive the combo. Rows with other values keep
                        // only the column list.
                        if ((maCot == D02TSEnum.TangLaoDong) || (maCot == D02TSEnum.TangLaoDongMucDong) ||
                            (maCot == D02TSEnum.TangLaoDongBHTN) ||
                            (maCot == D02TSEnum.TangLaoDongBHYT))
                        {
                            row.Cells["CBNS"].ValueList = ucDsnsTang;
                        }
                        else if ((maCot == D02TSEnum.GiamLaoDong) || (maCot == D02TSEnum.GiamLaoDongBHTN) ||
                                 (maCot == D02TSEnum.GiamLaoDongBHYT) ||
                                 (maCot == D02TSEnum.GiamLaoDongMucDong))
                        {
                            row.Cells["CBNS"].ValueList = ucDsnsTang;
                        }
                    }
                }

                band.Columns["CBNS"].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                band.Columns["CBNS"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
	        }
	    }

        //Lấy dữ liệu 
        private void LocDuLieu()
        {
            // int.Parse throws if IdRef is not numeric. That exception, or any from the two
            // services, is shown through FormatProcess.ShowException, and _lstNhanSus then keeps
            // its previous value.
            try
            {
                kykekhai objKyKeKhai = _ikykekhaiService.Getbykey(int.Parse(IdRef));
                var lstHoSoNSTangs =
                    _nsHosonhansuSrv.Get_Alls(DangNhap.ThongTinCongTy.ID);
                // A null result from Get_Alls leaves _lstNhanSus unchanged instead of clearing it.
                if (lstHoSoNSTangs != null)
                {
                    _lstNhanSus =
                        lstHoSoNSTangs.ToList();
                }
            }
            catch (Exception e)
            {
                FormatProcess.ShowException(e, false, "");
            }
        }
        
        /// <summary>
        /// Uses Ma as each item's data value and Ten as its display text. A null list gives an
        /// empty ValueList rather than null.
        /// </summary>
        private ValueList CreateValueList(List<ns_hosonhansu> lstHosonhansus)
        {
            var valueList = new ValueList();
            if (lstHosonhansus != null)
            {
                foreach (ns_hosonhansu hosonhansu in lstHosonhansus)
                {
                    valueList.ValueListItems.Add(hosonhansu.Ma, hosonhansu.Ten);
                }
            }
            return valueList;
        }

        /// <summary>
        /// Runs only when _lstHsD02TsDTSaoChep is null. For each marker row whose IsNew is
        /// TangLaoDong or GiamLaoDong, it inserts one row per record of the matching list directly
        /// above the marker. Each new row copies the marker's IsNew, sets CBNS to the record's Ma,
        /// and gets its other columns from DataTableProcess.Fill_Data using MapTableName.
        /// </summary>
        private void Fill_All_Data()
        {
            if (_lstHsD02TsDTSaoChep == null)
            {
                for (int i = 0; i < _tableNhanSu.Rows.Count; i++)
                {
                    // A DBNull IsNew prints as empty and is skipped, so the enum casts below never
                    // see it.
                    if (!string.IsNullOrEmpty(_tableNhanSu.Rows[i]["IsNew"].ToString()))
                    {
                        if ((D02TSEnum) _tableNhanSu.Rows[i]["IsNew"] == D02TSEnum.TangLaoDong)
                        {
                            if (_lstNhanSuBenTang != null && _lstNhanSuBenTang.Count > 0)
                            {
                                foreach (ns_hosonhansu hosonhansu in _lstNhanSuBenTang)
                                {
                                    DataRow drhs = _tableNhanSu.NewRow();
                                    drhs["IsNew"] = _tableNhanSu.Rows[i]["IsNew"];
                                    drhs["CBNS"] = hosonhansu.Ma;
                                    DataTableProcess.Fill_Data(drhs, hosonhansu, MapTableName);
                                    // Inserting at i pushes the marker down one place, and the i++
                                    // keeps i on the marker. For example, with the marker at 3 and
                                    // two records, the inserts land at 3 and 4, and the marker
                                    // ends at 5 with i equal to 5. The for loop's own increment
                                    // then steps past the marker, so the new rows, which carry the
                                    // same IsNew, are not expanded again.
                                    _tableNhanSu.Rows.InsertAt(drhs, i);
                                    i++;
                                }
                            }
                        }
                        // i still points at the same marker row here, so one row is tested for
                        // both values. The giam insertions advance i in the same way as the tang
                        // ones.
                        if ((D02TSEnum) _tableNhanSu.Rows[i]["IsNew"] == D02TSEnum.GiamLaoDong)
                        {
                            if (_lstNhanSuBenGiams != null && _lstNhanSuBenGiams.Count > 0)
                            {
                                foreach (ns_hosonhansu hosonhansu in _lstNhanSuBenGiams)
                                {
                                    if (_lstHsD02TsDTSaoChep == null)
                                    {
                                        DataRow drhs = _tableNhanSu.NewRow();
                                        drhs["IsNew"] = _tableNhanSu.Rows[i]["IsNew"];
                                        drhs["CBNS"] = hosonhansu.Ma;
                                        DataTableProcess.Fill_Data(drhs, hosonhansu, MapTableName);
                                        _tableNhanSu.Rows.InsertAt(drhs, i);
                                    }
                                    i++;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// With editGrid true, the default, the totals are recomputed only while the active cell is
        /// in the MucDong, PhuCapCV or PhuCapKhac column, so edits elsewhere cost nothing. Passing
        /// false forces the recomputation whatever cell is active.
        /// </summary>
        private void TinhCongTang(bool editGrid = true)
        {
            UltraGridCell cell = ugDanhSach.ActiveCell;
            if (!editGrid || (cell != null && (cell.Column.Key == _mapName.NameProperty(t => t.MucDong) ||
                cell.Column.Key == _mapName.NameProperty(t => t.PhuCapCV) ||
                cell.Column.Key == _mapName.NameProperty(t => t.PhuCapKhac))))
            {
                double tongSoTienChucVu = 0;
                double tongSoTienPhuCapCV = 0;
                double tongSoTienPhuCapKhac = 0;

                for (int i = 0; i < _tableNhanSu.Rows.Count; i++)
                {
                    // Only editable rows whose IsNew is one of the four TangLaoDong values
                    // contribute. Decrease rows are left out of the sums.
                    if (CheckEnumD02TS.IsColumnEdit(_tableNhanSu.Rows[i]))
                    {
                        var maCot = (D02TSEnum) _tableNhanSu.Rows[i]["IsNew"];
                        if ((maCot == D02TSEnum.TangLaoDong) || (maCot == D02TSEnum.TangLaoDongMucDong) ||
                            (maCot == D02TSEnum.TangLaoDongBHYT) || (maCot == D02TSEnum.TangLaoDongBHTN))
                        {
                            // tongSoTienChucVu accumulates the MucDong column. An empty cell adds
                            // 0, and non-empty text is read with double.Parse under the current
                            // culture. For example, MucDong values of 5000000 and 3000000 give
                            // 8000000, while PhuCapCV cells that are empty and 200000 give 200000.
                            tongSoTienChucVu +=
                                (!string.IsNullOrEmpty(_tableNhanSu.Rows[i][_mapName.NameProperty(t => t.MucDong)].
                                                           ToString()))
                                    ? double.Parse(
                                        _tableNhanSu.Rows[i][_mapName.NameProperty(t => t.MucDong)].ToString())
                                    : 0;
                            tongSoTienPhuCapCV +=
                                (!string.IsNullOrEmpty(_tableNhanSu.Rows[i][_mapName.NameProperty(t => t.PhuCapCV)].
                                                           ToString()))
                                    ? double.Parse(
                                        _tableNhanSu.Rows[i][_mapName.NameProperty(t => t.PhuCapCV)].ToString())
                                    : 0;
                            tongSoTienPhuCapKhac +=
                                (!string.IsNullOrEmpty(
                                    _tableNhanSu.Rows[i][_mapName.NameProperty(t => t.PhuCapKhac)].ToString()))
                                    ? double.Parse(
                                        _tableNhanSu.Rows[i][_mapName.NameProperty(t => t.PhuCapKhac)].ToString())
                                    : 0;
                        }
                    }
                }

                // Only the first row whose IsNew equals the int 199 receives the totals. The break
                // leaves any later such rows untouched, and nothing is written if no row matches.
                foreach (DataRow dr in _tableNhanSu.Rows)
                {
                    if (dr["IsNew"].Equals(199))
                    {
                        // A total of exactly 0 is stored as DBNull, so the summary cell shows
                        // blank instead of 0. This also happens when every contributing cell was
                        // empty.
                        dr[_mapName.NameProperty(t => t.MucDong)] = tongSoTienChucVu == 0
                                                                            ? (object) DBNull.Value
                                                                            : tongSoTienChucVu;
                        dr[_mapName.NameProperty(t => t.PhuCapCV)] = tongSoTienPhuCapCV == 0
                                                                             ? (object) DBNull.Value
                                                                             : tongSoTienPhuCapCV;
                        dr[_mapName.NameProperty(t => t.PhuCapKhac)] = tongSoTienPhuCapKhac == 0
                                                                               ? (object) DBNull.Value
                                                                               : tongSoTienPhuCapKhac;
                        break;
                    }
                }
            }
        }

        #endregion
	}
}
