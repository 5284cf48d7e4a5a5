/*
 * Reads and writes hs_02BHKV_dt detail rows through NHibernate, on top of BaseService. Rows can be
 * looked up or bulk-deleted by either a parent id or a reference id, each through its own HQL
 * constant. Every method opens a fresh session from NHibernateSession.SessionFactory into
 * _mySession and disposes it when its using block ends. Writers call the inherited CommitChanges
 * and then flush, without any explicit transaction. Each bool method returns true unless an
 * exception escapes.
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
    public class hs_02BHKV_dtService : BaseService<hs_02BHKV_dt, Int32>, Ihs_02BHKV_dtService
    {
        #region

        /// <summary>
        /// Reassigned by every call; after a call returns it refers to a disposed session.
        /// </summary>
        private ISession _mySession;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public hs_02BHKV_dtService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
		}
        [MethodImpl(MethodImplOptions.NoInlining)]
public List<hs_02BHKV_dt> GetList(int idParent)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Filters by parent through COLNAME_IDPARENT. Both branches return a new List, so
                // an unmatched idParent yields an empty list rather than null.
                IList<hs_02BHKV_dt> listHs02Bhkv = _mySession.CreateQuery(Constan.SQL_DT02BHKVBYIDPARENT)
                    .SetParameter(Constan.COLNAME_IDPARENT, idParent)
                    .List<hs_02BHKV_dt>();
                if (listHs02Bhkv.Count > 0)
                {
                    return listHs02Bhkv.ToList();
                }
                else
                {
                    return new List<hs_02BHKV_dt>();
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
public List<hs_02BHKV_dt> GetListIdRef(int idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Unlike GetList, the reference id is bound under the COLNAME_ID name; the result
                // is still a non-null list.
                IList<hs_02BHKV_dt> listHs02Bhkv = _mySession.CreateQuery(Constan.SQL_DTHSBHKVGETLISTIDREF)
                    .SetParameter(Constan.COLNAME_ID, idRef)
                    .List<hs_02BHKV_dt>();
                if (listHs02Bhkv.Count > 0)
                {
                    return listHs02Bhkv.ToList();
                }
                else
                {
                    return new List<hs_02BHKV_dt>();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public bool Add(IEnumerable<hs_02BHKV_dt> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var i in list)
                {
                    // Save schedules an insert for each item in this session. An empty input
                    // writes nothing and still returns true.
                    _mySession.Save(i);
                }
                this.CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
public bool Update(IEnumerable<hs_02BHKV_dt> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var i in list)
                {
                    // Update requires every item to correspond to an existing row, matched by its
                    // ID; the writes are sent at the Flush below.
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
                    // Creates and executes one bulk delete per id immediately. No transaction
                    // surrounds the loop, so deletions done before a failure stay done.
                    var hql = _mySession.CreateQuery(Constan.SQL_DTHSBHKVDELE);
                    hql.SetInt32(Constan.COLNAME_ID, i);
                    hql.ExecuteUpdate();
                }
                this.CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
public bool DeleteAll(int idParent)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Removes every row under the given parent; the affected-row count is discarded
                // and true is returned even if nothing matched.
                _mySession.CreateQuery(Constan.SQL_DELHSBVKVBYIDPARENT)
                    .SetParameter(Constan.COLNAME_ID, idParent)
                    .ExecuteUpdate();
                this.CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
public bool DeleteAllIdRef(int idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Same as DeleteAll but keyed on the reference id. It uses its own HQL constant,
                // while binding under the same COLNAME_ID name.
                _mySession.CreateQuery(Constan.SQL_DELHSBVKVBYMAHS)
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
