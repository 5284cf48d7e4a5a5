/*
 * Reads and writes hs_01QD613_dt detail rows through NHibernate, on top of BaseService. Every
 * method opens its own session from NHibernateSession.SessionFactory into _mySession and disposes
 * it when its using block ends. Inserts and updates work on detached entities and are flushed
 * after the inherited CommitChanges. Deletions are bulk HQL statements run by ExecuteUpdate.
 * AddUpdateDelete is the only method that groups its work in a transaction.
 */
using nhibernateCor.IService;
using nhibernateCor.Domain;
using nhibernateDa;
using System;
using System.Linq;
using System.Data.SqlTypes;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using NHibernate;
using NHibernate.Linq;
using NHibernate.Criterion;

namespace nhibernateCor.ServiceImp
{
    public class hs_01QD613_dtService : BaseService<hs_01QD613_dt, Int32>, Ihs_01QD613_dtService
    {
        #region

        /// <summary>
        /// Holds the current call's session; the next call overwrites it, and after a call it
        /// refers to a disposed session.
        /// </summary>
        private ISession _mySession;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public hs_01QD613_dtService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
		}
        [MethodImpl(MethodImplOptions.NoInlining)]
public List<hs_01QD613_dt> GetList(string idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // The reference id is passed as a string. A fresh List is returned in both
                // branches, so callers never receive null.
                IList<hs_01QD613_dt> listHs01Qd613Dts = _mySession.CreateQuery(Constan.SQL_DTHSTTQD3)
                    .SetParameter(Constan.COLNAME_IDREF, idRef)
                    .List<hs_01QD613_dt>();
                if (listHs01Qd613Dts.Count > 0)
                {
                    return listHs01Qd613Dts.ToList();
                }
                else
                {
                    return new List<hs_01QD613_dt>();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public bool Add(IEnumerable<hs_01QD613_dt> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var i in list)
                {
                    // Save schedules an insert per item; no transaction surrounds the loop, and an
                    // empty input simply returns true.
                    _mySession.Save(i);
                }
                this.CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
public bool Update(IEnumerable<hs_01QD613_dt> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var i in list)
                {
                    // Update assumes every item already has a row under its ID; the writes go out
                    // at the Flush below.
                    _mySession.Update(i);
                }
                this.CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
public bool Delete(IEnumerable<int> listId)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var i in listId)
                {
                    // One immediate bulk delete per id with no enclosing transaction, so a failure
                    // leaves earlier deletions in place.
                    var hql = _mySession.CreateQuery(Constan.SQL_DELHSTTQD3THEOID);
                    hql.SetInt32(Constan.COLNAME_ID, i);
                    hql.ExecuteUpdate();
                }
                this.CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
public bool AddUpdateDelete(IEnumerable<hs_01QD613_dt> list,IEnumerable<int> listId)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            using (var tx = _mySession.BeginTransaction())
            {
                // Deletions run before the upserts inside the transaction; if anything throws
                // before tx.Commit, disposing tx rolls it all back.
                foreach (var i in listId)
                {
                    var hql = _mySession.CreateQuery(Constan.SQL_DELHSTTQD3THEOID);
                    hql.SetInt32(Constan.COLNAME_ID, i);
                    hql.ExecuteUpdate();
                }
                foreach (var i in list)
                {
                    // A positive ID, such as 5, is updated as an existing row; ID 0 is inserted as
                    // a new one.
                    if (i.ID > 0) _mySession.Update(i);
                    else _mySession.Save(i);
                }
                this.CommitChanges();
                _mySession.Flush();
                tx.Commit();
            }
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
public bool DeleteAll(int idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // idRef is bound under the COLNAME_ID parameter name, which the HQL text must use.
                _mySession.CreateQuery(Constan.SQL_DELHSTTQD3ALLTHEOIDREF)
                    .SetParameter(Constan.COLNAME_ID, idRef)
                    .ExecuteUpdate();
                this.CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
        #endregion
    }
}
