/*
 * Supports one screen of the 166 forms. It opens the blank Excel template that matches the current
 * declaration type. It tells the grid helper which columns are drop-downs, depending on which grid
 * is passed. It also checks two kinds of typed text: a ';'-separated list of days off, and a
 * "number period" batch entry. Both check methods turn any exception into false, so callers only
 * ever get a yes or no.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl.QD_166_2019
{
    public partial class M01_HSB_166 : FunctionControlHasGrid
    {
        #region Function Custom
        /// <summary>
        /// Tải file mẫu khi chưa có dữ liệu
        /// </summary>
        public void FileMau()
        {
            // The declaration type picks the embedded template. Any type not listed falls through
            // to default and opens nothing.
            switch (_kykekhai.Loai)
            {
                case (int)ELoaiHSKhamChuaBenhBHYT.QD166_M01:
                    // The same resource name is passed for all four arguments of the helper.
                    FormatProcess.SaveAndRunFileEmbedded(@"vBHXH.DataFiles.MODEL_QD166.M01_DTTNgoaiGioHanhChinh.xlsx", $@"vBHXH.DataFiles.MODEL_QD166.M01_DTTNgoaiGioHanhChinh.xlsx", $@"vBHXH.DataFiles.MODEL_QD166.M01_DTTNgoaiGioHanhChinh.xlsx", new string[] { @"vBHXH.DataFiles.MODEL_QD166.M01_DTTNgoaiGioHanhChinh.xlsx" });

                    break;

                // These two types fall through to one case, so they share one template.
                case (int)ELoaiHSKhamChuaBenhBHYT.QD166_M02_BIEN:
                case (int)ELoaiHSKhamChuaBenhBHYT.QD166_M02_KBQ:
                    FormatProcess.SaveAndRunFileEmbedded(@"vBHXH.DataFiles.MODEL_QD166.M02_DTNguoiBenhBHYT.xlsx", $@"vBHXH.DataFiles.MODEL_QD166.M02_DTNguoiBenhBHYT.xlsx", $@"vBHXH.DataFiles.MODEL_QD166.M02_DTNguoiBenhBHYT.xlsx", new string[] { @"vBHXH.DataFiles.MODEL_QD166.M02_DTNguoiBenhBHYT.xlsx" });
                    break;

                case (int)ELoaiHSKhamChuaBenhBHYT.QD166_M03:
                case (int)ELoaiHSKhamChuaBenhBHYT.QD166_M03_BIEN:
                    FormatProcess.SaveAndRunFileEmbedded(@"vBHXH.DataFiles.MODEL_QD166.M03_DTNoiTru.xlsx", $@"vBHXH.DataFiles.MODEL_QD166.M03_DTNoiTru.xlsx", $@"vBHXH.DataFiles.MODEL_QD166.M03_DTNoiTru.xlsx", new string[] { @"vBHXH.DataFiles.MODEL_QD166.M03_DTNoiTru.xlsx" });
                    break;
                case (int)ELoaiHSKhamChuaBenhBHYT.QD166_M04:
                case (int)ELoaiHSKhamChuaBenhBHYT.QD166_M04_BIEN:
                    FormatProcess.SaveAndRunFileEmbedded(@"vBHXH.DataFiles.MODEL_QD166.M04_DTKCBThai8.xlsx", $@"vBHXH.DataFiles.MODEL_QD166.M04_DTKCBThai8.xlsx", $@"vBHXH.DataFiles.MODEL_QD166.M04_DTKCBThai8.xlsx", new string[] { @"vBHXH.DataFiles.MODEL_QD166.M04_DTKCBThai8.xlsx" });
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Combobox != 0-0
        /// </summary>
        /// <param name="ug"></param>
        public void CreateCombo(UltraGrid ug)
        {
            // These five columns become combos on every grid that is passed in.
            List<string> cols = new List<string>();
            cols.Add(_mapName.NameProperty(d => d.MaNhomHuong));
            cols.Add(_mapName.NameProperty(d => d.HinhThucNhan));
            cols.Add(_mapName.NameProperty(d => d.PhatSinh_DieuChinh));
            cols.Add(_mapName.NameProperty(d => d.MaNganhang));
            cols.Add(_mapName.NameProperty(d => d.MaTinh_NH));

            // This is a substring match on the control name, so any grid whose name contains this
            // text also gets these extra columns.
            if (ug.Name.Contains("Grid_M01_1"))
            {
                cols.Add(_mapName.NameProperty(d => d.TuyenBenhVien));
                cols.Add(_mapName.NameProperty(d => d.MaBenhDaiNgay));
                cols.Add(_mapName.NameProperty(d => d.DieuKienLamViec));
                cols.Add(_mapName.NameProperty(d => d.NghiDuongThai));
            }
            else if (ug.Name.Contains("Grid_M01_4"))
            {
                cols.Add(_mapName.NameProperty(d => d.DieuKienSinhCon));
                cols.Add(_mapName.NameProperty(d => d.DieuKienKhamThai));
                cols.Add(_mapName.NameProperty(d => d.BienPhapKHHGD));
                cols.Add(_mapName.NameProperty(d => d.PhauThuatThai32));
                cols.Add(_mapName.NameProperty(d => d.ChaNghiChamCon));
                cols.Add(_mapName.NameProperty(d => d.NghiDuongThai));
            }
            // Only the first band gets combos, so child bands keep their plain cells.
            CaseClass.CreateCombo(cols, ug.DisplayLayout.Bands[0]);
        }
        private bool CheckDayOffWeek(string req)
        {
            try
            {
                // Lowercasing means entries in lstNgayNghiTuan must be lowercase to match, because
                // Equals below is case-sensitive. A null input throws here, and the catch returns
                // false.
                req = req.ToLower();
                var lstCurr = req.Split(';').ToList();
                foreach (var item in lstCurr)
                {
                    // Every part must be in the list. For "A;B", the text becomes "a;b", then
                    // ["a","b"], and one miss returns false. A trailing ';' yields an empty part,
                    // which fails unless the list holds "".
                    if (lstNgayNghiTuan.Exists(c => c.Equals(item))) { }
                    else return false;
                }
                return true;
            }
            catch (Exception) { return false; }
        }
        private bool CheckAdditionalBatch(string req)
        {
            try
            {
                // Kiem tra thang nam co nhap chinh xac hay khong
                var r = req.Split(' ').ToList();
                // The input needs exactly one space. For "3 X" the parts are ["3","X"], so there
                // are two parts, 3 is greater than 0, and "X" must then pass the period check. A
                // double space gives three parts and the method returns false.
                if (r.Count == 2 && r[0].ToInt() > 0 && CaseClass.CheckNhapThangNam2(r[1]).IsNotNullOrEmpty())
                    return true;
                return false;
            }
            catch (Exception) { return false; }
        }
        #endregion
    }
}
