/*
 * Holds one lookup row for an ORM: an int key, a name, a code and two int fields that point to
 * related rows by number only. The accessors just read or write their backing fields.
 */
namespace nhibernateCor.Domain
{
	public class danhmuc_cqquanlyBHXHHN
	{
		
		#region Properties
		
		
        
        private int _ID;
        public virtual int ID
        {
            get { return this._ID; }
            set { this._ID = value; }
        }
        
        /// <summary>
        /// This and QuanHuyenId are raw ints, not object references, so nothing loads or checks the
        /// related rows; an unset value reads as 0.
        /// </summary>
        private int _ThanhPhoId;
        public virtual int ThanhPhoId
        {
            get { return this._ThanhPhoId; }
            set { this._ThanhPhoId = value; }
        }
        
        private string _Ten;
        public virtual string Ten
        {
            get { return this._Ten; }
            set { this._Ten = value; }
        }
        
        private string _Ma;
        public virtual string Ma
        {
            get { return this._Ma; }
            set { this._Ma = value; }
        }
        
        private int _QuanHuyenId;
        public virtual int QuanHuyenId
        {
            get { return this._QuanHuyenId; }
            set { this._QuanHuyenId = value; }
        }
		#endregion
	}
}
