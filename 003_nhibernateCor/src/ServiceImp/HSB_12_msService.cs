/*
 * Three NHibernate services read, write and delete rows keyed by IdRef: one for a master type and
 * two for detail types. Most methods open their own session from NHibernateSession.SessionFactory,
 * store it in the mySession field and work through it until the using block disposes it. Writes
 * use HQL bulk deletes or Save/Update, and the save paths call the inherited CommitChanges before
 * flushing that session. The detail services add SaveDetail, which deletes a batch of rows by ID
 * and then inserts or updates another batch.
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
    public class HSB_12_msService : BaseService<HSB_12_ms, int>, IHSB_12_msService
    {
        /// <summary>
        /// Each method reassigns this field to the session it opens, so once the method returns the
        /// field refers to a disposed session.
        /// </summary>
        private ISession mySession;  
  
        public HSB_12_msService (string sessionFactoryConfigPath) : base(sessionFactoryConfigPath)  
        {  
        } 
        public HSB_12_ms GetAll_Hsb12_ByIdRef(int IdRef)
        {
            // session and mySession name the same new session, and the using disposes it on every
            // exit, including the early returns.
            using (var session = mySession = NHibernateSession.SessionFactory.OpenSession())   
            {
                // IdRef is bound as a parameter. There is no order by clause, so when several rows
                // share the IdRef, item[0] is whichever row the database yields first. No match
                // returns null.
                var item = mySession.CreateQuery("from HSB_12_ms m where  m.IdRef = :idref")
                    .SetParameter("idref", IdRef).List<HSB_12_ms>();
                if (item.Count > 0)
                {
                    return item[0];
                }

                return null;
            }    
                   
        }

        public bool AddOrUpdate(HSB_12_ms hs)
        {
            try
            {
                using (var session = mySession = NHibernateSession.SessionFactory.OpenSession())
                {
                    // An ID above zero is updated. Zero or a negative ID is inserted with Save.
                    if (hs.ID > 0)
                    {
                        mySession.Update(hs);
                    }
                    else
                    {
                        mySession.Save(hs);
                    }
                    CommitChanges();
                    mySession.Flush();
                }

            }
            catch (Exception e)
            {
                // Any exception from the write, CommitChanges or Flush ends up here and reaches
                // the caller only as false.
                return false;
            }
            return true;
        }

        public bool DeleteAll(int idRef)
        {
            using (var session = mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // The row count from ExecuteUpdate is discarded. The method returns true whenever
                // nothing throws, even if no row had this IdRef, and any exception reaches the
                // caller.
                mySession.CreateQuery("delete from HSB_12_ms m where m.IdRef = :id")
                    .SetParameter("id", idRef).ExecuteUpdate();
            }
            return true;
        }
        public IList<HSB_12_ms> GetAll_ByIDRef(int idref)
        {
            // Reads through the inherited Query, not a session opened here. No match gives an
            // empty list.
            return Query.Where(x => x.IdRef == idref).ToList();
        }
    }
    public class HSB_13_dtService : BaseService<HSB_13_dt, int>, IHSB_13_dtService
    {
        private ISession mySession;

        public HSB_13_dtService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath)
        {
        }
        public List<HSB_13_dt> GetAll_Hsb13_ByIdRef(int IdRef)
        {
            // The query result replaces this empty list, so no match gives an empty list, never
            // null.
            var lstReuslt = new List<HSB_13_dt>();
            using (var session = mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                lstReuslt = mySession.CreateQuery("from HSB_13_dt m where  m.IdRef = :idref")
                    .SetParameter("idref", IdRef).List<HSB_13_dt>().ToList();
           
            }
            return lstReuslt;
                  
        }
        public bool SaveDetail(List<HSB_13_dt> listAdd, IEnumerable<int> listId)
        {
            using (var session = mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Each ID gets its own bulk delete, and all of them run before any save. An ID
                // with no row deletes nothing and raises no error.
                foreach (var id in listId)
                {
                    var query = mySession.CreateQuery("delete from HSB_13_dt m where m.ID = :id");
                    query.SetInt32("id", id);
                    query.ExecuteUpdate();
                }
                // Example: listAdd holding rows with ID 0 and ID 9 gives one Save and one Update.
                foreach (var p in listAdd)
                {
                    if (p.ID > 0)
                    {
                        mySession.Update(p);
                    }
                    else
                    {
                        mySession.Save(p);
                    }
                }

                // The commit and flush run once, after both loops. The method returns true, and
                // any exception from the loops or these calls propagates to the caller.
                CommitChanges();
                mySession.Flush();

            }
            return true;
        }

        public bool DeleteAll(int idRef)
        {
            using (var session = mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                mySession.CreateQuery("delete from HSB_13_dt m where m.IdRef = :id")
                    .SetParameter("id", idRef).ExecuteUpdate();
            }
            return true;
        }
    }
    public class HSB_14_dtService : BaseService<HSB_14_dt, int>, IHSB_14_dtService
    {
        private ISession mySession;

        public HSB_14_dtService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath)
        {
        }
        public List<HSB_14_dt> GetAll_Hsb14_ByIdRef(int IdRef)
        {
            var lstReuslt = new List<HSB_14_dt>();
            using (var session = mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                lstReuslt = mySession.CreateQuery("from HSB_14_dt m where  m.IdRef = :idref")
                    .SetParameter("idref", IdRef).List<HSB_14_dt>().ToList();

            }
            return lstReuslt;

        }
        public bool SaveDetail(List<HSB_14_dt> listAdd, IEnumerable<int> listId)
        {
            using (var session = mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // The deletes by ID run first, one statement per ID. A null listId or listAdd
                // throws when its loop starts.
                foreach (var id in listId)
                {
                    var query = mySession.CreateQuery("delete from HSB_14_dt m where m.ID = :id");
                    query.SetInt32("id", id);
                    query.ExecuteUpdate();
                }
                foreach (var p in listAdd)
                {
                    if (p.ID > 0)
                    {
                        mySession.Update(p);
                    }
                    else
                    {
                        mySession.Save(p);
                    }
                }

                CommitChanges();
                mySession.Flush();

            }
            return true;
        }

        public bool DeleteAll(int idRef)
        {
            using (var session = mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Returns true no matter how many rows the bulk delete removed.
                mySession.CreateQuery("delete from HSB_14_dt m where m.IdRef = :id")
                    .SetParameter("id", idRef).ExecuteUpdate();
            }

            return true;
        }
    }
}
