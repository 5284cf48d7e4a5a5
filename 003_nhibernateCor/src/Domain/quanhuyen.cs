/*
 * Holds one record of four values, an integer ID and three strings, each behind a virtual get/set
 * property that stores whatever it is given, null included, without checks.
 */
namespace nhibernateCor.Domain
{
	#region Base Class quanhuyen
	public class quanhuyen
	{
		#region Private Members

		/// <summary>
		/// Stays 0 until ID is set.
		/// </summary>
		private int _ID;
		private string _Ten;
		private string _ThanhPhoId;
		private string _Ma;
		
		#endregion

		#region Public Properties

		public virtual int ID
		{
			get {return _ID;}
			set {_ID=value;}
		}
		public virtual string Ten
		{
			get {return _Ten;}
			set {_Ten=value;}
		}

		public virtual string ThanhPhoId
		{
			get {return _ThanhPhoId;}
			set {_ThanhPhoId=value;}
		}

		public virtual string Ma
		{
			get {return _Ma;}
			set {_Ma=value;}
		}


		#endregion

	}
	#endregion
}
