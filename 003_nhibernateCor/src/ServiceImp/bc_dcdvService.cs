/*
 * Reads, saves and deletes bc_dcdv rows by their declaration key IdRef. Each method opens its own
 * NHibernate session from NHibernateSession.SessionFactory and disposes it before returning. The
 * mySession field only holds the session of the call that is running, so no state carries from one
 * call to the next.
 */
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;

namespace nhibernateCor.ServiceImp
{
    /// <summary>
    /// The report row bc_dcdv of a declaration, one per IdRef.
    /// </summary>
    public class bc_dcdvService : BaseService<bc_dcdv, int>, Ibc_dcdvService
    {
        ISession mySession;
        public bc_dcdvService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }

        /// <summary>
        /// The row of the declaration idRef, or null when it has none.
        /// </summary>
        public bc_dcdv Get(string idRef)
        {
            // idRef goes through int.Parse, so text that is not a number throws FormatException
            // before any query runs. If several rows match, FirstOrDefault keeps the first one the
            // database returns.
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                return mySession.CreateQuery("from bc_dcdv hs where hs.IdRef = :IdRef")
                    .SetParameter("IdRef", int.Parse(idRef)).List<bc_dcdv>().FirstOrDefault();
            }
        }

        public void AddOrUpdate(bc_dcdv hs)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // SaveOrUpdate inserts or updates the row depending on whether NHibernate treats
                // it as new. Flush writes the change now, because disposing the session does not
                // flush it.
                mySession.SaveOrUpdate(hs);
                mySession.Flush();
            }
        }

        public void DeleteIdRef(int idRef)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // The HQL bulk delete runs against the database as soon as ExecuteUpdate is
                // called, without loading the rows first.
                mySession.CreateQuery("delete from bc_dcdv where IdRef = :IdRef")
                    .SetParameter("IdRef", idRef).ExecuteUpdate();
                mySession.Flush();
            }
        }

        public IList<bc_dcdv> Get_bc_dcdv_SoHSBS(string thang, string nam, string idref)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // thang and nam are bound as the strings passed in, with no conversion; only idref
                // is parsed to int.
                return mySession.CreateQuery("from bc_dcdv hs where hs.ThangTinhThue = :thang and hs.NamTinhThue = :nam and hs.IdRef = :IdRef")
                    .SetParameter("thang", thang).SetParameter("nam", nam).SetParameter("IdRef", int.Parse(idref))
                    .List<bc_dcdv>();
            }
        }
    }
}
