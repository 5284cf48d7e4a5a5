/*
 * Opens form templates, sets up grid dropdown columns and validates two kinds of typed input for
 * this control. FileMau chooses an embedded template by the declaration period's type and hands it
 * to FormatProcess to save and open. CreateCombo collects property names, adding extra ones that
 * depend on the grid's name, and passes them to CaseClass for the grid's first band. The two check
 * methods return false instead of throwing when input is bad.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Base;
using vBHXH.Utils;
using nhibernateCor.Domain;
using vBHXH.FrmUserControl;
using Ionic.Zip;
using PerpetuumSoft.Reporting.Export.Xls;
using PerpetuumSoft.Reporting.Export.Rtf;
using NPOI.SS.UserModel;
namespace vBHXH.FrmUserControl.QD_636
{
    public partial class C70A_636 : FunctionControlHasGrid
    {
        public void FileMau()
        {
            // A type that matches none of the four cases does nothing, and the user gets no
            // message.
            switch (_kykekhai.Loai)
            {
                case (int)HSBHXHEnum.HS_TRO_CAP_TU_QUY_SK_KHONG_RO_TAT_NGUYEN_TNGIA:
                    FormatProcess.SaveAndRunFileEmbedded(FilesName.HS_TRO_CAP_TU_QUY_SK_KHONG_RO_TAT_NGUYEN_TNGIA, UrlConstant.SerialKey, FilesName.ThuMucMau, FilesName.Thuvien);
                    break;
                case (int)HSBHXHEnum.HS_TRO_CAP_ROI_QUY_SUC_KHOE:
                    FormatProcess.SaveAndRunFileEmbedded(FilesName.HS_TRO_CAP_ROI_QUY_SUC_KHOE, UrlConstant.SerialKey, FilesName.ThuMucMau, FilesName.Thuvien);
                    break;
                case (int)HSBHXHEnum.HS_NGHI_DUONG_PHUC_HOI_SUC_KHOE:
                    FormatProcess.SaveAndRunFileEmbedded(FilesName.HS_NGHI_DUONG_PHUC_HOI_SUC_KHOE, UrlConstant.SerialKey, FilesName.ThuMucMau, FilesName.Thuvien);
                    break;
                case (int)HSBHXHEnum.HS_DE_CON_TU_QUY_SK:
                    FormatProcess.SaveAndRunFileEmbedded(FilesName.HS_DE_CON_TU_QUY_SK, UrlConstant.SerialKey, FilesName.ThuMucMau, FilesName.Thuvien);
                    break;
            }
        }
        public void CreateCombo(UltraGrid ug)
        {
            var LstPro = new List<string>();
            LstPro.Add(_mapName.NameProperty(p => p.MaNhomHuong));
            LstPro.Add(_mapName.NameProperty(p => p.HinhThucNhan));
            LstPro.Add(_mapName.NameProperty(p => p.PhatSinh_DieuChinh));
            LstPro.Add(_mapName.NameProperty(p => p.MaNganhang));
            LstPro.Add(_mapName.NameProperty(p => p.MaTinh_NH));
            // The name "CON_Duong" is tested first, so a grid whose name contains both substrings
            // gets only the first extra set.
            if (ug.Name.Contains("CON_Duong"))
            {
                LstPro.Add(_mapName.NameProperty(p => p.TuyenBenhVien));
                LstPro.Add(_mapName.NameProperty(p => p.MaBenhDaiNgay));
                LstPro.Add(_mapName.NameProperty(p => p.DieuKienLamViec));
            }
            else if (ug.Name.Contains("OM_Con"))
            {
                LstPro.Add(_mapName.NameProperty(p => p.DieuKienSinhCon));
                LstPro.Add(_mapName.NameProperty(p => p.DieuKienKhamThai));
                LstPro.Add(_mapName.NameProperty(p => p.BienPhapKHHGD));
                LstPro.Add(_mapName.NameProperty(p => p.PhauThuatThai32));
                LstPro.Add(_mapName.NameProperty(p => p.ChaNghiChamCon));
                LstPro.Add(_mapName.NameProperty(p => p.NghiDuongThai));
            }
            // Only band 0 receives dropdowns, so child bands of a hierarchical grid get none.
            CaseClass.CreateCombo(LstPro, ug.DisplayLayout.Bands[0]);
        }
        bool CheckDayOffWeek(string req)
        {
            try
            {
                // Input is lowercased before matching, so it matches only lowercase entries in
                // lstNgayNghiTuan.
                req = req.ToLower();
                // Every part must match an entry exactly, with no trimming. "a; b" checks " b",
                // and a trailing ";" adds an empty part that must also be in the list.
                var parts = req.Split(';').ToList();
                foreach (var item in parts)
                {
                    if (!lstNgayNghiTuan.Exists(delegate(string bk) { return bk == item; }))
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception)
            {
                // A null req throws on ToLower and ends up here as false.
                return false;
            }
        }
        bool CheckAdditionalBatch(string req)
        {
            try
            {
                var lst = req.Split(' ').ToList();
                // Needs exactly two tokens split on single spaces: a positive number, then text
                // for which CheckNhapThangNam2 returns a non-empty result. A double space creates
                // an empty token, so the count goes above 2 and the check fails.
                if (lst.Count == 2 && lst[0].ToInt() > 0 && CaseClass.CheckNhapThangNam2(lst[1]).IsNotNullOrEmpty()) return true;
                return false;
            }
            catch (Exception)
            {
                // Any exception, including one from a null req, is treated as invalid input.
                return false;
            }
        }
    }
}
