/*
 * Maps one XML record for reading or writing with XmlSerializer. The root and every child element
 * share the same response namespace. Each element becomes a string property with no conversion or
 * validation, and an absent element leaves its property null.
 */
using System.Xml.Serialization;

namespace vBHXH.Models
{
    [XmlRoot(ElementName="dataThongTinHgd", Namespace="http://response.register.soa/")]
    public class DataThongTinHGD {
        [XmlElement(ElementName="hoTen", Namespace="http://response.register.soa/")]
        public string HoTen { get; set; }
        [XmlElement(ElementName="soSoCu", Namespace="http://response.register.soa/")]
        public string SoSoCu { get; set; }
        /// <summary>
        /// The date of birth stays a raw string, so whatever format the XML carries passes through
        /// unparsed.
        /// </summary>
        [XmlElement(ElementName="ngaySinh", Namespace="http://response.register.soa/")]
        public string NgaySinh { get; set; }
        [XmlElement(ElementName="loaiNgaySinh", Namespace="http://response.register.soa/")]
        public string CCNS { get; set; }
        [XmlElement(ElementName="gioiTinh", Namespace="http://response.register.soa/")]
        public string GioiTinh { get; set; }
        [XmlElement(ElementName="maTinhKs", Namespace="http://response.register.soa/")]
        public string MaTinh_KS { get; set; }
        [XmlElement(ElementName="maHuyenKs", Namespace="http://response.register.soa/")]
        public string MaHuyen_KS { get; set; }
        [XmlElement(ElementName="maXaKs", Namespace="http://response.register.soa/")]
        public string MaXa_KS { get; set; }
        [XmlElement(ElementName="trangThai", Namespace="http://response.register.soa/")]
        public string TrangThai { get; set; }
    }
}
