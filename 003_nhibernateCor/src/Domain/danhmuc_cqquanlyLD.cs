/*
 * Has the same shape as danhmuc_cqquanlyBHXH: four read/write properties over private fields, with
 * no attributes and no logic, so XmlSerializer names its root element after the class.
 */
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	/// <summary>
	/// Lớp thực thể tương ứng với bảng danhmuc_cqquanlyLD
	/// </summary>
	public class danhmuc_cqquanlyLD
	{
		#region 1. Private members

				    /// <summary>
				    /// ID is a string here, so an unset ID is null rather than the 0 an int key
				    /// would give.
				    /// </summary>
				    private string _ID;
				    private string _ThanhPhoId;
				    private string _Ten;
				    private string _Ma;
								
		#endregion

		#region 2. Public members
        public danhmuc_cqquanlyLD() {}
        
        public virtual string ID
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
