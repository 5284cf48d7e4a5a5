/*
 * Reads and writes hs_01DSXNS_dt rows through NHibernate, on top of BaseService. Every method
 * except GetAll_hs_01dsxns opens its own session from NHibernateSession.SessionFactory. It stores
 * that session in the mySession field only for the length of a using block, so no entity stays
 * attached between calls. Reads run an HQL query bound to a reference id. Writes either attach
 * entities with Update or Save and flush them, or run bulk HQL deletes with ExecuteUpdate, and
 * most of them then call the inherited CommitChanges. Only AddUpdateDelete wraps its work in an
 * explicit transaction.
 */
using nhibernateCor.IService;
using nhibernateCor.Domain;
using nhibernateDa;
using System;
using System.Collections.Generic;
using NHibernate;
using NHibernate.Linq;
using NHibernate.Criterion;
using System.Runtime.CompilerServices;

namespace nhibernateCor.ServiceImp
{
    public class hs_01DSXNS_dtService :BaseService<hs_01DSXNS_dt, Int32>, Ihs_01DSXNS_dtService
    {
    
        #region Ienummerable
        /// <summary>
        /// Every session-opening method overwrites this field, so it points at the most recent
        /// call's session, which is disposed once that call returns.
        /// </summary>
        ISession mySession;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public hs_01DSXNS_dtService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
		}
        [MethodImpl(MethodImplOptions.NoInlining)]
public IList<hs_01DSXNS_dt> GetAll_hs_01dsxns()
        {
            // Delegates to the inherited GetAll and returns its List as an IList; no session is
            // opened here.
            List<hs_01DSXNS_dt> ltsVb_dt = this.GetAll();
            return ltsVb_dt;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
public IList<hs_01DSXNS_dt> GetAll_hs_01DSXNS_ms_ByIDRef(int Idref)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // List materialises the results before the using block disposes the session, so
                // the returned list can still be read afterwards.
                IList<hs_01DSXNS_dt> lstHs01DsxnsDts = mySession.CreateQuery(Constan.SQL_GETALLByIdRef)
                                                      .SetParameter(Constan.COLNAME_IDREF, Idref)
                                                      .List<hs_01DSXNS_dt>();
                return lstHs01DsxnsDts;
            }
        }

       

        

       
        [MethodImpl(MethodImplOptions.NoInlining)]
public void Update_hs_01dsxns(hs_01DSXNS_dt hs)
        {
            hs_01DSXNS_dt hsupdate = new hs_01DSXNS_dt();
            hsupdate = hs;
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Update attaches the detached entity to this new session and schedules an UPDATE
                // keyed on its identifier; the SQL is sent by the Flush that follows
                // CommitChanges.
                mySession.Update(hs);
                this.CommitChanges();
                mySession.Flush();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
public bool Add_hs_01dsxns(hs_01DSXNS_dt hs)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Unlike the other writers, this method does not call CommitChanges; the insert
                // reaches the database by Flush at the latest. It returns true whenever no
                // exception is thrown.
                mySession.Save(hs);
                mySession.Flush();
                return true;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
public int Delete_hs_01dsxns(string ID)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // int.Parse runs before the statement executes: "42" binds 42, while "4x" or null
                // throws. ExecuteUpdate runs the HQL at once and returns the number of affected
                // rows, which is 0 when nothing matches.
                int row_affect = mySession.CreateQuery(Constan.SQL_DelTbHethong)
                        .SetParameter(Constan.COLNAME_ID, int.Parse(ID))
                        .ExecuteUpdate();
                this.CommitChanges();
                // Clear discards the session's state without flushing, so only the bulk statement
                // reaches the database.
                mySession.Clear();
                return row_affect;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
public int XoaTatCa()
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // A parameterless bulk statement; the returned count is the number of rows it
                // touched.
                int row_affect = mySession.CreateQuery(Constan.SQL_DelDsxns_dtAll)
                    .ExecuteUpdate();
                this.CommitChanges();
                mySession.Flush();
                return row_affect;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
public void AddUpdateDelete(List<hs_01DSXNS_dt> lstHs01DsxnsDtsUpdate, IList<string> Id01DSXNS)
        {
            // One transaction covers all deletions and upserts. If any step throws, tx is disposed
            // without Commit and the work done so far rolls back.
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            using (var tx = mySession.BeginTransaction())
            {
                // Deletions run first, one bulk statement per id. An id listed here should not
                // also appear in the update list, because its row is already gone when that update
                // flushes. A malformed id string aborts the whole batch.
                foreach (string item in Id01DSXNS)
                {
                    int row_affect = mySession.CreateQuery(Constan.SQL_DelTbHethong)
                        .SetParameter(Constan.COLNAME_ID, int.Parse(item))
                        .ExecuteUpdate();
                }

                foreach (var hs01dsxns in lstHs01DsxnsDtsUpdate)
                {
                    // ID decides the path: ID 17 is treated as an existing row and updated, while
                    // ID 0 or a negative ID is saved as a new row.
                    if (hs01dsxns.ID > 0)
                    {
                        mySession.Update(hs01dsxns);
                    }
                    else
                    {
                        mySession.Save(hs01dsxns);
                    }
                }
                this.CommitChanges();
                mySession.Flush();
                // Commit makes the deletions and the flushed upserts durable together.
                tx.Commit();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
public void Delete_IDref(int IDref)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                int row_affect = mySession.CreateQuery(Constan.SQL_DelDsxns_dtByIdref)
                            .SetParameter(Constan.COLNAME_ID, IDref)
                            .ExecuteUpdate();
                this.CommitChanges();
                mySession.Clear();
            }
        }
       
        #endregion
    }
}
