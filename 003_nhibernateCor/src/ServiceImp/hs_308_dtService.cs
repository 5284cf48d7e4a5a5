/*
 * Reads and writes hs_308_dt rows linked by IdRef through NHibernate. Each method opens a fresh
 * session from NHibernateSession.SessionFactory into _mySession, and the using block disposes it
 * before the method returns. Changes go through Save, Update or bulk HQL deletes, followed by the
 * inherited CommitChanges and a Flush; the bool methods return true whenever no exception is
 * raised.
 */
using System.Linq;
using NHibernate;
using NHibernate.Linq;
using nhibernateDa;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using sdenum;
namespace nhibernateCor.ServiceImp
{
    public class hs_308_dtService : BaseService<hs_308_dt, int>, Ihs_308_dtService
    {
		/// <summary>
		/// Only valid during one method call; each method overwrites it with a new session.
		/// </summary>
		private ISession _mySession;
		
        [MethodImpl(MethodImplOptions.NoInlining)]
        public hs_308_dtService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath) { }
		
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<hs_308_dt> GetList(string idRef)
        {
			using (_mySession = NHibernateSession.SessionFactory.OpenSession())
			{
				// Matches on IdRef with a string parameter. An empty result gives a new
				// empty list, so callers never get null.
				var results = _mySession.CreateQuery("from hs_308_dt as s where s.IdRef = :idRef").SetParameter("idRef", idRef).List<hs_308_dt>();
				if (results.Count > 0)
				{
					return results.ToList();
				}
				return new List<hs_308_dt>();
			}
        }
    
        [MethodImpl(MethodImplOptions.NoInlining)]	
		public bool Add(IEnumerable<hs_308_dt> list)
		{
			using (_mySession = NHibernateSession.SessionFactory.OpenSession())
			{
				foreach (var item in list)
				{
					// Save queues an insert for each item; Flush below sends the queued SQL before
					// the session is disposed.
					_mySession.Save(item);
				}
				CommitChanges();
				_mySession.Flush();
			}
			return true;
		}
		
        [MethodImpl(MethodImplOptions.NoInlining)]
		public bool Update(IEnumerable<hs_308_dt> list)
		{
			using (_mySession = NHibernateSession.SessionFactory.OpenSession())
			{
				foreach (var item in list)
				{
					_mySession.Update(item);
				}
				CommitChanges();
				_mySession.Flush();
			}
			return true;
		}
		
        [MethodImpl(MethodImplOptions.NoInlining)]
		public bool Delete(IEnumerable<int> listId)
		{
			using (_mySession = NHibernateSession.SessionFactory.OpenSession())
			{
				foreach (var item in listId)
				{
					// Matches on ID; a missing id deletes nothing, and an empty listId still
					// reaches CommitChanges and Flush.
					var query = _mySession.CreateQuery("delete hs_308_dt s where s.ID = :id");
					query.SetInt32("id", item);
					query.ExecuteUpdate();
				}
				CommitChanges();
				_mySession.Flush();
			}
			return true;
		}
		
        [MethodImpl(MethodImplOptions.NoInlining)]
		public bool DeleteAll(int idRef)
		{
			using (_mySession = NHibernateSession.SessionFactory.OpenSession())
			{
					// Compares IdRef with an int here, while GetList passes a string.
					_mySession.CreateQuery("DELETE hs_308_dt WHERE IdRef=:id").SetParameter("id", idRef).ExecuteUpdate();
				// The bulk delete has already run; CommitChanges and Flush follow in the same
				// order as the other write methods.
				CommitChanges();
				_mySession.Flush();
			}
			return true;
		}
    }
	
}
