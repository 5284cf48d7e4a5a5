/*
 * Two plain data classes each hold one record as public read/write properties, with every property
 * backed by its own private field and no logic in either accessor. Both classes are marked
 * Serializable, so binary serializers copy the private fields. Their XmlType and XmlRoot
 * attributes make XmlSerializer write each instance as an element with the name given in the
 * attribute, and one child element per public property. The classes share no state, call nothing
 * and depend only on System.
 */
using System;

namespace nhibernateCor.Domain
{
    /// <summary>
    /// Domain object mapping hs_C65HD_959
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlType("hs_C65HD_959")]
    [System.Xml.Serialization.XmlRoot("hs_C65HD_959")]

    public class hs_C65HD_959 {
        #region Private fields
        /// <summary>
        /// Value-type fields start at 0 on a new instance, so an object whose ID was never assigned
        /// looks the same as one whose ID really is 0.
        /// </summary>
        private int _ID;
        private int _IdRef;
        /// <summary>
        /// String fields start as null. XmlSerializer writes no element for a null string by
        /// default, and reading that XML back leaves it null, while an empty string is written and
        /// read back as empty.
        /// </summary>
        private string _HoTen;
        private string _NgaySinh;
        private string _DonVi;
        private string _LyDoNghiViec;
        private string _SoNgayNghi;
        private string _TuNgay;
        private string _DenNgay;
        private string _QuyenSo;
        private string _So;
        private string _STT;
        #endregion
        #region Public properites
        /// <summary>
        /// Every accessor is virtual, so a subclass can replace it. A value read through the
        /// property then need not equal the backing field, which matters because binary
        /// serialization copies fields while XmlSerializer goes through properties.
        /// </summary>
        public virtual int ID {
            get { return _ID; }
            set { _ID = value; }
        }

        public virtual int IdRef {
            get { return _IdRef; }
            set { _IdRef = value; }
        }

        public virtual string HoTen {
            get { return _HoTen; }
            set { _HoTen = value; }
        }

        public virtual string NgaySinh {
            get { return _NgaySinh; }
            set { _NgaySinh = value; }
        }

        public virtual string DonVi {
            get { return _DonVi; }
            set { _DonVi = value; }
        }

        public virtual string LyDoNghiViec {
            get { return _LyDoNghiViec; }
            set { _LyDoNghiViec = value; }
        }

        /// <summary>
        /// SoNgayNghi, like NgaySinh, TuNgay and DenNgay, is typed as string, so the setter accepts
        /// any text, including null or non-numeric input. Any parsing or range check must happen
        /// where the value is read.
        /// </summary>
        public virtual string SoNgayNghi {
            get { return _SoNgayNghi; }
            set { _SoNgayNghi = value; }
        }

        public virtual string TuNgay {
            get { return _TuNgay; }
            set { _TuNgay = value; }
        }

        public virtual string DenNgay {
            get { return _DenNgay; }
            set { _DenNgay = value; }
        }

        public virtual string QuyenSo {
            get { return _QuyenSo; }
            set { _QuyenSo = value; }
        }

        public virtual string So {
            get { return _So; }
            set { _So = value; }
        }

        /// <summary>
        /// Renaming a private field changes what the Serializable binary format stores, and
        /// renaming a property changes its XML element name. Either change stops data written
        /// earlier from being read back.
        /// </summary>
        public virtual string STT {
            get { return _STT; }
            set { _STT = value; }
        }
        #endregion
    }

    /// <summary>
    /// Domain object mapping hs_C65HD_dt
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlType("hs_C65HD_dt")]
    [System.Xml.Serialization.XmlRoot("hs_C65HD_dt")]

    public class hs_C65HD_dt {
        #region Private fields
        /// <summary>
        /// Besides ID, this class has three int identifiers (IdRef, HoSoId, IdMas). All default to
        /// 0 and are always written by XmlSerializer, unlike the string fields, which are left out
        /// when null.
        /// </summary>
        private int _ID;
        private string _BHXHType;
        private int _IdRef;
        private string _ID_ChiTieu;
        private string _ThangKK;
        private string _QuyKK;
        private string _NamKK;
        /// <summary>
        /// CT01 through CT15 are separate string slots, and CT16 and CT17 are declared further
        /// down. No indexer or loop reaches them, so adding a slot takes a new field and a new
        /// property.
        /// </summary>
        private string _CT01;
        private string _CT02;
        private string _CT03;
        private string _CT04;
        private string _CT05;
        private string _CT06;
        private string _CT07;
        private string _CT08;
        private string _CT09;
        private string _CT10;
        private string _CT11;
        private string _CT12;
        private string _CT13;
        private string _CT14;
        private string _CT15;
        private string _TenCoSoYTe;
        private string _SoKBBA;
        private string _QuyenSo;
        private string _So;
        private string _HoTen;
        private string _NgaySinh;
        private string _DonViCongTac;
        private string _LyDoNghiViec;
        private string _TuNgay;
        /// <summary>
        /// This class names these fields DenHetNgay and DonViCongTac, where hs_C65HD_959 uses
        /// DenNgay and DonVi. Copying values between the two types therefore cannot rely on
        /// matching property names.
        /// </summary>
        private string _DenHetNgay;
        private string _NgayKCB;
        private string _NguoiKCB;
        private string _CT16;
        private string _CT17;
        /// <summary>
        /// CTGuiID is a string while the other identifier fields are int, so it can hold any text
        /// and defaults to null rather than 0.
        /// </summary>
        private string _CTGuiID;
        private int _HoSoId;
        private int _IdMas;
        #endregion
        #region Public properites
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor. None is declared here, so the
        /// compiler-supplied one is used, and each property is then set from its element.
        /// </summary>
        public virtual int ID {
            get { return _ID; }
            set { _ID = value; }
        }

        public virtual string BHXHType {
            get { return _BHXHType; }
            set { _BHXHType = value; }
        }

        public virtual int IdRef {
            get { return _IdRef; }
            set { _IdRef = value; }
        }

        public virtual string ID_ChiTieu {
            get { return _ID_ChiTieu; }
            set { _ID_ChiTieu = value; }
        }

        public virtual string ThangKK {
            get { return _ThangKK; }
            set { _ThangKK = value; }
        }

        public virtual string QuyKK {
            get { return _QuyKK; }
            set { _QuyKK = value; }
        }

        public virtual string NamKK {
            get { return _NamKK; }
            set { _NamKK = value; }
        }

        public virtual string CT01 {
            get { return _CT01; }
            set { _CT01 = value; }
        }

        public virtual string CT02 {
            get { return _CT02; }
            set { _CT02 = value; }
        }

        public virtual string CT03 {
            get { return _CT03; }
            set { _CT03 = value; }
        }

        public virtual string CT04 {
            get { return _CT04; }
            set { _CT04 = value; }
        }

        public virtual string CT05 {
            get { return _CT05; }
            set { _CT05 = value; }
        }

        public virtual string CT06 {
            get { return _CT06; }
            set { _CT06 = value; }
        }

        public virtual string CT07 {
            get { return _CT07; }
            set { _CT07 = value; }
        }

        public virtual string CT08 {
            get { return _CT08; }
            set { _CT08 = value; }
        }

        public virtual string CT09 {
            get { return _CT09; }
            set { _CT09 = value; }
        }

        public virtual string CT10 {
            get { return _CT10; }
            set { _CT10 = value; }
        }

        public virtual string CT11 {
            get { return _CT11; }
            set { _CT11 = value; }
        }

        public virtual string CT12 {
            get { return _CT12; }
            set { _CT12 = value; }
        }

        public virtual string CT13 {
            get { return _CT13; }
            set { _CT13 = value; }
        }

        public virtual string CT14 {
            get { return _CT14; }
            set { _CT14 = value; }
        }

        public virtual string CT15 {
            get { return _CT15; }
            set { _CT15 = value; }
        }

        public virtual string TenCoSoYTe {
            get { return _TenCoSoYTe; }
            set { _TenCoSoYTe = value; }
        }

        public virtual string SoKBBA {
            get { return _SoKBBA; }
            set { _SoKBBA = value; }
        }

        public virtual string QuyenSo {
            get { return _QuyenSo; }
            set { _QuyenSo = value; }
        }

        public virtual string So {
            get { return _So; }
            set { _So = value; }
        }

        public virtual string HoTen {
            get { return _HoTen; }
            set { _HoTen = value; }
        }

        public virtual string NgaySinh {
            get { return _NgaySinh; }
            set { _NgaySinh = value; }
        }

        public virtual string DonViCongTac {
            get { return _DonViCongTac; }
            set { _DonViCongTac = value; }
        }

        public virtual string LyDoNghiViec {
            get { return _LyDoNghiViec; }
            set { _LyDoNghiViec = value; }
        }

        public virtual string TuNgay {
            get { return _TuNgay; }
            set { _TuNgay = value; }
        }

        public virtual string DenHetNgay {
            get { return _DenHetNgay; }
            set { _DenHetNgay = value; }
        }

        public virtual string NgayKCB {
            get { return _NgayKCB; }
            set { _NgayKCB = value; }
        }

        public virtual string NguoiKCB {
            get { return _NguoiKCB; }
            set { _NguoiKCB = value; }
        }

        public virtual string CT16 {
            get { return _CT16; }
            set { _CT16 = value; }
        }

        public virtual string CT17 {
            get { return _CT17; }
            set { _CT17 = value; }
        }

        public virtual string CTGuiID {
            get { return _CTGuiID; }
            set { _CTGuiID = value; }
        }

        public virtual int HoSoId {
            get { return _HoSoId; }
            set { _HoSoId = value; }
        }

        /// <summary>
        /// IdMas, like the other int properties, is not nullable. A missing element on XML read
        /// leaves it at 0 rather than marking it absent.
        /// </summary>
        public virtual int IdMas {
            get { return _IdMas; }
            set { _IdMas = value; }
        }
        #endregion
    }
}
