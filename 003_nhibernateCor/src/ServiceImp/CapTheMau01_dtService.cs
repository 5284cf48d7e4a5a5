/*
 * Reads and writes CapTheMau01_dt rows through NHibernate. Reads filter by IdRef or by the dsk and
 * dsdc flags. SaveOrDelete runs its deletes and writes in one stateless-session transaction,
 * DeleteByMa uses a stateless session supplied by the caller, and DeleteAll runs an HQL bulk
 * delete and then calls the base CommitChanges. Apart from DeleteByMa, each method opens its own
 * session in a using block and disposes it before returning, so entities they return are no longer
 * attached to any open session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using NHibernate;
using nhibernateDa;

namespace nhibernateCor.ServiceImp
{
    /// <summary>
    /// CapTheMau01_dtService
    /// </summary>
    public class CapTheMau01_dtService : BaseService<CapTheMau01_dt, Int32>, ICapTheMau01_dtService
    {
        /// <summary>
        /// Each method that uses this field reassigns it in its using header, so between calls it
        /// refers to a session that has already been disposed.
        /// </summary>
        private ISession _mySession;

        public CapTheMau01_dtService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        { }

        /// <summary>
        /// Lấy danh sách mẫu theo id chi tiết.
        /// </summary>
        /// <returns></returns>
        public List<CapTheMau01_dt> GetAllByIdRef(Int32 IdRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // When no row has the given IdRef this returns an empty list, never null. ToList
                // builds a new List from the query result before the session is disposed.
                IList<CapTheMau01_dt> lstspe = _mySession.CreateQuery("from CapTheMau01_dt where IdRef=:id")
                     .SetParameter("id", IdRef)
                     .List<CapTheMau01_dt>();
                return lstspe.ToList();
            }
        }

        public List<CapTheMau01_dt> GetAllByIdRefanddsdc(Int32 IdRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<CapTheMau01_dt> lstspe = _mySession.CreateQuery("from CapTheMau01_dt where IdRef=:id and dsdc=1")
                     .SetParameter("id", IdRef)
                     .List<CapTheMau01_dt>();
                // Unlike GetAllByIdRef, an empty match returns null rather than an empty list, so
                // callers must check for null before iterating.
                if (lstspe.Count > 0)
                {
                    return lstspe.ToList();
                }
                return null;
            }
        }

        /// <summary>
        /// Lấy danh sách mẫu
        /// </summary>
        /// <returns></returns>
        public IList<CapTheMau01_dt> GetDSMau()
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Because the where clause keeps only rows with dsk=1, sum(dsk) equals the number
                // of rows in each ten group. A group is therefore kept only when sum(dsdc) equals
                // that count. For example, three rows with dsdc 1, 1 and 0 give 2 against 3, so
                // that group is dropped.
                IList<CapTheMau01_dt> lstdsmau = _mySession.CreateQuery("from CapTheMau01_dt where dsk=1 group by ten having sum(dsdc)=sum(dsk)")
                    .List<CapTheMau01_dt>();
                return lstdsmau;
            }
        }


        public bool SaveOrDelete(IEnumerable<CapTheMau01_dt> ListAdd, List<int> ListDelete)
        {
            bool rs = true;
            // A stateless session keeps no first-level cache, so Insert and Update send their SQL
            // immediately instead of waiting for a flush.
            using (IStatelessSession session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                try
                {
                    // The deletes run before the inserts and updates, and all of them share this
                    // one transaction, so a failure in any statement rolls back every earlier
                    // delete and write.
                    session.BeginTransaction();
                    // xóa các dong detail
                    string query;
                    foreach (int t in ListDelete)
                    {
                        query = "DELETE CapTheMau01_dt where ID=:id";
                        var queryResult = session.CreateQuery(query);
                        queryResult.SetInt32("id", t);
                        queryResult.ExecuteUpdate();
                    }
                    //insert or update phần detail
                    foreach (CapTheMau01_dt dt in ListAdd)
                    {
                        // An ID greater than zero is treated as an existing row to update. Zero or
                        // a negative ID makes it a new row to insert.
                        if (dt.ID > 0)
                        {
                            session.Update(dt);
                        }
                        else
                        {
                            session.Insert(dt);
                        }
                    }
                    session.Transaction.Commit();
                }
                catch (Exception)
                {
                    // The exception is swallowed after the rollback, so the caller learns of the
                    // failure only through the false return value.
                    rs = false;
                    session.Transaction.Rollback();
                }
            }
            return rs;
        }

        /// <summary>
        /// Works on the caller's stateless session and opens no transaction of its own, so the
        /// caller decides when the delete is committed. The filter compares the HoTen property with
        /// ma.
        /// </summary>
        public void DeleteByMa(IStatelessSession session, string ma)
        {
            string query = "DELETE CapTheMau01_dt where HoTen=:ma";
            var queryResult = session.CreateQuery(query);
            queryResult.SetParameter("ma", ma);
            queryResult.ExecuteUpdate();
        }

        public bool DeleteAll(int IdRef)
        {
            bool rs = true;
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Bulk-deletes every row for IdRef through the session opened here, then calls the
                // base CommitChanges and flushes. rs never changes, so the method returns true
                // whatever the row count.
                int kq = _mySession.CreateQuery("delete from CapTheMau01_dt where IdRef=:id")
                           .SetParameter("id", IdRef)
                           .ExecuteUpdate();
                this.CommitChanges();
                _mySession.Flush();
            }
            return rs;
        }
    }
}
