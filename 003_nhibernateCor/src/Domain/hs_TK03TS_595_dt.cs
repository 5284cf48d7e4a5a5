using System;
using System.Xml.Serialization;
namespace nhibernateCor.Domain
{
    /// <summary>
    /// Record for the 595 form version. Members are virtual so NHibernate can proxy them for lazy
    /// loading. IdRef is nullable here, while the 959 record holds a plain int. PhuongThucDong is
    /// an int here, where the 959 record keeps the payment method as a string. Copying between the
    /// two records therefore needs conversion.
    /// </summary>
    [Serializable]
    [XmlType("hs_TK03TS_595_dt")]
    [XmlRoot("hs_TK03TS_595_dt")]
    public class hs_TK03TS_595_dt
    {
        /// <summary>
        /// ID
        /// </summary>          
        public virtual int ID { get; set; }
        /// <summary>
        /// IdRef
        /// </summary>          
        public virtual Nullable<int> IdRef { get; set; }
        /// <summary>
        /// MaDonVi
        /// </summary>          
        public virtual string MaDonVi { get; set; }
        /// <summary>
        /// TenDonVi
        /// </summary>          
        public virtual string TenDonVi { get; set; }
        /// <summary>
        /// MaSoThue
        /// </summary>          
        public virtual string MaSoThue { get; set; }
        /// <summary>
        /// DiaChi
        /// </summary>          
        public virtual string DiaChi { get; set; }
        /// <summary>
        /// LoaiHinh
        /// </summary>          
        public virtual string LoaiHinh { get; set; }
        /// <summary>
        /// DienThoai
        /// </summary>          
        public virtual string DienThoai { get; set; }
        /// <summary>
        /// Email
        /// </summary>          
        public virtual string Email { get; set; }
        /// <summary>
        /// SoQuyetDinh
        /// </summary>          
        public virtual string SoQuyetDinh { get; set; }
        /// <summary>
        /// NoiCapQuyetDinh
        /// </summary>          
        public virtual string NoiCapQuyetDinh { get; set; }
        /// <summary>
        /// PhuongThucDong
        /// </summary>          
        public virtual int PhuongThucDong { get; set; }
        /// <summary>
        /// NoiDung
        /// </summary>          
        public virtual string NoiDung { get; set; }
        /// <summary>
        /// HoSoKemTheo
        /// </summary>          
        public virtual string HoSoKemTheo { get; set; }
        /// <summary>
        /// DiaChiLienHe
        /// </summary>          
        public virtual string DiaChiLienHe { get; set; }
        /// <summary>
        /// PTD3
        /// </summary>          
        public virtual string PTD3 { get; set; }
        /// <summary>
        /// PTD6
        /// </summary>          
        public virtual string PTD6 { get; set; }
        /// <summary>
        /// DiaChiGD
        /// </summary>          
        public virtual string DiaChiGD { get; set; }
        /// <summary>
        /// NganhNgheSX
        /// </summary>          
        public virtual string NganhNgheSX { get; set; }

        /// <summary>
        /// NHibernate and XmlSerializer both need this public parameterless constructor to create
        /// instances before filling properties. Keep it if other constructors are added.
        /// </summary>
        public hs_TK03TS_595_dt()
        {
        }

    }
}
