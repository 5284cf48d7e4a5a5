/*
 * Reads dm_tinh_v2 rows, saves a single row through the base class's unit of work, and replaces
 * the whole table from a list. AddTinh relies on CreateNew or Update followed by CommitChanges.
 * InsertBD bypasses that path and uses its own stateless session and transaction.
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
    public class dm_tinh_v2Service : BaseService<dm_tinh_v2, int>, Idm_tinh_v2Service
    {
        ISession mySession;
        public dm_tinh_v2Service(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath) { }

        public List<dm_tinh_v2> Get_All()
        {
            return Query.ToList();
        }

        public List<dm_tinh_v2> GetTinhByMaTinh(string ma)
        {
            return Query.Where(u => u.ma_tinh == ma).ToList();
        }

        public dm_tinh_v2 AddTinh(dm_tinh_v2 ttct)
        {
            if (ttct == null) throw new ArgumentNullException("form select is null");
            // Only an ID of exactly 0 is treated as new. Any other value, including a negative
            // one, goes to Update. The same object is returned after the commit.
            if (ttct.ID == 0)
            {
                CreateNew(ttct);
            }
            else
            {
                Update(ttct);
            }
            this.CommitChanges();
            return ttct;
        }

        public bool InsertBD(List<dm_tinh_v2> listTinh)
        {
            using (var session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                ITransaction transaction = null;
                try
                {
                    transaction = session.BeginTransaction();
                    // Every existing row is deleted first, so after the commit the table holds
                    // only listTinh. An empty list leaves the table empty.
                    session.CreateQuery("delete dm_tinh_v2").ExecuteUpdate();
                    foreach (var item in listTinh)
                    {
                        session.Insert(item);
                    }
                    transaction.Commit();
                    return true;

                }
                catch (Exception)
                {
                    // Only an active transaction is rolled back; one that could not begin is null.
                    if (transaction != null && transaction.IsActive) transaction.Rollback();
                    return false;
                }
            }
        }
    }
}
