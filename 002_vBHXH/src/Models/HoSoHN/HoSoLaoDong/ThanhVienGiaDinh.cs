/*
 * A plain data holder with only public string auto-properties and an empty constructor; it keeps
 * every value as text, with no parsing, validation or defaults, so each property stays null until
 * set.
 */
using System.Security.Cryptography;
using vBHXH;
using qualaza;
using System.ServiceModel;
using System.Xml.Serialization;

namespace vBHXH.Models.HoSoHN.HoSoLaoDong
{
    public class ThanhVienGiaDinh
    {
        public string STT_D02 { get; set; }


        public string IS_NTG { get; set; }

        public string HOTEN_CHUHO {get;set;}
        public string MA_HO_GD {get;set;}
        public string DIEN_THOAI {get;set;}
        public string LOAI_GIAY_TO { get; set; }
        public string SO_SO_HK {get;set;}
       
        public string TINH_HK {get;set;}
        public string HUYEN_HK {get;set;}
        public string XA_HK {get;set;}
        public string THON_HK { get; set; }


        public string HOTEN_THANHVIEN { get; set; }
        public string MA_SO_BHXH {get;set;}
        public string SO_SO_BHXH {get;set;}
        /// <summary>
        /// NGAY_SINH and NAM_SINH are separate strings; the class neither derives one from the
        /// other nor checks that they agree.
        /// </summary>
        public string NGAY_SINH { get; set; }
        public string NAM_SINH {get;set;}
        public string GIOI_TINH {get;set;}
        public string TINH_KS { get; set; }
        public string HUYEN_KS {get;set;}
        public string XA_KS {get;set;}
        public string QUANHE_VOI_CHUHO { get; set; }
        public string CMND {get;set;}
        public string GHI_CHU { get; set; }
        /// <summary>
        /// A public parameterless constructor lets serializers such as XmlSerializer create
        /// instances before setting properties.
        /// </summary>
        public ThanhVienGiaDinh()
        {
            

        }
    }
}
