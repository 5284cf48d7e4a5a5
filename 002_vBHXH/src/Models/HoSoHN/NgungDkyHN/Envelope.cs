/*
 * Builds an XML request envelope for stopping a service registration. Generate_NgungDKyHN copies a
 * registration record and a company record into the envelope's Content, turning nulls in most text
 * fields into empty strings. It then hands the whole envelope to GenerateXML.CreatePO, which
 * writes it at the given path. The bool result comes from CreatePO, or is false when any step
 * throws.
 */
using System;

namespace vBHXH.Models.HoSoHN.NgungDkyHN
{
    public class Envelope
    {
        public Content Content { get; set; }
        public Envelope()
        {
            //content
            this.Content = new Content();
        }
        /// <summary>
        /// The register id is read from the static DangNhap.RegHNId, which must be set before this
        /// call. Content is filled in place, so after an exception it may hold some fields set and
        /// others not.
        /// </summary>
        public bool Generate_NgungDKyHN(nhibernateCor.Domain.dangky_dichvu dangkydichvu, nhibernateCor.Domain.thongtincongty thongtincongty, string userNameHN, string path)
        {
            try
            {
                this.Content.RegisterId = vBHXH.Frm.DangNhap.RegHNId;
                this.Content.UserName = userNameHN;
                this.Content.Status = "3";
                this.Content.UnitCode = dangkydichvu.ma_don_vi;
                this.Content.UnitName = dangkydichvu.TenCongTy;
                // The managing agency code is not copied directly but mapped through CaseClass
                // before it is stored as OwnerCode.
                this.Content.OwnerCode = vBHXH.Base.CaseClass.Getma_CQBHXHHNByma_co_quan_bhxh(dangkydichvu.ma_co_quan_ql);
                this.Content.Address = thongtincongty.DiaChi == null ? "" : thongtincongty.DiaChi;
                this.Content.Represendtative = thongtincongty.NguoiKyToKhai == null ? "" : thongtincongty.NguoiKyToKhai;
                this.Content.PositionName = string.IsNullOrEmpty(thongtincongty.ChucDanh) ? "Giám đốc" : thongtincongty.ChucDanh;
                // Brackets and hyphens are removed before Trim, so inner spaces stay: "(024)
                // 123-4567" becomes "024 1234567".
                this.Content.Phone = thongtincongty.DienThoai == null ? "" : thongtincongty.DienThoai.Replace("(", "").Replace(")", "").Replace("-", "").Trim();
                this.Content.Email = thongtincongty.Email == null ? "" : thongtincongty.Email;
                // TaxNumber, UnitCode and Reason are copied as they are, so a null here stays null
                // in the envelope.
                this.Content.TaxNumber = thongtincongty.MaSoThue;
                this.Content.Contact = thongtincongty.NguoiKyToKhai == null ? "" : thongtincongty.NguoiKyToKhai;
                this.Content.Mobile = thongtincongty.DiDong == null ? "" : thongtincongty.DiDong.Replace("(", "").Replace(")", "").Replace("-", "").Trim();
                this.Content.IdentityNumber = dangkydichvu.SoCMND == null ? "" : dangkydichvu.SoCMND; // số chứng mind nhân dân
                // An issue date that falls on today's date is sent as empty. Any other date is
                // written with zero-padded day and month, so 5 March 2010 gives "05/03/2010".
                this.Content.IdentityDate = dangkydichvu.NgayCapCMND.ToString("dd/MM/yyyy") == System.DateTime.Now.ToString("dd/MM/yyyy") ? "" : dangkydichvu.NgayCapCMND.Day.ToString("00") + "/" + dangkydichvu.NgayCapCMND.Month.ToString("00") + "/" + dangkydichvu.NgayCapCMND.Year.ToString();//ngày cấp
                this.Content.IdentityPlace = dangkydichvu.TenTinhCapCMND == null ? "" : dangkydichvu.TenTinhCapCMND; //Nơi cấp CMND
                this.Content.Reason = dangkydichvu.LyDoNgung;
                TT_CKYDTU_DVI tt = new TT_CKYDTU_DVI();
                tt.serialnumber = dangkydichvu.SoSerialCTS;
                tt.validfrom = vBHXH.Utils.ConvertProcess.ConvertDateTimeBHXHHN(dangkydichvu.ThoiHanTuNgay);
                tt.validto = vBHXH.Utils.ConvertProcess.ConvertDateTimeBHXHHN(dangkydichvu.ThoiHanDenNgay);
                this.Content.TT_CKYDTU_DVI = tt;
                // Both signature fields are always written as empty strings by this method.
                this.Content.CKYDTU_DVI = "";
                this.Content.CKYDTU_IVAN = "";
                return vBHXH.Utils.GenerateXML.CreatePO<Envelope>(this, path);
            }
            catch (Exception)
            {

                return false;
            }
        }
    }
}
