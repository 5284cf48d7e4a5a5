/*
 * A service for hsg_01_BB rows that looks them up by IdRef and soft-deletes them by clearing Act.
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
    public class hsg_01_BBService : BaseService<hsg_01_BB, int>, Ihsg_01_BBService
    {
        private ISession _mySession;

        public hsg_01_BBService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath)
        {
        }
        /// <summary>
        /// A failed query is passed on to the caller, while a missing or deleted (Act cleared) row returns null.
        /// </summary>
        public hsg_01_BB GetByIdRef(int idref)
        {
            try
            {
                return Query.FirstOrDefault(x => x.IdRef == idref && x.Act);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public int DeleteByIdRef(int idref)
        {
            // The session opened here is disposed on return, after CommitChanges and Flush have
            // run.
            using (var session = _mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Marks every row with this IdRef inactive and returns the count reported by
                // ExecuteUpdate, 0 when none match.
                int number = _mySession.CreateQuery("Update from hsg_01_BB m set m.Act=FALSE where m.IdRef = :idref")
                    .SetParameter("idref", idref).ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
                return number;
            }
        }
        public IList<hsg_01_BB> GetAll_ByIDRef(int idref)
        {
            // Unlike GetByIdRef, this list also includes rows whose Act is cleared.
            return Query.Where(x => x.IdRef == idref).ToList();
        }
    }
}
