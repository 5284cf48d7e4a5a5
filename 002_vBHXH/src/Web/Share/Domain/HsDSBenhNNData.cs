/*
 * Holds one record with identifiers, two optional dates, a text field and an optional count as a
 * plain data contract, written and read under the fixed name HsDSBenhNNData with no XML namespace
 * and in ascending member Order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace vBHXH.Web.Share.Domain
{
    [DataContract(Namespace = "", Name = "HsDSBenhNNData")]
    public class HsDSBenhNNData
    {
        [DataMember(Order = 1)]
        public virtual string Id {[MethodImpl(MethodImplOptions.NoInlining)] get;[MethodImpl(MethodImplOptions.NoInlining)] set; }
        [DataMember(Order = 2)]
        public virtual string KyKeKhaiId {[MethodImpl(MethodImplOptions.NoInlining)] get;[MethodImpl(MethodImplOptions.NoInlining)] set; }
        [DataMember(Order = 3)]
        public virtual DateTime? Ngay {[MethodImpl(MethodImplOptions.NoInlining)] get;[MethodImpl(MethodImplOptions.NoInlining)] set; }
        [DataMember(Order = 4)]
        public virtual string GiayKham_So {[MethodImpl(MethodImplOptions.NoInlining)] get;[MethodImpl(MethodImplOptions.NoInlining)] set; }
        [DataMember(Order = 5)]
        public virtual DateTime? GiayKham_Ngay {[MethodImpl(MethodImplOptions.NoInlining)] get;[MethodImpl(MethodImplOptions.NoInlining)] set; }
        [DataMember(Order = 6)]
        public virtual string NoiCap {[MethodImpl(MethodImplOptions.NoInlining)] get;[MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// Nullable so that a missing count stays null and remains distinct from an explicit 0.
        /// </summary>
        [DataMember(Order = 7)]
        public virtual int? SoLanBiBenh {[MethodImpl(MethodImplOptions.NoInlining)] get;[MethodImpl(MethodImplOptions.NoInlining)] set; }
        [DataMember(Order = 8)]
        public virtual string CongTyId {[MethodImpl(MethodImplOptions.NoInlining)] get;[MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// The only member here that cannot hold null; it stays false when not set or not present
        /// on read.
        /// </summary>
        [DataMember(Order = 9)]
        public virtual bool IsApp {[MethodImpl(MethodImplOptions.NoInlining)] get;[MethodImpl(MethodImplOptions.NoInlining)] set; }
    }
}
