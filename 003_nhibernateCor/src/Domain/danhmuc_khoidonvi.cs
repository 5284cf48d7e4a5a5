/*
 * Holds one lookup row with an int key, a code and a name, plus a Ma_Khoi auto-property declared
 * outside the region.
 */
namespace nhibernateCor.Domain
{
	public class danhmuc_khoidonvi
	{
		
		#region Properties
		
		
        
        private int _Id;
        public virtual int Id
        {
            get { return this._Id; }
            set { this._Id = value; }
        }
        
        /// <summary>
        /// Ma and Ma_Khoi are both strings, so a value such as "1" matches only that exact text;
        /// nothing here validates or normalizes either one.
        /// </summary>
        private string _Ma;
        public virtual string Ma
        {
            get { return this._Ma; }
            set { this._Ma = value; }
        }
        
        private string _Ten;
        public virtual string Ten
        {
            get { return this._Ten; }
            set { this._Ten = value; }
        }
		#endregion
		/// <summary>
		/// Zone of the agency Ma (1 or X inner city, 2, 10 or 12 outer).
		/// </summary>
		public virtual string Ma_Khoi { get; set; }
	}
}
