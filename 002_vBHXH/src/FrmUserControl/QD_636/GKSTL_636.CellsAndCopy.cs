/*
 * Holds part of the GKSTL_636 grid form: it fills a mother's ethnicity and nationality from a
 * personnel record, reports whether the grid has rows, copies stored records into the grid under
 * new codes, checks edited cells and sets up dropdown columns. SaoChep builds _table from either
 * the grid's current data or a fresh table, appends the remapped records, then rebinds the grid
 * and runs RefressSort and Stt. ValidateCell clears a column's error before checking it. Column
 * names come from _mapName.NameProperty over hs_GKSTL_636 properties, or from literal keys.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl.QD_636
{
    public partial class GKSTL_636 : FunctionControlHasGrid
    {
        /// <summary>
        /// Copies DanToc and QuocTich from the personnel record found by drow's MaSoThe into dr's
        /// DanTocMe and QuocTichMe. This happens only when TinhTrangHonNhan is one of the four
        /// listed states and the lookup finds a record. Empty source fields leave dr unchanged.
        /// </summary>
        private void SetDataFromHSNS(DataRow drow, DataRow dr)
        {
            string tinhtranghonnhan = drow["TinhTrangHonNhan"].ToString();
            if (ConvertProcess.IsNotNullOrEmpty(tinhtranghonnhan))
            {
                var tepoo = new ns_hosonhansu();
                // tepoo stays an empty new object when MaSoThe is empty. When the lookup finds
                // nothing, FirstOrDefault gives null, and the null check below skips the copy.
                if (ConvertProcess.IsNotNullOrEmpty(drow["MaSoThe"])) tepoo = _nsHosonhansuSrv.GetNVbyMa(drow["MaSoThe"].ToString()).FirstOrDefault<ns_hosonhansu>();

                if ((tinhtranghonnhan.Equals("Kết hôn")) || ((tinhtranghonnhan.Equals("Ly thân"))) || (tinhtranghonnhan.Equals("Ly hôn"))
                    || (tinhtranghonnhan.Equals("Góa")))
                {
                    if (ConvertProcess.IsNotNullOrEmpty(drow["MaSoThe"]) && tepoo != null)
                    {

                        if (ConvertProcess.IsNotNullOrEmpty(tepoo.DanToc)) dr[_mapName.NameProperty<hs_GKSTL_636>(c => c.DanTocMe)] = tepoo.DanToc;
                        if (ConvertProcess.IsNotNullOrEmpty(tepoo.QuocTich)) dr[_mapName.NameProperty<hs_GKSTL_636>(c => c.QuocTichMe)] = tepoo.QuocTich;
                    }
                }
            }

        }

        /// <summary>
        /// Returns true as soon as the grid holds at least one row.
        /// </summary>
        public override bool HasData()
        {
            if (ugDanhSach.Rows.Count > 0)
            {
                return true;

            }
            return false;
        }

        public override void SaoChep(bool KhongXoa, List<vBHXH.Frm.SaoChepC70A> list, int IdSapChep)
        {
            #region Saochep

            // With KhongXoa true, the existing rows are kept, and UpdateData commits pending grid
            // edits before DataSource is read. Otherwise copying starts from the table GetTable
            // returns.
            if (KhongXoa)
            {
                ugDanhSach.UpdateData();
                _table = (DataTable)ugDanhSach.DataSource;
            }
            else
            {
                _table = GetTable();
            }

            var tableBD = _DTservice.GetAll_ByIDRef(IdSapChep);
            if (tableBD.Count > 0)
            {
                foreach (var item in tableBD)
                {
                    // Only records whose IdC70A matches the old IdC70A of an entry in the copy list are
                    // carried over. The rest are skipped.
                    var saoChep = list.FirstOrDefault(w => w.IdC70a_Cu == item.IdC70A);
                    if (saoChep != null)
                    {
                        item.Ma = saoChep.Ma;
                        item.IdC70A = saoChep.IdC70A_moi;
                        // An ID of 0 leaves the copied item without its stored key. IdRef is
                        // replaced by this form's IdRef.
                        item.ID = 0;
                        item.IdRef = ConvertProcess.ToInt(IdRef);
                        // The sort key is a band base plus the new IdC70A read as a number. For
                        // example, "0012" is trimmed to "12", which gives 12. A Ma containing "II"
                        // gives 40000012, a Ma containing only "I" gives 10000012, and any other
                        // Ma gives 70000012. "II" is tested first because every code containing
                        // "II" also contains "I".
                        int STT = ConvertProcess.ToInt(saoChep.IdC70A_moi.TrimStart('0'));
                        item.IdSort = saoChep.Ma.Contains("II") ? 40000000 + STT : saoChep.Ma.Contains("I") ? 10000000 + STT : 70000000 + STT;
                        DataRow dr = vBHXH.Utils.DataTableProcess.CreateRow(_table, item);
                        dr["XoaDuLieu"] = false;
                        _table.Rows.Add(dr);
                    }
                }
            }

            // RefressSort and Stt run only after the grid is rebound to the filled table.
            ugDanhSach.DataSource = _table;
            RefressSort(ugDanhSach);
            Stt();
            #endregion
        }

        /// <summary>
        /// Returns true only when it sets an error on the row. Mother name fields are required and
        /// must not match regexHoTen. Father name fields are optional but checked the same way when
        /// filled. NgaySinh is required.
        /// </summary>
        public override bool ValidateCell(DataRow row, string key)
        {
            row.SetColumnError(key, "");
            switch (key)
            {
                case "NoiDungMe":
                case "NameMe":
                    if (row[key].IsNullOrEmpty())
                    {
                        row.SetColumnError(key, AlertResource.Warning_RequiredField);
                        return true;
                    }
                    else if (regexHoTen.IsMatch(row[key].ToString()))
                    {
                        row.SetColumnError(key, AlertResource.Warning_SpecialCharField);
                        return true;
                    }
                    return false;
                case "NoiDungCha":
                case "NameCha":

                    if (row[key].IsNotNullOrEmpty() && regexHoTen.IsMatch(row[key].ToString()))
                    {
                        row.SetColumnError(key, AlertResource.Warning_SpecialCharField);
                        return true;
                    }
                    return false;
                case "NamSinhMe":
                    if (row[key].IsNotNullOrEmpty())
                    {
                        // The year is read through the mapped NamSinhMe column name, and the field
                        // may be empty. 1899 is rejected, while 1900 through the current year are
                        // accepted.
                        int year = row[_mapName.NameProperty<hs_GKSTL_636>(c => c.NamSinhMe)].ToInt();
                        if (year < 1900 || year > DateTime.Now.Year.ToInt())
                        {
                            row.SetColumnError(key, AlertResource.Warning_YearOfBirth);
                            return true;
                        }
                    }
                    return false;
                case "NamSinhCha":
                    if (row[key].IsNullOrEmpty())
                    {
                        row.SetColumnError(key, AlertResource.Warning_RequiredField);
                        return true;
                    }
                    else
                    {
                        // NamSinhCha, unlike NamSinhMe, is required and uses the same 1900 to
                        // current-year range. Its error goes on the mapped NamSinhCha column.
                        int year = row[key].ToInt();
                        if (year < 1900 || year > DateTime.Now.Year.ToInt())
                        {
                            row.SetColumnError(_mapName.NameProperty<hs_GKSTL_636>(c => c.NamSinhCha), AlertResource.Warning_YearOfBirth);
                            return true;
                        }
                        return false;
                    }
                case "NgaySinh":
                    if (row[key].IsNullOrEmpty())
                    {
                        row.SetColumnError(key, AlertResource.Warning_RequiredField);
                        return true;
                    }
                    return false;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Gathers eight gender, CCNS, nationality and ethnicity columns and passes them to
        /// CaseClass.CreateCombo for the grid's first band.
        /// </summary>
        public override void CreateCombo()
        {
            List<string> ColumnsCombo = new List<string>();
            ColumnsCombo.Add(_mapName.NameProperty<hs_GKSTL_636>(p => p.GioiTinh));
            ColumnsCombo.Add(_mapName.NameProperty<hs_GKSTL_636>(p => p.CCNS));
            ColumnsCombo.Add(_mapName.NameProperty<hs_GKSTL_636>(p => p.QuocTich));
            ColumnsCombo.Add(_mapName.NameProperty<hs_GKSTL_636>(p => p.QuocTichMe));
            ColumnsCombo.Add(_mapName.NameProperty<hs_GKSTL_636>(p => p.QuocTichCha));
            ColumnsCombo.Add(_mapName.NameProperty<hs_GKSTL_636>(p => p.DanToc));
            ColumnsCombo.Add(_mapName.NameProperty<hs_GKSTL_636>(p => p.DanTocCha));
            ColumnsCombo.Add(_mapName.NameProperty<hs_GKSTL_636>(p => p.DanTocMe));
            Base.CaseClass.CreateCombo(ColumnsCombo, ugDanhSach.DisplayLayout.Bands[0]);
        }
    }
}
