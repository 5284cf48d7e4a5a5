/*
 * Maps a SOAP 1.2 response onto plain classes for System.Xml.Serialization.XmlSerializer to fill.
 * Deserializing Envelopesdk walks Body, then KetQuaXuLyHosoThongTinDonViResponse, then its Result,
 * then Ketqua_tracuu, then the four step elements, each level a nullable reference left null when
 * its element is absent. Header, AppHdr, CmdHdr and ErrorInfo describe the envelope header in a
 * second namespace, but no property of Envelopesdk points at Header. Every leaf value is kept as a
 * raw string, so dates and codes are never parsed or checked here.
 */
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace vBHXH.Models;

/// <summary>
/// XmlRoot only takes effect when this type is itself the root handed to XmlSerializer; nested
/// under Ketqua_tracuudk the element name and namespace come from the XmlElement on its Buoc_4
/// property instead.
/// </summary>
[XmlRoot(ElementName = "Buoc_4", Namespace = "igw.tracuuhoso")]
public class Buoc_4dk
{
    /// <summary>
    /// DebuggerBrowsable Never hides each backing field from debugger variable windows, so only the
    /// public property shows a value; every field in these classes follows the same pattern.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string ngayKetqua;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string maKetqua;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string motaKetqua;

    /// <summary>
    /// The element text is stored unparsed, so any date format passes through and a missing
    /// ngay_ketqua element leaves this null rather than a default date.
    /// </summary>
    [XmlElement(ElementName = "ngay_ketqua", Namespace = "igw.tracuuhoso")]
    public string Ngay_ketqua
    {
        // NoInlining stops the JIT from folding this accessor into its callers, so it stays a
        // separate call; XmlSerializer still reaches it through ordinary property access, and the
        // same attribute sits on every accessor below.
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return ngayKetqua;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            ngayKetqua = value;
        }
    }

    /// <summary>
    /// Holds the step-level code; it is a separate value from the ma_ketqua read at result level,
    /// even though the element name is the same.
    /// </summary>
    [XmlElement(ElementName = "ma_ketqua", Namespace = "igw.tracuuhoso")]
    public string Ma_ketqua
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return maKetqua;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            maKetqua = value;
        }
    }

    [XmlElement(ElementName = "mota_ketqua", Namespace = "igw.tracuuhoso")]
    public string Mota_ketqua
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return motaKetqua;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            motaKetqua = value;
        }
    }
}

/// <summary>
/// Groups the four step results; each property is filled only if an element with exactly that local
/// name and the igw.tracuuhoso namespace appears, otherwise it stays null.
/// </summary>
[XmlRoot(ElementName = "ketqua_tracuu", Namespace = "igw.tracuuhoso")]
public class Ketqua_tracuudk
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Buoc_1dk buoc1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Buoc_2dk buoc2;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Buoc_3dk buoc3;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Buoc_4dk buoc4;

    /// <summary>
    /// The element name Buoc_1 is bound to the type Buoc_1dk, not to the Buoc_1 class declared
    /// below, so changing that class has no effect on what this property receives.
    /// </summary>
    [XmlElement(ElementName = "Buoc_1", Namespace = "igw.tracuuhoso")]
    public Buoc_1dk Buoc_1
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return buoc1;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            buoc1 = value;
        }
    }

    [XmlElement(ElementName = "Buoc_2", Namespace = "igw.tracuuhoso")]
    public Buoc_2dk Buoc_2
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return buoc2;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            buoc2 = value;
        }
    }

    [XmlElement(ElementName = "Buoc_3", Namespace = "igw.tracuuhoso")]
    public Buoc_3dk Buoc_3
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return buoc3;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            buoc3 = value;
        }
    }

    /// <summary>
    /// Buoc_4dk is the shape shown above: a date, a code and a description, all strings.
    /// </summary>
    [XmlElement(ElementName = "Buoc_4", Namespace = "igw.tracuuhoso")]
    public Buoc_4dk Buoc_4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return buoc4;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            buoc4 = value;
        }
    }
}

/// <summary>
/// Carries the overall outcome of the lookup next to the detailed result tree, so a caller can read
/// Ma_ketqua and Mota_ketqua without touching the steps.
/// </summary>
[XmlRoot(ElementName = "KetQuaXuLyHosoThongTinDonViResult", Namespace = "igw.tracuuhoso")]
public class KetQuaXuLyHosoThongTinDonViResult
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string maKetqua;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string motaKetqua;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Ketqua_tracuudk ketquaTracuu;

    /// <summary>
    /// Element names inside one parent are matched by local name and namespace together, so this
    /// ma_ketqua and the one inside Buoc_4dk never collide.
    /// </summary>
    [XmlElement(ElementName = "ma_ketqua", Namespace = "igw.tracuuhoso")]
    public string Ma_ketqua
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return maKetqua;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            maKetqua = value;
        }
    }

    [XmlElement(ElementName = "mota_ketqua", Namespace = "igw.tracuuhoso")]
    public string Mota_ketqua
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return motaKetqua;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            motaKetqua = value;
        }
    }

    /// <summary>
    /// Null whenever the ketqua_tracuu element is missing, for example when only the code and
    /// description are returned, so the step properties must not be read without a null check.
    /// </summary>
    [XmlElement(ElementName = "ketqua_tracuu", Namespace = "igw.tracuuhoso")]
    public Ketqua_tracuudk Ketqua_tracuu
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return ketquaTracuu;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            ketquaTracuu = value;
        }
    }
}

/// <summary>
/// A single-child wrapper that exists only to match the response element nesting between Body and
/// the result.
/// </summary>
[XmlRoot(ElementName = "KetQuaXuLyHosoThongTinDonViResponse", Namespace = "igw.tracuuhoso")]
public class KetQuaXuLyHosoThongTinDonViResponse
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private KetQuaXuLyHosoThongTinDonViResult result;

    [XmlElement(ElementName = "KetQuaXuLyHosoThongTinDonViResult", Namespace = "igw.tracuuhoso")]
    public KetQuaXuLyHosoThongTinDonViResult KetQuaXuLyHosoThongTinDonViResult
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            result = value;
        }
    }
}

/// <summary>
/// The class sits in the SOAP 1.2 envelope namespace while its child property is in igw.tracuuhoso;
/// if either namespace in the input differs even slightly, XmlSerializer throws no exception and
/// the property is simply left null.
/// </summary>
[XmlRoot(ElementName = "Body", Namespace = "http://www.w3.org/2003/05/soap-envelope")]
public class Bodydk
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private KetQuaXuLyHosoThongTinDonViResponse response;

    [XmlElement(ElementName = "KetQuaXuLyHosoThongTinDonViResponse", Namespace = "igw.tracuuhoso")]
    public KetQuaXuLyHosoThongTinDonViResponse KetQuaXuLyHosoThongTinDonViResponse
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return response;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            response = value;
        }
    }
}

/// <summary>
/// The type to construct the XmlSerializer with; because only Body is mapped, a Header element in
/// the input is treated as unknown and skipped, which raises the serializer's UnknownElement event
/// instead of failing.
/// </summary>
[XmlRoot(ElementName = "Envelope", Namespace = "http://www.w3.org/2003/05/soap-envelope")]
public class Envelopesdk
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Bodydk body;

    [XmlElement(ElementName = "Body", Namespace = "http://www.w3.org/2003/05/soap-envelope")]
    public Bodydk Body
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return body;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            body = value;
        }
    }
}

/// <summary>
/// Header fields in the response.register.soa namespace; CreDt and Prty stay strings, so no date or
/// number conversion happens and malformed values load without error.
/// </summary>
[XmlRoot(ElementName = "AppHdr", Namespace = "http://response.register.soa/")]
public class AppHdr
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string from;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string to;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string creDt;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string prty;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string sgntr;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string svcName;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string xmlns;

    /// <summary>
    /// From and To are copied verbatim from the element text; an empty element gives an empty
    /// string, an absent one gives null.
    /// </summary>
    [XmlElement(ElementName = "From", Namespace = "http://response.register.soa/")]
    public string From
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return from;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            from = value;
        }
    }

    [XmlElement(ElementName = "To", Namespace = "http://response.register.soa/")]
    public string To
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return to;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            to = value;
        }
    }

    [XmlElement(ElementName = "CreDt", Namespace = "http://response.register.soa/")]
    public string CreDt
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return creDt;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            creDt = value;
        }
    }

    [XmlElement(ElementName = "Prty", Namespace = "http://response.register.soa/")]
    public string Prty
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return prty;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            prty = value;
        }
    }

    /// <summary>
    /// Sgntr is only held as text here; nothing in these classes checks or computes it.
    /// </summary>
    [XmlElement(ElementName = "Sgntr", Namespace = "http://response.register.soa/")]
    public string Sgntr
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return sgntr;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            sgntr = value;
        }
    }

    [XmlElement(ElementName = "SvcName", Namespace = "http://response.register.soa/")]
    public string SvcName
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return svcName;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            svcName = value;
        }
    }

    /// <summary>
    /// Bound as an attribute, not an element, so a child element named xmlns would not reach this
    /// property.
    /// </summary>
    [XmlAttribute(AttributeName = "xmlns")]
    public string Xmlns
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return xmlns;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            xmlns = value;
        }
    }
}

/// <summary>
/// Error detail nested inside CmdHdr; all three parts are plain strings with no fixed set of codes
/// enforced.
/// </summary>
[XmlRoot(ElementName = "ErrorInfo", Namespace = "http://response.register.soa/")]
public class ErrorInfo
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string srcAppId;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string errorCode;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string errorMessage;

    [XmlElement(ElementName = "SrcAppID", Namespace = "http://response.register.soa/")]
    public string SrcAppID
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return srcAppId;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            srcAppId = value;
        }
    }

    [XmlElement(ElementName = "ErrorCode", Namespace = "http://response.register.soa/")]
    public string ErrorCode
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return errorCode;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            errorCode = value;
        }
    }

    [XmlElement(ElementName = "ErrorMessage", Namespace = "http://response.register.soa/")]
    public string ErrorMessage
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return errorMessage;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            errorMessage = value;
        }
    }
}

/// <summary>
/// Status and the SOA error pair are kept as strings, so any comparison against expected values is
/// left to the caller and is case sensitive when done with ordinary string equality.
/// </summary>
[XmlRoot(ElementName = "CmdHdr", Namespace = "http://response.register.soa/")]
public class CmdHdr
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string status;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string soaErrorCode;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string soaErrorMessage;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private ErrorInfo errorInfo;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string xmlns;

    [XmlElement(ElementName = "Status", Namespace = "http://response.register.soa/")]
    public string Status
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return status;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            status = value;
        }
    }

    [XmlElement(ElementName = "SOAErrorCode", Namespace = "http://response.register.soa/")]
    public string SOAErrorCode
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return soaErrorCode;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            soaErrorCode = value;
        }
    }

    [XmlElement(ElementName = "SOAErrorMessage", Namespace = "http://response.register.soa/")]
    public string SOAErrorMessage
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return soaErrorMessage;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            soaErrorMessage = value;
        }
    }

    /// <summary>
    /// Null when the ErrorInfo element is absent, which a successful response can produce, so guard
    /// before reading SrcAppID or ErrorCode.
    /// </summary>
    [XmlElement(ElementName = "ErrorInfo", Namespace = "http://response.register.soa/")]
    public ErrorInfo ErrorInfo
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return errorInfo;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            errorInfo = value;
        }
    }

    [XmlAttribute(AttributeName = "xmlns")]
    public string Xmlns
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return xmlns;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            xmlns = value;
        }
    }
}

/// <summary>
/// Pairs AppHdr and CmdHdr under the SOAP 1.2 Header element; since Envelopesdk has no property of
/// this type, these values are filled only when a Header node is deserialized with its own
/// XmlSerializer.
/// </summary>
[XmlRoot(ElementName = "Header", Namespace = "http://www.w3.org/2003/05/soap-envelope")]
public class Header
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private AppHdr appHdr;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private CmdHdr cmdHdr;

    [XmlElement(ElementName = "AppHdr", Namespace = "http://response.register.soa/")]
    public AppHdr AppHdr
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return appHdr;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            appHdr = value;
        }
    }

    [XmlElement(ElementName = "CmdHdr", Namespace = "http://response.register.soa/")]
    public CmdHdr CmdHdr
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return cmdHdr;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            cmdHdr = value;
        }
    }
}

/// <summary>
/// Has the same three string elements as Buoc_4dk but is a distinct type, so a mapping change made
/// to one is not picked up by the other.
/// </summary>
[XmlRoot(ElementName = "Buoc_1", Namespace = "igw.tracuuhoso")]
public class Buoc_1
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string ngayKetqua;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string maKetqua;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string motaKetqua;

    /// <summary>
    /// Like the other step classes, the date is held as unparsed text and is null when the element
    /// is missing.
    /// </summary>
    [XmlElement(ElementName = "ngay_ketqua", Namespace = "igw.tracuuhoso")]
    public string Ngay_ketqua
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return ngayKetqua;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            ngayKetqua = value;
        }
    }

    [XmlElement(ElementName = "ma_ketqua", Namespace = "igw.tracuuhoso")]
    public string Ma_ketqua
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return maKetqua;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            maKetqua = value;
        }
    }

    /// <summary>
    /// mota_ketqua holds free text; an element present but empty yields an empty string, not null.
    /// </summary>
    [XmlElement(ElementName = "mota_ketqua", Namespace = "igw.tracuuhoso")]
    public string Mota_ketqua
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return motaKetqua;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            motaKetqua = value;
        }
    }
}
