using NHibernate;

using nhibernateCor.Domain;
using nhibernateCor.IService;


using nhibernateDa;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace nhibernateCor.ServiceImp
{
    /// <summary>
    /// Data access for hs_D03TS_595_ms header records; each method opens its own session rather
    /// than sharing one across calls.
    /// </summary>
    public class hs_D03TS_595_msService : BaseService<hs_D03TS_595_ms, int>, Ihs_D03TS_595_msService
    {
        private ISession mySession = null;

        public hs_D03TS_595_msService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath)
        {
        }

        /// <summary>
        /// Returns the first match for the given period (IdRef), or a new empty entity when none exists, so
        /// callers never receive null.
        /// </summary>
        public hs_D03TS_595_ms Get(string idRef)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var query = mySession.CreateQuery("from hs_D03TS_595_ms where IdRef=:keyword");
                query.SetParameter("keyword", idRef);
                IList<hs_D03TS_595_ms> PhiaDuoisList = query.List<hs_D03TS_595_ms>();
                if (PhiaDuoisList.Count > 0)
                {
                    return PhiaDuoisList[0];
                }
                else
                {
                    // An empty entity has ID 0, which AddOrUpdate treats as a new record to
                    // insert.
                    return new hs_D03TS_595_ms();
                }
            }
        }

        /// <summary>
        /// Bulk delete of every header record under one parent; returns true whenever no exception
        /// escapes, even if zero rows matched.
        /// </summary>
        public bool DeleteAll(int idRef)
        {
            using (mySession = base.NHibernateSession.SessionFactory.OpenSession())
            {
                // An HQL bulk delete goes straight to the database and skips cascades and the
                // session cache.
                mySession
                    .CreateQuery("delete from hs_D03TS_595_ms where IdRef=:keytypeHs")
                    .SetParameter("keytypeHs", idRef)
                    .ExecuteUpdate();

                base.CommitChanges();
                mySession.Flush();
            }
            return true;
        }

        /// <summary>
        /// Any query failure passes on to the caller; an empty list means no matches.
        /// </summary>
        public IList<hs_D03TS_595_ms> GetAllByIDRef(int IdRef)
        {
            try
            {
                return Query.Where(x => x.IdRef == IdRef).ToList();
            }
            catch (Exception ex)
            {
                throw;
            }

        }

        /// <summary>
        /// ID 0 means not yet persisted and is inserted; any other ID updates the existing row.
        /// Failures roll back and are rethrown.
        /// </summary>
        public void AddOrUpdate(hs_D03TS_595_ms hs)
        {
            using (var session = NHibernateSession.SessionFactory.OpenSession())
            {
                using (var trans = session.BeginTransaction())
                {
                    try
                    {
                        if (hs.ID != 0)
                        {
                            session.Update(hs);

                        }
                        else
                        {
                            session.Save(hs);
                        }

                        trans.Commit();

                    }
                    catch (Exception ex)
                    {

                        trans.Rollback();
                        throw;
                    }


                }
            }
        }
        /// <summary>
        /// Deletes all header rows for the parent inside a transaction; a failure rolls back and
        /// the exception is rethrown to the caller.
        /// </summary>
        public void DeleteByIdRef(int IdRef)
        {
            using (var session = NHibernateSession.SessionFactory.OpenSession())
            {
                using (var trans = session.BeginTransaction())
                {
                    try
                    {

                        session
                          .CreateQuery("delete from hs_D03TS_595_ms where IdRef=:keytypeHs")
                          .SetParameter("keytypeHs", IdRef)
                          .ExecuteUpdate();


                        trans.Commit();

                    }
                    catch (Exception ex)
                    {

                        trans.Rollback();
                        throw;
                    }


                }
            }
        }
    }
}
