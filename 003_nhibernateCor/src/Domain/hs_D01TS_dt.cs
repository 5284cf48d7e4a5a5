/*
 * Holds one record as a plain data object: each private field is read and written through a
 * matching virtual property, with no checks, conversions or logic in between. The class attributes
 * let XML and binary serializers round-trip an instance; integer fields start at 0 and string
 * fields at null until set.
 */
using System;
using System.Xml.Serialization;
using nhibernateHlp;
using nhibernateDa;
using sdenum;

namespace nhibernateCor.Domain
{
    /// <summary>
    /// [Serializable] makes binary formatters store the private fields by name, so renaming a
    /// backing field such as _HoTen breaks reading data saved before the rename.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "hs_D01TS_dt")]
    [XmlRoot(ElementName = "hs_D01TS_dt")]
    public class hs_D01TS_dt
    {
        private int _ID;
        private string _NgayKeKhai;
        /// <summary>
        /// Every property is virtual so that a runtime subclass can override its accessors; new
        /// members should stay public virtual to keep that possible.
        /// </summary>
        public virtual string NgayKeKhai
        {
            get
            {
                return _NgayKeKhai;
            }
            set
            {
                _NgayKeKhai = value;
            }
        }
        /// <summary>
        /// A zero ID is the int default, so an unset object cannot be told apart from one whose ID
        /// really is 0.
        /// </summary>
        public virtual int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        private string _BHXHType;
        public virtual string BHXHType
        {
            get { return _BHXHType; }
            set { _BHXHType = value; }
        }

        private int _IdRef;
        public virtual int IdRef
        {
            get { return _IdRef; }
            set { _IdRef = value; }
        }

        private string _ID_ChiTieu;
        public virtual string ID_ChiTieu
        {
            get { return _ID_ChiTieu; }
            set { _ID_ChiTieu = value; }
        }

        private string _KinhGui;
        public virtual string KinhGui
        {
            get { return _KinhGui; }
            set { _KinhGui = value; }
        }

        /// <summary>
        /// A null string such as HoTen is left out of the XML output, and reading XML without that
        /// element leaves the property null.
        /// </summary>
        private string _HoTen;
        public virtual string HoTen
        {
            get { return _HoTen; }
            set { _HoTen = value; }
        }

        private string _MaSoQuanLy;
        public virtual string MaSoQuanLy
        {
            get { return _MaSoQuanLy; }
            set { _MaSoQuanLy = value; }
        }

        private string _NgaySinh;
        public virtual string NgaySinh
        {
            get { return _NgaySinh; }
            set { _NgaySinh = value; }
        }

        private string _GioiTinh;
        public virtual string GioiTinh
        {
            get { return _GioiTinh; }
            set { _GioiTinh = value; }
        }

        private string _SoCMND;
        public virtual string SoCMND
        {
            get { return _SoCMND; }
            set { _SoCMND = value; }
        }

        private string _NoiCap;
        public virtual string NoiCap
        {
            get { return _NoiCap; }
            set { _NoiCap = value; }
        }

        private string _NgayCap;
        public virtual string NgayCap
        {
            get { return _NgayCap; }
            set { _NgayCap = value; }
        }

        private string _DonVi;
        public virtual string DonVi
        {
            get { return _DonVi; }
            set { _DonVi = value; }
        }

        private string _NoiDung;
        public virtual string NoiDung
        {
            get { return _NoiDung; }
            set { _NoiDung = value; }
        }

        private string _HoSoGuiKem;
        public virtual string HoSoGuiKem
        {
            get { return _HoSoGuiKem; }
            set { _HoSoGuiKem = value; }
        }

        private int _HoSoId;
        public virtual int HoSoId
        {
            get { return _HoSoId; }
            set { _HoSoId = value; }
        }

        /// <summary>
        /// IdMas, like HoSoId and IdRef, is a plain int with no link to any object here, and
        /// nothing in this class checks that these values agree.
        /// </summary>
        private int _IdMas;
        public virtual int IdMas
        {
            get { return _IdMas; }
            set { _IdMas = value; }
        }
    }
}
