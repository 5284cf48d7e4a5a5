/*
 * Translates an old code into a new one using dm_tinh_map rows, and reloads those rows as a whole.
 * MapTinh reads through the base class's Query. InsertBD uses a separate stateless session, so the
 * reload runs as one delete-then-insert transaction.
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
    public class dm_tinh_mapService : BaseService<dm_tinh_map, int>, Idm_tinh_mapService
    {
        ISession mySession;
        public dm_tinh_mapService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath) { }

        public List<dm_tinh_map> Get_All()
        {
            return Query.ToList();
        }

        public string MapTinh(string maCu)
        {
            // A null or empty code returns null without querying the database.
            if (string.IsNullOrEmpty(maCu)) return null;

            dm_tinh_map result = Query.FirstOrDefault(u => u.ma_cu == maCu);

            // When no row's ma_cu equals maCu the result is null, just as for empty input, so
            // callers cannot tell the two cases apart.
            return result != null ? result.ma_moi : null;
        }

        public bool InsertBD(List<dm_tinh_map> listTinh)
        {
            using (var session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                ITransaction transaction = null;
                try
                {
                    transaction = session.BeginTransaction();
                    // The bulk HQL delete clears the mapping before the list is inserted, leaving
                    // exactly the supplied rows.
                    session.CreateQuery("delete dm_tinh_map").ExecuteUpdate();
                    foreach (var item in listTinh)
                    {
                        session.Insert(item);
                    }
                    transaction.Commit();
                    return true;
                }
                catch (Exception)
                {
                    // The transaction stays null if it could not begin, so the guard skips
                    // rollback in that case.
                    if (transaction != null && transaction.IsActive) transaction.Rollback();
                    return false;
                }
            }
        }
    }
}
