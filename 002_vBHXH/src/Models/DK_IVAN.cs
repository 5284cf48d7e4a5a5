/*
 * Builds four kinds of XML dossier, named DK, ThayDoi, Ngung and DKLD, from a registration record
 * and, for the first three, a company record. Each Generate method fills a content object, wraps
 * it in a matching dossier object with an empty CKy_Dvi, and passes both to GenerateXML.CreatePO
 * along with FilePath. FilePath is the only state the methods share, and the caller must set it
 * before any Generate call. No method lets an exception escape: each one shows the exception
 * through FormatProcess.ShowException and returns false, and it returns true once CreatePO
 * returns.
 */
#region

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using nhibernateCor.Domain;
using vBHXH.Properties;
using vBHXH.Utils;

#endregion

namespace vBHXH.Models
{
    public class DK_IVAN
    {
        #region Fields

        /// <summary>
        /// Backing field for FilePath; DebuggerBrowsable Never hides it from debugger variable
        /// views, so inspect the property instead.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string filePath;

        #endregion

        #region Properties

        /// <summary>
        /// Output location handed to GenerateXML.CreatePO by every Generate method; nothing here
        /// checks it, so assign it before calling any of them.
        /// </summary>
        public string FilePath
        {
            get
            {
                return this.filePath;
            }

            set
            {
                this.filePath = value;
            }
        }

        #endregion

        #region **Public Methods**

        /// <summary>
        /// Copies the company's agency, identity and contact fields and the registration date into
        /// a NoiDung, adds CommonIVAN.SD_IVAN_ID and a fixed tool name, and writes the result as a
        /// Hoso. A null company or registration record throws inside the try, so the method shows
        /// the error and returns false instead of writing.
        /// </summary>
        public bool Generate_DK_IVAN(dangky_dichvu dangkyDichvu, thongtincongty thongtincongty, string loai)
        {
            try
            {
                var noidung = new NoiDung();
                noidung.TenCoQuan = thongtincongty.TenCQBHXH;
                noidung.MaCoQuan = thongtincongty.MaCoQuan;
                noidung.LoaiDoiTuong = ConvertProcess.IsNotNullOrEmpty(noidung.LoaiDoiTuong)
                    ? thongtincongty.LoaiDoiTuong.Equals("1") ? 0 : 1
                    : 0;
                // One fixed tax code gets a fixed display name instead of TenCongTy. The
                // comparison is exact, so the same code with surrounding spaces falls through to
                // TenCongTy.
                if (thongtincongty.MaSoThue == "0314112143")
                {
                    noidung.TenDoiTuong = "Công ty Mẫu Một";
                }
                else noidung.TenDoiTuong = thongtincongty.TenCongTy;

                noidung.MaSoThue = thongtincongty.MaSoThue;
                noidung.MaSoBHXH = thongtincongty.MaDonVi;
                noidung.DienThoai = thongtincongty.DienThoai;
                noidung.Email = thongtincongty.Email;
                noidung.NguoiLienHe = thongtincongty.NguoiKyToKhai;
                noidung.DiaChi = thongtincongty.DiaChi;
                // The contact address prefers DiaChiKD; a null or empty DiaChiKD falls back to
                // DiaChi.
                if (!string.IsNullOrEmpty(thongtincongty.DiaChiKD)) noidung.DiaChiLienHe = thongtincongty.DiaChiKD;
                else
                {
                    noidung.DiaChiLienHe = thongtincongty.DiaChi;
                }
                noidung.DienThoaiLienHe = thongtincongty.DienThoai;
                // NgayLap is the moment of generation, while NgayDangKy comes from the
                // registration record; both use the same ConvertProcess date-to-string conversion.
                noidung.NgayLap = ConvertProcess.ConvertDateToString(DateTime.Now);
                noidung.NgayDangKy = ConvertProcess.ConvertDateToString(dangkyDichvu.NgayDangKy);
                noidung.MaIVan = CommonIVAN.SD_IVAN_ID;
                noidung.TenIVan = "Phần mềm vBHXH 9.2";
                noidung.PTNhanKetQua = ConvertProcess.IsNotNullOrEmpty(noidung.PTNhanKetQua)
                    ? thongtincongty.PhuongThucNhanKQ.Equals("1") ? 1 : 0
                    : 1;

                // The dossier carries an empty CKy_Dvi, and CreatePO receives it together with
                // FilePath as the target.
                var ho_so = new Hoso();
                ho_so.CKy_Dvi = "";
                ho_so.NoiDung = noidung;
                GenerateXML.CreatePO(ho_so, FilePath);
                return true;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return false;
            }
        }

        /// <summary>
        /// Same company-to-content mapping as Generate_DK_IVAN, but written as a HosoThayDoi with
        /// NgayThayDoi added and without the IVAN code and name; keep the two mappings in step when
        /// changing either.
        /// </summary>
        public bool Generate_ThayDoi_IVAN(dangky_dichvu dangkyDichvu, thongtincongty thongtincongty, string loai)
        {
            try
            {
                var noidung = new NoiDungThayDoi();
                noidung.TenCoQuan = thongtincongty.TenCQBHXH;
                noidung.MaCoQuan = thongtincongty.MaCoQuan;
                noidung.LoaiDoiTuong = ConvertProcess.IsNotNullOrEmpty(noidung.LoaiDoiTuong)
                    ? thongtincongty.LoaiDoiTuong.Equals("1") ? 0 : 1
                    : 0;
                if (thongtincongty.MaSoThue == "0314112143")
                {
                    noidung.TenDoiTuong = "Công ty Mẫu Một";
                }
                else noidung.TenDoiTuong = thongtincongty.TenCongTy;

                noidung.MaSoThue = thongtincongty.MaSoThue;
                noidung.MaSoBHXH = thongtincongty.MaDonVi;
                noidung.DienThoai = thongtincongty.DienThoai;
                noidung.Email = thongtincongty.Email;
                noidung.NguoiLienHe = thongtincongty.NguoiKyToKhai;
                noidung.DiaChi = thongtincongty.DiaChi;
                if (!string.IsNullOrEmpty(thongtincongty.DiaChiKD)) noidung.DiaChiLienHe = thongtincongty.DiaChiKD;
                else
                {
                    noidung.DiaChiLienHe = thongtincongty.DiaChi;
                }
                noidung.DienThoaiLienHe = thongtincongty.DienThoai;
                noidung.NgayLap = ConvertProcess.ConvertDateToString(DateTime.Now);
                noidung.NgayDangKy = ConvertProcess.ConvertDateToString(dangkyDichvu.NgayDangKy);
                // NgayLap and NgayThayDoi each read DateTime.Now separately, so across a clock
                // tick they can differ slightly.
                noidung.NgayThayDoi = ConvertProcess.ConvertDateToString(DateTime.Now);
                noidung.PTNhanKetQua = ConvertProcess.IsNotNullOrEmpty(noidung.PTNhanKetQua)
                    ? thongtincongty.PhuongThucNhanKQ.Equals("1") ? 1 : 0
                    : 1;

                var ho_so = new HosoThayDoi();
                ho_so.CKy_Dvi = "";
                ho_so.NoiDung = noidung;
                GenerateXML.CreatePO(ho_so, FilePath);
                return true;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return false;
            }
        }

        /// <summary>
        /// Writes a HosoNgung with a reduced field set: agency, LoaiDoiTuong, name, tax and unit
        /// codes, three dates and LyDoNgung; contact fields and the result method are not set at
        /// all.
        /// </summary>
        public bool Generate_Ngung_IVAN(dangky_dichvu dangkyDichvu, thongtincongty thongtincongty, string loai)
        {
            try
            {
                var noidung = new NoiDungNgung();
                noidung.TenCoQuan = thongtincongty.TenCQBHXH;
                noidung.MaCoQuan = thongtincongty.MaCoQuan;
                // LoaiDoiTuong is set only for a non-empty company value: "1" maps to 0 and any
                // other text maps to 1. A null or empty value leaves the field as NoiDungNgung was
                // created.
                if (thongtincongty.LoaiDoiTuong != null && !string.IsNullOrEmpty(thongtincongty.LoaiDoiTuong))
                {
                    noidung.LoaiDoiTuong = thongtincongty.LoaiDoiTuong.Equals("1") ? 0 : 1;
                }

                if (thongtincongty.MaSoThue == "0314112143")
                {
                    noidung.TenDoiTuong = "Công ty Mẫu Một";
                }
                else noidung.TenDoiTuong = thongtincongty.TenCongTy;

                noidung.MaSoThue = thongtincongty.MaSoThue;
                noidung.MaSoBHXH = thongtincongty.MaDonVi;
                noidung.NgayLap = ConvertProcess.ConvertDateToString(DateTime.Now);
                noidung.NgayDangKy = ConvertProcess.ConvertDateToString(dangkyDichvu.NgayDangKy);
                // NgayNgung is the current time, and LyDoNgung is copied from the registration
                // record without conversion.
                noidung.NgayNgung = ConvertProcess.ConvertDateToString(DateTime.Now);
                noidung.LyDoNgung = dangkyDichvu.LyDoNgung;

                var ho_so = new HosoNgung();
                ho_so.NoiDung = noidung;
                ho_so.CKy_Dvi = "";
                GenerateXML.CreatePO(ho_so, FilePath);
                return true;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return false;
            }
        }

        /// <summary>
        /// Takes every field from the registration record rather than a company record, and
        /// attaches files: pathFile is required and pathFilePDF optional. PhuongThuc feeds both
        /// LoaiDoiTuong and PTNhanKetQua, and MaSoBHXH is left null.
        /// </summary>
        public bool Generate_DKLD_IVAN(dangky_dichvu dangkyDichvu, string loai, string pathFile, string pathFilePDF)
        {
            try
            {
                var noidung = new NoiDungDKLD();
                noidung.TenCoQuan = dangkyDichvu.TenCQQL;
                noidung.MaCoQuan = dangkyDichvu.ma_co_quan_ql;
                noidung.LoaiDoiTuong = dangkyDichvu.PhuongThuc;
                noidung.TenDoiTuong = dangkyDichvu.TenCongTy;
                noidung.MaSoThue = dangkyDichvu.ma_so_thue;
                noidung.MaSoBHXH = null;
                noidung.DienThoai = dangkyDichvu.SoDienThoai;
                noidung.Email = dangkyDichvu.Email;
                noidung.NguoiLienHe = dangkyDichvu.NguoiGiaoDich;
                noidung.DiaChi = dangkyDichvu.Diachi;
                noidung.DiaChiLienHe = dangkyDichvu.DiaChiGD;
                noidung.DienThoaiLienHe = dangkyDichvu.SoDienThoai;
                noidung.NgayLap = ConvertProcess.ConvertDateToString(dangkyDichvu.NgayLap);
                noidung.NgayDangKy = ConvertProcess.ConvertDateToString(dangkyDichvu.NgayDangKy);
                noidung.MaIVan = CommonIVAN.SD_IVAN_ID;
                noidung.TenIVan = "Phần mềm vBHXH 9.2";
                noidung.PTNhanKetQua = dangkyDichvu.PhuongThuc;

                noidung.ToKhais = new List<FileToKhai>();
                var toKhai = new FileToKhai();
                // FileInfo.Length throws FileNotFoundException for a missing file; the catch below
                // turns that into a false return, and CreatePO is never reached.
                var info = new FileInfo(pathFile);
                var length = info.Length;
                // Each attachment stores its byte length as decimal text and its whole content as
                // Base64; a 3000-byte file gives DoDaiFile "3000" and 4000 Base64 characters.
                toKhai.DoDaiFile = length.ToString();
                // Name, type and declaration code come from project resources, and the same
                // resource fills both TenFile and MoTaToKhai.
                toKhai.TenFile = Resources.TK01_Moi_Dang_Ky_Bien_Tai;
                toKhai.LoaiFile = Resources.Excel;
                toKhai.MaToKhai = Resources.TK_1;
                toKhai.MoTaToKhai = Resources.TK01_Moi_Dang_Ky_Bien_Tai;
                toKhai.NoiDungFile = Convert.ToBase64String(File.ReadAllBytes(pathFile));
                if (toKhai != null)
                {
                    noidung.ToKhais.Add(toKhai);
                }

                // The PDF entry is added only for a non-empty pathFilePDF, so ToKhais holds one
                // entry, the Resources.Excel file, or two in that order.
                if (ConvertProcess.IsNotNullOrEmpty(pathFilePDF))
                {
                    toKhai = new FileToKhai();
                    info = new FileInfo(pathFilePDF);
                    toKhai.DoDaiFile = info.Length.ToString();
                    toKhai.LoaiFile = Resources.PDF;
                    toKhai.TenFile = Resources.CV_BieuMauKeKhaiTaiNan;
                    toKhai.MaToKhai = Resources.MTK_VH4;
                    toKhai.MoTaToKhai = Resources.CV_BieuMauKeKhaiTaiNan;
                    // Both files are read whole into memory, and Base64 text is a third larger
                    // than the bytes, so large attachments raise memory use accordingly.
                    toKhai.NoiDungFile = Convert.ToBase64String(File.ReadAllBytes(pathFilePDF));
                    noidung.ToKhais.Add(toKhai);
                }

                var hoso = new HosoDKLD();
                hoso.CKy_Dvi = "";
                hoso.NoiDung = noidung;
                GenerateXML.CreatePO(hoso, FilePath);
                return true;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return false;
            }
        }

        #endregion
    }
}
