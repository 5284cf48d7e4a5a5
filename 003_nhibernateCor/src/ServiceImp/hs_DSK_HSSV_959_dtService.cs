using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using NHibernate;
using System;
using System.Linq;

namespace nhibernateCor.ServiceImp
{	
	/// <summary>
	/// Like the other services, each call replaces the shared mySession field, so an instance is
	/// not for concurrent use.
	/// </summary>
	public class hs_DSK_HSSV_959_dtService : BaseService<hs_DSK_HSSV_959_dt, int>, Ihs_DSK_HSSV_959_dtService
	{
		private ISession mySession;

		public hs_DSK_HSSV_959_dtService(string sessionFactoryConfigPath)
			: base(sessionFactoryConfigPath) { }

		/// <summary>
		/// Get all data data from hs_DSK_HSSV_959_dt and return Ilist
		/// </summary>
		/// <returns>Ilist domain</returns>
		public IList<hs_DSK_HSSV_959_dt> GetAll()
		{
			return base.GetAll();
		}
		
		public IList<hs_DSK_HSSV_959_dt> GetAllByIDRef(int idref)
		{
			mySession = NHibernateSession.SessionFactory.OpenSession();
			
			try
			{
				var rvl = mySession.CreateQuery("FROM hs_DSK_HSSV_959_dt WHERE IdRef = :idref")
					.SetParameter("idref",idref)
					.List<hs_DSK_HSSV_959_dt>();
				return rvl;
			}
			finally
			{
				if (mySession != null) mySession.Dispose();
			}
		}

		/// <summary>
		/// Add one record into hs_DSK_HSSV_959_dt
		/// </summary>
		/// <param name="hs">hs_DSK_HSSV_959_dt domain object</param>
		public bool Add(hs_DSK_HSSV_959_dt hs)
		{
		    // The outer catch turns any failure, including a failed Save or commit, into false, so
		    // the cause is not passed on to the caller.
		    try
		    {
		        mySession = NHibernateSession.SessionFactory.OpenSession();
		        try
		        {
		            mySession.Save(hs);
		            CommitChanges();

		            mySession.Flush();
		            return true;
		        }
		        finally
		        {
		            if (mySession != null) mySession.Dispose();
		        }
		    }
		    catch (Exception)
		    {
		        return false;
		    }            
		}

		/// <summary>
		/// Delete one record from hs_DSK_HSSV_959_dt by id
		/// </summary>
		/// <param name="id">IdDKC string</param>
		/// <returns>The number of rows deleted</returns>
		public int DeleteById(string id)
		{
			mySession = NHibernateSession.SessionFactory.OpenSession();

			try
			{
				var rs = mySession.CreateQuery("DELETE FROM hs_DSK_HSSV_959_dt WHERE ID = :id")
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
				var rs = mySession.CreateQuery("DELETE FROM hs_DSK_HSSV_959_dt WHERE IdRef = :idref")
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
		/// Add a list record into hs_DSK_HSSV_959_dt
		/// </summary>
		/// <param name="list">hs_DSK_HSSV_959_dt list record</param>
		/// <returns>hs_DSK_HSSV_959_dt list record is insert success, return true</returns>
		public bool Add(IEnumerable<hs_DSK_HSSV_959_dt> list)
		{
		    // Returns false on the first failing item; items saved before it in the same session
		    // are not sent, since Flush is never reached.
		    try
		    {
		        mySession = NHibernateSession.SessionFactory.OpenSession();
		        try
		        {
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
		        return true;
		    }
		    catch (Exception)
		    {
		        return false;
		    }
		}

		/// <summary>
		/// Update a list record into hs_DSK_HSSV_959_dt
		/// </summary>
		/// <param name="list">hs_DSK_HSSV_959_dt list record</param>
		/// <returns>hs_DSK_HSSV_959_dt list record is update success, return true</returns>
		public bool Update(IEnumerable<hs_DSK_HSSV_959_dt> list)
		{
		    try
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
		    catch (Exception)
		    {
		        return false;
		    }
		}

        /// <summary>
        /// Runs in the caller's stateless session and therefore in the caller's transaction;
        /// nothing is committed or disposed here.
        /// </summary>
        public void DeleteByMa(IStatelessSession session, string ma)
        {
            string hql = @"DELETE FROM hs_DSK_HSSV_959_dt WHERE HoTen = :Ma";
            var rs = session.CreateQuery(hql);
            rs.SetParameter("Ma", ma);
            rs.ExecuteUpdate();
        }

		/// <summary>
		/// Delete an item list record from hs_DSK_HSSV_959_dt by id
		/// </summary>
		/// <param name="listId">IdDKC list integer</param>
		/// <returns>bool value set TRUE is Deleted list record success</returns>
		public bool Delete(IEnumerable<int> listId)
		{
		    try
		    {
		        mySession = NHibernateSession.SessionFactory.OpenSession();
		        try
		        {
		            // An empty id list still runs CommitChanges and Flush and returns true.
		            foreach (var item in listId)
		            {
		                var du = mySession.CreateQuery(@"DELETE FROM hs_DSK_HSSV_959_dt WHERE ID = :id");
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
		    catch (Exception)
		    {
		        return false;
		    }
		}

	    /// <summary>
        /// Get data from hs_DSK_HSSV_959_dt by code
        /// </summary>
        /// <param name="idRef">code</param>
        /// <returns>Class Domain</returns>
        public hs_DSK_HSSV_959_dt Get(string idRef)
        {

            mySession = NHibernateSession.SessionFactory.OpenSession();

            try
            {

                // On no match a new, unsaved object is returned, not null.
                var rvl = new hs_DSK_HSSV_959_dt();

                var query =
                       mySession.CreateQuery(@"SELECT DISTINCT tt
											  FROM hs_DSK_HSSV_959_dt tt WHERE tt.IdRef = :sid ")
                              .SetParameter("sid", idRef).List<hs_DSK_HSSV_959_dt>();

                if (query.Count > 0)
                {
                    rvl = query[0];
                }

                return rvl;
            }
            finally
            {
                if (mySession != null)
                    mySession.Dispose();
            }
        }

	    /// <summary>
		/// Add and Update and delete a list record into hs_DSK_HSSV_959_dt
		/// </summary>
		/// <param name="list">hs_DSK_HSSV_959_dt list record</param>
		/// <returns>hs_DSK_HSSV_959_dt list record is Add Update Delete success, return true</returns>
		public bool AddUpdateDelete(IEnumerable<hs_DSK_HSSV_959_dt> list, IEnumerable<int> listId)
		{
			// Deletes, updates and inserts all run in one transaction on a stateless session, so
			// either all take effect or, after Rollback, none do.
			bool kq = true;
			/*Insert n dòng*/
		    using (var session = NHibernateSession.SessionFactory.OpenStatelessSession())
		    {
		        try
		        {
		            session.BeginTransaction();
		            // Deletes run first, so an id listed both for deletion and in the update list
		            // is already gone when its Update runs, which makes the whole batch fail and
		            // roll back.
		            foreach (var item in listId)
		            {
		                var du = session.CreateQuery(@"DELETE FROM hs_DSK_HSSV_959_dt WHERE ID = :id");
		                du.SetInt32("id", item);
		                du.ExecuteUpdate();
		            }
		            foreach (var item in list)
		            {
		                // An ID above zero means an existing row to update; zero or negative means
		                // a new row to insert. A stateless session writes each change at once,
		                // without a flush.
		                if (item.ID > 0)
		                {
		                    session.Update(item);
		                }
		                else
		                {
		                    session.Insert(item);
		                }
		            }
		            session.Transaction.Commit();
		        }

		        catch (Exception)
		        {
		            // Any exception gives false and undoes the whole batch; the exception itself
		            // is not passed on.
		            kq = false;
		            session.Transaction.Rollback();
		        }
		    }
		    return kq;
		}
	}	
}
