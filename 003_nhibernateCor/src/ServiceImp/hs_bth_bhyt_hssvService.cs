/*
 * Loads, inserts, updates and deletes hs_bth_bhyt_hssv records keyed by IdRef. Each call runs in
 * its own session, held in _mySession for the length of a using block and disposed on return.
 * Writes call the base CommitChanges and then flush that session, while inserts go through the
 * base CreateNew instead of the opened session.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace nhibernateCor.ServiceImp
{
    using nhibernateDa;
    using nhibernateCor.Domain;
    using nhibernateCor.IService;
    using System.Collections.Generic;
    using System.Linq;
    using NHibernate;
    using NHibernate.SqlCommand;
    using NHibernate.Criterion;

    public class hs_bth_bhyt_hssvService : BaseService<hs_bth_bhyt_hssv, Int32>, Ihs_bth_bhyt_hssvService
    {
        private ISession _mySession;


        public hs_bth_bhyt_hssvService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {

        }

        /// <summary>
        /// Returns the lowest-ID record for the IdRef, or a new blank instance when there is none,
        /// so the result is never null.
        /// </summary>
        public hs_bth_bhyt_hssv Load_hs_bth_bhyt_hssv(string idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<hs_bth_bhyt_hssv> List = _mySession.CreateQuery("from hs_bth_bhyt_hssv where IdRef = :id order by ID").SetParameter("id", idRef).List<hs_bth_bhyt_hssv>();
                if (List.Count > 0)
                {
                    return List[0];
                }
                else
                {
                    return new hs_bth_bhyt_hssv();
                }
            }
        }

        /// <summary>
        /// Inserts through the base CreateNew; the session opened here is only flushed afterwards.
        /// </summary>
        public void Add_hs_bth_bhyt_hssv(hs_bth_bhyt_hssv hs_bth_bhyt_hssv)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                hs_bth_bhyt_hssv d = CreateNew(hs_bth_bhyt_hssv);
                CommitChanges();
                _mySession.Flush();
            }
        }

        public void Update_hs_bth_bhyt_hssv(hs_bth_bhyt_hssv hs_bth_bhyt_hssv)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                _mySession.Update(hs_bth_bhyt_hssv);
                CommitChanges();
                _mySession.Flush();
            }
        }

        /// <summary>
        /// Deletes by IdRef, not by ID, in one bulk statement, so every record sharing that IdRef
        /// is removed.
        /// </summary>
        public void Delete_hs_bth_bhyt_hssv(int idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IQuery iq = _mySession.CreateQuery("delete hs_bth_bhyt_hssv as a where a.IdRef = :id");
                iq.SetInt32("id", idRef);
                iq.ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }

        }
    }
}
