/*
 * Checks the ugDanhSach grid. ValidateData commits pending edits, applies InputValidate
 * highlighting and the KiemTraRong check, while KiemTraTrungNhau marks DataTable rows that share a
 * non-empty value in one column.
 */
using Infragistics.Win.UltraWinGrid;
using System;
using System.Linq;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.Utils;
using System.Data;
using qualaza;
using Newtonsoft.Json.Linq;

namespace vBHXH.FrmUserControl
{
    public partial class TK01_TS_595 : FunctionControlHasGrid
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool ValidateData()
        {
            // Commits in-progress cell edits so the row count and the checks below see current
            // values.
            ugDanhSach.UpdateData();
            int _soluongNV = ugDanhSach.Rows.Count();
            bool highLight = false;

            if (InputValidate != null)
            {
                bool hasErrorGrid = ValidateHighlight.UltraGridError(ugDanhSach, InputValidate);
                if (hasErrorGrid)
                    highLight = true;
            }
            // With no rows the method returns true at once; otherwise a true from KiemTraRong
            // overrides the highlight result.
            if (_soluongNV > 0)
            {
                if (KiemTraRong(ugDanhSach))
                {
                    return true;
                }
            }
            else
                return true;
            return highLight;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool KiemTraTrungNhau(DataTable dt, string value)
        {
            bool _error = false;
            if (dt.Rows.Count > 1)
            {
                // Clearing starts at index 1, so highlights on the first row stay as they were.
                for (int k = 1; k < dt.Rows.Count; k++)
                    ValidateHighlight.HighlightColumnInColumnClear(dt.Rows[k], dt.Rows[k].Table.Columns[value]);
                for (int i = 0; i < dt.Rows.Count - 1; i++)
                {
                    for (int j = i + 1; j < dt.Rows.Count; j++)
                    {
                        // Blank values are skipped, so empty cells never match. For values A, B,
                        // A, rows 0 and 2 are marked.
                        if (dt.Rows[i][value].ToString() == dt.Rows[j][value].ToString() && dt.Rows[i][value].ToString().StrNotNullOrEmpty())
                        {
                            _error = true;
                            ValidateHighlight.HighlightColumnInRowGet(dt.Rows[i], dt.Columns[value], "Trung mã sổ.");
                            ValidateHighlight.HighlightColumnInRowGet(dt.Rows[j], dt.Columns[value], "Trung mã sổ.");
                            // Only the first match for row i is marked here.
                            break;
                        }
                    }
                }

            }
            return _error;
        }
    }
}
