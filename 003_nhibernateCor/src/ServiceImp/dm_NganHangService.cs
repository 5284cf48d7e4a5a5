/*
 * Exposes the dm_NganHang service through the generic int-keyed BaseService. It adds a bulk reload
 * that empties the dm_NganHang table and inserts a new list, all in one transaction on a stateless
 * session.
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
    public class dm_NganHangService : BaseService<dm_NganHang, int>, Idm_NganHangService
    {
        public dm_NganHangService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }
        ISession mySession;
        public bool InsertDB(List<dm_NganHang> list)
        {
            // A stateless session sends each Insert straight to the database without a first-level
            // cache, so tracked entities do not pile up during a reload.
            using (IStatelessSession session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                try
                {
                    session.BeginTransaction();
                    const string query = " delete from dm_NganHang";
                    IQuery myQuery = session.CreateQuery(query);
                    myQuery.ExecuteUpdate();
                    foreach (var nganhang in list)
                    {
                        session.Insert(nganhang);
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
