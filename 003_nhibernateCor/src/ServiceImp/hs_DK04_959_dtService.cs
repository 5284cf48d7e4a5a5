/*
 * Accesses hs_DK04_959_dt rows with two session styles. Single-entity and lookup methods open a
 * normal session into mySession, dispose it in finally, and end writes with CommitChanges then
 * Flush. The batch Add, Update and Delete methods instead open a stateless session with their own
 * transaction: they commit on success, or roll back and return false on any exception. DeleteByMa
 * runs on a stateless session supplied by the caller. Lookups filter on ID_REF or on the ma
 * column.
 */
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using NHibernate;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace nhibernateCor.ServiceImp
{
    public class hs_DK04_959_dtService : BaseService<hs_DK04_959_dt, int>, Ihs_DK04_959_dtService
    {
        /// <summary>
        /// Reassigned and disposed by each method that uses a normal session; the stateless batch
        /// methods never touch it.
        /// </summary>
        private ISession mySession;

        
        [MethodImpl(MethodImplOptions.NoInlining)]
public hs_DK04_959_dtService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
public IList<hs_DK04_959_dt> GetAll_hs_DK04_959_dt()
        {
            // Delegates to the inherited GetAll with no filter.
            var lst = GetAll();
            return lst;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public IList<hs_DK04_959_dt> GetAll_hs_DK04_959_dt_ByIDRef(int idref)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // The query runs before the finally disposes the session; no match yields an empty
                // list.
                IList<hs_DK04_959_dt> lst = mySession.CreateQuery("from hs_DK04_959_dt O where O.ID_REF=:idref").SetParameter("idref", idref).List<hs_DK04_959_dt>();
                return lst;
            }
            finally
            {
                mySession.Dispose();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public void DeleteByMa(IStatelessSession session,string ma)
        {
            // Deletes every row whose ma equals the argument, inside the caller's stateless
            // session and whatever transaction the caller opened; it neither commits nor disposes,
            // so both are left to the caller.
            string hql = "DELETE FROM hs_DK04_959_dt O WHERE O.ma=:ma";
            var queryDelete = session.CreateQuery(hql);
            queryDelete.SetParameter("ma", ma);
            queryDelete.ExecuteUpdate();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public void Update_hs_DK04_959_dt(hs_DK04_959_dt hs)
        {
            hs_DK04_959_dt hs_dk04_959_dt = new hs_DK04_959_dt();
            hs_dk04_959_dt = hs;
            mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // The entity is attached for an UPDATE, then CommitChanges and Flush follow in the
                // same order as the other writers.
                mySession.Update(hs_dk04_959_dt);
                CommitChanges();
                mySession.Flush();
            }
            finally
            {
                mySession.Dispose();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public void Add_hs_DK04_959_dt(hs_DK04_959_dt hs)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // Save's generated identifier is not returned to the caller.
                mySession.Save(hs);
                CommitChanges();
                mySession.Flush();
            }
            finally
            {
                mySession.Dispose();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public bool Add(IEnumerable<hs_DK04_959_dt> list)
        {
            // A stateless session has no first-level cache or dirty checking, so each Insert sends
            // its INSERT at once; the explicit transaction makes the batch commit or roll back as
            // a whole.
            using (var session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                try
                {
                    session.BeginTransaction();
                    foreach (var hs in list)
                    {
                        session.Insert(hs);
                    }
                    session.Transaction.Commit();
                    return true;
                }
                catch (Exception)
                {
                    // Any exception, including one thrown by Commit, rolls back the rows inserted
                    // so far and is reported as false instead of being rethrown.
                    session.Transaction.Rollback();
                    return false;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public bool Update(IEnumerable<hs_DK04_959_dt> list)
        {
            using (var session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                try
                {
                    session.BeginTransaction();
                    foreach (var hs in list)
                    {
                        // A stateless Update issues its UPDATE immediately for each entity, keyed
                        // by the ID it already carries.
                        session.Update(hs);
                    }
                    session.Transaction.Commit();
                    return true;
                }
                catch (Exception)
                {
                    session.Transaction.Rollback();
                    return false;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public int DeleteById(string id)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // int.Parse throws FormatException on a non-numeric id before any query runs, and
                // the finally still disposes the session; for "42" the statement deletes ID 42 and
                // returns the number of rows removed.
                int result = mySession.CreateQuery("delete hs_DK04_959_dt where ID = :id")
                .SetParameter("id", int.Parse(id))
                .ExecuteUpdate();
                CommitChanges();
                mySession.Flush();
                return result;
            }
            finally
            {
                mySession.Dispose();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public int DeleteByIdRef(int idref)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // Returns how many rows the ID_REF group held; 0 means none matched.
                int result = mySession.CreateQuery("delete hs_DK04_959_dt where ID_REF = :idref")
                .SetParameter("idref", idref)
                .ExecuteUpdate();
                CommitChanges();
                mySession.Flush();
                return result;
            }
            finally
            {
                mySession.Dispose();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public bool Delete(IEnumerable<int> listId)
        {
            using (var session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                try
                {
                    session.BeginTransaction();
                    foreach (var id in listId)
                    {
                        // All per-ID deletes share one transaction, so a failure on a later id
                        // also undoes the earlier ones.
                        var queryDelete = session.CreateQuery("DELETE FROM hs_DK04_959_dt O WHERE O.ID=:ID");
                        queryDelete.SetInt32("ID", id);
                        queryDelete.ExecuteUpdate();
                    }
                    session.Transaction.Commit();
                    return true;
                }
                catch (Exception)
                {
                    session.Transaction.Rollback();
                    return false;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public hs_DK04_959_dt Get(string idRef)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // idRef is compared with ma, not ID_REF; when no row matches, this new unsaved
                // entity is returned instead of null.
                hs_DK04_959_dt ret = new hs_DK04_959_dt();
                IList<hs_DK04_959_dt> lst = mySession.CreateQuery("from hs_DK04_959_dt O where O.ma=:ma")
                    .SetParameter("ma", idRef)
                    .List<hs_DK04_959_dt>();
                if (lst.Count > 0)
                {
                    // With several matches, only the first in query order is used.
                    ret = lst[0];
                }
                return ret;
            }
            finally
            {
                mySession.Dispose();
            }
        }
    }
}
