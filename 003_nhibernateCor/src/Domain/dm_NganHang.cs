/*
 * Record whose Ma and Ci_MaSo properties hold no value of their own: both read and write
 * Ma_NganHang, so setting any one of the three changes all of them.
 */
namespace nhibernateCor.Domain
{
    public class dm_NganHang
    {
        public virtual int ID { get; set; }
        public virtual string Ma_Tinh { get; set; }
        public virtual string Ma_NH_BHXH { get; set; }
        public virtual string Ma_NganHang { get; set; }
        public virtual string Ci_Name { get; set; }
        public virtual string Branch_Name { get; set; }
		/// <summary>
		/// XmlSerializer skips Ma, but Ci_MaSo has no such attribute, so the shared value is
		/// written under Ci_MaSo.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public virtual string Ma { get { return Ma_NganHang; } set { Ma_NganHang = value; } }
		public virtual string Ci_MaSo { get { return Ma_NganHang; } set { Ma_NganHang = value; } }
    }
}
