/*
 * Builds a registration envelope. The constructor creates a single Content object, and each
 * Generate method copies company, service-registration and account data into it, sets fixed codes,
 * then passes the whole Envelope and a path to GenerateXML.CreatePO. The two methods fill the same
 * fields in the same way except for OwnerCode and RegisterId. The first maps the agency code
 * through CaseClass and stamps a fresh Guid. The second cuts four characters from the code and
 * leaves RegisterId untouched. Both return false after FormatProcess.ShowException on any
 * exception.
 */
using nhibernateCor.Domain;
using System;
using System.Xml.Serialization;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.Models
{
    public class Envelope
    {
        public Content Content { get; set; }
        public Envelope()
        {
            Content = new Content();
        }

        /// <summary>
        /// Overwrites the shared Content in place, so calling this again on the same Envelope
        /// replaces every field it sets. It returns CreatePO's result, or false if any step throws.
        /// In that case Content may be left partly filled.
        /// </summary>
        public bool Generate_DK_IVAN(dangky_dichvu dangkyDichvu, thongtincongty thongtincongty, taikhoan taikhoan, string loai, string path)
        {
            try
            {
                // A new Guid on every call, so two runs with identical input still get different
                // RegisterId values.
                Content.RegisterId = Guid.NewGuid();
                Content.UnitType = "02";
                Content.UnitCode = thongtincongty.MaDonVi;
                Content.UnitName = thongtincongty.TenCongTy;
                Content.OwnerCode = vBHXH.Base.CaseClass.Getma_CQBHXHHNByma_co_quan_bhxh(dangkyDichvu.CoQuanBHXHQuanLy);
                Content.Address = thongtincongty.DiaChi;
                Content.Represendtative = thongtincongty.NguoiKyToKhai;
                // Falls back to a fixed title when ChucDanh is null or empty.
                Content.PositionName = (string.IsNullOrEmpty(thongtincongty.ChucDanh) ? "Đại diện doanh nghiệp" : thongtincongty.ChucDanh);
                // Strips parentheses and hyphens and then trims, so "(028) 123-456" becomes "028
                // 123456" with the inner space kept. A null DienThoai throws here and ends in the
                // catch.
                Content.Phone = thongtincongty.DienThoai.Replace("(", "").Replace(")", "").Replace("-", "").Trim();
                Content.Email = thongtincongty.Email;
                Content.TaxNumber = thongtincongty.MaSoThue;
                Content.Contact = thongtincongty.NguoiKyToKhai;
                Content.Mobile = thongtincongty.DiDong.Replace("(", "").Replace(")", "").Replace("-", "").Trim();
                Content.IdentityNumber = dangkyDichvu.SoCMND;
                // Left empty when the issue date falls on today's calendar date. Otherwise it is
                // written as dd/MM/yyyy, so 5 March 2010 becomes "05/03/2010".
                Content.IdentityDate = ((dangkyDichvu.NgayCapCMND.ToString("yyyy/MM/dd") == System.DateTime.Now.ToString("yyyy/MM/dd")) ? "" : dangkyDichvu.NgayCapCMND.Day.ToString("00") + "/" + dangkyDichvu.NgayCapCMND.Month.ToString("00") + "/" + dangkyDichvu.NgayCapCMND.Year.ToString());
                Content.IdentityPlace = dangkyDichvu.TenTinhCapCMND;
                Content.CaProvider = dangkyDichvu.TenToChucCKS;
                Content.CaName = dangkyDichvu.TenChuTheCTS;
                Content.CaSeria = dangkyDichvu.SoSerialCTS;
                Content.CaValidFrom = ConvertProcess.ConvertDateTimeBHXHHN(dangkyDichvu.ThoiHanTuNgay);
                Content.CaValidTo = ConvertProcess.ConvertDateTimeBHXHHN(dangkyDichvu.ThoiHanDenNgay);
                Content.Password = taikhoan.MatKhau;
                Content.Ivan = "FF-EE-DD-CC";
                Content.UseCA = "T";
                Content.Provice = "73";
                Content.CKYDTU_DVI = "";
                Content.CKYDTU_IVAN = "";
                return GenerateXML.CreatePO<Envelope>(this, path);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
                return false;
            }
        }

        /// <summary>
        /// Sets no RegisterId, so whatever Content already holds is passed on, including a Guid
        /// left by an earlier Generate_DK_IVAN call on the same Envelope.
        /// </summary>
        public bool Generate_NDK_IVAN(dangky_dichvu dangkyDichvu, thongtincongty thongtincongty, taikhoan taikhoan, string loai, string path)
        {
            try
            {
                Content.UnitType = "02";
                Content.UnitCode = thongtincongty.MaDonVi;
                Content.UnitName = thongtincongty.TenCongTy;
                // Takes characters two to five of the agency code. A code shorter than five
                // characters makes Substring throw, and the method returns false.
                Content.OwnerCode = dangkyDichvu.CoQuanBHXHQuanLy.Substring(1, 4);
                Content.Address = thongtincongty.DiaChi;
                Content.Represendtative = thongtincongty.NguoiKyToKhai;
                Content.PositionName = (string.IsNullOrEmpty(thongtincongty.ChucDanh) ? "Đại diện doanh nghiệp" : thongtincongty.ChucDanh);
                Content.Phone = thongtincongty.DienThoai.Replace("(", "").Replace(")", "").Replace("-", "").Trim();
                Content.Email = thongtincongty.Email;
                Content.TaxNumber = thongtincongty.MaSoThue;
                Content.Contact = thongtincongty.NguoiKyToKhai;
                Content.Mobile = thongtincongty.DiDong.Replace("(", "").Replace(")", "").Replace("-", "").Trim();
                Content.IdentityNumber = dangkyDichvu.SoCMND;
                Content.IdentityDate = ((dangkyDichvu.NgayCapCMND.ToString("yyyy/MM/dd") == System.DateTime.Now.ToString("yyyy/MM/dd")) ? "" : dangkyDichvu.NgayCapCMND.Day.ToString("00") + "/" + dangkyDichvu.NgayCapCMND.Month.ToString("00") + "/" + dangkyDichvu.NgayCapCMND.Year.ToString());
                Content.IdentityPlace = dangkyDichvu.TenTinhCapCMND;
                Content.CaProvider = dangkyDichvu.TenToChucCKS;
                Content.CaName = dangkyDichvu.TenChuTheCTS;
                Content.CaSeria = dangkyDichvu.SoSerialCTS;
                Content.CaValidFrom = ConvertProcess.ConvertDateTimeBHXHHN(dangkyDichvu.ThoiHanTuNgay);
                Content.CaValidTo = ConvertProcess.ConvertDateTimeBHXHHN(dangkyDichvu.ThoiHanDenNgay);
                Content.Password = taikhoan.MatKhau;
                Content.Ivan = "FF-EE-DD-CC";
                Content.UseCA = "T";
                Content.Provice = "73";
                Content.CKYDTU_DVI = "";
                Content.CKYDTU_IVAN = "";
                return GenerateXML.CreatePO<Envelope>(this, path);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
                return false;
            }
        }
    }
}
