/*
 * A service for master rows keyed by IdRef, which reads them through the inherited Query and
 * removes them with a hard HQL delete.
 */
using System;
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using System.Linq;
using System.Linq.Expressions;
using System.Security.Cryptography.X509Certificates;
using nhibernateDa;
using NHibernate;

namespace nhibernateCor.ServiceImp
{
    public class hsg_01A_DSNS_msService : BaseService<hsg_01A_DSNS_ms, int>, Ihsg_01A_DSNS_msService
    {
        private ISession _mySession;

        public hsg_01A_DSNS_msService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath)
        {
        }
        /// <summary>
        /// The read skips Act, and an exception is passed on to the caller. A missing row gives null.
        /// </summary>
        public hsg_01A_DSNS_ms GetByIdref(int idref)
        {
            try
            {
                // No sort is applied, so with several matches the first row is whichever the
                // provider returns first.
                return Query.FirstOrDefault(x => x.IdRef == idref);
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
                using (var session = _mySession = NHibernateSession.SessionFactory.OpenSession())
                {
                    // Rows are removed outright, not marked inactive through Act. The count is
                    // ignored, so the method returns true even when nothing matched, and any
                    // exception gives false.
                    int number = _mySession.CreateQuery("Delete from hsg_01A_DSNS_ms m where m.IdRef = :idref")
                        .SetParameter("idref", idref).ExecuteUpdate();
                    CommitChanges();
                    _mySession.Flush();
                    return true;
                }
            }
            catch (Exception e)
            {
                return false;
            }

        }
        public List<hsg_01A_DSNS_ms> GetAllByIdref(int idref)
        {
            // Returns every row with this IdRef, with no filter on Act.
            return Query.Where(x => x.IdRef == idref).ToList();
        }
    }
}
