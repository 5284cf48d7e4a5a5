/*
 * Joins pairs of grid cell values with a "G" separator, so each affected "_1" column holds one
 * combined string, and hands the form's sample document to a shared helper. loadlist changes a
 * single row in place. Three of its joins read a "_1" cell that an earlier step has just
 * rewritten, so the statements must stay in this order.
 */
using System;

namespace vBHXH
{
    public partial class D02TS_959_Moi : Base.FunctionControlHasGrid
    {
        /// <summary>
        /// A step acts only when its "_1" cell is non-null, non-empty and lacks "G", so a second
        /// run leaves joined cells unchanged. When the partner cell is DBNull, the "_1" cell
        /// becomes DBNull.
        /// </summary>
        public void loadlist(Infragistics.Win.UltraWinGrid.UltraGridRow rows)
        {
            if (rows.Cells["s1_5_1"].Value != DBNull.Value && !string.IsNullOrEmpty(rows.Cells["s1_5_1"].Value.ToString()) && !rows.Cells["s1_5_1"].Value.ToString().Contains("G"))
                rows.Cells["s1_5_1"].Value = rows.Cells["s1_5"].Value != DBNull.Value ? (object)(rows.Cells["s1_5_1"].Value.ToString() + "G" + rows.Cells["s1_5"].Value.ToString()) : DBNull.Value;
            // This reads s1_5_1 after the step above has rewritten it. With s1_5_1 "A", s1_5 "B"
            // and s2_3_1 "C", s1_5_1 becomes "AGB" and s2_3_1 becomes "CGAGB".
            if (rows.Cells["s2_3_1"].Value != DBNull.Value && !string.IsNullOrEmpty(rows.Cells["s2_3_1"].Value.ToString()) && !rows.Cells["s2_3_1"].Value.ToString().Contains("G"))
                rows.Cells["s2_3_1"].Value = rows.Cells["s1_5_1"].Value != DBNull.Value ? (object)(rows.Cells["s2_3_1"].Value.ToString() + "G" + rows.Cells["s1_5_1"].Value.ToString()) : DBNull.Value;
            if (rows.Cells["s3_1_1"].Value != DBNull.Value && !string.IsNullOrEmpty(rows.Cells["s3_1_1"].Value.ToString()) && !rows.Cells["s3_1_1"].Value.ToString().Contains("G"))
                rows.Cells["s3_1_1"].Value = rows.Cells["s3_1"].Value != DBNull.Value ? (object)(rows.Cells["s3_1_1"].Value.ToString() + "G" + rows.Cells["s3_1"].Value.ToString()) : DBNull.Value;
            // This chains on the rewritten s3_1_1 in the same way, and the s4_3_1 step chains on
            // s3_6_1.
            if (rows.Cells["s3_3_1"].Value != DBNull.Value && !string.IsNullOrEmpty(rows.Cells["s3_3_1"].Value.ToString()) && !rows.Cells["s3_3_1"].Value.ToString().Contains("G"))
                rows.Cells["s3_3_1"].Value = rows.Cells["s3_1_1"].Value != DBNull.Value ? (object)(rows.Cells["s3_3_1"].Value.ToString() + "G" + rows.Cells["s3_1_1"].Value.ToString()) : DBNull.Value;
            if (rows.Cells["s3_6_1"].Value != DBNull.Value && !string.IsNullOrEmpty(rows.Cells["s3_6_1"].Value.ToString()) && !rows.Cells["s3_6_1"].Value.ToString().Contains("G"))
                rows.Cells["s3_6_1"].Value = rows.Cells["s3_6"].Value != DBNull.Value ? (object)(rows.Cells["s3_6_1"].Value.ToString() + "G" + rows.Cells["s3_6"].Value.ToString()) : DBNull.Value;
            if (rows.Cells["s4_3_1"].Value != DBNull.Value && !string.IsNullOrEmpty(rows.Cells["s4_3_1"].Value.ToString()) && !rows.Cells["s4_3_1"].Value.ToString().Contains("G"))
                rows.Cells["s4_3_1"].Value = rows.Cells["s3_6_1"].Value != DBNull.Value ? (object)(rows.Cells["s4_3_1"].Value.ToString() + "G" + rows.Cells["s3_6_1"].Value.ToString()) : DBNull.Value;
            if (rows.Cells["s4_5_1"].Value != DBNull.Value && !string.IsNullOrEmpty(rows.Cells["s4_5_1"].Value.ToString()) && !rows.Cells["s4_5_1"].Value.ToString().Contains("G"))
                rows.Cells["s4_5_1"].Value = rows.Cells["s4_5"].Value != DBNull.Value ? (object)(rows.Cells["s4_5_1"].Value.ToString() + "G" + rows.Cells["s4_5"].Value.ToString()) : DBNull.Value;
        }
        public void FileMau()
        {
            // Passes the embedded Word resource name, a label and the file name Mau_D02-TS.docx to
            // the helper, with null as the last argument.
            Utils.FormatProcess.SaveAndRunFileEmbedded("vBHXH.Resources.Mau_So_Bien.docx", "3.TS-959", "Mau_D02-TS.docx", null);
        }
    }
}
