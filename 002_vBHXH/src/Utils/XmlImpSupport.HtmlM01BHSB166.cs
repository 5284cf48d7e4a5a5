/*
 * Fills the M01B-HSB-166 HTML print form and saves it as a file under the application's Xml_Out
 * folder, returning the saved path. Write_HTML_M01B_HSB_166 reads three templates: the page, a
 * phat sinh row and a dieu chinh row. It fills the page header from the ms and _commonDvi fields.
 * It then swaps each group placeholder for rows built by Write_Part_HTML_M01B_HSB_166 from the dt
 * members whose code contains that group's code. Any exception is shown to the user and turns the
 * result into null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using nhibernateCor.Domain;
using sdenum;
using IOFile = System.IO;

namespace vBHXH.Utils
{
    public static partial class XmlImpSupport
    {
        #region M01B-HSB-166

        /// <summary>
        /// Builds the whole form in order: header values first, then one block of rows per
        /// placeholder, then the write to disk. It returns the full path of the new .html file, or
        /// null if any step throws, so callers must check for null before opening the file.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Write_HTML_M01B_HSB_166(string FileOutput, List<hs_M01_HSB_166_dt> dt, hs_M01_HSB_166_ms ms, CommonDVi _commonDvi)
        {
            // Everything is inside one try, so a missing template, an unreadable date or a failed
            // write all end in the same catch.
            try
            {
                // Files are grouped into one folder per day, named like 20240131 from the yyyyMMdd
                // format.
                string style = DateTime.Now.ToString("yyyyMMdd");
                string style_date = ConvertProcess.ConvertLongDateSignToString(DateTime.Now);

                Guid GuiDunique    = Guid.NewGuid();
                // The output root hangs off the executable's folder, so the folder must be
                // writable for the save to work.
                string DirOut      = Application.StartupPath + "\\Xml_Out\\" + style;
                if (!IOFile.Directory.Exists(DirOut))
                {
                    IOFile.Directory.CreateDirectory(DirOut);
                }
                // A new GUID goes into every file name, so two prints on the same day with the
                // same FileOutput never overwrite each other.
                string fo          = style_date + GuiDunique + "_mau in_" + FileOutput + ".html";
                string PathFileSave = DirOut + "\\" + fo;
                // All three templates must exist under emp next to the executable. If one is
                // missing, ReadAllText throws and the method returns null through the catch.
                string TempFileModel = IOFile.File.ReadAllText(Application.StartupPath + "\\emp\\HTML_M01B_HSB_166_temp.txt");
                string TempFilePhalSinh = IOFile.File.ReadAllText(Application.StartupPath + "\\emp\\HTML_M01B_HSB_166_Phat_Sinh_temp.txt");
                string TempFileDieuChinh = IOFile.File.ReadAllText(Application.StartupPath + "\\emp\\HTML_M01B_HSB_166_Dieu_Chinh_temp.txt");

                //File model
                //1.Nguoi phat hanh   
                TempFileModel = TempFileModel.Replace("##Ngay_in##", string.Format("Ngày {0} tháng {1} năm {2}", DateTime.Now.Day, DateTime.Now.Month, DateTime.Now.Year));
                //2.Thông tin về tài khoản
                TempFileModel = TempFileModel.Replace("##Mau_01B-HSB-166##", string.Format("Từ tháng {1} năm {2} đến tháng {1} năm {2} ", ms.Dot, ms.Thang, ms.Nam));
                // Each header Replace swaps every occurrence of its token. Tokens that are absent
                // from the template are left alone without error.
                TempFileModel = TempFileModel.Replace("##Ma_so_ngan_hang##", ms.SoTaiKhoan);
                TempFileModel = TempFileModel.Replace("##Ten_ngan_hang##", ms.MoTai);
                TempFileModel = TempFileModel.Replace("##Chi_nhanh##", ms.ChiNhanh);
                TempFileModel = TempFileModel.Replace("##Ten_don_vi##", _commonDvi.TenDonVi);
                TempFileModel = TempFileModel.Replace("##Ma_don_vi##", _commonDvi.MaDonVi);
                TempFileModel = TempFileModel.Replace("##Dien_thoai##", _commonDvi.DienThoai);
                // The token here is the literal "##trùm dấu##" with Vietnamese diacritics, so the
                // template must hold exactly that spelling.
                TempFileModel = TempFileModel.Replace("##trùm dấu##", _commonDvi.NguoiKy);
                TempFileModel = TempFileModel.Replace("##Ten_nguoi_lap_bieu##", _commonDvi.TenDonVi);
                // When LyDoNopCham is null or empty, null is passed as the new value, and
                // string.Replace then removes the token so the page shows nothing there.
                TempFileModel = TempFileModel.Replace("##Ly_do_chua_phat_tien##", ConvertProcess.IsNullOrEmpty(ms.LyDoNopCham) ? null : ms.LyDoNopCham);


                // Later substitutions work on this StringBuilder rather than the string, so the
                // many group replacements don't each copy the whole page.
                StringBuilder HTML_Out = new StringBuilder(TempFileModel);
                //Ke cac bien phat sinh
                Dictionary<string, string> _and = new Dictionary<string, string>
                {
                    {"##vBHXH_Ma_mau_XML_so_1_phat_sinh##", "MC1"},
                    {"##vBHXH_Ma_mau_XML_so_2_phat_sinh##", "MC2"},
                    {"##vBHXH_Ma_mau_XML_so_3_phat_sinh##", "MC3"},
                    {"##vBHXH_Ma_mau_XML_so_4_phat_sinh##", "M09"},
                    {"##vBHXH_Ma_mau_XML_so_5_~~~##", "M09-1"},
                    {"##vBHXH_Ma_mau_XML_so_6_phat_sinh##", "M09-2"},
                    {"##vBHXH_Ma_mau_XML_so_7_phat_sinh##", "M09-3"},
                    {"##vBHXH_Ma_mau_XML_so_8_phat_sinh##", "M09-4"},
                    {"##vBHXH_Ma_mau_XML_so_9_phat_sinh##", "C21"},
                    {"##vBHXH_Ma_mau_XML_so_10_phat_sinh##", "C22"},
                    {"##vBHXH_Ma_mau_XML_so_11_phat_sinh##", "C23"},
                    {"##vBHXH_Ma_mau_XML_so_12_phat_sinh##", "C24"},
                    {"##vBHXH_Ma_mau_XML_so_13_phat_sinh##", "C25"},
                    {"##vBHXH_Ma_mau_XML_so_14_phat_sinh##", "C26"},
                    {"##vBHXH_Ma_mau_XML_so_15_phat_sinh##", "C27"},
                    {"##vBHXH_Ma_mau_XML_so_16_~~~~##", "C28"},
                    {"##vBHXH_Ma_mau_XML_so_17_phat_sinh##", "C29"},
                    {"##vBHXH_Ma_mau_XML_so_18_phat_sinh##", "TS06"},
                    {"##vBHXH_Ma_mau_XML_so_19_phat_sinh##", "CS02"},
                    {"##vBHXH_Ma_mau_XML_so_20_phat_sinh##", "CS07"},
                    {"##vBHXH_Ma_mau_XML_so_21_phat_sinh##", "M02"},
                    {"##vBHXH_Ma_mau_XML_so_22_phat_sinh##", "M02-1"},
                    {"##vBHXH_Ma_mau_XML_so_23_phat_sinh##", "M02-2"},
                    {"##vBHXH_Ma_mau_XML_so_24_phat_sinh##", "M02-3"},
                    {"##vBHXH_Ma_mau_XML_so_25_phat_sinh##", "M02-4"},
                    {"##vBHXH_Ma_mau_XML_so_26_phat_sinh##", "M02-5"},
                    {"##vBHXH_Ma_mau_XML_so_27_phat_sinh##", "CB01"},
                    {"##vBHXH_Ma_mau_XML_so_28_phat_sinh##", "CB02"},
                    {"##vBHXH_Ma_mau_XML_so_29_phat_sinh##", "CB03"},
                    {"##vBHXH_Ma_mau_XML_so_30_phat_sinh##", "CB04"},
                    {"##vBHXH_Ma_mau_XML_so_31_phat_sinh##", "CB05"},
                    {"##vBHXH_Ma_mau_XML_so_32_phat_sinh##", "CB06"},
                    {"##vBHXH_Ma_mau_XML_so_33_phat_sinh##", "CB07"},
                    {"##vBHXH_Ma_mau_XML_so_34_phat_sinh##", "CB08"},
                    {"##vBHXH_Ma_mau_XML_so_35_phat_sinh##", "CS09"},
                    {"##vBHXH_Ma_mau_XML_so_36_phat_sinh##", "CS10"},
                    {"##vBHXH_Ma_mau_XML_so_37_phat_sinh##", "CS11"},
                    {"##vBHXH_Ma_mau_XML_so_38_phat_sinh##", "CS12"},
                    {"##vBHXH_Ma_mau_XML_so_39_phat_sinh##", "CS13"},
                    {"##vBHXH_Ma_mau_XML_so_40_phat_sinh##", "CS14"},
                    {"##vBHXH_Ma_mau_XML_so_41_phat_sinh##", "CS15"},
                    {"##vBHXH_Ma_mau_XML_so_42_phat_sinh##", "CS16"},
                    {"##vBHXH_Ma_mau_XML_so_43_phat_sinh##", "TS07"},
                    {"##vBHXH_Ma_mau_XML_so_44_phat_sinh##", "TS08"},
                    {"##vBHXH_Ma_mau_XML_so_45_phat_sinh##", "TS09"},
                    {"##vBHXH_Ma_mau_XML_so_1_dieu_chinh##", "MC1"},
                    {"##vBHXH_Ma_mau_XML_so_2_dieu_chinh##", "MC2"},
                    {"##vBHXH_Ma_mau_XML_so_3_dieu_chinh##", "MC3"},
                    {"##vBHXH_Ma_mau_XML_so_4_dieu_chinh##", "M09"},
                    {"##vBHXH_Ma_mau_XML_so_5_dieu_chinh##", "M09-1"},
                    {"##vBHXH_Ma_mau_XML_so_6_dieu_chinh##", "M09-2"},
                    {"##vBHXH_Ma_mau_XML_so_7_dieu_chinh##", "M09-3"},
                    {"##vBHXH_Ma_mau_XML_so_8_dieu_chinh##", "M09-4"},
                    {"##vBHXH_Ma_mau_XML_so_9_dieu_chinh##", "C21"},
                    {"##vBHXH_Ma_mau_XML_so_10_dieu_chinh##", "C22"},
                    {"##vBHXH_Ma_mau_XML_so_11_dieu_chinh##", "C23"},
                    {"##vBHXH_Ma_mau_XML_so_12_dieu_chinh##", "C24"},
                    {"##vBHXH_Ma_mau_XML_so_13_dieu_chinh##", "C25"},
                    {"##vBHXH_Ma_mau_XML_so_14_dieu_chinh##", "C26"},
                    {"##vBHXH_Ma_mau_XML_so_15_dieu_chinh##", "C27"},
                    {"##vBHXH_Ma_mau_XML_so_16_dieu_chinh##", "C28"},
                    {"##vBHXH_Ma_mau_XML_so_17_dieu_chinh##", "C29"},
                    {"##vBHXH_Ma_mau_XML_so_18_dieu_chinh##", "TS06"},
                    {"##vBHXH_Ma_mau_XML_so_19_dieu_chinh##", "CS02"},
                    {"##vBHXH_Ma_mau_XML_so_20_dieu_chinh##", "CS07"},
                    {"##vBHXH_Ma_mau_XML_so_21_dieu_chinh##", "M02"},
                    {"##vBHXH_Ma_mau_XML_so_22_dieu_chinh##", "M02-1"},
                    {"##vBHXH_Ma_mau_XML_so_23_dieu_chinh##", "M02-2"},
                    {"##vBHXH_Ma_mau_XML_so_24_dieu_chinh##", "M02-3"},
                    {"##vBHXH_Ma_mau_XML_so_25_dieu_chinh##", "M02-4"},
                    {"##vBHXH_Ma_mau_XML_so_26_dieu_chinh##", "M02-5"},
                    {"##vBHXH_Ma_mau_XML_so_27_dieu_chinh##", "CB01"},
                    {"##vBHXH_Ma_mau_XML_so_28_dieu_chinh##", "CB02"},
                    {"##vBHXH_Ma_mau_XML_so_29_dieu_chinh##", "CB03"},
                    {"##vBHXH_Ma_mau_XML_so_30_dieu_chinh##", "CB04"},
                    {"##vBHXH_Ma_mau_XML_so_31_dieu_chinh##", "CB05"},
                    {"##vBHXH_Ma_mau_XML_so_32_dieu_chinh##", "CB06"},
                    {"##vBHXH_Ma_mau_XML_so_33_dieu_chinh##", "CB07"},
                    {"##vBHXH_Ma_mau_XML_so_34_dieu_chinh##", "CB08"},
                    {"##vBHXH_Ma_mau_XML_so_35_dieu_chinh##", "CS09"},
                    {"##vBHXH_Ma_mau_XML_so_36_dieu_chinh##", "CS10"},
                    {"##vBHXH_Ma_mau_XML_so_37_dieu_chinh##", "CS11"},
                    {"##vBHXH_Ma_mau_XML_so_38_dieu_chinh##", "CS12"},
                    {"##vBHXH_Ma_mau_XML_so_39_dieu_chinh##", "CS13"},
                    {"##vBHXH_Ma_mau_XML_so_40_dieu_chinh##", "CS14"},
                    {"##vBHXH_Ma_mau_XML_so_41_dieu_chinh##", "CS15"},
                    {"##vBHXH_Ma_mau_XML_so_42_dieu_chinh##", "CS16"},
                    {"##vBHXH_Ma_mau_XML_so_43_dieu_chinh##", "TS07"},
                    {"##vBHXH_Ma_mau_XML_so_44_dieu_chinh##", "TS08"},
                    {"##vBHXH_Ma_mau_XML_so_45_dieu_chinh##", "TS09"},
                };

                //Thuc hien replace
                foreach (KeyValuePair<string, string> keyValuePair in _and)
                {
                    //Lua chon file chen
                    string content = keyValuePair.Key.Contains("dieu_chinh") ? TempFileDieuChinh : TempFilePhalSinh;
                    //Lua chon file phat sinh (1) va dieu chinh (2)
                    int idx = keyValuePair.Key.Contains("dieu_chinh") ? 2 : 1;
                    // For each placeholder, choose the template and mode from the key. Keys
                    // containing "dieu_chinh" use the dieu chinh row template and mode 2. All
                    // other keys use the phat sinh template and mode 1, including the two keys
                    // that end in tildes. StringBuilder.Replace swaps every occurrence of the key
                    // in place with the generated rows.
                    HTML_Out = HTML_Out.Replace(keyValuePair.Key, Write_Part_HTML_M01B_HSB_166(dt, content, keyValuePair.Value, idx));
                }

                // WriteAllText creates or overwrites the file and writes it as UTF-8.
                IOFile.File.WriteAllText(PathFileSave, HTML_Out.ToString());

                return PathFileSave;
            }
            catch (Exception e)
            {
                // The exception is shown through FormatProcess.ShowException instead of being
                // rethrown. The caller only sees the null return.
                FormatProcess.ShowException(e);
                return null;
            }
        }

        /// <summary>
        /// Renders the rows for one group. Each dt member whose MaSoNguoiHuong text contains
        /// MaNhomHuong gets one row from template. The blank row after them is skipped only when
        /// the group code contains TONG_CONG, TONG or CONG (checked case-insensitively). The match
        /// is a substring test, so a member whose code contains "M09-1" also contains "M09" and
        /// gets a row under both the M09 and the M09-1 placeholders. If no member matches, only the
        /// blank row comes back, or an empty string for the excluded codes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string Write_Part_HTML_M01B_HSB_166(List<hs_M01_HSB_166_dt> dt, 
                                                           string template, 
                                                           string MaNhomHuong, 
                                                           int PhatSinh_DieuChinh)
        {
            // Rows build up here in dt order, because the filtered list is walked one member at a
            // time.
            StringBuilder tempSB = new StringBuilder();
            int stt = 0;
            //Add
            object[] para = new object[10];
            // loc danh sách thanh vien thep nhom huong
            dt.Where(m => m.MaSoNguoiHuong.ToString().Contains(MaNhomHuong))
                .ToList()
                .ForEach(bc =>
                         {
                             // The same para array is overwritten for each member. Each row is
                             // rendered right away by Write_Row_HTML, before the next member
                             // replaces the values. Slot 0 carries the row token: mode 1 picks the
                             // phat sinh name, and any other value picks the dieu chinh name.
                             para[0] = string.Concat("##", PhatSinh_DieuChinh == 1 ? "M01B_Phat_Sinh_HSB_166" : "M01B_Dieu_Chinh_HSB_166", "##");
                             para[1] = bc.STT;
                             para[2] = bc.HoVaTenThanhVien;
                             // An empty NgayBienDong prints as blank. Otherwise it is parsed with
                             // DateTime.Parse under the current culture and shown as dd/MM/yyyy,
                             // so text that can't be parsed throws and ends the whole print in the
                             // outer catch.
                             para[3] = ConvertProcess.IsNullOrEmpty(bc.NgayBienDong) ? "" : DateTime.Parse(bc.NgayBienDong).ToString("dd/MM/yyyy");
                             para[4] = bc.MaLyDoBienDongName;
                             // A null SoTien is printed as a formatted 0 rather than left blank,
                             // and the same holds for DieuChinhTangGiam on the next line.
                             para[5] = bc.SoTien.HasValue ? ConvertProcess.GetMoneyFormat(bc.SoTien.Value) : ConvertProcess.GetMoneyFormat(0);
                             para[6] = bc.DieuChinhTangGiam.HasValue ? ConvertProcess.GetMoneyFormat(bc.DieuChinhTangGiam.Value) : ConvertProcess.GetMoneyFormat(0);
                             // Slot 7 is the column token for the same mode as slot 0, with "Col_"
                             // added after the opening ##.
                             para[7] = string.Concat("##Col_", PhatSinh_DieuChinh == 1 ? "M01B_Phat_Sinh_HSB_166" : "M01B_Dieu_Chinh_HSB_166", "##");
                             // Every row gets the same "##Col_Odd" value, whatever its position in
                             // the list.
                             para[8] = "##Col_Odd";
                             lock (tempSB)
                             {
                                 tempSB.Append(Write_Row_HTML(template, para));
                             }
                         });
            //End Add
            para = new object[10];
            // A group code containing TONG_CONG, TONG or CONG returns only the member rows.
            // ToUpper makes the test ignore case, so "tong" also matches.
            if (MaNhomHuong.ToUpper().Contains("TONG_CONG") || MaNhomHuong.ToUpper().Contains("TONG") || MaNhomHuong.ToUpper().Contains("CONG"))
            {
                return tempSB.ToString();
            }
            // Every other group gets one extra row rendered from a fresh all-null para array,
            // added after its member rows.
            tempSB.Append(Write_Row_HTML(template, para));

            return tempSB.ToString();
        }

        #endregion
    }
}
