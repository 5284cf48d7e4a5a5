/*
 * Serializable record exchanged through DataContractSerializer. Only properties marked DataMember
 * travel, in their Order sequence, under the contract name ThanhVienData with an empty XML
 * namespace. Every property is virtual, and the class holds no logic or validation.
 */
using System;

using System.Runtime.Serialization;
using System.ServiceModel;

namespace vBHXH.Web.Share.Domain
{
    /// <summary>
    /// The fixed Name and empty Namespace keep the serialized element name independent of the CLR
    /// class name and namespace.
    /// </summary>
    [DataContract(Name = "ThanhVienData", Namespace = "")]
    public class ThanhVienData
    {
        /// <summary>
        /// Order values run from 1 to 26, and members are written in that order, so changing a
        /// number reorders the serialized output.
        /// </summary>
        [DataMember(Order = 1)]
        public virtual string Id { get; set; } // id   

        [DataMember(Order = 2)]
        public virtual string KyKeKhaiId { get; set; } // kykhaiid  

        [DataMember(Order = 3)]
        public virtual string HoTen { get; set; } // Hoten  

        [DataMember(Order = 4)]
        public virtual string MaSoBhxh { get; set; } // MaSoBHXH  

        /// <summary>
        /// Kept separately from NgaySinhString; nothing in this class keeps the date and its string
        /// form in step.
        /// </summary>
        [DataMember(Order = 5)]
        public virtual Nullable<DateTime> NgaySinh { get; set; } // NgaySinh  

        /// <summary>
        /// Nullable like NgaySinh, and likewise independent of GioiTinhString.
        /// </summary>
        [DataMember(Order = 6)]
        public virtual Nullable<int> GioiTinh { get; set; } // GioiTinh  

        [DataMember(Order = 7)]
        public virtual string KhaiSinhTinhId { get; set; } // KhaiSinhTinhID  

        [DataMember(Order = 8)]
        public virtual string KhaiSinhHuyenId { get; set; } // KhaiSinhHuyenId  

        [DataMember(Order = 9)]
        public virtual string KhaiSinhXaId { get; set; } // KhaiSinhXaID  

        [DataMember(Order = 10)]
        public virtual string MoiQuanHe { get; set; } // MoiQuanHe  

        [DataMember(Order = 11)]
        public virtual string Cmnd { get; set; } // cmnd  

        [DataMember(Order = 12)]
        public virtual string GhiChu { get; set; } // GhiChu  

        [DataMember(Order = 13)]
        public virtual int ChiCoNamSinh { get; set; } // ChiCoNamSinh  

        [DataMember(Order = 14)]
        public virtual bool LaNguoiThamGia { get; set; } // LaNguoiThamGia  

        [DataMember(Order = 15)]
        public virtual string Tk01LienKetId { get; set; } // TK01LienKetId  

        [DataMember(Order = 16)]
        public virtual string GiaDinhId { get; set; } // GiaDinhId  

        [DataMember(Order = 17)]
        public virtual bool Selected { get; set; } // Selected  

        [DataMember(Order = 18)]
        public virtual string NoiCapGiayKhaiSinh { get; set; } // NoiCapGiayKhaiSinh  

        [DataMember(Order = 19)]
        public virtual string NgaySinhString { get; set; } // NgaySinhString  

        [DataMember(Order = 20)]
        public virtual string GioiTinhString { get; set; } // GioiTinhString  

        [DataMember(Order = 21)]
        public virtual int Stt { get; set; } // stt  

        [DataMember(Order = 22)]
        public virtual string QuocTich { get; set; } // QuocTich  

        [DataMember(Order = 23)]
        public virtual string DanToc { get; set; } // DanToc  

        [DataMember(Order = 24)]
        public virtual string DiaChiKhaiSinh { get; set; } // DiaChiKhaiSinh
        /// <summary>
        /// Has no DataMember attribute, so it is never serialized and reads back as false after
        /// deserialization.
        /// </summary>
        public virtual bool HasError { get; set; }
        [DataMember(Order = 25)]
        public virtual string CongTyId { get; set; } // CongTyId 
        [DataMember(Order = 26)]
        public virtual bool IsApp { get; set; } // IsApp
        /// <summary>
        /// DataContractSerializer does not run constructors when deserializing, so any setup placed
        /// here would be skipped on that path.
        /// </summary>
        public ThanhVienData()
        {
        }
    }
}
