/*
 * Reads, deletes and saves hs_TK03TS_595_dt rows through NHibernate on top of BaseService. Reads
 * use the base Query, filtered by MaSoThue or IdRef. Deletes run HQL bulk deletes in a newly
 * opened session, then call the base CommitChanges and flush that session. Single saves choose
 * Update or Save from whether ID is zero, inside their own transaction. Batch saves do the same
 * through a stateless session and report failure by returning false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Data;
using nhibernateDa;
using nhibernateCor.IService;
using nhibernateCor.Domain;


namespace nhibernateCor.ServiceImp
{
    public class hs_TK03TS_595_dtService : BaseService<hs_TK03TS_595_dt, int>, Ihs_TK03TS_595_dtService
    {
        /// <summary>
        /// Holds the session opened by whichever delete method is running; each using block
        /// reassigns and disposes it, so it carries nothing from one call to the next.
        /// </summary>
        private NHibernate.ISession mySession;
        public hs_TK03TS_595_dtService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        { }

        public List<hs_TK03TS_595_dt> Get_All(string MaSoThue)
        {
            try
            {

                // Any exception propagates, so callers can tell a failed query from a
                // taxpayer with no rows.
                return Query.Where(x => x.MaSoThue == MaSoThue).ToList();
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        public List<hs_TK03TS_595_dt> GetAllByIdRef(int IdRef)
        {
            try
            {

                // ToList runs the query here, so the caller gets a filled list rather than a
                // deferred query, empty when no row has that IdRef.
                return Query.Where(x => x.IdRef == IdRef).ToList();
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        public int DeleteById(string id)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // int.Parse throws FormatException for a non-numeric id before the query runs; kq
                // is the number of rows removed, 0 when no row has that ID.
                int kq = mySession.CreateQuery("delete from  " + "hs_TK03TS_595_dt" + " where ID = (:ID)").
                        SetParameter("ID", int.Parse(id)).
                        ExecuteUpdate();
                CommitChanges();
                mySession.Flush();
                return kq;

            }

        }
        public int DeleteByIdRef(int idref)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Removes every row pointing at idref in one statement and returns the count, e.g.
                // three rows sharing IdRef 12 give 3.
                int kq = mySession.CreateQuery("delete from  " + "hs_TK03TS_595_dt" + " where IdRef = (:idref)").
                        SetParameter("idref", idref).
                        ExecuteUpdate();
                CommitChanges();
                mySession.Flush();
                return kq;

            }
        }

        public bool Delete(IEnumerable<int> listId)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // One delete statement per ID; repeated or absent IDs just affect zero rows, and
                // an exception stops the loop and propagates.
                foreach (var item in listId)
                {
                    var query = mySession.CreateQuery("delete from  " + "hs_TK03TS_595_dt" + " where ID = (:ID)");
                    query.SetInt32("ID", item);
                    query.ExecuteUpdate();
                }
                CommitChanges();
                mySession.Flush();
            }

            // True is reached only after every delete ran, so a failure shows up as an exception,
            // never as false.
            return true;
        }

             public void AddOrUpdate(hs_TK03TS_595_dt hs)
        {
            using (var session = NHibernateSession.SessionFactory.OpenSession())
            using (var transaction = session.BeginTransaction())
            {
                try
                {
                    // ID 0 marks an entity not yet stored: an entity with ID 0 goes to Save, which
                    // assigns its identifier, while one with ID 57 goes to Update.
                    if (hs.ID!=0)
                    {
                        session.Update(hs);
                    }
                    else
                    {
                        session.Save(hs);

                    }

                    transaction.Commit();
                }
                catch (Exception ex)
                {
                    // The exception is rethrown after rollback, so the caller learns the
                    // save failed.
                    transaction.Rollback();
                    throw;
                }

            }
        }

        public bool AddOrUpdate(IEnumerable<hs_TK03TS_595_dt> list)
        {
            // A stateless session writes each entity directly with Insert or Update, and the
            // single transaction makes the whole batch succeed or fail together.
            using (var session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                using (NHibernate.ITransaction tx = session.BeginTransaction())
                {

                    try
                    {

                        foreach (var hs in list)
                        {
                            if (hs.ID!=0)
                            {
                                session.Update(hs);
                            }
                            else
                            {
                                session.Insert(hs);
                            }

                        }
                        tx.Commit();
                        // An empty list commits an empty transaction and still returns true.
                        return true;
                    }
                    catch (Exception ex)
                    {
                        // A failure rolls back every row already written in this batch and the
                        // exception is swallowed, so the caller sees only the false below.
                        tx.Rollback();

                    }
                }
            }
            return false;
        }

    }
}
