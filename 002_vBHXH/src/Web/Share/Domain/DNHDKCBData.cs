/*
 * Holds one record of text, date, number and flag fields as a plain data contract with no logic of
 * its own: callers set the properties and a data contract serializer writes or reads them. The
 * fixed contract name and empty namespace keep the wire element stable whatever the CLR namespace
 * is, and each member's Order fixes where it appears. Every property is virtual with non-inlined
 * accessors, so a subclass can override any of them.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace vBHXH.Web.Share.Domain
{
    /// <summary>
    /// An empty Namespace means elements carry no XML namespace, and because Name is explicit,
    /// renaming the class leaves the wire name unchanged.
    /// </summary>
    [DataContract(Namespace = "", Name = "DNHDKCBData")]
    public class DNHDKCBData
    {
        /// <summary>
        /// Orders run from 1 to 19 with no gaps or repeats; the serializer emits and expects
        /// elements in this order, so changing a number moves that element for every reader.
        /// </summary>
        [DataMember(Order = 1)]
        public virtual string Id {[MethodImpl(MethodImplOptions.NoInlining)] get;[MethodImpl(MethodImplOptions.NoInlining)] set; }
        [DataMember(Order = 2)]
        public virtual string KyKeKhaiId {[MethodImpl(MethodImplOptions.NoInlining)] get;[MethodImpl(MethodImplOptions.NoInlining)] set; }
        [DataMember(Order = 3)]
        public virtual string SoYTe {[MethodImpl(MethodImplOptions.NoInlining)] get;[MethodImpl(MethodImplOptions.NoInlining)] set; }
        [DataMember(Order = 4)]
        public virtual string CoSoKCB {[MethodImpl(MethodImplOptions.NoInlining)] get;[MethodImpl(MethodImplOptions.NoInlining)] set; }
        [DataMember(Order = 5)]
        public virtual string CongVanSo {[MethodImpl(MethodImplOptions.NoInlining)] get;[MethodImpl(MethodImplOptions.NoInlining)] set; }
        [DataMember(Order = 6)]
        public virtual string GiayPhepHD {[MethodImpl(MethodImplOptions.NoInlining)] get;[MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// Nullable, so an absent or cleared date stays null instead of taking a default.
        /// </summary>
        [DataMember(Order = 7)]
        public virtual DateTime? NgayCapPhep {[MethodImpl(MethodImplOptions.NoInlining)] get;[MethodImpl(MethodImplOptions.NoInlining)] set; }
        [DataMember(Order = 8)]
        public virtual string DiaChi {[MethodImpl(MethodImplOptions.NoInlining)] get;[MethodImpl(MethodImplOptions.NoInlining)] set; }
        [DataMember(Order = 9)]
        public virtual string MaTinh {[MethodImpl(MethodImplOptions.NoInlining)] get;[MethodImpl(MethodImplOptions.NoInlining)] set; }
        [DataMember(Order = 10)]
        public virtual string MaHuyen {[MethodImpl(MethodImplOptions.NoInlining)] get;[MethodImpl(MethodImplOptions.NoInlining)] set; }
        [DataMember(Order = 11)]
        public virtual string MaXa {[MethodImpl(MethodImplOptions.NoInlining)] get;[MethodImpl(MethodImplOptions.NoInlining)] set; }
        [DataMember(Order = 12)]
        public virtual int? NamDeNghi {[MethodImpl(MethodImplOptions.NoInlining)] get;[MethodImpl(MethodImplOptions.NoInlining)] set; }
        [DataMember(Order = 13)]
        public virtual string ThuTruong {[MethodImpl(MethodImplOptions.NoInlining)] get;[MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// Non-nullable, so when the element is missing on read it keeps false.
        /// </summary>
        [DataMember(Order = 14)]
        public virtual bool HasError {[MethodImpl(MethodImplOptions.NoInlining)] get;[MethodImpl(MethodImplOptions.NoInlining)] set; }
        [DataMember(Order = 15)]
        public virtual string DiaDiem {[MethodImpl(MethodImplOptions.NoInlining)] get;[MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// Unlike NgayCapPhep this date cannot be null, so an unset value is written as
        /// DateTime.MinValue.
        /// </summary>
        [DataMember(Order = 16)]
        public virtual DateTime NgayLapHD {[MethodImpl(MethodImplOptions.NoInlining)] get;[MethodImpl(MethodImplOptions.NoInlining)] set; }
        [DataMember(Order = 17)]
        public virtual int? MaCQQL {[MethodImpl(MethodImplOptions.NoInlining)] get;[MethodImpl(MethodImplOptions.NoInlining)] set; }
        [DataMember(Order = 18)]
        public virtual string CongTyId {[MethodImpl(MethodImplOptions.NoInlining)] get;[MethodImpl(MethodImplOptions.NoInlining)] set; }
        [DataMember(Order = 19)]
        public virtual bool IsApp {[MethodImpl(MethodImplOptions.NoInlining)] get;[MethodImpl(MethodImplOptions.NoInlining)] set; }
    }
}
