/*
 * Checks the list grid before saving. It rejects a grid that has no rows, or whose rows all have a
 * blank name cell. It then highlights cells that break the configured input rules and rejects the
 * grid when KiemTraRong reports a problem. A helper marks duplicate values in one column of a
 * DataTable.
 */
using System.Linq;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using sdenum;
using qualaza;
using PerpetuumSoft.Reporting.Components;
using vBHXH.Utils;
using PerpetuumSoft.Reporting.Data;
using vBHXH.Base;
using System.ComponentModel.Design;
using TMaskedEdit = Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit;

namespace vBHXH.FrmUserControl
{
    public partial class MS1_595 : FunctionControlHasGrid
    {
        #region Override method

        public override bool ValidateData()
        {
            // Commits pending cell edits so the checks read current values.
            ugDanhSach.UpdateData();
            if (ugDanhSach.Rows.Count == 0 || !ugDanhSach.Rows.Any(r => !string.IsNullOrEmpty(r.Cells[_mapName.NameProperty(x => x.HoTen)].Text)))
            {
                return false;
            }

            var noError = true;
            if (InputValidate != null)
            {
                // A highlighted error still lets the KiemTraRong check run before the result is
                // returned.
                var isUltraGridError = ValidateHighlight.UltraGridError(ugDanhSach, InputValidate);
                if (isUltraGridError)
                    noError = false;
            }
            if (KiemTraRong(ugDanhSach))
            {
                return false;
            }
            return noError;
        }

        #endregion

        #region method

        public bool KiemTraTrungNhau(DataTable dt, string value)
        {
            var rs = false;
            if (dt.Rows.Count > 1)
            {
                for (var k = 1; k < dt.Rows.Count; k++)
                    ValidateHighlight.HighlightColumnInColumnClear(dt.Rows[k], dt.Rows[k].Table.Columns[value]);
                for (var i = 0; i < dt.Rows.Count - 1; i++)
                {
                    for (var j = i + 1; j < dt.Rows.Count; j++)
                    {
                        // Values are compared as strings, and empty values never count as
                        // duplicates. For example, with rows "A", "B", "A", i=0 matches j=2 and
                        // both rows are marked.
                        if (dt.Rows[i][value].ToString() == dt.Rows[j][value].ToString() && ConvertProcess.StrNotNullOrEmpty(dt.Rows[i][value].ToString()))
                        {
                            rs = true;
                            ValidateHighlight.HighlightColumnInRowGet(dt.Rows[i], dt.Columns[value], "TRÙNG NHAU");
                            ValidateHighlight.HighlightColumnInRowGet(dt.Rows[j], dt.Columns[value], "TRÙNG NHAU");
                            // Only the first later match for row i is marked here; further copies
                            // are found when the outer loop reaches them.
                            break;
                        }
                    }
                }
            }
            return rs;
        }

        #endregion
    }
}
