/*
 * Looks up and maintains dm_tinh records keyed by ma_hc, with ma_tinh and mo_ta as further
 * columns. Most methods open a short-lived session, run HQL or SQL with named parameters, and copy
 * the result into a list before the session closes. The last two methods use the base class's LINQ
 * Query instead. AddTinh chooses between insert and update from the entity's ID.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Linq;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
namespace nhibernateCor.ServiceImp
{
	public class dm_tinhService : BaseService<dm_tinh, int>, Idm_tinhService, IBaseService<dm_tinh, int>
	{
		private ISession mySession;
		public dm_tinhService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath)
		{
		}
		public IList<dm_tinh> Get_All()
		{
			IList<dm_tinh> list = new List<dm_tinh>();
			using (this.mySession = base.NHibernateSession.SessionFactory.OpenSession())
			{
				// The results are sorted by ma_hc, so callers always get them in the same order.
				list = mySession.CreateQuery("FROM dm_tinh t order by ma_hc").List<dm_tinh>();
			}
			return list.ToList();
		}
		public IList<dm_tinh> layTinh_TheoMa(string Ma)
		{
			IList<dm_tinh> list = new List<dm_tinh>();
			using (this.mySession = base.NHibernateSession.SessionFactory.OpenSession())
			{
				list = mySession.CreateQuery("From dm_tinh c where c.ma_hc = :ma").SetParameter("ma", Ma).List<dm_tinh>();
			}
			return list.ToList();
		}
		public IList<dm_tinh> layTinh_TheoMahc(string MaHC)
		{
			IList<dm_tinh> list = new List<dm_tinh>();
			using (this.mySession = base.NHibernateSession.SessionFactory.OpenSession())
			{
				// Returns every entry except the one whose code is MaHC and the two fixed codes
				// '96' and '92'.
				list = mySession.CreateQuery("From dm_tinh c where c.ma_hc != :MaHC and c.ma_hc!='96' and c.ma_hc!='92'").SetParameter("MaHC", MaHC)
					.List<dm_tinh>();
			}
			return list.ToList();
		}
		public dm_tinh AddTinh(dm_tinh ttct)
		{
			using (this.mySession = base.NHibernateSession.SessionFactory.OpenSession())
			{
				// ID 0 means the record is not yet stored, so it goes through the base CreateNew.
				// Any other ID is updated through this method's session.
				if (ttct.ID == 0)
				{
					this.CreateNew(ttct);
					base.CommitChanges();
				}
				else
				{
					this.mySession.Update(ttct);
					base.CommitChanges();
					this.mySession.Flush();
				}
			}
			return ttct;
		}
		public IList<dm_tinh> layTinh_TheoTen(string Ten)
		{
			IList<dm_tinh> list = new List<dm_tinh>();
			using (this.mySession = base.NHibernateSession.SessionFactory.OpenSession())
			{
				// The value is passed to like unchanged, so a caller must add any % wildcards
				// itself. Without them, this behaves as an exact match.
				list = mySession.CreateQuery("From dm_tinh c where c.mo_ta like :Ten").SetParameter("Ten", Ten).List<dm_tinh>();
			}
			return list.ToList();
		}
		public IList<string> GetNameByID(string ID)
		{
			using (this.mySession = base.NHibernateSession.SessionFactory.OpenSession())
			{
				// This is native SQL with limit 1, so at most one name comes back. An empty result
				// makes the method return null, not an empty list.
				IList<string> list = mySession.CreateSQLQuery("SELECT [mo_ta] FROM [dm_tinh] where ma_hc = :ID limit 1").SetParameter("ID", ID).List<string>();
				if (list != null && list.Count > 0)
				{
					return list.ToList();
				}
			}
			return null;
		}
		public IList<string> GetListMaTinh()
		{
			return (from x in base.Query
			select x.ma_tinh).ToList();
		}
		public string GetDistrictByKey(string Key)
		{
			dm_tinh dm_tinh = (from x in base.Query
			where x.ma_hc == Key
			select x).FirstOrDefault();
			if (dm_tinh != null)
			{
				return dm_tinh.ma_tinh;
			}
			// An unknown code yields an empty string rather than null.
			return "";
		}
	}
}
