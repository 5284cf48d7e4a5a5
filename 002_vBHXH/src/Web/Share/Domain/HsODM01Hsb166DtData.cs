using System.Runtime.Serialization;

namespace vBHXH.Web.Share.Domain
{
    /// <summary>
    /// The hs_M01_HSB_166_dt rows of Loai 1, the sickness (OD) claims; same columns as HsDSM01Hsb166DtData,
    /// uploaded as a record set of their own.
    /// </summary>
    [DataContract(Name = "HsODM01Hsb166DtData", Namespace = "")]
    public class HsODM01Hsb166DtData : HsDSM01Hsb166DtData
    {
    }
}
