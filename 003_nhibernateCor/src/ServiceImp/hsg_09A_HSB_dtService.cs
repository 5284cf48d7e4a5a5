/*
 * Manages hsg_09A_HSB_dt detail rows grouped under a parent IdRef: listing them, deleting one by
 * textual Id, all rows for an IdRef or a given set of Ids, and saving one entity or a batch. Each
 * delete stores a freshly opened session in _mySession, runs HQL on it, calls the inherited
 * CommitChanges, flushes, and disposes the session in finally. The single save rethrows failures,
 * whereas the batch save, through a stateless session, reports them as false.
 */
namespace nhibernateCor.ServiceImp {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using nhibernateCor.Domain;
    using nhibernateCor.IService;
    using NHibernate;
    using nhibernateDa;

    public class hsg_09A_HSB_dtService : BaseService<hsg_09A_HSB_dt, int>, Ihsg_09A_HSB_dtService {
        private ISession _mySession;


        public hsg_09A_HSB_dtService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath) {
        }



        /// <summary>
        /// Materialises the inherited Query filtered by IdRef. No match gives an empty list.
        /// </summary>
        public List<hsg_09A_HSB_dt> GetAllByIdref(int idref) {
            return Query.Where(x => x.IdRef == idref).ToList();
        }

        /// <summary>
        /// int.Parse runs once the session is already open, so a null, non-numeric or too-large Id
        /// such as '12x' throws while finally still disposes the session. The return value is the
        /// number of rows deleted, 0 when no row has the Id.
        /// </summary>
        public int DeleteById(string id) {
            try {
                _mySession = NHibernateSession.SessionFactory.OpenSession();
                var sqlQuery = _mySession.CreateQuery("DELETE FROM hsg_09A_HSB_dt WHERE Id=:id")
                    .SetParameter("id", int.Parse(id));
                var ls = sqlQuery.ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
                return ls;
            }
            finally {
                if (_mySession != null)
                    _mySession.Dispose();
            }
        }

        /// <summary>
        /// Bulk-deletes all rows under one parent and returns the count removed, for example 4 if
        /// the parent has four rows.
        /// </summary>
        public int DeleteByIdRef(int idref) {
            try {
                _mySession = NHibernateSession.SessionFactory.OpenSession();
                var sqlQuery = _mySession.CreateQuery("DELETE FROM hsg_09A_HSB_dt WHERE IdRef=:idref")
                    .SetParameter("idref", idref);
                var ls = sqlQuery.ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
                return ls;
            }
            finally {
                if (_mySession != null)
                    _mySession.Dispose();
            }
        }

        /// <summary>
        /// Sends a separate delete for each Id, so an Id with no row, or one seen twice, simply
        /// removes nothing. With an empty sequence no statement runs and true is still returned.
        /// </summary>
        public bool Delete(IEnumerable<int> listId) {
            try {
                _mySession = NHibernateSession.SessionFactory.OpenSession();
                foreach (var item in listId) {
                    var sqlQuery =
                        _mySession.CreateQuery("DELETE FROM hsg_09A_HSB_dt WHERE Id = :Id ");
                    sqlQuery.SetInt32("Id", item);
                    sqlQuery.ExecuteUpdate();
                }
                CommitChanges();
                _mySession.Flush();

            }
            finally {
                if (_mySession != null)
                    _mySession.Dispose();
            }
            return true;
        }

        /// <summary>
        /// Id 0 means a new row is saved; other Ids update. Errors are rolled back and rethrown.
        /// </summary>
        public void AddOrUpdate(hsg_09A_HSB_dt hs) {
            using (var s = NHibernateSession.SessionFactory.OpenSession()) {
                using (var t = s.BeginTransaction()) {
                    try {
                        if (hs.Id != 0) {
                            s.Update(hs);
                        } else {
                            s.Save(hs);
                        }

                        t.Commit();
                    }
                    catch (Exception) {
                        t.Rollback();
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// All entries share one stateless transaction: Id 0 entries are inserted and the rest
        /// updated. If any write fails, the whole batch is rolled back and false is returned
        /// without the exception.
        /// </summary>
        public bool AddOrUpdate(IEnumerable<hsg_09A_HSB_dt> list) {
            using (var s = NHibernateSession.SessionFactory.OpenStatelessSession()) {
                using (var t = s.BeginTransaction()) {
                    try {
                        foreach (var hs in list) {
                            if (hs.Id != 0) {
                                s.Update(hs);
                            } else {
                                s.Insert(hs);
                            }
                        }

                        t.Commit();
                        return true;
                    }
                    catch (Exception) {
                        t.Rollback();
                    }
                }

                return false;
            }
        }


    }
}
