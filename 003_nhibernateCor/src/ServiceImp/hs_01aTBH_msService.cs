/*
 * Fetches the hs_01aTBH_ms row for an IdRef and bulk-deletes all rows of an IdRef. Each runs in a
 * session opened for that call and stored in _mySession. The delete runs its HQL immediately, then
 * calls the base CommitChanges and flushes.
 */
using System.Collections.Generic;
using System.Linq;
using nhibernateCor.Domain;
using NHibernate;
using NHibernate.Cfg;
using nhibernateDa;
using nhibernateCor.IService;

namespace nhibernateCor.ServiceImp
{
    public class hs_01aTBH_msService : BaseService<hs_01aTBH_ms, int>, Ihs_01aTBH_msService
    {
        private ISession _mySession;

        public hs_01aTBH_msService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }
        
        public  hs_01aTBH_ms Get(string idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<hs_01aTBH_ms> res = _mySession.CreateQuery("from hs_01aTBH_ms model where model.IdRef=:idref").SetParameter("idref", idRef).List<hs_01aTBH_ms>();
                if (res.Count > 0)
                {
                    // When several rows share an IdRef, only the first match is returned.
                    return res[0];
                }
                // No match returns a new empty object, never null.
                return new hs_01aTBH_ms();
            }
        }
        /// <summary>
        /// Returns true whenever it returns, since errors from the delete, commit or flush
        /// propagate.
        /// </summary>
        public bool DeleteAll(int idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                _mySession.CreateQuery("delete from hs_01aTBH_ms where IdRef=:IdRef").SetParameter("IdRef", idRef).ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
    }
}
