/*
 * Builds an XML envelope that updates registration details. Generate_TDThongTinHN fills the public
 * Content field from a service registration and a company record, including the certificate
 * provider, holder, serial and validity dates. It then passes the envelope to
 * GenerateXML.CreatePO, which writes it to the given path. Nulls in most text fields become empty
 * strings, and any exception during filling or writing yields false. Content is a flat class of
 * string properties, one per value sent.
 */
using System;

namespace vBHXH.Models.HoSoHN.TDThongTinHN
{
    public class Envelope
    {
        public Content Content;
        public Envelope()
        {
            //content
            this.Content = new Content();                      
        }
        /// <summary>
        /// DangNhap.RegHNId must be set before this call. Content is changed in place and never
        /// reset, so a failed call can leave it partly filled.
        /// </summary>
        public bool Generate_TDThongTinHN(nhibernateCor.Domain.dangky_dichvu dangkydichvu, nhibernateCor.Domain.thongtincongty thongtincongty, string path)
        {
            try
            {
                this.Content.RegisterId = vBHXH.Frm.DangNhap.RegHNId;
                this.Content.UnitName = dangkydichvu.TenCongTy;
                this.Content.Address = thongtincongty.DiaChi == null ? "" : thongtincongty.DiaChi;
                this.Content.Represendtative = thongtincongty.NguoiKyToKhai == null ? "" : thongtincongty.NguoiKyToKhai;
                // A null or empty title falls back to the fixed text "Giám đốc". Represendtative
                // and Contact both take the value of NguoiKyToKhai.
                this.Content.PositionName = string.IsNullOrEmpty(thongtincongty.ChucDanh) ? "Giám đốc" : thongtincongty.ChucDanh;
                this.Content.Phone = thongtincongty.DienThoai == null ? "" : thongtincongty.DienThoai.Replace("(", "").Replace(")", "").Replace("-", "").Trim();
                this.Content.Email = thongtincongty.Email == null ? "" : thongtincongty.Email;
                // TaxNumber, CaProvider, CaName and CaSeria are copied without null handling, so a
                // null source stays null.
                this.Content.TaxNumber = thongtincongty.MaSoThue;
                this.Content.Contact = thongtincongty.NguoiKyToKhai == null ? "" : thongtincongty.NguoiKyToKhai;
                // The mobile number is cleaned like the phone number: brackets and hyphens are
                // removed, then outer whitespace is trimmed.
                this.Content.Mobile = thongtincongty.DiDong == null ? "" : thongtincongty.DiDong.Replace("(", "").Replace(")", "").Replace("-", "").Trim();
                this.Content.IdentityNumber = dangkydichvu.SoCMND == null ? "" : dangkydichvu.SoCMND; // số chứng mind nhân dân
                // Two cases give an empty date: a value of 01/01/1900, or a value on today's date.
                // Any other date is written with zero-padded day and month, so 7 November 2015
                // gives "07/11/2015".
                this.Content.IdentityDate = dangkydichvu.NgayCapCMND.ToString("dd/MM/yyyy") == "01/01/1900" ? "" : dangkydichvu.NgayCapCMND.ToString("dd/MM/yyyy") == System.DateTime.Now.ToString("dd/MM/yyyy") ? "" : dangkydichvu.NgayCapCMND.Day.ToString("00") + "/" + dangkydichvu.NgayCapCMND.Month.ToString("00") + "/" + dangkydichvu.NgayCapCMND.Year.ToString();//ngày cấp
                this.Content.IdentityPlace = dangkydichvu.TenTinhCapCMND == null ? "" : dangkydichvu.TenTinhCapCMND; //Nơi cấp CMND
                this.Content.CaProvider = dangkydichvu.TenToChucCKS;
                this.Content.CaName = dangkydichvu.TenChuTheCTS;
                this.Content.CaSeria = dangkydichvu.SoSerialCTS;
                // Both certificate validity dates go through ConvertDateTimeBHXHHN, not the
                // day/month/year pattern used for the issue date.
                this.Content.CaValidFrom = vBHXH.Utils.ConvertProcess.ConvertDateTimeBHXHHN(dangkydichvu.ThoiHanTuNgay);
                this.Content.CaValidTo = vBHXH.Utils.ConvertProcess.ConvertDateTimeBHXHHN(dangkydichvu.ThoiHanDenNgay);
                // This method always sends Ivan as an empty string and sets UseCA to "1".
                this.Content.Ivan = "";
                this.Content.UseCA = "1";
                return vBHXH.Utils.GenerateXML.CreatePO<Envelope>(this, path);
            }
            catch (Exception)
            {

                return false;
            }
        }
    }
    public class Content
    {
        public string RegisterId { get; set; }
        public string UnitName { get; set; }
        public string Address { get; set; }
        public string Represendtative { get; set; }
        public string PositionName { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
        public string TaxNumber { get; set; }
        public string Contact { get; set; }
        public string Mobile { get; set; }
        public string IdentityNumber { get; set; }
        public string IdentityDate { get; set; }
        public string IdentityPlace { get; set; }
        public string CaProvider { get; set; }
        public string CaName { get; set; }
        public string CaSeria { get; set; }
        public string CaValidFrom { get; set; }
        public string CaValidTo { get; set; }
        public string Ivan  { get; set; }
        public string UseCA { get; set; }

    }
}
