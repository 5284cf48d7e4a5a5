using System.Collections.Generic;

namespace vBHXH.Frm
{
    /// <summary>
    /// Issuers (names as LocDauVN.LD writes them) whose certificate FService accepts on its issuer alone. None ships:
    /// such a certificate is accepted only through the tax-code, serial, expiry and revocation checks.
    /// </summary>
    public static class Organizations
    {
        public static readonly List<string> List = new List<string>();
    }

    /// <summary>Font the registration documents are written in (DK_IVAN's suspension declaration).</summary>
    public static class HtmlConvert
    {
        public const string FontFamilyName = "Times New Roman";
    }

    /// <summary>Endings of the files of a registration change (FDangKySDThayDoi): the generated message and the signed declaration.</summary>
    public static class NameFExtension
    {
        public const string toKhaiThongDiepChung = ".tdc";
        public const string toKhaiXML = ".xml";
    }
}
