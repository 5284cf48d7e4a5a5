/*
 * Holds one record of string entries plus two integer keys as a plain data object, with no logic
 * beyond storing what is set. Each public property reads and writes its own private backing field
 * without validation, so unset strings stay null and both integers stay 0. The XmlRoot and XmlType
 * attributes fix the element name that XmlSerializer uses when it writes or reads an instance,
 * while [Serializable] lets field-based serializers copy the private fields directly. All members
 * are virtual and a public parameterless constructor exists, so XmlSerializer can create instances
 * and a proxying framework such as NHibernate can subclass them. No call order is required, and
 * properties can be set in any order.
 */
using System;

using System.IO;
using System.Xml.Serialization;
using System.Data.SqlClient;
using NHibernate;

namespace nhibernateCor.Domain
{
    /// <summary>
    /// XmlSerializer ignores [Serializable]; the XmlRoot and XmlType strings set the element name,
    /// so renaming the class leaves the XML unchanged as long as these strings stay the same.
    /// </summary>
    [Serializable]
    [XmlType("PGN_606_ms")]
    [XmlRoot("PGN_606_ms")]
    public class PGN_606_ms
    {
        #region tvpl
        /// <summary>
        /// These six fields and their properties are written in a compact one-line form but behave
        /// like the rest: plain storage that stays null until assigned.
        /// </summary>
        private string _TenDonVi; private string _MaDV; private string _MaHuyen; private string _SDT; private string _Email; private string _DiaChiNhanKetQua;
        public virtual string TenDonVi { get { return _TenDonVi; } set { _TenDonVi = value; } }
        public virtual string MaDV { get { return _MaDV; } set { _MaDV = value; } }
        public virtual string MaHuyen { get { return _MaHuyen; } set { _MaHuyen = value; } }
        public virtual string SDT { get { return _SDT; } set { _SDT = value; } }
        public virtual string Email { get { return _Email; } set { _Email = value; } }
        public virtual string DiaChiNhanKetQua { get { return _DiaChiNhanKetQua; } set { _DiaChiNhanKetQua = value; } }
        #endregion
        /// <summary>
        /// ID and IdRef are value types, so a new instance reports 0 for both rather than null, and
        /// these fields alone cannot distinguish "not set" from a real 0.
        /// </summary>
        private int _ID;
        private int _IdRef;
        /// <summary>
        /// Every string field from here on starts as null, and the setters store null and empty
        /// strings exactly as given, without normalising them.
        /// </summary>
        private string _A1;
        private string _A2;
        private string _AI3;
        private string _AI4;
        private string _AI5;
        private string _AII6;
        private string _AII7;
        private string _AII8;
        private string _AII9;
        private string _AII10;
        private string _AII11;
        private string _AIII12;
        private string _AIII13;
        private string _AIII141;
        private string _AIII142;
        /// <summary>
        /// GiayToKhac and GTKSL are declared before the AIV fields, but their properties come last
        /// in the class; XmlSerializer works from the public properties, so the order of these
        /// private fields does not affect XML output.
        /// </summary>
        private string _GiayToKhac;
        private string _GTKSL;


        private string _AIV151;
        private string _AIV152;
        private string _AIV153;
        /// <summary>
        /// Thuộc tính Khởi tạo hoặc lấy giá trị cho File XML đọc
        /// </summary>
        public virtual int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
            }
        }
       


        public virtual int IdRef
        {
            get
            {
                return _IdRef;
            }
            set
            {
              _IdRef  =  value;
            }
        }

        public virtual string A1
        {
            get
            {
                return _A1;
            }
            set
            {
                _A1 = value;
            }
        }
        public virtual string A2
        {
            get
            {
                return _A2;
            }
            set
            {
                _A2 = value;
            }
        }
        public virtual string AI3
        {
            get
            {
                return _AI3;
            }
            set
            {
                _AI3 = value;
            }
        }
        public virtual string AI4
        {
            get
            {
                return _AI4;
            }
            set
            {
                _AI4 = value;
            }
        }
        public virtual string AI5
        {
            get
            {
                return _AI5;
            }
            set
            {
                _AI5 = value;
            }
        }
        public virtual string AII6
        {
            get
            {
                return _AII6;
            }
            set
            {
               _AII6  = value;
            }
        }
        public virtual string AII7
        {
            get
            {
                return _AII7;
            }
            set
            {
                _AII7 = value;
            }
        }
        public virtual string AII8
        {
            get
            {
                return _AII8;
            }
            set
            {
                _AII8 = value;
            }
        }
        public virtual string AII9
        {
            get
            {
                return _AII9;
            }
            set
            {
                _AII9  = value;
            }
        }
        public virtual string AII10
        {
            get
            {
                return _AII10;
            }
            set
            {
                _AII10   = value;
            }
        }
        public virtual string AII11
        {
            get
            {
                return _AII11;
            }
            set
            {
               _AII11=  value;
            }
        }
        public virtual string AIII12
        {
            get
            {
                return _AIII12;
            }
            set
            {
                _AIII12 = value;
            }
        }
        public virtual string AIII13
        {
            get
            {
                return _AIII13;
            }
            set
            {
                _AIII13 = value;
            }
        }
        public virtual string AIII141
        {
            get
            {
                return _AIII141;
            }
            set
            {
                _AIII141 = value;
            }
        }
        public virtual string AIII142
        {
            get
            {
                return _AIII142;
            }
            set
            {
                _AIII142 = value;
            }
        }

        
        /// <summary>
        /// Like every setter in this class, the ones below assign without checks, so any string,
        /// including null, is accepted.
        /// </summary>
        public virtual string AIV151
        {
            get
            {
                return _AIV151;
            }
            set
            {
                _AIV151 = value;
            }
        }

        public virtual string AIV152
        {
            get
            {
                return _AIV152;
            }
            set
            {
                _AIV152  = value;
            }
        }
        public virtual string AIV153
        {
            get
            {
                return _AIV153;
            }
            set
            {
                _AIV153 = value;
            }
        }

        public virtual string GiayToKhac
        {
            get
            {
                return _GiayToKhac;
            }
            set
            {
                _GiayToKhac = value;
            }
        }

        public virtual string GTKSL
        {
            get
            {
                return _GTKSL;
            }
            set
            {
               _GTKSL = value;
            }
        }
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create an instance before
        /// it fills the properties; it sets no defaults of its own.
        /// </summary>
        public PGN_606_ms()
        {
        }
    }
}
