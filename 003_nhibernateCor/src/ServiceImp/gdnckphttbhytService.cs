/*
 * Reads and writes gdnckphttbhyt records, each call working in its own session opened from the
 * base class's factory. GetAllByIdref matches a record through either of its two reference
 * columns. Add and update pass the entity to the base CreateNew or to the local session, then call
 * CommitChanges and Flush.
 */
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.SqlCommand;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
namespace nhibernateCor.ServiceImp
{
	public class gdnckphttbhytService : BaseService<gdnckphttbhyt, int>, IgdnckphttbhytService, IBaseService<gdnckphttbhyt, int>
	{
		private ISession mySession;
		public gdnckphttbhytService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath)
		{
		}
		public gdnckphttbhyt GetAllByIdref(int IDref)
		{
			gdnckphttbhyt result = new gdnckphttbhyt();
			using (this.mySession = base.NHibernateSession.SessionFactory.OpenSession())
			{
				IList<gdnckphttbhyt> list = mySession.CreateQuery("FROM gdnckphttbhyt g where g.ID_tructhuoc_BH=:ID or g.ID_ngoaitructhuoc_BH=:ID").SetParameter("ID", IDref).List<gdnckphttbhyt>();
				{
					// The loop keeps the last row, so with several matches the result is the last
					// one in list order. With no match, the result is a new empty gdnckphttbhyt
					// rather than null.
					foreach (gdnckphttbhyt item in list)
					{
						result = item;
					}
					return result;
				}
			}
		}
		public void AddGiayDeNghi(gdnckphttbhyt hs)
		{
			using (this.mySession = base.NHibernateSession.SessionFactory.OpenSession())
			{
				this.CreateNew(hs);
				base.CommitChanges();
				this.mySession.Flush();
			}
		}
		public void UpdateGiayDeNgi(gdnckphttbhyt hs)
		{
			using (this.mySession = base.NHibernateSession.SessionFactory.OpenSession())
			{
				this.mySession.Update(hs);
				base.CommitChanges();
				this.mySession.Flush();
			}
		}
		public void Delete(int ID)
		{
			using (this.mySession = base.NHibernateSession.SessionFactory.OpenSession())
			{
				// The bulk HQL delete runs immediately. An ID that does not exist removes nothing
				// and raises no error.
				this.mySession.CreateQuery("Delete from gdnckphttbhyt gd where gd.ID = :ID").SetParameter("ID", ID).ExecuteUpdate();
				base.CommitChanges();
				this.mySession.Flush();
			}
		}
	}
}
