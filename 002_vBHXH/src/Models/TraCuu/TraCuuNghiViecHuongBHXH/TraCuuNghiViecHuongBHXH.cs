/*
 * Defines the XmlSerializer shapes for reading a SOAP reply that carries lists of
 * PhuLuc07ViewModel rows. Reading starts at EnvelopeBody. Its two optional children lead through
 * Response and Successful, or through MasoResponse and MasoSuccessful, to a list of the same row
 * type. Payload types sit in the response namespace declared on each type, and EnvelopeBody sits
 * in the SOAP 1.2 envelope namespace. CmdHdr and CmdHdrErrorInfo form a separate root that carries
 * a status and error details. No type holds logic: values arrive as raw strings, and a missing
 * element leaves its property null.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace vBHXH.Models.TraCuu.TraCuuNghiViecHuongBHXH
{
    /// <summary>
    /// Root type for a command header. XmlRoot lets XmlSerializer read it as a standalone document,
    /// and IsNullable = false means no xsi:nil is written for it.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://response.register.soa/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://response.register.soa/", IsNullable = false)]
    [DesignerCategory("code")]
    public class CmdHdr
    {
        private string statusField;
        /// <summary>
        /// No property has an XmlElement attribute, so each element name must equal the property
        /// name exactly, case included, as in SOAErrorCode.
        /// </summary>
        private string sOAErrorCodeField;
        private string sOAErrorMessageField;
        /// <summary>
        /// This stays null when the reply has no ErrorInfo element, so check it before reading
        /// ErrorCode or ErrorMessage.
        /// </summary>
        private CmdHdrErrorInfo errorInfoField;

        public string Status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }

        public string SOAErrorCode
        {
            get
            {
                return this.sOAErrorCodeField;
            }
            set
            {
                this.sOAErrorCodeField = value;
            }
        }

        public string SOAErrorMessage
        {
            get
            {
                return this.sOAErrorMessageField;
            }
            set
            {
                this.sOAErrorMessageField = value;
            }
        }

        public CmdHdrErrorInfo ErrorInfo
        {
            get
            {
                return this.errorInfoField;
            }
            set
            {
                this.errorInfoField = value;
            }
        }
    }

    /// <summary>
    /// Lacks XmlRoot; here it is read as the ErrorInfo child of CmdHdr.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://response.register.soa/")]
    [DesignerCategory("code")]
    public class CmdHdrErrorInfo
    {
        private string srcAppIDField;
        private string errorCodeField;
        private string errorMessageField;

        public string SrcAppID
        {
            get
            {
                return this.srcAppIDField;
            }
            set
            {
                this.srcAppIDField = value;
            }
        }

        public string ErrorCode
        {
            get
            {
                return this.errorCodeField;
            }
            set
            {
                this.errorCodeField = value;
            }
        }

        public string ErrorMessage
        {
            get
            {
                return this.errorMessageField;
            }
            set
            {
                this.errorMessageField = value;
            }
        }
    }
    /// <summary>
    /// Reply for the SeriVaMaso query, reached through EnvelopeBody. It adds one level, the
    /// successful element, above the row list.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://response.register.soa/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://response.register.soa/", IsNullable = false)]
    [DesignerCategory("code")]
    public class Response
    {
        private Successful successfulField;

        /// <summary>
        /// XmlSerializer matches this lower-case property name as the element name. Renaming it to
        /// Successful would stop the element being read and leave the property null.
        /// </summary>
        public Successful successful
        {
            get
            {
                return this.successfulField;
            }
            set
            {
                this.successfulField = value;
            }
        }
    }

    /// <summary>
    /// Holds the rows of the SeriVaMaso reply. MasoSuccessful mirrors it, differing only in the
    /// list element name.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://response.register.soa/")]
    [DesignerCategory("code")]
    public class Successful
    {
        private List<PhuLuc07ViewModel> lstElementField;

        /// <summary>
        /// With no XmlArray attributes, XmlSerializer expects a wrapper element with this name and
        /// one PhuLuc07ViewModel child per row. The list is null when the wrapper is missing, so
        /// guard before iterating.
        /// </summary>
        public List<PhuLuc07ViewModel> TraCuuNghiViecHuongBHXH_SeriVaMasoResult
        {
            get
            {
                return this.lstElementField;
            }
            set
            {
                this.lstElementField = value;
            }
        }
    }

    /// <summary>
    /// One result row, shared by both reply shapes. Every field is a string, so TuNgay, DenNgay,
    /// NgaySinh and NgayChungTu arrive exactly as sent, and no parsing happens here.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://response.register.soa/")]
    [DesignerCategory("code")]
    public class PhuLuc07ViewModel
    {
        private string soSeriField;
        private string maSoBHXHField;
        /// <summary>
        /// Because these are text, comparing them orders by characters, not by date.
        /// </summary>
        private string tuNgayField;
        private string denNgayField;
        private string maTheField;
        private string hoTenField;
        private string ngaySinhField;
        private string gioiTinhField;
        private string tenDonViField;
        private string pPDieuTriField;
        /// <summary>
        /// SoNgayNghi is text too, so convert it before doing arithmetic and expect null when the
        /// element is absent.
        /// </summary>
        private string soNgayNghiField;
        private string hoTenChaField;
        private string hoTenMeField;
        private string nguoiHanhNgheField;
        private string ngayChungTuField;
        /// <summary>
        /// The underscore is part of the name, so the XML element must be So_kcb as well.
        /// </summary>
        private string so_kcbField;
        private string maChungTuField;
        /// <summary>
        /// BenhNganNgay and BenhDaiNgay are independent string elements, and nothing here relates
        /// them to each other or to SoNgayNghi.
        /// </summary>
        private string benhNganNgayField;
        private string benhDaiNgayField;
        private string nguoiDaiDienField;

        public string SoSeri
        {
            get
            {
                return this.soSeriField;
            }
            set
            {
                this.soSeriField = value;
            }
        }

        public string MaSoBHXH
        {
            get
            {
                return this.maSoBHXHField;
            }
            set
            {
                this.maSoBHXHField = value;
            }
        }

        public string TuNgay
        {
            get
            {
                return this.tuNgayField;
            }
            set
            {
                this.tuNgayField = value;
            }
        }

        public string DenNgay
        {
            get
            {
                return this.denNgayField;
            }
            set
            {
                this.denNgayField = value;
            }
        }

        public string MaThe
        {
            get
            {
                return this.maTheField;
            }
            set
            {
                this.maTheField = value;
            }
        }

        public string HoTen
        {
            get
            {
                return this.hoTenField;
            }
            set
            {
                this.hoTenField = value;
            }
        }

        public string NgaySinh
        {
            get
            {
                return this.ngaySinhField;
            }
            set
            {
                this.ngaySinhField = value;
            }
        }

        public string GioiTinh
        {
            get
            {
                return this.gioiTinhField;
            }
            set
            {
                this.gioiTinhField = value;
            }
        }


        public string TenDonVi
        {
            get
            {
                return this.tenDonViField;
            }
            set
            {
                this.tenDonViField = value;
            }
        }

        public string PPDieuTri
        {
            get
            {
                return this.pPDieuTriField;
            }
            set
            {
                this.pPDieuTriField = value;
            }
        }

        public string SoNgayNghi
        {
            get
            {
                return this.soNgayNghiField;
            }
            set
            {
                this.soNgayNghiField = value;
            }
        }

        public string HoTenCha
        {
            get
            {
                return this.hoTenChaField;
            }
            set
            {
                this.hoTenChaField = value;
            }
        }

        public string HoTenMe
        {
            get
            {
                return this.hoTenMeField;
            }
            set
            {
                this.hoTenMeField = value;
            }
        }

        public string NguoiHanhNghe
        {
            get
            {
                return this.nguoiHanhNgheField;
            }
            set
            {
                this.nguoiHanhNgheField = value;
            }
        }

        public string NgayChungTu
        {
            get
            {
                return this.ngayChungTuField;
            }
            set
            {
                this.ngayChungTuField = value;
            }
        }
        public string So_kcb
        {
            get
            {
                return this.so_kcbField;
            }
            set
            {
                this.so_kcbField = value;
            }
        }
        public string MaChungTu
        {
            get
            {
                return this.maChungTuField;
            }
            set
            {
                this.maChungTuField = value;
            }
        }
        public string BenhNganNgay
        {
            get
            {
                return this.benhNganNgayField;
            }
            set
            {
                this.benhNganNgayField = value;
            }
        }
        public string BenhDaiNgay
        {
            get
            {
                return this.benhDaiNgayField;
            }
            set
            {
                this.benhDaiNgayField = value;
            }
        }
        public string NguoiDaiDien
        {
            get
            {
                return this.nguoiDaiDienField;
            }
            set
            {
                this.nguoiDaiDienField = value;
            }
        }
    }
    /// <summary>
    /// Content of the SOAP Body, matched in the envelope namespace. Each property is filled only
    /// when its element appears, so which one is non-null shows which reply arrived.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.w3.org/2003/05/soap-envelope")]
    [DesignerCategory("code")]
    public class EnvelopeBody
    {
        /// <summary>
        /// Either field may be null. The two types differ only in the name of their list element.
        /// </summary>
        private Response eIS_TraCuuNghiViecHuongBHXH_SeriVaMasoResponseField;
        
        private MasoResponse eIS_TraCuuNghiViecHuongBHXH_MasoResponseField;

        /// <summary>
        /// The namespace override is required. Without it the child would inherit the envelope
        /// namespace, the response element would not match, and this property would stay null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://response.register.soa/")]
        public Response EIS_TraCuuNghiViecHuongBHXH_SeriVaMasoResponse
        {
            get
            {
                return this.eIS_TraCuuNghiViecHuongBHXH_SeriVaMasoResponseField;
            }
            set
            {
                this.eIS_TraCuuNghiViecHuongBHXH_SeriVaMasoResponseField = value;
            }
        }

        /// <summary>
        /// Same namespace rule as above, applied to the Maso reply.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://response.register.soa/")]
        public MasoResponse EIS_TraCuuNghiViecHuongBHXH_MasoResponse
        {
            get
            {
                return this.eIS_TraCuuNghiViecHuongBHXH_MasoResponseField;
            }
            set
            {
                this.eIS_TraCuuNghiViecHuongBHXH_MasoResponseField = value;
            }
        }
    }
    /// <summary>
    /// Counterpart of Response for the Maso reply, with its own root attribute in the response
    /// namespace.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://response.register.soa/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://response.register.soa/", IsNullable = false)]
    [DesignerCategory("code")]
    public class MasoResponse
    {
        private MasoSuccessful successfulField;

        /// <summary>
        /// Also named successful in lower case, and it must keep matching the element name.
        /// </summary>
        public MasoSuccessful successful
        {
            get
            {
                return this.successfulField;
            }
            set
            {
                this.successfulField = value;
            }
        }
    }

    /// <summary>
    /// Differs from Successful only in the name of its list property.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://response.register.soa/")]
    [DesignerCategory("code")]
    public class MasoSuccessful
    {
        private List<PhuLuc07ViewModel> lstElementField;

        /// <summary>
        /// Expects a TraCuuNghiViecHuongBHXH_MasoResult wrapper holding PhuLuc07ViewModel children,
        /// and is null when that wrapper is absent.
        /// </summary>
        public List<PhuLuc07ViewModel> TraCuuNghiViecHuongBHXH_MasoResult
        {
            get
            {
                return this.lstElementField;
            }
            set
            {
                this.lstElementField = value;
            }
        }
    }
}
