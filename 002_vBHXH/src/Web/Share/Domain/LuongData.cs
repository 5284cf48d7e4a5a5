/*
 * Serializable salary record for an employee, carrying pay amounts, contract details and validity
 * dates. Equality is defined by pay only: the base-pay option, the base figure it selects and the
 * five allowance amounts. Id, employee, contract, dates, notes and Active are ignored. GetHashCode
 * hashes the same selected fields, so the two stay consistent when records are used as keys or
 * compared for changes.
 */
using System;
using System.Runtime.Serialization;

namespace vBHXH.Web.Share.Domain
{
    /// <summary>
    /// Order fixes the element sequence written by DataContractSerializer. The empty Namespace
    /// leaves the elements without an XML namespace.
    /// </summary>
    [DataContract(Namespace = "")]
    public class LuongData
    {
        [DataMember(Order = 1)]
        public virtual string Id { get; set; }
        [DataMember(Order = 2)]
        public virtual string NhanVienId { get; set; }

        [DataMember(Order = 3)]
        public virtual Decimal? MucLuong { get; set; }
        [DataMember(Order = 4)]
        public virtual Decimal? HeSoLuongCoBan { get; set; }
        [DataMember(Order = 5)]
        public virtual bool TuyChonMucDong { get; set; }

        [DataMember(Order = 6)]
        public virtual Decimal? PhuCapLuong { get; set; }
        [DataMember(Order = 7)]
        public virtual Decimal? CacKhoanBoSung { get; set; }
        [DataMember(Order = 8)]
        public virtual Decimal? PhuCapChucVu { get; set; }
        [DataMember(Order = 9)]
        public virtual Decimal? PhuCapThamNienNghe { get; set; }
        [DataMember(Order = 10)]
        public virtual Decimal? PhuCapThamNienVuotKhung { get; set; }

        [DataMember(Order = 11)]
        public virtual string SoHopDong { get; set; }
        [DataMember(Order = 12)]
        public virtual DateTime? NgayKy { get; set; }
        [DataMember(Order = 13)]
        public virtual string LoaiHopDong { get; set; }

        [DataMember(Order = 14)]
        public virtual DateTime? HieuLucTu { get; set; }
        [DataMember(Order = 15)]
        public virtual DateTime? HieuLucDen { get; set; }
        [DataMember(Order = 16)]
        public virtual string GhiChu { get; set; }
        [DataMember(Order = 17)]
        public virtual DateTime ThoiGianThem { get; set; }
        [DataMember(Order = 18)]
        public virtual bool Active { get; set; }

        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is LuongData))
            {
                return false;
            }
            LuongData incoming = obj as LuongData;
            if (incoming == null) return false;

            // Records that use different bases are never equal, even when every amount matches.
            if (this.TuyChonMucDong != incoming.TuyChonMucDong)
                return false;
            // Only the base chosen by TuyChonMucDong is compared. For example, with TuyChonMucDong
            // true, HeSoLuongCoBan 2.34 on both and MucLuong 5,000,000 versus 6,000,000, the
            // MucLuong difference is ignored and the records are equal if the allowances match.
            // Nullable comparisons treat null == null as true and null against a value as false.
            if ((TuyChonMucDong && HeSoLuongCoBan == incoming.HeSoLuongCoBan
                || !TuyChonMucDong && MucLuong == incoming.MucLuong)
                    && PhuCapChucVu == incoming.PhuCapChucVu
                    && PhuCapThamNienVuotKhung == incoming.PhuCapThamNienVuotKhung
                    && PhuCapThamNienNghe == incoming.PhuCapThamNienNghe
                    && PhuCapLuong == incoming.PhuCapLuong
                    && CacKhoanBoSung == incoming.CacKhoanBoSung)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Built from the fields Equals compares, so equal records share a hash code.
        /// </summary>
        public override int GetHashCode()
        {
            // CoSo takes the same selected base as Equals, so a difference in the ignored base
            // figure does not change the hash.
            return new { TuyChonMucDong, CoSo = TuyChonMucDong ? HeSoLuongCoBan : MucLuong, PhuCapChucVu, PhuCapThamNienVuotKhung,
                PhuCapThamNienNghe, PhuCapLuong, CacKhoanBoSung }.GetHashCode();
        }
    }
}
