/*
 * Provides the dm_KhoiKCB service on top of the generic BaseService with an int key. It adds one
 * operation, which replaces the whole dm_KhoiKCB table with a supplied list in a single
 * transaction on a stateless session.
 */
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using NHibernate;
using System;
using System.Collections.Generic;
using System.Linq;

namespace nhibernateCor.ServiceImp
{
    class dm_KhoiKCBService : BaseService<dm_KhoiKCB, int>, Idm_KhoiKCBService
    {
        public dm_KhoiKCBService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }
        ISession mySession;
        public bool InsertDB(List<dm_KhoiKCB> listkhoikcb)
        {
            using (IStatelessSession session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                try
                {
                    // The HQL bulk delete and every insert run inside this one transaction, so if
                    // any step throws, the rollback leaves the table's earlier rows in place.
                    session.BeginTransaction();
                    const string query = " delete from dm_KhoiKCB";
                    IQuery myQuery = session.CreateQuery(query);
                    myQuery.ExecuteUpdate();
                    // An empty list leaves the table empty and still returns true.
                    foreach (var khoikcb in listkhoikcb)
                    {
                        session.Insert(khoikcb);
                    }
                    session.Transaction.Commit();
                    return true;
                }
                catch (Exception eMain)
                {
                    if (session.Transaction.IsActive)
                        session.Transaction.Rollback();
                    return false;
                }
            }
        }
    }
}
