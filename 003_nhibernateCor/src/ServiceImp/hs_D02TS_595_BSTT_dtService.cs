/*
 * Soft-deletes, saves and reads hs_D02TS_595_BSTT_dt rows, either one at a time or grouped under a
 * parent IdRef. Deletes never remove rows. Each one runs an HQL bulk UPDATE that sets IsDel to 1
 * in a new session, calls the base CommitChanges, then flushes. Saves choose between insert and
 * update by whether Id is 0, and run in a transaction that is rolled back on error. Reads use the
 * base Query and ignore IsDel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using nhibernateDa;
using NHibernate.Cfg;
using NHibernate.Criterion;
using NHibernate.Linq;
using nhibernateCor.IService;
using nhibernateCor.Domain;

namespace nhibernateCor.ServiceImp
{
    public class hs_D02TS_595_BSTT_dtService : BaseService<hs_D02TS_595_BSTT_dt, int>, Ihs_D02TS_595_BSTT_dtService
    {
        /// <summary>
        /// Each delete method overwrites this with the session it opens, so it holds a usable
        /// session only inside that method's using block.
        /// </summary>
        private ISession mySession;
        public hs_D02TS_595_BSTT_dtService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }

        /// <summary>
        /// Returns the number of rows updated: 1 for an existing Id and 0 when none match. The key
        /// arrives as text, so "12" works, but "abc" makes int.Parse throw a FormatException before
        /// the query runs.
        /// </summary>
        public int DeleteById(string id)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var result = mySession.CreateQuery("UPDATE hs_D02TS_595_BSTT_dt SET IsDel = 1 WHERE Id = :id")
                      .SetParameter<int>("id", int.Parse(id)).ExecuteUpdate();
                CommitChanges();
                mySession.Flush();
                return result;
            }
        }

        /// <summary>
        /// Flags every child of parent idref in one statement and returns how many rows changed,
        /// which is 0 when the parent has none.
        /// </summary>
        public int DeleteByIdRef(int idref)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var result = mySession.CreateQuery("UPDATE hs_D02TS_595_BSTT_dt set IsDel = 1 WHERE IdRef = :idref")
                      .SetParameter<int>("idref", idref).ExecuteUpdate();
                CommitChanges();
                mySession.Flush();
                return result;
            }
        }

        public bool Delete(IEnumerable<Int32> listId)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Runs one UPDATE per id in the same session. Ids that match nothing are passed
                // over, and true is returned either way.
                foreach (int id in listId)
                {
                    IQuery query = mySession.CreateQuery("UPDATE hs_D02TS_595_BSTT_dt set IsDel = 1 WHERE Id = :id");
                    query.SetInt32("id", id);
                    query.ExecuteUpdate();

                }
                CommitChanges();
                mySession.Flush();
            }
            return true;
        }

        public IList<hs_D02TS_595_BSTT_dt> GetAllByIDRef(int idref)
        {
            try
            {
                // Any query failure propagates to the caller; an empty list means no rows.
                return Query.Where(x => x.IdRef == (int?)idref).ToList();
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public void AddOrUpdate(hs_D02TS_595_BSTT_dt hs)
        {
            using (var sesion = NHibernateSession.SessionFactory.OpenSession())
            {
                using (var _tran = sesion.BeginTransaction())
                {
                    try
                    {
                        // An Id of 0 marks a new entity, which Save inserts. Any other Id, such as
                        // 7, updates the row with that key.
                        if (hs.Id != 0) sesion.Update(hs);
                        else sesion.Save(hs);
                        _tran.Commit();
                    }
                    catch (Exception ex)
                    {
                        // A failed save is rolled back, so nothing is written, and the exception
                        // is passed on to the caller.
                        _tran.Rollback();
                        throw;
                    }
                }
            }
     
        }

        public bool AddOrUpdate(IEnumerable<hs_D02TS_595_BSTT_dt> list)
        {
            // The stateless session keeps no first-level cache, so each Insert or Update goes to
            // the database without change tracking.
            using (var sesion = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                using (var _tran = sesion.BeginTransaction())
                {
                    try
                    {
                        foreach (var lstObj in list)
                        {
                            if (lstObj.Id != 0) sesion.Update(lstObj);
                            else sesion.Insert(lstObj);
                        }
                        // All rows commit together; one failure rolls back the whole batch and
                        // passes the error on.
                        _tran.Commit();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        _tran.Rollback();
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true as soon as any row has this IdRef, including rows already flagged with
        /// IsDel.
        /// </summary>
        public bool IsHasData(int idRef)
        {
            return Query.Any(x => x.IdRef == (int?)idRef);
        }
    }
}
