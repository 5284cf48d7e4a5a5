/*
 * Holds one record of person-related fields as a serializable data contract with no logic. The
 * serializer reads and writes the public properties in the fixed Order values 1 to 21, and callers
 * set and read them directly.
 */
using System;
using System.Runtime.Serialization;

namespace vBHXH.Web.Share.Domain
{
    /// <summary>
    /// The Name and the empty Namespace fix the wire element name apart from the class name and put
    /// the members in no XML namespace, so both ends must use these exact values.
    /// </summary>
    [DataContract(Name = "GiaDinhData", Namespace = "")]
    public class GiaDinhData
    {
        #region BEGIN OF CLASS DECLARATION
            
        #endregion

        #region BEGIN OF PROPERTIES DECLARATIONS

        [DataMember(Order = 1)]
        public virtual string Id { get; set; }

        [DataMember(Order = 2)]
        public virtual string NhanVienId { get; set; }

        [DataMember(Order = 3)]
        public virtual string HoTen { get; set; }

        [DataMember(Order = 4)]
        public virtual string QuanHeId { get; set; }

        [DataMember(Order = 5)]
        public virtual string NgheNghiep { get; set; }

        /// <summary>
        /// Nullable, so an unknown date stays distinct from DateTime.MinValue;
        /// DataContractSerializer writes a null value as an element marked i:nil by default.
        /// </summary>
        [DataMember(Order = 6)]
        public virtual DateTime? NgaySinh { get; set; }

        [DataMember(Order = 7)]
        public virtual bool? PhuThuoc { get; set; }

        [DataMember(Order = 8)]
        public virtual string GhiChu { get; set; }

        [DataMember(Order = 9)]
        public virtual string MaSoBhxh { get; set; }

        [DataMember(Order = 10)]
        public virtual int? GioiTinh { get; set; }

        [DataMember(Order = 11)]
        public virtual string TinhKhaiSinhId { get; set; }

        [DataMember(Order = 12)]
        public virtual string HuyenKhaiSinhId { get; set; }

        [DataMember(Order = 13)]
        public virtual string XaKhaiSinhId { get; set; }

        [DataMember(Order = 14)]
        public virtual string DiaChiChiTiet { get; set; }

        [DataMember(Order = 15)]
        public virtual string Cmnd { get; set; }

        [DataMember(Order = 16)]
        public virtual string SoSoBhxh { get; set; }

        /// <summary>
        /// A plain int rather than int?, so if the member is absent from incoming data it is left
        /// at 0 instead of null.
        /// </summary>
        [DataMember(Order = 17)]
        public virtual int ChiCoNamSinh { get; set; }

        /// <summary>
        /// IsAdd and IsUpdate are separate non-nullable flags that are left false when absent from
        /// incoming data.
        /// </summary>
        [DataMember(Order = 18)]
        public virtual bool IsAdd { get; set; }

        [DataMember(Order = 19)]
        public virtual bool IsUpdate { get; set; }

        [DataMember(Order = 20)]
        public virtual string QuocTich { get; set; }

        [DataMember(Order = 21)]
        public virtual string DanToc { get; set; }

        #endregion
    }
}
