/*
 * Reads and writes hs_D05TS_ms rows through NHibernate, on top of the generic BaseService. Each
 * public method opens its own session from NHibernateSession.SessionFactory and stores it in the
 * mySession field. It then runs one HQL query or entity call and disposes the session in a finally
 * block, so no session is kept from one call to the next. Writes go through the inherited
 * CreateNew or the session's Update, then CommitChanges, then a Flush of the local session. Reads
 * filter on ID_REF and return either every match or, in Get, only the first one.
 */
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using NHibernate;
using NHibernate.Transform;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace nhibernateCor.ServiceImp
{
    public class hs_D05TS_msService : BaseService<hs_D05TS_ms, int>, Ihs_D05TS_msService
    {
        /// <summary>
        /// Every method reassigns this field and disposes the session before returning, so it only
        /// ever refers to the session of the call in progress.
        /// </summary>
        private ISession mySession;

        
        [MethodImpl(MethodImplOptions.NoInlining)]
public hs_D05TS_msService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath) {}

        [MethodImpl(MethodImplOptions.NoInlining)]
public IList<hs_D05TS_ms> GetAll_D05TS_ByIDRef(int Idref)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // List runs the query and fills the list before the finally disposes the session;
                // when no row has this ID_REF the list comes back empty.
                IList<hs_D05TS_ms> lst = mySession.CreateQuery("from hs_D05TS_ms O where O.ID_REF = :Idref")
                    .SetParameter("Idref", Idref)
                    .List<hs_D05TS_ms>();

                return lst;
            }
            finally
            {
                mySession.Dispose();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public void Add_D05TS(hs_D05TS_ms hs)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                CreateNew(hs);
                // CommitChanges comes before the Flush on the local session; an exception from
                // either skips the rest, but the finally still disposes the session.
                CommitChanges();
                mySession.Flush();
            }
            finally
            {
                mySession.Dispose();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public void Update_D05TS(hs_D05TS_ms hs)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                mySession.Update(hs);
                CommitChanges();
                mySession.Flush();
            }
            finally
            {
                mySession.Dispose();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public void Delete_D05TS(int Idref)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // A bulk HQL delete runs directly against the database and matches the Idref
                // argument against ID, not ID_REF; the row count it returns is kept in result but
                // not passed back.
                int result = mySession.CreateQuery("delete hs_D05TS_ms where ID = :id")
                    .SetParameter("id", Idref)
                    .ExecuteUpdate();
                CommitChanges();
                mySession.Flush();
            }
            finally
            {
                mySession.Dispose();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public hs_D05TS_ms Get(string idRef)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                IList<hs_D05TS_ms> lst = mySession.CreateQuery("FROM hs_D05TS_ms O where O.ID_REF = :idref")
                    .SetParameter("idref", idRef).List<hs_D05TS_ms>();
                // With several matches, only the first in query order is returned.
                if (lst.Count > 0)
                {
                    return lst[0]; ;
                }
                // When nothing matches, a new unsaved entity is returned, so callers never receive
                // null.
                return new hs_D05TS_ms();
            }
            finally
            {
                mySession.Dispose();
            }
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
public override hs_D05TS_ms Update(hs_D05TS_ms entity)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // Session.Update attaches the detached entity passed in, so its state is written
                // as an UPDATE on flush; the same instance is returned afterwards.
                mySession.Update(entity);
                CommitChanges();
                mySession.Flush();
            }
            finally
            {
                mySession.Dispose();
            }
            return entity;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public bool DeleteAll(int idRef)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // Deletes every row under the reference (IdRef, the field the form saves);
                // returns true whenever no exception is thrown.
                mySession.CreateQuery("delete hs_D05TS_ms where IdRef = :idref")
                    .SetParameter("idref", idRef)
                    .ExecuteUpdate();
                CommitChanges();
                mySession.Flush();
                return true;
            }
            finally
            {
                mySession.Dispose();
            }
        }
    }
}
