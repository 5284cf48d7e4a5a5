/*
 * Reads and writes hs_01XNTHS_dt rows through NHibernate, on top of BaseService. Apart from
 * GetAll_hs_01xnths, which delegates to the inherited GetAll, each method opens a new session from
 * NHibernateSession.SessionFactory into the mySession field and disposes it on return. Inserts and
 * updates attach detached entities and flush them. Deletions run as bulk HQL statements through
 * ExecuteUpdate, followed by the inherited CommitChanges.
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
    public class hs_01XNTHS_dtService :BaseService<hs_01XNTHS_dt, Int32>, Ihs_01XNTHS_dtService
    {
    
        #region Ienummerable
        /// <summary>
        /// Overwritten by each session-opening call; it never outlives that call's using block in a
        /// usable state.
        /// </summary>
        ISession mySession;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public hs_01XNTHS_dtService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
		}
        [MethodImpl(MethodImplOptions.NoInlining)]
public IList<hs_01XNTHS_dt> GetAll_hs_01xnths()
        {
            List<hs_01XNTHS_dt> ltsVb_dt = this.GetAll();
            return ltsVb_dt;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
public IList<hs_01XNTHS_dt> GetAll_hs_01XNTHS_dt_ByIDRef(int Idref)
        {
            // List loads every result before the session is disposed, so the returned list stays
            // readable.
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<hs_01XNTHS_dt> lstHs01DsxnsDts = mySession.CreateQuery(Constan.SQL_GETALLTb_01hs_XNTHSbyIdref)
                                                      .SetParameter(Constan.COLNAME_IDREF, Idref)
                                                      .List<hs_01XNTHS_dt>();
                return lstHs01DsxnsDts;
            }
        }

       
        [MethodImpl(MethodImplOptions.NoInlining)]
public void Update_hs_01xnths(hs_01XNTHS_dt hs)
        {
            hs_01XNTHS_dt hsupdate = new hs_01XNTHS_dt();
            hsupdate = hs;
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Update attaches the entity under its existing identifier; the UPDATE is sent by
                // the Flush after CommitChanges.
                mySession.Update(hs);
                this.CommitChanges();
                mySession.Flush();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
public int Add_hs_01xnths(hs_01XNTHS_dt hs)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // The cast to int requires an integer identifier; the returned value is the new
                // row's id.
                var newId = (int)mySession.Save(hs);
                this.CommitChanges();
                mySession.Flush();
                return newId;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
public int Delete_hs_01xnths(string ID)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // int.Parse throws on null or non-numeric text before the delete runs. The result
                // is the affected-row count, which is 0 if the id does not exist.
                int row_affect = mySession.CreateQuery(Constan.SQL_DelTb_01hs_XNTHSbyId)
                        .SetParameter(Constan.COLNAME_ID, int.Parse(ID))
                        .ExecuteUpdate();
                this.CommitChanges();
                // Clear drops the session's state without flushing; only the bulk delete has
                // touched the database.
                mySession.Clear();
                return row_affect;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
public int XoaTatCa()
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Deletes with no parameter and returns how many rows were removed.
                int row_affect = mySession.CreateQuery(Constan.SQL_DelTb_01hs_XNTHSall)
                    .ExecuteUpdate();
                this.CommitChanges();
                mySession.Flush();
                return row_affect;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
public void Delete_IDref(int IDref)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // IDref is bound under the COLNAME_ID parameter name, which the HQL text must use.
                int row_affect = mySession.CreateQuery(Constan.SQL_DelTb_01hs_XNTHSallbyIdref)
                            .SetParameter(Constan.COLNAME_ID, IDref)
                            .ExecuteUpdate();
                this.CommitChanges();
                mySession.Clear();
            }
        }
        #endregion
    }
}
