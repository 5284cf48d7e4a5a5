/*
 * Reads and writes hs_01QD52_dt detail rows through NHibernate, on top of BaseService. Each method
 * opens a fresh session from NHibernateSession.SessionFactory into the _mySession field and
 * disposes it when its using block ends, so entities passed in arrive detached. The batch Add,
 * Update and Delete each loop over their input, call the inherited CommitChanges and then flush.
 * AddUpdateDelete does all three kinds of work inside one transaction. The bool writers return
 * true whenever no exception escapes.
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
    public class hs_01QD52_dtService : BaseService<hs_01QD52_dt, Int32>, Ihs_01QD52_dtService
    {
        #region

        /// <summary>
        /// Each call reassigns this field; between calls it holds the last session, which has
        /// already been disposed.
        /// </summary>
        private ISession _mySession;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public hs_01QD52_dtService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
		}
        [MethodImpl(MethodImplOptions.NoInlining)]
public List<hs_01QD52_dt> GetList(string idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // idRef is bound as a string parameter. Both branches return a new List, so a
                // query with no matches yields an empty list, never null.
                IList<hs_01QD52_dt> listHs01Qd52Dts = _mySession.CreateQuery(Constan.SQL_DTHSTTQD2)
                    .SetParameter(Constan.COLNAME_IDREF, idRef)
                    .List<hs_01QD52_dt>();
                if (listHs01Qd52Dts.Count > 0)
                {
                    return listHs01Qd52Dts.ToList();
                }
                else
                {
                    return new List<hs_01QD52_dt>();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public bool Add(IEnumerable<hs_01QD52_dt> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Each Save schedules an insert in this session. An empty sequence writes nothing
                // and still returns true.
                foreach (var i in list)
                {
                    _mySession.Save(i);
                }
                this.CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
public int Add(hs_01QD52_dt hs)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Save returns the identifier as object; the cast requires the mapped id to be an
                // int and throws InvalidCastException otherwise.
                var newid = (int)_mySession.Save(hs);
                this.CommitChanges();
                _mySession.Flush();
                return newid;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
public bool Update(IEnumerable<hs_01QD52_dt> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var i in list)
                {
                    // Each item must already exist as a row: Update attaches it under its current
                    // ID, and the row is written at Flush.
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
                // A new query runs for each id and executes immediately, outside any transaction.
                // If a later id fails, deletions already run are not undone by this method; ids
                // {3, 8} produce two statements.
                foreach (var i in listId)
                {
                    var hql = _mySession.CreateQuery(Constan.SQL_DELHSTTQD2THEOID);
                    hql.SetInt32(Constan.COLNAME_ID, i);
                    hql.ExecuteUpdate();
                }
                this.CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
public bool AddUpdateDelete(IEnumerable<hs_01QD52_dt> list,IEnumerable<int> listId)
        {
            // Follows the same order as the separate methods: deletions by id, then
            // insert-or-update, then commit. An exception before tx.Commit rolls everything back
            // when tx is disposed.
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            using (var tx = _mySession.BeginTransaction())
            {
                foreach (var i in listId)
                {
                    var hql = _mySession.CreateQuery(Constan.SQL_DELHSTTQD2THEOID);
                    hql.SetInt32(Constan.COLNAME_ID, i);
                    hql.ExecuteUpdate();
                }
                foreach (var i in list)
                {
                    // ID > 0 marks an existing row to update; ID 0 means a new row to insert.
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
                // idRef is bound under the COLNAME_ID name, so the HQL in SQL_DelHsttQd2ByRef must
                // declare its parameter with that name.
                _mySession.CreateQuery(Constan.SQL_DelHsttQd2ByRef)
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
