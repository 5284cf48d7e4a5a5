/*
 * Reads all dm_NganHang_v1 rows through the base class's Query and replaces the whole table from a
 * list. InsertDB uses a stateless session, so each item is written directly with no first-level
 * cache, all inside a single transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using nhibernateCor.IService;
using NHibernate;
using nhibernateDa;
using nhibernateCor.Domain;
namespace nhibernateCor.ServiceImp
{
    public class dm_NganHang_v1Service : BaseService<dm_NganHang_v1, int>, Idm_NganHang_v1Service
    {
        ISession mySession;
        public dm_NganHang_v1Service(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath) { }
        public List<dm_NganHang_v1> Get_All()
        {
            return Query.ToList();
        }
        public bool InsertDB(List<dm_NganHang_v1> list)
        {
            using (var session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                try
                {
                    // Every row is deleted before the inserts, so the list becomes the table's
                    // full content. An empty list leaves the table empty and still returns true.
                    session.BeginTransaction();
                    string sqlQuery = "delete dm_NganHang_v1";
                    IQuery query = session.CreateQuery(sqlQuery);
                    query.ExecuteUpdate();
                    foreach (var item in list)
                    {
                        session.Insert(item);
                    }
                    session.Transaction.Commit();
                    return true;
                }
                catch (Exception)
                {
                    if (session.Transaction.IsActive)
                        session.Transaction.Rollback();
                    return false;
                }
            }
        }

    }
}
