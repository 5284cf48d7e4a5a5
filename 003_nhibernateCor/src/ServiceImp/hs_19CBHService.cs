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
    /// <summary>
    /// A single record is handled here, looked up by IdRef, unlike the line-record services.
    /// </summary>
    public class hs_19CBHService : BaseService<hs_19CBH, int>, Ihs_19CBHService
    {
		private ISession _mySession;
		
        [MethodImpl(MethodImplOptions.NoInlining)]
        public hs_19CBHService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath) { }
		
        [MethodImpl(MethodImplOptions.NoInlining)]
        public hs_19CBH Get(string idRef)
        {
			using (_mySession = NHibernateSession.SessionFactory.OpenSession())
			{
				// If several rows share the IdRef, only the first is returned. With no match, a new
				// blank hs_19CBH comes back instead of null.
				var results = _mySession.CreateQuery("from hs_19CBH as s where s.IdRef = :idRef").SetParameter("idRef", idRef).List<hs_19CBH>();
				if (results.Count > 0)
				{
					return results[0];
				}
				return new hs_19CBH();
			}
        }
		
        [MethodImpl(MethodImplOptions.NoInlining)]	
		public void AddOrUpdate(hs_19CBH hs)
		{
			using (_mySession = NHibernateSession.SessionFactory.OpenSession())
			{
				// An ID above zero means the record already exists and is updated. Zero or a
				// negative ID goes through CreateNew.
				if (hs.ID > 0)
					_mySession.Update(hs);
				else
					CreateNew(hs);
				CommitChanges();
				_mySession.Flush();
			}
		}
		
        [MethodImpl(MethodImplOptions.NoInlining)]
		public void DeleteIdRef(int idRef)
		{
			using (_mySession = NHibernateSession.SessionFactory.OpenSession())
			{
				// Deletes by IdRef, as Get looks up. It is a bulk HQL delete, so it bypasses
				// the session cache.
				var query = _mySession.CreateQuery("delete hs_19CBH s where s.IdRef = :idRef");
				query.SetInt32("idRef", idRef);
				query.ExecuteUpdate();
				CommitChanges();
				_mySession.Flush();
			}
		}
    }
	
}
