/*
 * Carries one TK03 TS 595 detail row for upload, with the same data-contract rules as the other
 * upload rows: Order 1 to 21, an empty namespace, property names as element names, and CongTyId
 * and IsApp last.
 */
using System.Runtime.Serialization;

namespace vBHXH.Web.Share.Domain
{
    /// <summary>
    /// One hs_TK03TS_595_dt row as the cloud synchronisation (FrmSynchronize) uploads it: the row's own
    /// columns, its ID and declaration (IdRef) as text, and the company it belongs to.
    /// </summary>
    [DataContract(Name = "HsTk03ts595DtData", Namespace = "")]
    public class HsTk03ts595DtData
    {
        [DataMember(Order = 1)]
        public virtual string Id { get; set; }

        [DataMember(Order = 2)]
        public virtual string KyKeKhaiId { get; set; }

        /// <summary>
        /// MaDonVi, TenDonVi and MaSoThue are text, and any of them left null goes out as a nil
        /// element.
        /// </summary>
        [DataMember(Order = 3)]
        public virtual string MaDonVi { get; set; }

        [DataMember(Order = 4)]
        public virtual string TenDonVi { get; set; }

        [DataMember(Order = 5)]
        public virtual string MaSoThue { get; set; }

        [DataMember(Order = 6)]
        public virtual string DiaChi { get; set; }

        [DataMember(Order = 7)]
        public virtual string LoaiHinh { get; set; }

        [DataMember(Order = 8)]
        public virtual string DienThoai { get; set; }

        [DataMember(Order = 9)]
        public virtual string Email { get; set; }

        /// <summary>
        /// SoQuyetDinh and NoiCapQuyetDinh are plain strings, sent as set with no checks.
        /// </summary>
        [DataMember(Order = 10)]
        public virtual string SoQuyetDinh { get; set; }

        [DataMember(Order = 11)]
        public virtual string NoiCapQuyetDinh { get; set; }

        /// <summary>
        /// PhuongThucDong is the one int among the row's columns, so it is 0 when unset. PTD3 and
        /// PTD6 are free strings, and nothing here keeps them in line with it.
        /// </summary>
        [DataMember(Order = 12)]
        public virtual int PhuongThucDong { get; set; }

        [DataMember(Order = 13)]
        public virtual string NoiDung { get; set; }

        [DataMember(Order = 14)]
        public virtual string HoSoKemTheo { get; set; }

        [DataMember(Order = 15)]
        public virtual string DiaChiLienHe { get; set; }

        [DataMember(Order = 16)]
        public virtual string PTD3 { get; set; }

        [DataMember(Order = 17)]
        public virtual string PTD6 { get; set; }

        [DataMember(Order = 18)]
        public virtual string DiaChiGD { get; set; }

        [DataMember(Order = 19)]
        public virtual string NganhNgheSX { get; set; }

        [DataMember(Order = 20)]
        public virtual string CongTyId { get; set; }

        [DataMember(Order = 21)]
        public virtual bool IsApp { get; set; }
    }
}
