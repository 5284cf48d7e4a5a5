/*
 * Holds one danhmuc_cqquanlyBHXH record as four read/write properties over private fields, with no
 * logic. It has no XmlRoot or Serializable attribute, so XmlSerializer names its root element
 * after the class.
 */
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	/// <summary>
	/// Lớp thực thể tương ứng với bảng danhmuc_cqquanlyBHXH
	/// </summary>
	public class danhmuc_cqquanlyBHXH
	{
		#region 1. Private members

				    /// <summary>
				    /// Integer key that defaults to 0, whereas danhmuc_cqquanlyLD uses a string ID.
				    /// </summary>
				    private int _ID;
				    private string _ThanhPhoId;
				    private string _Ten;
				    private string _Ma;
								
		#endregion

		#region 2. Public members
        public danhmuc_cqquanlyBHXH() {}
        
        public virtual int ID
        {
            get { return _ID;}
            set { _ID = value; }
        }
        public virtual string ThanhPhoId
        {
            get { return _ThanhPhoId;}
            set { _ThanhPhoId = value; }
        }
        public virtual string Ten
        {
            get { return _Ten;}
            set { _Ten = value; }
        }
        public virtual string Ma
        {
            get { return _Ma;}
            set { _Ma = value; }
        }
		#endregion
	}
}
