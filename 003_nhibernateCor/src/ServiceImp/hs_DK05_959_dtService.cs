using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using NHibernate;
using System.Linq;

namespace nhibernateCor.ServiceImp
{	
	/// <summary>
	/// Every method opens its own session and keeps it in the shared mySession field, so concurrent
	/// calls on one instance would overwrite each other's session.
	/// </summary>
	public class hs_DK05_959_dtService : BaseService<hs_DK05_959_dt, int>, Ihs_DK05_959_dtService
	{
		private ISession mySession;

		public hs_DK05_959_dtService(string sessionFactoryConfigPath)
			: base(sessionFactoryConfigPath) { }

		/// <summary>
		/// Get all data data from hs_DK05_959_dt and return Ilist
		/// </summary>
		/// <returns>Ilist domain</returns>
		public IList<hs_DK05_959_dt> GetAll_hs_DK05_959_dt()
		{
			return base.GetAll();
		}
		
		public IList<hs_DK05_959_dt> GetAll_hs_DK05_959_dt_ByIDRef(int idref)
		{
			mySession = NHibernateSession.SessionFactory.OpenSession();
			
			try
			{
				// The returned list is already loaded; the session is disposed before the caller
				// reads it, so lazy members cannot be loaded afterwards.
				var rvl = mySession.CreateQuery("FROM hs_DK05_959_dt WHERE iDRef = :idref")
					.SetParameter("idref",idref)
					.List<hs_DK05_959_dt>();
				return rvl;
			}
			finally
			{
				if (mySession != null) mySession.Dispose();
			}
		}
		
		/// <summary>
		/// Update one record into hs_DK05_959_dt
		/// </summary>
		/// <param name="hs">hs_DK05_959_dt domain object</param>
		public void Update_hs_DK05_959_dt(hs_DK05_959_dt hs)
		{
			// The new object is thrown away at once; vt is the same reference as hs.
			var vt = new hs_DK05_959_dt();
			vt = hs;
			
			mySession = NHibernateSession.SessionFactory.OpenSession();
			
			try
			{
				mySession.Update(vt);
				CommitChanges();
				mySession.Flush();
			}
			finally
			{
				if (mySession != null) mySession.Dispose();
			}
		}

		/// <summary>
		/// Add one record into hs_DK05_959_dt
		/// </summary>
		/// <param name="hs">hs_DK05_959_dt domain object</param>
		public void Add_hs_DK05_959_dt(hs_DK05_959_dt hs)
		{
			mySession = NHibernateSession.SessionFactory.OpenSession();

			try
			{
				mySession.Save(hs);
				CommitChanges();

				mySession.Flush();
			}
			finally
			{
				if (mySession != null) mySession.Dispose();
			}
		}
		
		/// <summary>
		/// Add a list record into hs_DK05_959_dt
		/// </summary>
		/// <param name="list">hs_DK05_959_dt list record</param>
		/// <returns>hs_DK05_959_dt list record is insert success, return true</returns>
		public bool Add(IEnumerable<hs_DK05_959_dt> list)
		{
			mySession = NHibernateSession.SessionFactory.OpenSession();

			try
			{
				// All items are saved in one session, and Flush sends the inserts together; if any
				// Save throws, the rest are not written and the exception reaches the caller.
				foreach (var item in list)
				{
					mySession.Save(item);
				}
				CommitChanges();

				mySession.Flush();
			}
			finally
			{
				if (mySession != null) mySession.Dispose();
			}
			// Always true when no exception is raised; a failure comes out as an exception, never
			// as false.
			return true;
		}

		/// <summary>
		/// Update a list record into hs_DK05_959_dt
		/// </summary>
		/// <param name="list">hs_DK05_959_dt list record</param>
		/// <returns>hs_DK05_959_dt list record is update success, return true</returns>
		public bool Update(IEnumerable<hs_DK05_959_dt> list)
		{
			mySession = NHibernateSession.SessionFactory.OpenSession();

			try
			{
				foreach (var item in list)
				{
					mySession.Update(item);
				}
				
				// Commit change
				CommitChanges();
				mySession.Flush();
			}
			finally
			{
				if (mySession != null) mySession.Dispose();
			}
			return true;
		}

		/// <summary>
		/// Delete one record from hs_DK05_959_dt by id
		/// </summary>
		/// <param name="id">IdDKC string</param>
		/// <returns>The number of rows deleted</returns>
		public int DeleteById(string id)
		{
			mySession = NHibernateSession.SessionFactory.OpenSession();

			try
			{
				// int.Parse throws FormatException for a non-numeric id and ArgumentNullException
				// for null, before any delete runs.
				var rs = mySession.CreateQuery("DELETE FROM hs_DK05_959_dt WHERE id = :id")
					.SetParameter("id", int.Parse(id))
					.ExecuteUpdate();
				CommitChanges();
				mySession.Flush();
				return rs;
			}
			finally
			{
				if (mySession != null) mySession.Dispose();
			}
		}
		
		public int DeleteByIdRef(int idref)
		{
			mySession = NHibernateSession.SessionFactory.OpenSession();

			try
			{
				var rs = mySession.CreateQuery("DELETE FROM hs_DK05_959_dt WHERE iDRef = :idref")
					.SetParameter("idref", idref)
					.ExecuteUpdate();
				CommitChanges();
				mySession.Flush();
				return rs;
			}
			finally
			{
				if (mySession != null) mySession.Dispose();
			}
		}

		/// <summary>
		/// Delete an item list record from hs_DK05_959_dt by id
		/// </summary>
		/// <param name="listId">IdDKC list integer</param>
		/// <returns>bool value set TRUE is Deleted list record success</returns>
		public bool Delete(IEnumerable<int> listId)
		{
			mySession = NHibernateSession.SessionFactory.OpenSession();

			try
			{
				// One DELETE per id; an empty list deletes nothing and still returns true.
				foreach (var item in listId)
				{
					var du = mySession.CreateQuery(@"DELETE FROM hs_DK05_959_dt WHERE id = :id");
					du.SetInt32("id", item);
					du.ExecuteUpdate();
				}
				CommitChanges();
				mySession.Flush();
			}
			finally
			{
				if (mySession != null) mySession.Dispose();
			}
			return true;
		}
	}	
}
