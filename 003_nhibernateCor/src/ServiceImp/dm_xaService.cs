/*
 * Reads dm_xa records by id, by code, or by their ma_tinh and ma_huyen columns, and can replace
 * the whole table. Lookups either open a short-lived session and run HQL or SQL, or go through the
 * base class's LINQ Query. InsertDB uses a stateless session, so the bulk delete and the inserts
 * share one transaction without first-level caching or change tracking.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Hql.Ast.ANTLR;
using NHibernate.Linq;
using NHibernate.Transform;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
namespace nhibernateCor.ServiceImp
{
	public class dm_xaService : BaseService<dm_xa, int>, Idm_xaService, IBaseService<dm_xa, int>
	{
		private ISession mySession;
		public dm_xaService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath)
		{
		}
		public IList<dm_xa> Get_All()
		{
			IList<dm_xa> list = new List<dm_xa>();
			using (this.mySession = base.NHibernateSession.SessionFactory.OpenSession())
			{
				list = mySession.CreateQuery("FROM dm_xa t order by ma_xa").List<dm_xa>();
			}
			return list.ToList();
		}
		public dm_xa layXa_TheoID(string ID)
		{
			using (this.mySession = base.NHibernateSession.SessionFactory.OpenSession())
			{
				// A null or empty ID skips the query and returns null. An ID with no matching row
				// also returns null.
				if (!string.IsNullOrEmpty(ID))
				{
					// ID is bound as a string parameter. If several rows match, only the first
					// item of the result is returned.
					IList<dm_xa> list = this.mySession.CreateQuery("From dm_xa c where c.ID = :id").SetParameter("id", ID.ToString()).List<dm_xa>();
					if (list.Count > 0)
					{
						return list[0];
					}
				}
			}
			return null;
		}
		public dm_xa layXa_TheoMa(string Ma)
		{
			using (this.mySession = base.NHibernateSession.SessionFactory.OpenSession())
			{
				if (!string.IsNullOrEmpty(Ma))
				{
					// Only the first item of the result is returned, so any further rows sharing
					// the same ma_xa are ignored.
					IList<dm_xa> list = this.mySession.CreateQuery("From dm_xa c where c.ma_xa = :Ma").SetParameter("Ma", Ma.ToString()).List<dm_xa>();
					if (list.Count > 0)
					{
						return list[0];
					}
				}
			}
			return null;
		}
		public IList<dm_xa> GetXaByTinhHuyen(string Matinh, string Mahuyen)
		{
			IList<dm_xa> list = new List<dm_xa>();
			using (this.mySession = base.NHibernateSession.SessionFactory.OpenSession())
			{
				// Both codes must match, and the results are ordered by mo_ta.
				list = mySession.CreateQuery("From dm_xa c where c.ma_tinh = :Matinh and ma_huyen=:Mahuyen order by mo_ta").SetParameter("Matinh", Matinh).SetParameter("Mahuyen", Mahuyen)
					.List<dm_xa>();
			}
			return list.ToList();
		}
		public List<dm_xa> GetXaByMaHuyen(string Mahuyen)
		{
			return (from x in base.Query
			where x.ma_huyen == Mahuyen
			select x).ToList();
		}
		public IList<string> GetListMaXa(string ma_tinh, string ma_huyen)
		{
			// Projects only the ma_xa column of the rows that match both codes.
			return (from x in (from x in base.Query
			where x.ma_tinh.Equals(ma_tinh) && x.ma_huyen.Equals(ma_huyen)
			select x)
			select x.ma_xa).ToList();
		}
		public bool InsertDB(List<dm_xa> listxa)
		{
			using (IStatelessSession statelessSession = base.NHibernateSession.SessionFactory.OpenStatelessSession())
			{
				try
				{
					statelessSession.BeginTransaction();
					// This delete runs inside the transaction, so the rollback below restores
					// the deleted rows; an empty list leaves the table empty.
					string queryString = "DELETE from dm_xa";
					IQuery query = statelessSession.CreateQuery(queryString);
					query.ExecuteUpdate();
					foreach (dm_xa item in listxa)
					{
						// A stateless Insert writes each entity directly, with no cascades and no
						// change tracking.
						statelessSession.Insert(item);
					}
					statelessSession.Transaction.Commit();
					return true;
				}
				catch (Exception)
				{
					// Rollback is attempted only while the transaction is still active. Any
					// exception is swallowed and reported to the caller as false.
					if (statelessSession.Transaction.IsActive)
						statelessSession.Transaction.Rollback();
					return false;
				}
			}
		}
		public string GetAddress(string matinh, string mahuyen, string maxa)
		{
			using (this.mySession = base.NHibernateSession.SessionFactory.OpenSession())
			{
				// Returns null when no row matches all three codes.
				return mySession.CreateSQLQuery("Select mo_ta from dm_xa where ma_tinh = :matinh and ma_huyen=:mahuyen and ma_xa=:maxa").SetParameter("matinh", matinh).SetParameter("mahuyen", mahuyen)
					.SetParameter("maxa", maxa)
					.List<string>()
					.FirstOrDefault();
			}
		}
	}
}
