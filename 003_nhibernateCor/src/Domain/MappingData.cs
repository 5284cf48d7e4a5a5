/*
 * Two types describe one record: hs_D02TS_959_ms holds its fields as plain properties marked for
 * XML serialization, and MappingD02TS959 builds a table from keys of the form
 * "hs_D02TS_959_ms.Property" to the bare property names. The table has one entry for each of the
 * fourteen properties, so a new property needs both a field pair and a table entry.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
    public class MappingD02TS959
    {
        /// <summary>
        /// Private and filled only by the constructor; each value equals the key text after the
        /// dot, for example hs_D02TS_959_ms.SoTheBHYT maps to SoTheBHYT.
        /// </summary>
        Dictionary<string, string> dictionary;

        public MappingD02TS959()
        {
            // Each Add throws ArgumentException if its key is already present, so a repeated key
            // here makes construction fail.
            dictionary = new Dictionary<string, string>();
            dictionary.Add("hs_D02TS_959_ms.ID", "ID");
            dictionary.Add( "hs_D02TS_959_ms.MaCongTy" ,"MaCongTy");
            dictionary.Add( "hs_D02TS_959_ms.Thang" ,"Thang");
            dictionary.Add("hs_D02TS_959_ms.Nam" , "Nam");
            dictionary.Add("hs_D02TS_959_ms.NgayPhatSinh" , "NgayPhatSinh");
            dictionary.Add("hs_D02TS_959_ms.So" , "So");
            dictionary.Add("hs_D02TS_959_ms.MaDV" , "MaDV");
            dictionary.Add("hs_D02TS_959_ms.NgayKy" , "NgayKy");
            dictionary.Add("hs_D02TS_959_ms.IDToKhai" , "IDToKhai");
            dictionary.Add("hs_D02TS_959_ms.BHXHType" , "BHXHType");
            dictionary.Add("hs_D02TS_959_ms.DuDK" , "DuDK");
            dictionary.Add("hs_D02TS_959_ms.IdRef", "IdRef");
            dictionary.Add("hs_D02TS_959_ms.HoSoId", "HoSoId");
            dictionary.Add("hs_D02TS_959_ms.SoTheBHYT", "SoTheBHYT");
        }

    }

    /// <summary>
    /// XmlSerializer writes each public read/write property as a child element named after it; a
    /// null string gets no element, while int properties are written even at 0.
    /// </summary>
    [Serializable]
    [XmlRoot("hs_D02TS_959_ms")]
    [XmlType("hs_D02TS_959_ms")]
    public class hs_D02TS_959_ms{

	    /// <summary>
	    /// Ints default to 0 and strings to null until set.
	    /// </summary>
	    private int _ID;
        public virtual int ID
        {
            get { return _ID; }
            set {  _ID = value; }
        }	
	    private string _MaCongTy;

        public virtual string MaCongTy
        {
            get { return _MaCongTy; }
            set {  _MaCongTy = value; }
        }	
	    private string _Thang;

        /// <summary>
        /// Month, year and dates are kept as strings, so no format check happens on set or on
        /// serialization.
        /// </summary>
        public virtual string Thang
        {
            get { return _Thang; }
            set {  _Thang = value; }
        }	
	    private string _Nam;

        public virtual string Nam
        {
            get { return _Nam; }
            set {  _Nam = value; }
        }	
	    private string _NgayPhatSinh;

        public virtual string NgayPhatSinh
        {
            get { return _NgayPhatSinh; }
            set {  _NgayPhatSinh = value; }
        }	
	    private string _So;

        public virtual string So
        {
            get { return _So; }
            set {  _So = value; }
        }	
	    private string _MaDV;

        public virtual string MaDV
        {
            get { return _MaDV; }
            set {  _MaDV = value; }
        }	
	    private string _NgayKy;

        public virtual string NgayKy
        {
            get { return _NgayKy; }
            set {  _NgayKy = value; }
        }	
	    private string _IDToKhai;

        public virtual string IDToKhai
        {
            get { return _IDToKhai; }
            set {  _IDToKhai = value; }
        }	

	    private string _BHXHType;

        public virtual string BHXHType
        {
            get { return _BHXHType; }
            set {  _BHXHType = value; }
        }	
	    private string _DuDK;

        public virtual string DuDK
        {
            get { return _DuDK; }
            set {  _DuDK = value; }
        }

        private int _IdRef;
        public virtual int IdRef
        {
            get { return _IdRef; }
            set { _IdRef = value; }
        }

        private int _HoSoId;

        public virtual int HoSoId
        {
            get { return _HoSoId; }
            set { _HoSoId = value; }
        }

        private string _SoTheBHYT;

        /// <summary>
        /// Setters store the value unchanged, with no trimming or validation.
        /// </summary>
        public virtual string SoTheBHYT
        {
            get { return _SoTheBHYT; }
            set { _SoTheBHYT = value; }
        }
    }
}
