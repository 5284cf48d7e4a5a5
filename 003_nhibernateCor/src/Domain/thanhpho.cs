/*
 * Holds one record of an integer ID and three strings in private fields, each reached through a
 * public virtual get/set property that stores whatever it is given, null included. Unlike taikhoan
 * it carries no serialization attributes.
 */
using System.Xml.Serialization;
using System.Xml.Xsl;
using System.Xml.Schema;

namespace nhibernateCor.Domain
{
    public class thanhpho 
    {
		#region Memeber Variables
        
        private int _ID;
        private string _Ten;
        private string _Ma;
        private string _MaTinhCMND;
        #endregion
        #region Constructors

        /// <summary>
        /// The empty public constructor leaves ID at 0 and all three strings null.
        /// </summary>
        public thanhpho() {}
		#endregion

		#region Public Properties
        
        
        public virtual int ID
        {
            get {  return _ID; }
            set { _ID = value; }
        }                
        
        public virtual string Ten
        {
            get {  return _Ten; }
            set { _Ten = value; }
        }                
        
        public virtual string Ma
        {
            get {  return _Ma; }
            set { _Ma = value; }
        }                
        
        public virtual string MaTinhCMND
        {
            get {  return _MaTinhCMND; }
            set { _MaTinhCMND = value; }
        }				
		#endregion
        
    }
}
