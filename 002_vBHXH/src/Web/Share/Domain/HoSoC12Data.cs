/*
 * Carries one record of identifiers, a file name and path, and month and year values as a plain
 * data contract with no logic, written and read under the fixed name HoSoC12Data with no XML
 * namespace and in ascending member Order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace vBHXH.Web.Share.Domain
{
    [DataContract(Namespace = "", Name = "HoSoC12Data")]
    public class HoSoC12Data
    {
        [DataMember(Order = 1)]
        public virtual string Id {[MethodImpl(MethodImplOptions.NoInlining)] get;[MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// Thang, Nam and NamThang are separate non-nullable ints that this class never derives
        /// from one another, so callers must set each one, and any left unset is written as 0.
        /// </summary>
        [DataMember(Order = 2)]
        public virtual int Thang {[MethodImpl(MethodImplOptions.NoInlining)] get;[MethodImpl(MethodImplOptions.NoInlining)] set; }
        [DataMember(Order = 3)]
        public virtual string TenFile {[MethodImpl(MethodImplOptions.NoInlining)] get;[MethodImpl(MethodImplOptions.NoInlining)] set; }
        [DataMember(Order = 4)]
        public virtual string DuongDan {[MethodImpl(MethodImplOptions.NoInlining)] get;[MethodImpl(MethodImplOptions.NoInlining)] set; }
        [DataMember(Order = 5)]
        public virtual string MaDonVi {[MethodImpl(MethodImplOptions.NoInlining)] get;[MethodImpl(MethodImplOptions.NoInlining)] set; }
        [DataMember(Order = 6)]
        public virtual string CongTyId {[MethodImpl(MethodImplOptions.NoInlining)] get;[MethodImpl(MethodImplOptions.NoInlining)] set; }
        [DataMember(Order = 7)]
        public virtual int Nam {[MethodImpl(MethodImplOptions.NoInlining)] get;[MethodImpl(MethodImplOptions.NoInlining)] set; }
        [DataMember(Order = 8)]
        public virtual int NamThang {[MethodImpl(MethodImplOptions.NoInlining)] get;[MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// The only nullable value-type member; when unset it is written as null.
        /// </summary>
        [DataMember(Order = 9)]
        public virtual DateTime? ThoiGianTraCuu {[MethodImpl(MethodImplOptions.NoInlining)] get;[MethodImpl(MethodImplOptions.NoInlining)] set; }
        [DataMember(Order = 10)]
        public virtual bool IsApp {[MethodImpl(MethodImplOptions.NoInlining)] get;[MethodImpl(MethodImplOptions.NoInlining)] set; }
    }
}
