/*
 * Validates imported personnel rows for the import form before they are saved. One method checks a
 * single row against the company's stored records: it looks up the social insurance number if the
 * row has one, and otherwise the ID card number. The other method finds duplicates inside the
 * imported table. A repeated row gets a column error and a row error, and its grid row is greyed.
 * Rows that already have a RowError are ignored by both comparison loops, so any earlier
 * validation limits which rows are checked here.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using vBHXH.Utils;
using nhibernateCor.Domain;
using System.Data;
using nhibernateCor.IService;
using System.Xml.XPath;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;

namespace vBHXH.Frm
{
    public partial class FrmImportSMS_New_NSHSNV : FGiaoDienMau
    {
        #region Hàm xử lý nghiệp vụ

        /// <summary>
        /// Hàm kiểm tra dữ liệu
        /// </summary>
        private bool CheckExitsDataInDB(DataRow row)
        {
            // Errors are cleared first, so each call judges the row afresh and earlier marks do
            // not carry over.
            row.ClearErrors();

            // Kiểm tra trường mã số BHXH có trong db hay chưa
            if (row[map.NameProperty(c => c.MaSoBHXH)] != null && row[map.NameProperty(c => c.MaSoBHXH)].ToString().Length != 0)
            {
                // DBNull turns into an empty string through ToString, so a DBNull cell counts as
                // empty and control falls to the ID card branch.
                if (_ns_hosonhansuSrv.CheckMaSoBHXH(row[map.NameProperty(c => c.MaSoBHXH)].ToString(), "", DangNhap.ThongTinCongTy.ID))
                {
                    return false;
                }
            }
            else
            {
                // Kiểm tra trường CMT có trong db hay chưa
                if (row[map.NameProperty(c => c.CMT)] != null && row[map.NameProperty(c => c.CMT)].ToString().Length != 0)
                {
                    if (_ns_hosonhansuSrv.CheckCMND(row[map.NameProperty(c => c.CMT)].ToString(), "", DangNhap.ThongTinCongTy.ID))
                    {
                        return false;
                    }
                }
            }
            // Returns true when neither service lookup returned true, including when both fields
            // are empty.
            return true;
        }


        /// <summary>
        /// Kiểm tra trùng lập dữ liệu
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        private bool KiemTraTrungLapDuLieu(DataTable dt)
        {
            // flag is reset for each compared row, but ret stays true once any duplicate is found.
            bool flag = true;
            bool ret = false;
            // The last row is never an outer row, because it has no later rows to compare with,
            // but it is still compared as a later row.
            for (int i = 0; i < dt.Rows.Count - 1; i++)
            {
                // kiểm tra dòng lỗi
                if (dt.Rows[i].RowError.Length != 0)
                {
                    // A duplicate marked in an earlier pass already has a RowError, so it is
                    // skipped here. Each repeat is reported against the earliest clean row. For
                    // example, if rows 0, 2 and 3 share a number, rows 2 and 3 get "dòng: 1", and
                    // rows 2 and 3 are never outer rows.
                    continue;
                }
                object data  = null;
                object data1 = null;
                object data2 = null;

                //Kiểm tra trường mã sổ bảo hiểm xã hội nếu không rỗng
                data = dt.Rows[i][map.NameProperty(c => c.MaSoBHXH)];
                data1 = dt.Rows[i][map.NameProperty(c => c.CMT)];

                
                // Rows with an insurance number are compared only by that number. Their ID card
                // numbers are never compared.
                if (data != null && data.ToString().Length > 0)
                {
                    for (int j = i + 1; j < dt.Rows.Count; j++)
                    {
                        // kiểm tra dòng lỗi
                        if (dt.Rows[j].RowError.Length != 0)
                        {
                            continue;
                        }

                        flag = true;
                        data2 = dt.Rows[j][map.NameProperty(c => c.MaSoBHXH)].ToString();
                        if (data2 != null && !ConvertProcess.StrIsNullOrEmpty(data2.ToString()))
                        {
                            if (data.ToString().Equals(data2.ToString()))
                            {
                                //Cap nhat log Bắt đầu
                                dt.Rows[j].SetColumnError(map.NameProperty(c => c.MaSoBHXH), ". Trùng với mã số BHXH tại dòng: " + (i + 1));
                                // The same index j is used for the grid row, so the grid's rows
                                // are expected to follow the table's row order.
                                ugDanhSach.Rows.ElementAt(j).CellAppearance.BackColor = System.Drawing.Color.Gray;
                                flag = false;
                                //Cap nhat log Kết thúc
                            }
                        }

                        if (!flag)
                        {
                            // The row-level error makes later passes skip this row.
                            dt.Rows[j].RowError = "Dữ liệu không hợp lệ!";
                            ret = true;
                        }
                    }
                }
                //Nếu mã số bhxh lỗi thi kiểm tra trùng với CMT 
                else
                {
                    
                    for (int j = i + 1; j < dt.Rows.Count; j++)
                    {
                        // kiểm tra dòng lỗi
                        if (dt.Rows[j].RowError.Length != 0)
                        {
                            continue;
                        }

                        // bỏ qua dòng đã có mã số BHXH
                        object maSo = dt.Rows[j][map.NameProperty(c => c.MaSoBHXH)];
                        // Later rows that have an insurance number are left to the insurance
                        // number comparison. This keeps the two kinds of match apart.
                        if (maSo != null && !ConvertProcess.StrIsNullOrEmpty(maSo.ToString()))
                        {
                            continue;
                        }

                        flag = true;
                        data2 = dt.Rows[j][map.NameProperty(c => c.CMT)].ToString();
                        if (data2 != null && !ConvertProcess.StrIsNullOrEmpty(data2.ToString()))
                        {
                            // If the outer row's ID card number is empty, it never equals a
                            // non-empty later value, so rows with neither number are never
                            // flagged.
                            if (data1.ToString().Equals(data2.ToString()))
                            {
                                //Cap nhat log Bắt đầu
                                dt.Rows[j].SetColumnError(map.NameProperty(c => c.CMT), ". Trùng với chứng minh thư tại dòng: " + (i + 1));
                                ugDanhSach.Rows.ElementAt(j).CellAppearance.BackColor = System.Drawing.Color.Gray;
                                flag = false;
                                //Cap nhat log Kết thúc
                            }
                        }

                        if (!flag)
                        {
                            dt.Rows[j].RowError = "Dữ liệu không hợp lệ!";
                            ret = true;
                        }

                    }
                }

            }

            // The result is true if at least one duplicate was marked in this call.
            return ret;
        }
        #endregion

    }
}
