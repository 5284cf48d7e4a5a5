/*
 * Checks grid cells for required values, special characters and a valid birth year, reports
 * whether the grid has any rows, and copies detail rows from another record into the grid.
 * ValidateCell clears the column's error and then sets at most one new message on the DataRow.
 * SaoChep either appends to the grid's current table or starts from a new one, then rebinds,
 * re-sorts and renumbers the rows.
 */
using System;
using System.Data;
using System.Linq;
using vBHXH.Base;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using vBHXH.Utils;
using Infragistics.Win.UltraWinGrid;
using System.Collections.Generic;
using vBHXH.Frm;

namespace vBHXH.FrmUserControl.QD_636
{
    public partial class GCS_636 : FunctionControlHasGrid
    {
        public override bool ValidateCell(DataRow row, string key)
        {
            // Clearing first lets a value corrected since the last check lose its old message.
            row.SetColumnError(key, "");          

            // Each case returns true only when it has just set an error on this column.
            switch (key)
            {
                case "MaSoBHXH":
                    if (ConvertProcess.IsNullOrEmpty(row[key]))
                    {
                        row.SetColumnError(key, AlertResource.Warning_RequiredField);
                        return true;
                    }
                    if (regexHoTen.IsMatch(row[key].ToString()))
                    {
                        row.SetColumnError(key, AlertResource.Warning_SpecialCharField);
                        return true;
                    }
                    break;
                case "HoDem":
                    if (ConvertProcess.IsNotNullOrEmpty(row[key]) && regexHoTen.IsMatch(row[key].ToString()))
                    {
                        row.SetColumnError(key, AlertResource.Warning_SpecialCharField);
                        return true;
                    }
                    break;
                case "NamSinh":
                    if (ConvertProcess.IsNotNullOrEmpty(row[_mapName.NameProperty(_ => _.NamSinh)]))
                    {
                        int _namsinh = ConvertProcess.ToInt(row[_mapName.NameProperty(_ => _.NamSinh)]);
                        // Accepts 1900 through the current year inclusive, so 1899 or next year is
                        // flagged.
                        if (_namsinh < 1900 || _namsinh > DateTime.Now.Year)
                        {
                            row.SetColumnError(row.Table.Columns[_mapName.NameProperty(_ => _.NamSinh)], AlertResource.Warning_YearOfBirth);
                            return true;
                        }
                    }
                    else
                    {
                        // An empty birth year counts as missing, not as out of range.
                        row.SetColumnError(key, AlertResource.Warning_RequiredField);
                        return true;
                    }
                    break;
                case "TenKhoanThu":
                    if (ConvertProcess.IsNullOrEmpty(row[key]))
                    {
                        row.SetColumnError(key, AlertResource.Warning_RequiredField);
                        return true;
                    }
                    break;
                default:
                    // Unlisted columns get no check of their own, so the result reports any error
                    // already on the row, including errors on other columns.
                    return row.HasErrors;
            }
            return false;
        }

        public override bool HasData()
        {
            if (ugDanhSach.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        public override void SaoChep(bool KhongXoa, List<SaoChepC70A> list, int IdSapChep)
        {
            if (KhongXoa)
            {
                // UpdateData commits pending grid edits before the bound table is reused, so
                // existing rows are kept with their latest values.
                ugDanhSach.UpdateData();
                _table = (DataTable)ugDanhSach.DataSource;
            }
            else
                _table = GetTable();

            // Only detail rows whose IdC70A matches some IdC70a_Cu in list are copied; the rest
            // are skipped.
            var _list = _DTservice.GetAll_ByIDRef(IdSapChep);
            if (_list.Count > 0)
            {
                int _soSort;
                foreach (var item in _list)
                {
                    var _old = list.FirstOrDefault(_ => _.IdC70a_Cu == item.IdC70A);
                    if (_old != null)
                    {
                        item.Ma               = _old.Ma;
                        item.IdC70A           = _old.IdC70A_moi;
                        // ID is reset to 0 and IdRef set to the current record, so the copy is
                        // tied to this record, not the source.
                        item.ID               = 0;
                        item.IdRef            = ConvertProcess.ToInt(IdRef);

                        // Leading zeros are stripped before conversion, so "000123" gives 123.
                        _soSort = ConvertProcess.ToInt(_old.IdC70A_moi.TrimStart(new char[] { '0' }));
                        // Ma picks the sort band, checked in this order: DeNghi adds 10000000,
                        // BaoGiam 40000000, anything else 70000000; e.g. 123 with BaoGiam gives
                        // 40000123.
                        item.IdSort           = _old.Ma.Contains(Constant.DeNghi)
                                                ? 10000000 + _soSort
                                                : _old.Ma.Contains(Constant.BaoGiam)
                                                  ? 40000000 + _soSort
                                                  : 70000000 + _soSort;
                        var row = DataTableProcess.CreateRow(_table, item);
                        // Copied rows start unselected.
                        row["Chon"] = false;
                        _table.Rows.Add(row);
                    }
                }
            }
            // The table is rebound before sorting and numbering so that both act on the new rows.
            ugDanhSach.DataSource = _table;
            RefressSort(ugDanhSach);
            Stt();
        }
    }
}
