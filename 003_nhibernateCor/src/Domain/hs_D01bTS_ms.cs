/*
 * Holds one record of strings and integers as a plain data object whose virtual properties simply
 * store and return their private fields. Its class attributes fix the XML type and root name to
 * the literal text and mark it for binary serialization.
 */
using System;
using System.Xml.Serialization;
using nhibernateHlp;
using nhibernateDa;
using sdenum;

namespace nhibernateCor.Domain
{
    [Serializable]
    [XmlType(TypeName = "hs_D01bTS_ms")]
    [XmlRoot(ElementName = "hs_D01bTS_ms")]
    public class hs_D01bTS_ms
    {
        private int _ID;
        public virtual int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        /// <summary>
        /// IdRef and HoSoId are ints, so an unset value reads as 0 rather than null.
        /// </summary>
        private int _IdRef;
        public virtual int IdRef
        {
            get { return _IdRef; }
            set { _IdRef = value; }
        }

        private string _So;
        public virtual string So
        {
            get { return _So; }
            set { _So = value; }
        }

        private string _KinhGui;
        public virtual string KinhGui
        {
            get { return _KinhGui; }
            set { _KinhGui = value; }
        }

        private string _TenDV;
        public virtual string TenDV
        {
            get { return _TenDV; }
            set { _TenDV = value; }
        }

        /// <summary>
        /// Property names become XML element names, so renaming MSTQL or any other property changes
        /// the XML and stops earlier documents from filling that value.
        /// </summary>
        private string _MSTQL;
        public virtual string MSTQL
        {
            get { return _MSTQL; }
            set { _MSTQL = value; }
        }

        private string _DiaChi;
        public virtual string DiaChi
        {
            get { return _DiaChi; }
            set { _DiaChi = value; }
        }

        private string _NoiDung;
        public virtual string NoiDung
        {
            get { return _NoiDung; }
            set { _NoiDung = value; }
        }

        private string _LyDo;
        public virtual string LyDo
        {
            get { return _LyDo; }
            set { _LyDo = value; }
        }

        private string _HSGK;
        public virtual string HSGK
        {
            get { return _HSGK; }
            set { _HSGK = value; }
        }

        private int _HoSoId;
        public virtual int HoSoId
        {
            get { return _HoSoId; }
            set { _HoSoId = value; }
        }

        /// <summary>
        /// Loai accepts any string, null included; nothing here limits it to a fixed set of values.
        /// </summary>
        private string _Loai;
        public virtual string Loai
        {
            get { return _Loai; }
            set { _Loai = value; }
        }
    }
}
