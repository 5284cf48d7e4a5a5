/*
 * Translates an old code into a new one using dm_xa_map rows, and reloads those rows as a whole.
 * MapXa reads through the base class's Query. InsertBD opens its own stateless session, so the
 * delete and the inserts commit or roll back together.
 */
using NHibernate;
using nhibernateCor.Domain;
using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate.Cfg;
using NHibernate.Linq;
using nhibernateDa;
using nhibernateCor.IService;

namespace nhibernateCor.ServiceImp
{
    public class dm_xa_mapService : BaseService<dm_xa_map, int>, Idm_xa_mapService
    {
        ISession mySession;
        public dm_xa_mapService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath) { }

        public List<dm_xa_map> Get_All()
        {
            return Query.ToList();
        }

        public string MapXa(string maCu)
        {
            // Null or empty input returns null at once, with no database call.
            if (string.IsNullOrEmpty(maCu)) return null;

            dm_xa_map result = Query.FirstOrDefault(u => u.ma_cu == maCu);

            // A missing mapping also yields null. When several rows share the same ma_cu, the
            // first row the query returns wins.
            return result != null ? result.ma_moi : null;
        }

        public bool InsertBD(List<dm_xa_map> listTinh)
        {
            using (var session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                ITransaction transaction = null;
                try
                {
                    transaction = session.BeginTransaction();
                    // All mappings are cleared before the list is inserted, so the table ends up
                    // matching the list exactly.
                    session.CreateQuery("delete dm_xa_map").ExecuteUpdate();
                    foreach (var item in listTinh)
                    {
                        session.Insert(item);
                    }
                    transaction.Commit();
                    return true;

                }
                catch (Exception)
                {
                    // Rollback only when the transaction was started and is still open, so a
                    // failed BeginTransaction does not throw again here.
                    if (transaction != null && transaction.IsActive) transaction.Rollback();
                    return false;
                }
            }
        }
    }
}
