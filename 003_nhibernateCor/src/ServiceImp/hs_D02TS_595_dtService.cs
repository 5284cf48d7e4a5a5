/*
 * Reads, lists and writes hs_D02TS_595_dt rows that belong to a parent record through IdRef. Reads
 * go either through a short-lived NHibernate session or through the base class's Query. The delete
 * helpers run HQL on a stateless session that the caller passes in, so the caller controls its
 * transaction. AddUpdateDelete_20160321 opens its own stateless session and applies deletes,
 * updates and inserts in a single transaction.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using NHibernate;
using nhibernateDa;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using sdenum;

namespace nhibernateCor.ServiceImp
{
	public class hs_D02TS_595_dtService : BaseService<hs_D02TS_595_dt, int>, Ihs_D02TS_595_dtService
	{
		private NHibernate.ISession mySession;
		private readonly Ins_chucvuService chucvuService;

		public hs_D02TS_595_dtService(string sessionFactoryConfigPath)
			: base(sessionFactoryConfigPath)
		{
			this.chucvuService = IoC.Resolve<Ins_chucvuService>();
		}

		public List<hs_D02TS_595_dt> GetAll_ByIDRef(int Idref)
		{
			// Each call opens and disposes its own session, stored in the mySession field, and the
			// result list is materialised before the session is disposed.
			using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
			{
				var query = mySession.CreateQuery(@"SELECT D FROM hs_D02TS_595_dt AS D where D.IdRef = :Idref");
				query.SetParameter(@"Idref", Idref);
				return query.List<hs_D02TS_595_dt>().ToList();
			}
		}
		public void DeleteAll(IStatelessSession session, int idref)
		{
			// Removes every child row of the parent, and it runs inside whatever transaction the
			// caller has begun on the session.
			string SQLDel = @"DELETE FROM hs_D02TS_595_dt where IdRef=:IdRef";
			int r = session.CreateQuery(SQLDel)
					.SetParameter("IdRef", idref)
					.ExecuteUpdate();
		}
		public void DeleteByMa(IStatelessSession session, string ma)
		{
			// Matches on ID_D02 rather than the primary key, so every row carrying that code is
			// removed.
			string SQLDel = @"DELETE FROM hs_D02TS_595_dt where ID_D02=:ma";
			var query = session.CreateQuery(SQLDel);
			query.SetParameter("ma", ma);
			query.ExecuteUpdate();
		}
		public List<string> GetListMaSoBHXH()
		{
			List<string> Lst = new List<string>();
			using (var session = NHibernateSession.SessionFactory.OpenStatelessSession())
			{
				// The ID_D02 codes come first, then the MaSoBHXH codes. A value present in both
				// columns appears twice: with ID_D02 {A,B} and MaSoBHXH {B}, the result is
				// [A,B,B].
				var ma_d02 = this.Query.Select(x => x.ID_D02).Distinct().ToList();
				if (ma_d02 != null)
				{
					var lstMaD02 = ma_d02.Distinct().ToList();
					Lst.AddRange(lstMaD02);
				}
				var ma_d02_1 = this.Query.Select(x => x.MaSoBHXH).Distinct().ToList();
				if (ma_d02_1 != null)
				{
					var lstMaD02_1 = ma_d02_1.Distinct().ToList();
					Lst.AddRange(lstMaD02_1);
				}

				if (Lst.Count > 0)
				{
					return Lst;
				}
				else
				{
					return new List<string>();
				}
			}
		}
		public bool AddUpdateDelete_20160321(IEnumerable<hs_D02TS_595_dt> list, IEnumerable<int> listId)
		{
			var result = true;
			using (var session = this.NHibernateSession.SessionFactory.OpenStatelessSession())
			{
				try
				{
					session.BeginTransaction();
					// The deletes run before the upserts inside the same transaction, so a failure
					// anywhere rolls back both.
					foreach (var id in listId)
					{
						var statement = session.CreateQuery("delete from hs_D02TS_595_dt where ID = :IdRef");
						statement.SetInt32("IdRef", id);
						statement.ExecuteUpdate();
					}
					foreach (var a in list)
					{
						// An ID above zero marks an existing row to update, while an ID of zero or
						// below marks a new row to insert.
						if (a.ID > 0)
						{
							session.Update(a);
						}
						else
						{
							session.Insert(a);
						}
					}
					session.Transaction.Commit();
				}
				catch (Exception ex)
				{
					result = false;
					session.Transaction.Rollback();
					throw ex;
				}

				return result;
			}
		}

		public List<hs_D02TS_595_dt> GetAll_ByIDRef_XuatTk01(int Idref, string xuattk01)
		{
			// Filters through the base class's Query, and a row is returned only when both IdRef
			// and XuatTK01 match.
			return this.Query.Where(x => x.IdRef == Idref && x.XuatTK01 == xuattk01).ToList();
		}
	}
}
