/*
 * Reads, replaces and clears HSB_12_dt rows grouped under the parent id column ID_HSB12, using
 * NHibernate. Each method opens its own session from the base class's session factory, keeps it in
 * mySession, and closes it when the method ends.
 */
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using NHibernate.Criterion;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
namespace nhibernateCor.ServiceImp
{
	public class HSB_12_dtService : BaseService<HSB_12_dt, int>, IHSB_12_dtService, IBaseService<HSB_12_dt, int>
	{
		private ISession mySession;
		public HSB_12_dtService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath)
		{
		}
		public List<HSB_12_dt> GetAll_Hsb12_ByIdRef(int IdRef)
		{
			List<HSB_12_dt> result = new List<HSB_12_dt>();
			using (this.mySession = base.NHibernateSession.SessionFactory.OpenSession())
			{
				// IdRef is bound as a named HQL parameter, so an id with no rows yields an empty
				// list rather than null.
				result = mySession.CreateQuery("FROM HSB_12_dt gd where gd.ID_HSB12=:IdRef").SetParameter("IdRef", IdRef).List<HSB_12_dt>()
					.ToList();
			}
			return result;
		}
		/// <summary>
		/// Deletes the rows whose ids are in listId first, then writes listAdd. It returns true
		/// whenever no exception escapes.
		/// </summary>
		public bool SaveDetail(List<HSB_12_dt> listAdd, IEnumerable<int> listId)
		{
			using (this.mySession = base.NHibernateSession.SessionFactory.OpenSession())
			{
				foreach (int item in listId)
				{
					IQuery query = this.mySession.CreateQuery("delete from HSB_12_dt where ID=:id");
					query.SetInt32("id", item);
					// Each id is removed by its own bulk statement, which runs at once rather than
					// waiting for a flush.
					query.ExecuteUpdate();
				}
				foreach (HSB_12_dt item2 in listAdd)
				{
					// An ID of 0 or below marks an entity that is not yet stored. For example, ID
					// 0 goes to Save and ID 5 goes to Update.
					if (item2.ID > 0)
					{
						this.mySession.Update(item2);
					}
					else
					{
						this.mySession.Save(item2);
					}
				}
				base.CommitChanges();
				this.mySession.Flush();
			}
			return true;
		}
		public bool DeleteAll(int idRef)
		{
			using (this.mySession = base.NHibernateSession.SessionFactory.OpenSession())
			{
				// Removes every row under idRef in one bulk statement and returns true even when
				// no row matched.
				mySession.CreateQuery("delete from HSB_12_dt where ID_HSB12 = :idRef").SetParameter("idRef", idRef).ExecuteUpdate();
			}
			return true;
		}
	}
}
