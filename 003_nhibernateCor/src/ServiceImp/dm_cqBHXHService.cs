/*
 * Handles dm_cqBHXH records keyed by ma_co_quan_bhxh: listing all, single lookup, filtering by
 * ma_tinh_tp, add, update, delete and a full-table reload. Every method except InsertDB assigns a
 * new session to the shared mySession field and disposes it in a finally block. Add, Update and
 * Delete then call the base class's CommitChanges before flushing that session. InsertDB replaces
 * the whole table through a stateless session in one transaction.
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
    public class dm_cqBHXHService : BaseService<dm_cqBHXH, int>, Idm_cqBHXHService
    {
        public dm_cqBHXHService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        { }
        ISession mySession;
        public IList<dm_cqBHXH> Get_All()
        {
            mySession = this.NHibernateSession.SessionFactory.OpenSession();
            try
            {
                var results = mySession.CreateQuery("from dm_cqBHXH j")
                    .List<dm_cqBHXH>();
                return results.ToList();
            }
            finally
            {
                if (mySession != null)
                    mySession.Dispose();
            }
        }
        public dm_cqBHXH Get_dm_cqBHXH_ID(string ma_co_quan_bhxh)
        {
            mySession = this.NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // ma_co_quan_bhxh is bound as a named parameter. Of several matches only the first
                // is returned, and with none the method returns null after the session is
                // disposed.
                var results = mySession.CreateQuery("from dm_cqBHXH j where j.ma_co_quan_bhxh=:ma_co_quan_bhxh")
                         .SetParameter("ma_co_quan_bhxh", ma_co_quan_bhxh)
                         .List<dm_cqBHXH>();
                if (results.Count > 0)
                {
                    return results[0];
                }
            }
            finally
            {
                if (mySession != null)
                    mySession.Dispose();
            }
            return null;
        }
        public IList<dm_cqBHXH> Get_dm_cqBHXH_ma_tinh_tp(string ma_tinh_tp)
        {
            mySession = this.NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // The loaded IList is returned directly; an unknown ma_tinh_tp gives an empty
                // list, not null.
                var results = mySession.CreateQuery("from dm_cqBHXH j where j.ma_tinh_tp=:ma_tinh_tp")
                    .SetParameter("ma_tinh_tp", ma_tinh_tp).List<dm_cqBHXH>();
                return results;
            }
            finally
            {
                if (mySession != null)
                    mySession.Dispose();
            }
        }

        public void Add_dm_cqBHXH(dm_cqBHXH dm_cqBHXH)
        {
            mySession = this.NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // The new record is saved through the base class's CreateNew and committed by
                // CommitChanges; mySession only gets flushed and disposed.
                this.CreateNew(dm_cqBHXH);
                this.CommitChanges();
                mySession.Flush();
            }
            finally
            {
                if (mySession != null)
                    mySession.Dispose();
            }
        }
        public void Update_dm_cqBHXH(dm_cqBHXH dm_cqBHXH)
        {
            mySession = this.NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // Update attaches the passed object to the fresh session, so its changes are
                // written when mySession is flushed, which happens after the base class's
                // CommitChanges.
                mySession.Update(dm_cqBHXH);
                this.CommitChanges();
                mySession.Flush();
            }
            finally
            {
                if (mySession != null)
                    mySession.Dispose();
            }
        }
        public void Delete_dm_cqBHXH_ma_co_quan_bhxh(string ma_co_quan_bhxh)
        {
            mySession = this.NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // A bulk HQL delete removes every row with this ma_co_quan_bhxh without loading
                // them; having no matching row is not an error.
                var hql = ("delete from dm_cqBHXH j where j.ma_co_quan_bhxh=:ma_co_quan_bhxh");
                var entity = mySession.CreateQuery(hql);
                entity.SetParameter("ma_co_quan_bhxh", ma_co_quan_bhxh);
                entity.ExecuteUpdate();
                this.CommitChanges();
                mySession.Flush();
            }
            finally
            {
                if (mySession != null)
                    mySession.Dispose();
            }
        }

        public bool InsertDB(List<dm_cqBHXH> list)
        {
            using (IStatelessSession session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                try
                {
                    session.BeginTransaction();
                    const string query = " delete from dm_cqBHXH";
                    IQuery myQuery = session.CreateQuery(query);
                    myQuery.ExecuteUpdate();
                    foreach (var lstbhxh in list)
                    {
                        session.Insert(lstbhxh);
                    }
                    session.Transaction.Commit();
                    return true;
                }
                catch (Exception eMain)
                {
                    // The null check stops a failure that left no transaction from throwing a
                    // second exception. In every failure case false is returned and nothing is
                    // rethrown.
                    if (session.Transaction != null && session.Transaction.IsActive)
                        session.Transaction.Rollback();
                    return false;
                }
            }
        }
    }
}
