/*
 * Maps XML responses from SOAP 1.2 services onto plain classes for XmlSerializer. There are two
 * envelope shapes. Envelopes leads through Body and KetQuaTiepNhanHosoResponse to a result holding
 * a code, a description and a Ketqua_tracuu of per-step records. Envelopes2 leads through Body2 to
 * a TST_TTTraCuuResponse whose successful element holds a DataThongTinHGD and an error code. The
 * types hold no logic and share no state; each property only names the XML element or attribute
 * and the namespace it binds to, and an element missing from the input, or present under another
 * namespace, leaves its property null.
 */
using System.Xml;
using System.Xml.Serialization;

namespace vBHXH.Models
{
    /// <summary>
    /// Holds one step record as three raw strings with nothing parsed, so a date or code arrives
    /// exactly as its text and any conversion is up to the caller.
    /// </summary>
    [XmlRoot(ElementName = "Buoc_2", Namespace = "igw.tracuuhoso")]
    public class Buoc_2
    {
        [XmlElement(ElementName = "ngay_ketqua", Namespace = "igw.tracuuhoso")]
        public string Ngay_ketqua
        {
            get; set;
        }
        [XmlElement(ElementName = "ma_ketqua", Namespace = "igw.tracuuhoso")]
        public string Ma_ketqua
        {
            get; set;
        }
        [XmlElement(ElementName = "mota_ketqua", Namespace = "igw.tracuuhoso")]
        public string Mota_ketqua
        {
            get; set;
        }
    }

    /// <summary>
    /// Same shape as Buoc_2; only the bound element name differs, so a change to one step's fields
    /// has to be repeated in the other step classes.
    /// </summary>
    [XmlRoot(ElementName = "Buoc_3", Namespace = "igw.tracuuhoso")]
    public class Buoc_3
    {
        [XmlElement(ElementName = "ngay_ketqua", Namespace = "igw.tracuuhoso")]
        public string Ngay_ketqua
        {
            get; set;
        }
        [XmlElement(ElementName = "ma_ketqua", Namespace = "igw.tracuuhoso")]
        public string Ma_ketqua
        {
            get; set;
        }
        [XmlElement(ElementName = "mota_ketqua", Namespace = "igw.tracuuhoso")]
        public string Mota_ketqua
        {
            get; set;
        }
    }

    [XmlRoot(ElementName = "Buoc_4", Namespace = "igw.tracuuhoso")]
    public class Buoc_4
    {
        [XmlElement(ElementName = "ngay_ketqua", Namespace = "igw.tracuuhoso")]
        public string Ngay_ketqua
        {
            get; set;
        }
        [XmlElement(ElementName = "ma_ketqua", Namespace = "igw.tracuuhoso")]
        public string Ma_ketqua
        {
            get; set;
        }
        [XmlElement(ElementName = "mota_ketqua", Namespace = "igw.tracuuhoso")]
        public string Mota_ketqua
        {
            get; set;
        }
    }

    /// <summary>
    /// Each step is a separate optional child element, so any step absent from the XML leaves its
    /// property null and readers should check each one before use.
    /// </summary>
    [XmlRoot(ElementName = "ketqua_tracuu", Namespace = "igw.tracuuhoso")]
    public class Ketqua_tracuu
    {
        [XmlElement(ElementName = "Buoc_1", Namespace = "igw.tracuuhoso")]
        public Buoc_1 Buoc_1
        {
            get; set;
        }
        [XmlElement(ElementName = "Buoc_2", Namespace = "igw.tracuuhoso")]
        public Buoc_2 Buoc_2
        {
            get; set;
        }
        [XmlElement(ElementName = "Buoc_3", Namespace = "igw.tracuuhoso")]
        public Buoc_3 Buoc_3
        {
            get; set;
        }
        [XmlElement(ElementName = "Buoc_4", Namespace = "igw.tracuuhoso")]
        public Buoc_4 Buoc_4
        {
            get; set;
        }
    }

    /// <summary>
    /// XmlRoot only counts when this type is the top of a deserialization; when reached through
    /// KetQuaTiepNhanHosoResponse, the name and namespace on that parent property decide the match.
    /// </summary>
    [XmlRoot(ElementName = "KetQuaTiepNhanHosoResult", Namespace = "http://response.register.soa/")]
    public class KetQuaTiepNhanHosoResult
    {
        [XmlElement(ElementName = "ma_ketqua", Namespace = "igw.tracuuhoso")]
        public string Ma_ketqua
        {
            get; set;
        }
        [XmlElement(ElementName = "mota_ketqua", Namespace = "igw.tracuuhoso")]
        public string Mota_ketqua
        {
            get; set;
        }
        [XmlElement(ElementName = "ketqua_tracuu", Namespace = "igw.tracuuhoso")]
        public Ketqua_tracuu Ketqua_tracuu
        {
            get; set;
        }
    }

    [XmlRoot(ElementName = "KetQuaTiepNhanHosoResponse", Namespace = "igw.tracuuhoso")]
    public class KetQuaTiepNhanHosoResponse
    {
        [XmlElement(ElementName = "KetQuaTiepNhanHosoResult", Namespace = "igw.tracuuhoso")]
        public KetQuaTiepNhanHosoResult KetQuaTiepNhanHosoResult
        {
            get; set;
        }
    }

    [XmlRoot(ElementName = "Body", Namespace = "http://www.w3.org/2003/05/soap-envelope")]
    public class Body
    {
        [XmlElement(ElementName = "KetQuaTiepNhanHosoResponse", Namespace = "igw.tracuuhoso")]
        public KetQuaTiepNhanHosoResponse KetQuaTiepNhanHosoResponse
        {
            get; set;
        }
    }

    /// <summary>
    /// Envelopes and Envelopes2 bind the same root element and namespace, so the XML alone does not
    /// choose between them; the caller picks the type for the response it expects, and a Body that
    /// does not fit that type leaves the nested properties null.
    /// </summary>
    [XmlRoot(ElementName = "Envelope", Namespace = "http://www.w3.org/2003/05/soap-envelope")]
    public class Envelopes
    {
        [XmlElement(ElementName = "Body", Namespace = "http://www.w3.org/2003/05/soap-envelope")]
        public Body Body
        {
            get; set;
        }
    }

    /// <summary>
    /// With no namespace on its XmlRoot, this type matches a root element only when that element is
    /// in no namespace.
    /// </summary>
    [XmlRoot(ElementName = "TST_GetMaSoBhxhTheoTieuChiResponse")]
    public class TST_TTMaSoBHResponse
    {
        [XmlElement(ElementName = "successful", Namespace = "http://response.register.soa/")]
        public Successful Successful
        {
            get; set;
        }
    }

    /// <summary>
    /// Successfull binds the same element name and namespace but carries a DataThongTinHGD instead
    /// of maSoBhxh and trangThai, so the two classes cannot stand in for each other.
    /// </summary>
    [XmlRoot(ElementName = "successful", Namespace = "http://response.register.soa/")]
    public class Successful
    {
        [XmlElement(ElementName = "maSoBhxh", Namespace = "http://response.register.soa/")]
        public string MaSoBhxh
        {
            get; set;
        }
        [XmlElement(ElementName = "trangThai", Namespace = "http://response.register.soa/")]
        public string TrangThai
        {
            get; set;
        }
        [XmlElement(ElementName = "errorCode", Namespace = "http://response.register.soa/")]
        public string ErrorCode
        {
            get; set;
        }
        [XmlAttribute(AttributeName = "xmlns")]
        public string Xmlns
        {
            get; set;
        }
    }

    /// <summary>
    /// Unlike Envelopes, this shape also binds a Header element and reads the Body as Body2.
    /// </summary>
    [XmlRoot(ElementName = "Envelope", Namespace = "http://www.w3.org/2003/05/soap-envelope")]
    public class Envelopes2
    {
        [XmlElement(ElementName = "Header", Namespace = "http://www.w3.org/2003/05/soap-envelope")]
        public Header Header
        {
            get; set;
        }
        [XmlElement(ElementName = "Body", Namespace = "http://www.w3.org/2003/05/soap-envelope")]
        public Body2 Body
        {
            get; set;
        }
        /// <summary>
        /// The attribute sits in the reserved namespace for namespace declarations, so it refers to
        /// an xmlns:env declaration on the Envelope element rather than to envelope data.
        /// </summary>
        [XmlAttribute(AttributeName = "env", Namespace = "http://www.w3.org/2000/xmlns/")]
        public string Env
        {
            get; set;
        }
    }

    [XmlRoot(ElementName = "Body", Namespace = "http://www.w3.org/2003/05/soap-envelope")]
    public class Body2
    {
        [XmlElement(ElementName = "TST_GetTraCuuTtHgdByMaSoBhxhResponse")]
        public TST_TTTraCuuResponse TST_TTTraCuuResponse
        {
            get; set;
        }
    }

    [XmlRoot(ElementName = "TST_GetTraCuuTtHgdByMaSoBhxhResponse", Namespace = "http://response.register.soa/")]
    public class TST_TTTraCuuResponse
    {
        [XmlElement(ElementName = "successful", Namespace = "http://response.register.soa/")]
        public Successfull Successful
        {
            get; set;
        }
    }

    /// <summary>
    /// ErrorCode stays text here as in Successful, so callers compare it as a string rather than as
    /// a number.
    /// </summary>
    [XmlRoot(ElementName = "successful", Namespace = "http://response.register.soa/")]
    public class Successfull
    {
        [XmlElement(ElementName = "dataThongTinHgd", Namespace = "http://response.register.soa/")]
        public DataThongTinHGD DataThongTinHgd
        {
            get; set;
        }
        [XmlElement(ElementName = "errorCode", Namespace = "http://response.register.soa/")]
        public string ErrorCode
        {
            get; set;
        }
    }
}
