/*
 * Reads and deletes hsg_16HSB_ms rows by IdRef. Reads are a first-match lookup and a full-list
 * lookup through the base Query LINQ source, and the delete is a bulk statement in its own
 * session. Reads let failures propagate, while the delete turns them into false.
 */
using System;
using System.Collections.Generic;
using nhibernateDa;
using nhibernateCor.Domain;
using NHibernate;
using NHibernate.Cfg;
using System.Linq;
using nhibernateCor.IService;

namespace nhibernateCor.ServiceImp
{
    public class hsg_16HSB_msService : BaseService<hsg_16HSB_ms,int>,Ihsg_16HSB_msService
    {
        private ISession _mySession;
        public hsg_16HSB_msService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }
        /// <summary>
        /// Returns the first match, or null when none exists; a failed query is passed on to the
        /// caller.
        /// </summary>
        public hsg_16HSB_ms GetByIdRef(int idref)
        {
            try
            {
                return (from item in Query where item.IdRef == idref select item).FirstOrDefault();
            }
            catch (Exception)
            {
                throw;
            }
        }
        public bool DeleteByIdRef(int idref)
        {
            try
            {
                using (_mySession = NHibernateSession.SessionFactory.OpenSession())
                {
                    // Runs at once against the database and discards the row count, so zero
                    // matches still return true.
                    var x = _mySession.CreateQuery("delete from hsg_16HSB_ms where IdRef=:idref").SetParameter("idref", idref).ExecuteUpdate();
                    CommitChanges();
                    _mySession.Flush();
                }
                return true;
            }
            catch (Exception)
            {
                // Exceptions from the delete, CommitChanges or Flush all end here as false.
                return false;
            }
        }

        public IList<hsg_16HSB_ms> GetAll_ByIDRef(int idref)
        {
            // Returns every match, or an empty list when none exist, where GetByIdRef returns the
            // first match or null.
            return Query.Where(x => x.IdRef == idref).ToList();
        }
    }
}
