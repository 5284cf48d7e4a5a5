/*
 * Reads, saves and bulk-deletes PGN_606_ms records by their IdRef value. Most methods open a fresh
 * NHibernate session from NHibernateSession.SessionFactory, keep it in the mySession field and let
 * the using block dispose it before returning. Writes hand the entity to that session, call the
 * inherited CommitChanges and then Flush. GetAll_ByIDRef opens no session of its own and filters
 * the inherited Query with LINQ instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using nhibernateDa;
using nhibernateCor.Domain;
using nhibernateCor.IService;

namespace nhibernateCor.ServiceImp
{
    public class PGN_606_msService : BaseService<PGN_606_ms, int>, IPGN_606_msService
    {
        #region variables
        /// <summary>
        /// Holds only the session opened by the latest call; each method overwrites it and disposes
        /// it on exit, so it is not meant to be used between calls.
        /// </summary>
        private NHibernate.ISession mySession;
        #endregion variables
        public PGN_606_msService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath) { }

        #region methods
        public PGN_606_ms GetAll_PGN_606_ms_ByIdRef(int IdRef)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // The HQL has no order by clause, so when several rows share an IdRef, which one
                // comes first is up to the database; no match gives null.
                var list = mySession.CreateQuery("from PGN_606_ms where IdRef=:IdRef").SetParameter("IdRef", IdRef).List<PGN_606_ms>();
                if (list.Count > 0) { return list[0]; }
                return null;
            }
        }
        public bool AddOrUpdate(PGN_606_ms hs)
        {
            try
            {
                using (mySession = NHibernateSession.SessionFactory.OpenSession())
                {
                    // A positive ID is taken as an existing row and updated, while zero or a
                    // negative ID inserts, e.g. ID 0 saves and ID 7 updates.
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
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Bulk HQL delete on records whose IdRef equals the given value; it returns true
        /// whether or not rows matched.
        /// </summary>
        public bool DeleteAll(int idRef)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                mySession.CreateQuery("delete from PGN_606_ms hs where hs.IdRef = :IdRef").SetParameter("IdRef", idRef).ExecuteUpdate();
            }
            return true;
        }
        #endregion methods



        /// <summary>
        /// Returns every match, and an empty list rather than null when nothing matches.
        /// </summary>
        public IList<PGN_606_ms> GetAll_ByIDRef(int idref)
        {
            return Query.Where(x => x.IdRef == idref).ToList();
        }
    }
}
