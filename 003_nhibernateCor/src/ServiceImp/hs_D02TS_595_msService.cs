/*
 * Service for hs_D02TS_595_ms records, which are looked up and deleted by the parent IdRef. Most
 * methods open a fresh NHibernate session, keep it in mySession, run one HQL query or update, then
 * call the base class's CommitChanges and flush before the session is disposed. DeleteAll instead
 * works on a stateless session supplied by the caller, so it can join a wider transaction.
 */
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using nhibernateDa;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using NHibernate;
using nhibernateHlp;

namespace nhibernateCor.ServiceImp
{
	public class hs_D02TS_595_msService : BaseService<hs_D02TS_595_ms, int>, Ihs_D02TS_595_msService
	{
		private NHibernate.ISession mySession;

		public hs_D02TS_595_msService(string sessionFactoryConfigPath)
			: base(sessionFactoryConfigPath)
		{

		}


		public List<hs_D02TS_595_ms> GetAll_D02TS595_ByIDRef(int Idref)
		{
			using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
			{
				var query = mySession.CreateQuery(@"SELECT D FROM hs_D02TS_595_ms AS D where D.IdRef = :Idref");
				query.SetParameter(@"Idref", Idref);
				return query.List<hs_D02TS_595_ms>().ToList();
			}
		}
		public void Add_D02TS595(hs_D02TS_595_ms hs)
		{
			using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
			{
				// Insertion goes through the base class's CreateNew and CommitChanges, and the
				// locally opened session is flushed afterwards.
				hs_D02TS_595_ms obj = CreateNew(hs);
				CommitChanges();
				mySession.Flush();
			}
		}
		public void Update_D02TS595(hs_D02TS_595_ms hs)
		{
			using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
			{

				mySession.Update(hs);
				CommitChanges();
				mySession.Flush();
			}
		}
		public void Delete_D02TS595(int Idref)
		{
			using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
			{
				// Deletes all records under the parent IdRef, not a single record.
				string hql = @"DELETE FROM hs_D02TS_595_ms WHERE IdRef=:IdRef";
				var query = mySession.CreateQuery(hql);
				query.SetParameter("IdRef", Idref);
				int d = query.ExecuteUpdate();
				CommitChanges();
				mySession.Flush();
			}
		}
		public hs_D02TS_595_ms Get(string idRef)
		{
			using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
			{
				IList<hs_D02TS_595_ms> hs = mySession.CreateQuery(@"from hs_D02TS_595_ms where IdRef=:idRef")
					.SetParameter(@"idRef", idRef)
					.List<hs_D02TS_595_ms>();
				// Returns only the first match, or null when no record has that IdRef.
				if (hs.Count > 0)
				{
					return hs[0];
				}
				return null;
			}
		}
		/// <summary>
		/// Overrides the base Update to save through a new session, and returns the same instance
		/// that was passed in.
		/// </summary>
		public override hs_D02TS_595_ms Update(hs_D02TS_595_ms entity)
		{
			using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
			{
				mySession.Update(entity);
				CommitChanges();
				mySession.Flush();
			}
			return entity;
		}
		public bool DeleteAll(IStatelessSession session, int idRef)
		{
			string hql = @"DELETE FROM hs_D02TS_595_ms WHERE IdRef=:IdRef";
			IQuery query = session.CreateQuery(hql);
			query.SetParameter("IdRef", idRef);
			// Returns true whether or not any row was deleted, while a failing query throws
			// instead.
			int _freeSpace = query.ExecuteUpdate();
			return true;
		}
		public hs_D02TS_595_ms GetDot(string thang, string nam, int Idref)
		{
			using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
			{
				// A record matches when either its month or its year equals the input within the
				// given IdRef, so a record with the same year but a different month also matches.
				IList<hs_D02TS_595_ms> hs = mySession.CreateQuery(@"from hs_D02TS_595_ms where  (Thang=:thang or Nam=:nam)  and IdRef=:Idref")
					.SetParameter(@"thang", thang)
					.SetParameter(@"nam", nam)
					.SetParameter(@"Idref", Idref)
					.List<hs_D02TS_595_ms>();
				if (hs.Count > 0)
				{
					return hs[0];
				}
				return null;
			}
		}
	}
}
