/*
 * Copies one TK01 grid row's values onto the matching person row of the ugDanhSach grid, and
 * offers the form's Excel template. ChangeDataToTK01 picks a match key. It uses BHXH_SO when the
 * TK01 row has one, otherwise SO_CMND. It scans ugDanhSach.Rows in order, overwrites the fields of
 * the first row whose key text is equal, then stops. Rows that do not match are left unchanged and
 * no row is added. FileMau is independent of the grid and only hands an embedded .xls resource
 * name to FormatProcess.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH
{
    public partial class D02TS_959 : FunctionControlHasGrid
    {
        #region Thêm
        /// <summary>
        /// Hiển thị danh sách nhan khẩu theo TK01
        /// </summary>
        public bool ChangeDataToTK01(UltraGridRow uGTk01)
        {
            // Never reassigned below, so the method reports true whether or not a row was matched;
            // failures surface as exceptions instead.
            bool flag = true;
            // Receives the parsed SO_THU_TU_KHAI_SINH number through the TryParse out parameter.
            int STT = 0;
            // A null TK01 row skips all work and still returns true.
            if (uGTk01 != null)
            {
                // Value.ToString() turns a DBNull cell into an empty string, so a TK01 row with no
                // BHXH_SO falls into the ID-card branch below.
                string maSoBHXHTK01 = uGTk01.Cells[D02TS_959.Column.BHXH_SO].Value.ToString();
                if (maSoBHXHTK01.Length == 0 || maSoBHXHTK01 == null)
                {
                    // Fallback key: with no BHXH_SO, the person is located by SO_CMND instead; if
                    // that is empty too, no grid row changes.
                    string soCMNDTK01 = uGTk01.Cells[D02TS_959.Column.SO_CMND].Value.ToString();
                    if (soCMNDTK01 != null && soCMNDTK01.Length > 0)
                        //chinh lai tim kiem hoac ma so bhxh hoac so cmnd
                        foreach (UltraGridRow fRow in ugDanhSach.Rows)
                            if (soCMNDTK01 == fRow.Cells[D02TS_959.Column.SO_CMND].Value.ToString())
                            {
                                // Copies the raw MA_NGUOI object, not its text, so a DBNull there
                                // is stored as DBNull in MA_NGUOI_SINH.
                                fRow.Cells["MA_NGUOI_SINH"].Value = uGTk01.Cells["MA_NGUOI"].Value;
                                //Nếu TK01 chưa có dữ liệu thì lấy dữ liệu sẵn có
                                fRow.Cells[D02TS_959.Column.HO_TEN_NGUOI_SINH].Value =
                                    uGTk01.Cells[D02TS_959.Column.HO_TEN_NGUOI_SINH].Value.ToString() == "" ? fRow.Cells[D02TS_959.Column.HO_TEN_NGUOI_SINH].Value :
                                    uGTk01.Cells[D02TS_959.Column.HO_TEN_NGUOI_SINH].Value.ToString();
                                // Example: "12" is stored as the integer 12, while "" or "12a"
                                // fails TryParse and stores DBNull.
                                fRow.Cells[D02TS_959.Column.SO_THU_TU_KHAI_SINH].Value = int.TryParse(uGTk01.Cells[D02TS_959.Column.SO_THU_TU_KHAI_SINH].Value.ToString(), out STT) ?  (object)STT : DBNull.Value;
                                fRow.Cells[D02TS_959.Column.NAM_SINH].Value = uGTk01.Cells[D02TS_959.Column.NAM_SINH].Value.ToString();
                                fRow.Cells[D02TS_959.Column.GIOI_TINH].Value = uGTk01.Cells[D02TS_959.Column.GIOI_TINH].Value.ToString();
                                // CaseClass.GetValue is called on the text and, when it returns
                                // "", the cell gets DBNull rather than an empty string; the same
                                // pattern is used for the other code-like fields below.
                                fRow.Cells[D02TS_959.Column.DIEU_KIEN_HUONG_BHXH].Value = (CaseClass.GetValue(uGTk01.Cells[D02TS_959.Column.DIEU_KIEN_HUONG_BHXH].Value.ToString()) == "") ? (object)DBNull.Value : CaseClass.GetValue(uGTk01.Cells[D02TS_959.Column.DIEU_KIEN_HUONG_BHXH].Value.ToString());
                                fRow.Cells[D02TS_959.Column.QUYEN_LOI_PHU_SAN_PHU_KHOA].Value = (CaseClass.GetValue(uGTk01.Cells[D02TS_959.Column.QUYEN_LOI_PHU_SAN_PHU_KHOA].Value.ToString()) == "") ? (object)DBNull.Value : CaseClass.GetValue(uGTk01.Cells[D02TS_959.Column.QUYEN_LOI_PHU_SAN_PHU_KHOA].Value.ToString());
                                fRow.Cells[D02TS_959.Column.BENH_DUOC_QLBH].Value = uGTk01.Cells[D02TS_959.Column.BENH_DUOC_QLBH].Value.ToString();
                                fRow.Cells[D02TS_959.Column.MA_BENH].Value = uGTk01.Cells[D02TS_959.Column.MA_BENH].Value.ToString();
                                fRow.Cells[D02TS_959.Column.HINH_THOI_DIEU_TRI].Value = (CaseClass.GetValue(uGTk01.Cells[D02TS_959.Column.HINH_THOI_DIEU_TRI].Value.ToString()) == "") ? (object)DBNull.Value : CaseClass.GetValue(uGTk01.Cells[D02TS_959.Column.HINH_THOI_DIEU_TRI].Value.ToString());
                                fRow.Cells[D02TS_959.Column.SO_THAI_CHET_NON].Value = (CaseClass.GetValue(uGTk01.Cells[D02TS_959.Column.SO_THAI_CHET_NON].Value.ToString()) == "") ? (object)DBNull.Value : CaseClass.GetValue(uGTk01.Cells[D02TS_959.Column.SO_THAI_CHET_NON].Value.ToString());
                                fRow.Cells[D02TS_959.Column.NGAY_THANG_VIEC_GUI_HS_DE_NGHI_GQ].Value = uGTk01.Cells[D02TS_959.Column.NGAY_THANG_VIEC_GUI_HS_DE_NGHI_GQ].Value.ToString();
                                fRow.Cells[D02TS_959.Column.THOI_GIAN_NGHI_THUC_TE].Value = (CaseClass.GetValue(uGTk01.Cells[D02TS_959.Column.THOI_GIAN_NGHI_THUC_TE].Value.ToString()) == "") ? (object)DBNull.Value : CaseClass.GetValue(uGTk01.Cells[D02TS_959.Column.THOI_GIAN_NGHI_THUC_TE].Value.ToString());
                                fRow.Cells[D02TS_959.Column.THOI_GIAN_NGHI_HUONG_THEO_QD].Value = uGTk01.Cells[D02TS_959.Column.THOI_GIAN_NGHI_HUONG_THEO_QD].Value.ToString();
                                // double.Parse uses the current culture and throws a
                                // FormatException on empty or non-numeric text, which leaves the
                                // cells already written above for this row changed and ends the
                                // method.
                                fRow.Cells[D02TS_959.Column.MUC_LUONG_THUC_TE_2_THANG].Value = double.Parse(uGTk01.Cells[D02TS_959.Column.MUC_LUONG_THUC_TE_2_THANG].Value.ToString());
                                fRow.Cells[D02TS_959.Column.SO_TO_SO_BIEN_BAN_XAC_NHAN_BQ_CONG_DOAN].Value = uGTk01.Cells[D02TS_959.Column.SO_TO_SO_BIEN_BAN_XAC_NHAN_BQ_CONG_DOAN].Value.ToString();
                                fRow.Cells[D02TS_959.Column.MA_XA_NOI_O_DKHK_DON_VI_SU_DUNG_LD_QL].Value = (CaseClass.GetValue(uGTk01.Cells[D02TS_959.Column.MA_XA_NOI_O_DKHK_DON_VI_SU_DUNG_LD_QL].Value.ToString()) == "") ? (object)DBNull.Value : CaseClass.GetValue(uGTk01.Cells[D02TS_959.Column.MA_XA_NOI_O_DKHK_DON_VI_SU_DUNG_LD_QL].Value.ToString());
                                fRow.Cells[D02TS_959.Column.MA_XA_NOI_O_DKHK_TO_DAN_PHO_XOM].Value = (CaseClass.GetValue(uGTk01.Cells[D02TS_959.Column.MA_XA_NOI_O_DKHK_TO_DAN_PHO_XOM].Value.ToString()) == "") ? (object)DBNull.Value : CaseClass.GetValue(uGTk01.Cells[D02TS_959.Column.MA_XA_NOI_O_DKHK_TO_DAN_PHO_XOM].Value.ToString());
                                // This second assignment to QUYEN_LOI_PHU_SAN_PHU_KHOA replaces
                                // the GetValue/DBNull result set earlier, so the cell ends up
                                // holding the raw TK01 text.
                                fRow.Cells[D02TS_959.Column.QUYEN_LOI_PHU_SAN_PHU_KHOA].Value = uGTk01.Cells[D02TS_959.Column.QUYEN_LOI_PHU_SAN_PHU_KHOA].Value.ToString();
                                // The key columns are written last, from TK01's own values, so the
                                // grid row takes on TK01's MA_SO_BHXH and SO_CMND.
                                fRow.Cells[D02TS_959.Column.MA_SO_BHXH].Value = uGTk01.Cells[D02TS_959.Column.MA_SO_BHXH].Value.ToString();
                                fRow.Cells[D02TS_959.Column.SO_CMND].Value = uGTk01.Cells[D02TS_959.Column.SO_CMND].Value.ToString();
                                // Only the first row with an equal SO_CMND is updated; later rows
                                // carrying the same number keep their old values.
                                break;
                            }
                    }
                else
                {
                    // Primary path: TK01 has a BHXH_SO, so rows are matched on that column with
                    // the same field mapping as the ID-card branch.
                    foreach (UltraGridRow fRow in ugDanhSach.Rows) //BHXH_SO
                    {
                        // String == is an exact ordinal comparison, so "0123 " and "0123" are
                        // treated as different people.
                        if (maSoBHXHTK01 == fRow.Cells[D02TS_959.Column.BHXH_SO].Value.ToString())
                        {
                            // As in the ID-card branch, the person code is copied as the cell's
                            // raw object.
                            fRow.Cells["MA_NGUOI_SINH"].Value = uGTk01.Cells["MA_NGUOI"].Value;
                            //Nếu TK01 chưa có dữ liệu thì lấy dữ liệu sẵn có
                            fRow.Cells[D02TS_959.Column.HO_TEN_NGUOI_SINH].Value =
                                uGTk01.Cells[D02TS_959.Column.HO_TEN_NGUOI_SINH].Value.ToString() == "" ? fRow.Cells[D02TS_959.Column.HO_TEN_NGUOI_SINH].Value : 
                                uGTk01.Cells[D02TS_959.Column.HO_TEN_NGUOI_SINH].Value.ToString();
                            fRow.Cells[D02TS_959.Column.SO_THU_TU_KHAI_SINH].Value = int.TryParse(uGTk01.Cells[D02TS_959.Column.SO_THU_TU_KHAI_SINH].Value.ToString(), out STT) ? (object)STT : DBNull.Value;
                            fRow.Cells[D02TS_959.Column.NAM_SINH].Value = uGTk01.Cells[D02TS_959.Column.NAM_SINH].Value.ToString();
                            fRow.Cells[D02TS_959.Column.GIOI_TINH].Value = uGTk01.Cells[D02TS_959.Column.GIOI_TINH].Value.ToString();
                            fRow.Cells[D02TS_959.Column.DIEU_KIEN_HUONG_BHXH].Value = (CaseClass.GetValue(uGTk01.Cells[D02TS_959.Column.DIEU_KIEN_HUONG_BHXH].Value.ToString()) == "") ? (object)DBNull.Value : CaseClass.GetValue(uGTk01.Cells[D02TS_959.Column.DIEU_KIEN_HUONG_BHXH].Value.ToString());
                            fRow.Cells[D02TS_959.Column.QUYEN_LOI_PHU_SAN_PHU_KHOA].Value = (CaseClass.GetValue(uGTk01.Cells[D02TS_959.Column.QUYEN_LOI_PHU_SAN_PHU_KHOA].Value.ToString()) == "") ? (object)DBNull.Value : CaseClass.GetValue(uGTk01.Cells[D02TS_959.Column.QUYEN_LOI_PHU_SAN_PHU_KHOA].Value.ToString());
                            fRow.Cells[D02TS_959.Column.BENH_DUOC_QLBH].Value = uGTk01.Cells[D02TS_959.Column.BENH_DUOC_QLBH].Value.ToString();
                            fRow.Cells[D02TS_959.Column.MA_BENH].Value = uGTk01.Cells[D02TS_959.Column.MA_BENH].Value.ToString();
                            fRow.Cells[D02TS_959.Column.HINH_THOI_DIEU_TRI].Value = (CaseClass.GetValue(uGTk01.Cells[D02TS_959.Column.HINH_THOI_DIEU_TRI].Value.ToString()) == "") ? (object)DBNull.Value : CaseClass.GetValue(uGTk01.Cells[D02TS_959.Column.HINH_THOI_DIEU_TRI].Value.ToString());
                            fRow.Cells[D02TS_959.Column.SO_THAI_CHET_NON].Value = (CaseClass.GetValue(uGTk01.Cells[D02TS_959.Column.SO_THAI_CHET_NON].Value.ToString()) == "") ? (object)DBNull.Value : CaseClass.GetValue(uGTk01.Cells[D02TS_959.Column.SO_THAI_CHET_NON].Value.ToString());
                            fRow.Cells[D02TS_959.Column.NGAY_THANG_VIEC_GUI_HS_DE_NGHI_GQ].Value = uGTk01.Cells[D02TS_959.Column.NGAY_THANG_VIEC_GUI_HS_DE_NGHI_GQ].Value.ToString();
                            fRow.Cells[D02TS_959.Column.THOI_GIAN_NGHI_THUC_TE].Value = (CaseClass.GetValue(uGTk01.Cells[D02TS_959.Column.THOI_GIAN_NGHI_THUC_TE].Value.ToString()) == "") ? (object)DBNull.Value : CaseClass.GetValue(uGTk01.Cells[D02TS_959.Column.THOI_GIAN_NGHI_THUC_TE].Value.ToString());
                            fRow.Cells[D02TS_959.Column.THOI_GIAN_NGHI_HUONG_THEO_QD].Value = uGTk01.Cells[D02TS_959.Column.THOI_GIAN_NGHI_HUONG_THEO_QD].Value.ToString();
                            // Same parse rule as above: an empty salary cell in TK01 throws here
                            // after the earlier fields of the matched row have been overwritten.
                            fRow.Cells[D02TS_959.Column.MUC_LUONG_THUC_TE_2_THANG].Value = double.Parse(uGTk01.Cells[D02TS_959.Column.MUC_LUONG_THUC_TE_2_THANG].Value.ToString());
                            fRow.Cells[D02TS_959.Column.SO_TO_SO_BIEN_BAN_XAC_NHAN_BQ_CONG_DOAN].Value = uGTk01.Cells[D02TS_959.Column.SO_TO_SO_BIEN_BAN_XAC_NHAN_BQ_CONG_DOAN].Value.ToString();
                            fRow.Cells[D02TS_959.Column.MA_XA_NOI_O_DKHK_DON_VI_SU_DUNG_LD_QL].Value = (CaseClass.GetValue(uGTk01.Cells[D02TS_959.Column.MA_XA_NOI_O_DKHK_DON_VI_SU_DUNG_LD_QL].Value.ToString()) == "") ? (object)DBNull.Value : CaseClass.GetValue(uGTk01.Cells[D02TS_959.Column.MA_XA_NOI_O_DKHK_DON_VI_SU_DUNG_LD_QL].Value.ToString());
                            fRow.Cells[D02TS_959.Column.MA_XA_NOI_O_DKHK_TO_DAN_PHO_XOM].Value = (CaseClass.GetValue(uGTk01.Cells[D02TS_959.Column.MA_XA_NOI_O_DKHK_TO_DAN_PHO_XOM].Value.ToString()) == "") ? (object)DBNull.Value : CaseClass.GetValue(uGTk01.Cells[D02TS_959.Column.MA_XA_NOI_O_DKHK_TO_DAN_PHO_XOM].Value.ToString());
                            fRow.Cells[D02TS_959.Column.QUYEN_LOI_PHU_SAN_PHU_KHOA].Value = uGTk01.Cells[D02TS_959.Column.QUYEN_LOI_PHU_SAN_PHU_KHOA].Value.ToString();
                            fRow.Cells[D02TS_959.Column.MA_SO_BHXH].Value = uGTk01.Cells[D02TS_959.Column.MA_SO_BHXH].Value.ToString();
                            fRow.Cells[D02TS_959.Column.SO_CMND].Value = uGTk01.Cells[D02TS_959.Column.SO_CMND].Value.ToString();
                            // Stops at the first BHXH_SO match, so duplicate numbers further down
                            // the grid are not touched.
                            break;
                        }
                        STT++;
                    }
                }
            }

            // Reached after either branch or when no row matched.
            return flag;
        }
        /// <summary>
        /// Hands the embedded Excel template for this form to FormatProcess; it does not read or
        /// depend on the grid data.
        /// </summary>
        public void FileMau()
        {
            // The first argument is the manifest resource name of the embedded .xls file, followed
            // by a base name and the ".xls" extension; the final argument is passed as null.
            FormatProcess.SaveAndRunFileEmbedded("vBHXH.Reports.Excel.Excel_D02-TS_959-951.xls", "D02-TS_959", ".xls", null);
        }
        #endregion
    }
}
