/*
 * Carries the header of one M01 HSB 166 declaration for upload. It follows the same data-contract
 * rules as the detail rows: Order 1 to 19, an empty namespace, property names as element names,
 * and CongTyId and IsApp last.
 */
using System.Runtime.Serialization;

namespace vBHXH.Web.Share.Domain
{
    /// <summary>
    /// One hs_M01_HSB_166_ms row as the cloud synchronisation (FrmSynchronize) uploads it: the row's own
    /// columns, its ID and declaration (IdRef) as text, and the company it belongs to.
    /// </summary>
    [DataContract(Name = "HsM01Hsb166MsData", Namespace = "")]
    public class HsM01Hsb166MsData
    {
        [DataMember(Order = 1)]
        public virtual string Id { get; set; }

        [DataMember(Order = 2)]
        public virtual string KyKeKhaiId { get; set; }

        /// <summary>
        /// Dot, Thang and Nam are strings, so the period is sent as set, with no check here that it
        /// is a valid month or year.
        /// </summary>
        [DataMember(Order = 3)]
        public virtual string Dot { get; set; }

        [DataMember(Order = 4)]
        public virtual string Thang { get; set; }

        [DataMember(Order = 5)]
        public virtual string Nam { get; set; }

        [DataMember(Order = 6)]
        public virtual string MaDonVi { get; set; }

        [DataMember(Order = 7)]
        public virtual string SoDienThoai { get; set; }

        [DataMember(Order = 8)]
        public virtual string SoTaiKhoan { get; set; }

        [DataMember(Order = 9)]
        public virtual string MoTai { get; set; }

        [DataMember(Order = 10)]
        public virtual string ChiNhanh { get; set; }

        /// <summary>
        /// OD, TS and DS are non-nullable ints, written for every header and 0 when unset. Nothing
        /// here ties them to the detail rows.
        /// </summary>
        [DataMember(Order = 11)]
        public virtual int OD { get; set; }

        [DataMember(Order = 12)]
        public virtual int TS { get; set; }

        [DataMember(Order = 13)]
        public virtual int DS { get; set; }

        [DataMember(Order = 14)]
        public virtual string ThuTruongDonVi { get; set; }

        [DataMember(Order = 15)]
        public virtual string LyDoNopCham { get; set; }

        [DataMember(Order = 16)]
        public virtual string ThuTuc { get; set; }

        /// <summary>
        /// KemHoSoGiay is an int rather than a bool, so any number can be sent, and it is 0 when
        /// not set.
        /// </summary>
        [DataMember(Order = 17)]
        public virtual int KemHoSoGiay { get; set; }

        [DataMember(Order = 18)]
        public virtual string CongTyId { get; set; }

        [DataMember(Order = 19)]
        public virtual bool IsApp { get; set; }
    }
}
