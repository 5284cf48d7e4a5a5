/*
 * Holds one record as a flat set of 44 public auto-properties that the DataContractSerializer
 * writes and reads, with each property's position fixed by its Order value. The class has no
 * behaviour of its own; callers fill it one property at a time. Every property is virtual, so a
 * subclass can override any accessor. Strings and nullable dates start as null, and bool members
 * start as false until set.
 */
using System;
using System.Runtime.Serialization;

namespace vBHXH.Web.Share.Domain
{
    /// <summary>
    /// Naming the contract explicitly keeps the serialized name from depending on the CLR type
    /// name, and the empty Namespace puts the elements in no XML namespace.
    /// </summary>
    [DataContract(Name = "HsgHsb14DtData", Namespace = "")]
    public class HsgHsb14DtData
    {
        /// <summary>
        /// Order values here run 1 to 44 with no gaps or repeats. Elements are written in this
        /// sequence rather than alphabetically, and the DataContractSerializer expects them back in
        /// the same sequence when reading.
        /// </summary>
        [DataMember(Order = 1)]
        public virtual string Id { get; set; }

        [DataMember(Order = 2)]
        public virtual string KyKeKhaiId { get; set; }

        [DataMember(Order = 3)]
        public virtual string HoTen { get; set; }

        /// <summary>
        /// Nullable, so a date that is never set or sent stays null instead of becoming
        /// DateTime.MinValue.
        /// </summary>
        [DataMember(Order = 4)]
        public virtual DateTime? NgaySinh { get; set; }

        [DataMember(Order = 5)]
        public virtual string GioiTinh { get; set; }

        [DataMember(Order = 6)]
        public virtual string SoDinhDanh { get; set; }

        [DataMember(Order = 7)]
        public virtual string SoCMND { get; set; }

        [DataMember(Order = 8)]
        public virtual DateTime? NgayCap { get; set; }

        [DataMember(Order = 9)]
        public virtual string NoiCap { get; set; }

        [DataMember(Order = 10)]
        public virtual string SDT { get; set; }

        [DataMember(Order = 11)]
        public virtual string DiaChiLH { get; set; }

        [DataMember(Order = 12)]
        public virtual string HoTenUQ { get; set; }

        [DataMember(Order = 13)]
        public virtual DateTime? NgaySinhUQ { get; set; }

        [DataMember(Order = 14)]
        public virtual string GioiTinhUQ { get; set; }

        [DataMember(Order = 15)]
        public virtual string NoiDungYCGQ { get; set; }

        /// <summary>
        /// A plain bool, so a missing element leaves it false; false and not sent cannot be told
        /// apart.
        /// </summary>
        [DataMember(Order = 16)]
        public virtual bool BHXH1Lan { get; set; }

        [DataMember(Order = 17)]
        public virtual bool LuongHuu { get; set; }

        [DataMember(Order = 18)]
        public virtual string TuThangLH { get; set; }

        [DataMember(Order = 19)]
        public virtual string DiaChiNoiNhan { get; set; }

        [DataMember(Order = 20)]
        public virtual string NoiKCBLH { get; set; }

        [DataMember(Order = 21)]
        public virtual bool TroCap1Lan { get; set; }

        [DataMember(Order = 22)]
        public virtual bool ChuyenNoiNhanLH { get; set; }

        [DataMember(Order = 23)]
        public virtual string TuThangNhanLH { get; set; }

        [DataMember(Order = 24)]
        public virtual string DiaChiNhanLH { get; set; }

        [DataMember(Order = 25)]
        public virtual bool ChuyenQLHuongLH { get; set; }

        [DataMember(Order = 26)]
        public virtual string TuThangQLHuongLH { get; set; }

        [DataMember(Order = 27)]
        public virtual string DiaChiQLHuongLH { get; set; }

        [DataMember(Order = 28)]
        public virtual bool HuongLaiLH { get; set; }

        [DataMember(Order = 29)]
        public virtual string NoiKCBHLLH { get; set; }

        [DataMember(Order = 30)]
        public virtual bool NhanThangChuaNhan { get; set; }

        [DataMember(Order = 31)]
        public virtual string NoiKCBNTCN { get; set; }

        [DataMember(Order = 32)]
        public virtual bool YeuCauKhac { get; set; }

        [DataMember(Order = 33)]
        public virtual string NoiDung { get; set; }

        [DataMember(Order = 34)]
        public virtual string HinhThuc { get; set; }

        [DataMember(Order = 35)]
        public virtual string NoiNhan { get; set; }

        [DataMember(Order = 36)]
        public virtual string TenChuTK { get; set; }

        [DataMember(Order = 37)]
        public virtual string SoTK { get; set; }

        [DataMember(Order = 38)]
        public virtual string NganHang { get; set; }

        [DataMember(Order = 39)]
        public virtual string ChiNhanh { get; set; }

        [DataMember(Order = 40)]
        public virtual string SoCMND2 { get; set; }

        /// <summary>
        /// Selected and HasError are data members too, so these flags travel with the serialized
        /// record.
        /// </summary>
        [DataMember(Order = 41)]
        public virtual bool Selected { get; set; }

        [DataMember(Order = 42)]
        public virtual bool HasError { get; set; }

        [DataMember(Order = 43)]
        public virtual string CongTyId { get; set; }

        /// <summary>
        /// Order 44 is the highest value in use, so a member added after this one would take 45.
        /// </summary>
        [DataMember(Order = 44)]
        public virtual bool IsApp { get; set; }
    }
}
