/*
 * Deletes, reads and saves hs_D01TS_595_dt rows through NHibernate on top of a base service. The
 * delete methods open a session into mySession, run HQL deletes, call the base CommitChanges and
 * then Flush. The read goes through the base Query. Both AddOrUpdate overloads choose insert or
 * update per entity inside a transaction that is rolled back and rethrown on failure.
 */
using nhibernateCor.Domain;
using nhibernateCor.IService;
using NHibernate;
using System;
using System.Collections.Generic;
using System.Linq;

namespace nhibernateCor.ServiceImp
{
    public class hs_D01TS_595_dtService : nhibernateDa.BaseService<hs_D01TS_595_dt, int>, Ihs_D01TS_595_dtService
    {
        private ISession mySession;

        public hs_D01TS_595_dtService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }

        public int DeleteById(string id)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // int.Parse throws on null or non-numeric text; otherwise the row is deleted at
                // once and the number of rows removed is returned.
                int re = mySession.CreateQuery("delete from hs_D01TS_595_dt hs where hs.Id=:hsId").SetParameter<int>("hsId", int.Parse (id)).ExecuteUpdate();

                this.CommitChanges();
                mySession.Flush();

                return re;
            }
        }

        public int DeleteByIdRef(int idref)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {                
                // Removes every row of the IdRef in one statement: three rows with IdRef 7 give 3.
                int re = mySession.CreateQuery("delete from hs_D01TS_595_dt hs where hs.IdRef=:idref").SetParameter<int>("idref", idref).ExecuteUpdate();

                this.CommitChanges();
                mySession.Flush();
                
                return re;
            } 
        }

        public bool Delete(IEnumerable<int> listId)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (int id in listId)
                {
                    // One immediate delete runs per id; an empty listId deletes nothing and still
                    // returns true.
                    IQuery query = mySession.CreateQuery("delete from hs_D01TS_595_dt hs where hs.Id = :id");
                    query.SetInt32("id", id);
                    query.ExecuteUpdate();
                }                
                this.CommitChanges();
                mySession.Flush();
            }
            return true;
        }

        public IList<hs_D01TS_595_dt> GetAllByIDRef(int idref)
        {
            try
            {
                // Any query failure propagates to the caller; an empty list means no rows.
                var re = from r in Query where r.IdRef == idref select r;
                // ToList runs the LINQ query over the base Query here, so the results are fully
                // loaded before returning.
                return re.ToList();
            }
            catch (Exception)
            {
                throw;
            }
        }


        public void AddOrUpdate(hs_D01TS_595_dt hs)
        {
            using (var session = NHibernateSession.SessionFactory.OpenSession())
            {
                using (var tran = session.BeginTransaction())
                {
                    try
                    {
                        // Id 0 marks an entity not yet stored, so Save inserts it and returns its
                        // new identifier; any other Id, say 5, updates row 5.
                        if (hs.Id != 0)
                        {                           
                            session.Update(hs);
                        }
                        else
                        {
                            session.Save(hs);
                        }
                        // The Save or Update is written when this commit runs; if it is not
                        // reached, nothing is stored.
                        tran.Commit();
                    }
                    catch (Exception)
                    {
                        // The transaction is rolled back and the exception passes on to the
                        // caller.
                        tran.Rollback();
                        throw;
                    }
                }
            }
        }

        public bool AddOrUpdate(IEnumerable<hs_D01TS_595_dt> list)
        {
            // A stateless session has no cache, so Insert and Update each send their statement
            // immediately instead of waiting for a flush.
            using (var sesssion = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                using (var tran = sesssion.BeginTransaction())
                {
                    try
                    {                        
                        // All items share one transaction: if the third item fails, the rollback
                        // also undoes the first two.
                        foreach (hs_D01TS_595_dt hs in list)
                        {
                            if (hs.Id != 0)
                            {
                                sesssion.Update(hs);
                            }
                            else
                            {                                
                                sesssion.Insert(hs);
                            }
                        }
                        tran.Commit();
                        // True comes back only after a successful commit, including for an empty
                        // list.
                        return true;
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
