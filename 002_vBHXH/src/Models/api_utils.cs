/*
 * Maps a SOAP-style XML response onto objects for XmlSerializer: Headerdk wraps an application
 * header (AppHdrdk) and a command header (CmdHdrdk), whose status and error fields report the
 * outcome, while Buoc_1dk to Buoc_3dk each hold a date, code and description for one result. Every
 * element name and namespace must match the incoming XML exactly, or the serializer leaves that
 * property null instead of failing. All values, including dates and codes, stay strings and are
 * not parsed here.
 */
using System.Xml.Serialization;

namespace vBHXH.Models
{
    /// <summary>
    /// The XmlRoot name and namespace apply only when this class is deserialized as the document
    /// root. When it is nested under Headerdk, the XmlElement attribute on that property decides
    /// which element binds.
    /// </summary>
    [XmlRoot(ElementName = "AppHdr", Namespace = "http://response.register.soa/")]
    public class AppHdrdk
    {

        [XmlElement(ElementName = "From", Namespace = "http://response.register.soa/")]
        public string From { get; set; }

        [XmlElement(ElementName = "To", Namespace = "http://response.register.soa/")]
        public string To { get; set; }

        [XmlElement(ElementName = "CreDt", Namespace = "http://response.register.soa/")]
        public string CreDt { get; set; }

        [XmlElement(ElementName = "Prty", Namespace = "http://response.register.soa/")]
        public string Prty { get; set; }

        [XmlElement(ElementName = "Sgntr", Namespace = "http://response.register.soa/")]
        public string Sgntr { get; set; }

        [XmlElement(ElementName = "SvcName", Namespace = "http://response.register.soa/")]
        public string SvcName { get; set; }

        [XmlAttribute(AttributeName = "xmlns")]
        public string Xmlns { get; set; }
    }

    [XmlRoot(ElementName = "ErrorInfo", Namespace = "http://response.register.soa/")]
    public class ErrorInfodk
    {

        [XmlElement(ElementName = "SrcAppID", Namespace = "http://response.register.soa/")]
        public string SrcAppID { get; set; }

        [XmlElement(ElementName = "ErrorCode", Namespace = "http://response.register.soa/")]
        public string ErrorCode { get; set; }

        [XmlElement(ElementName = "ErrorMessage", Namespace = "http://response.register.soa/")]
        public string ErrorMessage { get; set; }
    }

    [XmlRoot(ElementName = "CmdHdr", Namespace = "http://response.register.soa/")]
    public class CmdHdrdk
    {

        /// <summary>
        /// Status and the two SOA error fields arrive as plain text, so callers must compare them
        /// as strings rather than numbers.
        /// </summary>
        [XmlElement(ElementName = "Status", Namespace = "http://response.register.soa/")]
        public string Status { get; set; }

        [XmlElement(ElementName = "SOAErrorCode", Namespace = "http://response.register.soa/")]
        public string SOAErrorCode { get; set; }

        [XmlElement(ElementName = "SOAErrorMessage", Namespace = "http://response.register.soa/")]
        public string SOAErrorMessage { get; set; }

        [XmlElement(ElementName = "ErrorInfo", Namespace = "http://response.register.soa/")]
        public ErrorInfo ErrorInfo { get; set; }

        [XmlAttribute(AttributeName = "xmlns")]
        public string Xmlns { get; set; }
    }

    /// <summary>
    /// The header element sits in a different namespace from its children, so each child property
    /// names the response namespace itself. Dropping it would leave AppHdr and CmdHdr unbound.
    /// </summary>
    [XmlRoot(ElementName = "Header", Namespace = "http://www.w3.org/2003/05/soap-envelope")]
    public class Headerdk
    {

        [XmlElement(ElementName = "AppHdr", Namespace = "http://response.register.soa/")]
        public AppHdrdk AppHdr { get; set; }

        [XmlElement(ElementName = "CmdHdr", Namespace = "http://response.register.soa/")]
        public CmdHdrdk CmdHdr { get; set; }
    }

    /// <summary>
    /// Buoc_1dk, Buoc_2dk and Buoc_3dk share the same three fields and differ only in root element
    /// name. As a root, a fragment therefore binds only to the class whose name it carries.
    /// </summary>
    [XmlRoot(ElementName = "Buoc_1", Namespace = "igw.tracuuhoso")]
    public class Buoc_1dk
    {

        /// <summary>
        /// ngay_ketqua is kept as raw text; no date format is assumed or checked.
        /// </summary>
        [XmlElement(ElementName = "ngay_ketqua", Namespace = "igw.tracuuhoso")]
        public string Ngay_ketqua { get; set; }

        [XmlElement(ElementName = "ma_ketqua", Namespace = "igw.tracuuhoso")]
        public string Ma_ketqua { get; set; }

        [XmlElement(ElementName = "mota_ketqua", Namespace = "igw.tracuuhoso")]
        public string Mota_ketqua { get; set; }
    }

    [XmlRoot(ElementName = "Buoc_2", Namespace = "igw.tracuuhoso")]
    public class Buoc_2dk
    {

        [XmlElement(ElementName = "ngay_ketqua", Namespace = "igw.tracuuhoso")]
        public string Ngay_ketqua { get; set; }

        [XmlElement(ElementName = "ma_ketqua", Namespace = "igw.tracuuhoso")]
        public string Ma_ketqua { get; set; }

        [XmlElement(ElementName = "mota_ketqua", Namespace = "igw.tracuuhoso")]
        public string Mota_ketqua { get; set; }
    }

    [XmlRoot(ElementName = "Buoc_3", Namespace = "igw.tracuuhoso")]
    public class Buoc_3dk
    {

        [XmlElement(ElementName = "ngay_ketqua", Namespace = "igw.tracuuhoso")]
        public string Ngay_ketqua { get; set; }

        [XmlElement(ElementName = "ma_ketqua", Namespace = "igw.tracuuhoso")]
        public string Ma_ketqua { get; set; }

        [XmlElement(ElementName = "mota_ketqua", Namespace = "igw.tracuuhoso")]
        public string Mota_ketqua { get; set; }
    }
}
