using nhibernateCor.Domain;
using nhibernateCor.IService;
using System;
using System.Collections.Generic;
using System.Linq;

namespace nhibernateCor.ServiceImp
{
    /// <summary>
    /// Data-access service for hs_D01TS_595_ms header records, looked up and deleted by IdRef.
    /// </summary>
    public class hs_D01TS_595_msService : nhibernateDa.BaseService<hs_D01TS_595_ms, int>, Ihs_D01TS_595_msService
    {
        public hs_D01TS_595_msService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }


        /// <summary>
        /// Get by id ref
        /// If there is no such thing, return an empty one
        /// </summary>
        /// <param name="idRef"></param>
        public hs_D01TS_595_ms Get(string idRef)
        {

            // Returns the first match if several rows share an IdRef. With no match it returns a
            // new instance, not null, so callers must check its identifier to tell it apart from a
            // real row.
            using (var session = NHibernateSession.SessionFactory.OpenSession())
            {
                // IdRef is bound as a string here, whereas the other methods bind it as an int.
                var lst = session.CreateQuery("from hs_D01TS_595_ms hs where hs.IdRef=:indexRef")
                    .SetParameter<string>("indexRef", idRef).List<hs_D01TS_595_ms>();
                if (lst.Count > 0)
                {
                    return lst[0];
                }
                else
                    return new hs_D01TS_595_ms();
            }


        }

       
        /// <summary>
        /// Delete all by id ref
        /// </summary>
        public bool DeleteAll(int idRef)
        {
            using (var session = NHibernateSession.SessionFactory.OpenSession())
            {
                // Deletes every header under this IdRef. Always returns true unless an exception
                // escapes.
                var query = session.CreateQuery("delete from hs_D01TS_595_ms hs where hs.IdRef=:idRef");
                query.SetParameter<int>("idRef", idRef);
                query.ExecuteUpdate();
                this.CommitChanges();
                session.Flush();
            }

            return true;
        }

        /// <summary>
        /// Get all by id ref
        /// If there is no such thing, return an empty one
        /// </summary>
        public IList<hs_D01TS_595_ms> GetAllByIDRef(int IdRef)
        {
            try
            {
                // Any failure propagates to the caller; an empty list means no rows were found.
                var re = from r in Query where r.IdRef == IdRef select r;
                return re.ToList();
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void AddOrUpdate(hs_D01TS_595_ms hs)
        {
            using (var session = NHibernateSession.SessionFactory.OpenSession())
            {
                using (var tran = session.BeginTransaction())
                {
                    try
                    {
                        // ID 0 means the record was never saved, so it is inserted. Any other
                        // value is updated in place.
                        if (hs.ID != 0)
                        {
                            session.Update(hs);
                        }
                        else
                        {
                            session.Save(hs);
                        }
                        tran.Commit();
                    }
                    catch (Exception)
                    {
                        // The transaction is rolled back and the error is passed on to the caller.
                        tran.Rollback();
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Does the same delete as DeleteAll but inside a local transaction, and passes any
        /// failure on after the rollback.
        /// </summary>
        public void DeleteByIdRef(int IdRef)
        {
            using (var session = NHibernateSession.SessionFactory.OpenSession())
            {
                using (var tran = session.BeginTransaction())
                {
                    try
                    {
                        var query = session.CreateQuery("delete from hs_D01TS_595_ms hs where hs.IdRef=:IdRef");
                        query.SetParameter<int>("IdRef", IdRef);
                        query.ExecuteUpdate();
                        tran.Commit();
                    }
                    catch (Exception)
                    {
                        tran.Rollback();
                        throw;
                    }
                }
            }
        }
    }
}
