/*
 * Plain data class with no logic: every public property is a virtual automatic property, so a
 * runtime subclass can override it. The Serializable attribute allows binary serialization, and
 * the XmlRoot and XmlType attributes make XmlSerializer read and write the class under the name
 * hs_BV01_636.
 */
using System;
using nhibernateHlp;
using System.Xml.Serialization;
using System.Linq.Expressions;
using nhibernateDa;
using sdenum;

namespace nhibernateCor.Domain
{
    [Serializable]
    [XmlRoot("hs_BV01_636")]
    [XmlType("hs_BV01_636")]
    public class hs_BV01_636
    {
        public virtual int ID { get; set; }
        public virtual string Ma { get; set; }
        /// <summary>
        /// Non-nullable int, so a record created without this value reads 0 rather than null.
        /// </summary>
        public virtual int IdRef { get; set; }
        public virtual string Ma_BV { get; set; }
        public virtual string Khoa { get; set; }
        public virtual string SoLuuTru { get; set; }
        public virtual string MaYTe { get; set; }
        public virtual string HoTen { get; set; }
        /// <summary>
        /// Being int?, an unknown value stays null instead of turning into 0.
        /// </summary>
        public virtual int? Tuoi { get; set; }
        public virtual int? GioiTinh { get; set; }
        public virtual string DanToc { get; set; }
        public virtual string NgheNghiep { get; set; }
        public virtual string SoTheBHYT { get; set; }
        /// <summary>
        /// Date and time values are kept as strings, so no format or range check happens here and
        /// callers must parse them.
        /// </summary>
        public virtual string GiaTriTuNgay { get; set; }
        public virtual string GiaTriDenNgay { get; set; }
        public virtual string DiaChi { get; set; }
        public virtual string NgayGioVaoVien { get; set; }
        public virtual string NgayGioRaVien { get; set; }
        public virtual string ChanDoan { get; set; }
        public virtual string PhuongPhapDieuTri { get; set; }
        public virtual string GhiChu { get; set; }
        public virtual string IdC70A { get; set; }
        public virtual string MaTinh_BV { get; set; }
        public virtual string TrangThaiSua { get; set; }
        public virtual int IdSort { get; set; }
        public virtual int STT { get; set; }
		/// <summary>
		/// Defaults to false until set.
		/// </summary>
		public virtual bool IsSave { get; set; }
    }
}
