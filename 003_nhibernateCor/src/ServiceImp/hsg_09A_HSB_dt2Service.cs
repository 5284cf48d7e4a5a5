/*
 * Handles hsg_09A_HSB_dt2 detail rows linked to a parent by IdRef: lookup by IdRef, deletes by Id,
 * by IdRef or by a set of Ids, and single or batch saves. Every delete opens a session into the
 * shared _mySession field, runs an HQL bulk delete, calls the inherited CommitChanges, flushes,
 * and disposes the session in finally. Saves open their own session instead: a regular one with a
 * transaction for a single entity, and a stateless one for a list.
 */
namespace nhibernateCor.ServiceImp {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using nhibernateCor.Domain;
    using nhibernateCor.IService;
    using NHibernate;
    using nhibernateDa;

    public class hsg_09A_HSB_dt2Service : BaseService<hsg_09A_HSB_dt2, int>, Ihsg_09A_HSB_dt2Service {
        private ISession _mySession;


        public hsg_09A_HSB_dt2Service(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath) {
        }



        /// <summary>
        /// Filters the inherited Query by IdRef and materialises the result. The list is empty when
        /// no row has this IdRef.
        /// </summary>
        public List<hsg_09A_HSB_dt2> GetAllByIdref(int idref) {
            return Query.Where(x => x.IdRef == idref).ToList();
        }

        /// <summary>
        /// The Id arrives as text and is parsed after the session is opened. A null, non-numeric or
        /// out-of-range value such as 'abc' or '99999999999' therefore throws, while finally still
        /// disposes the session. Returns the count of rows deleted, 0 when no row has that Id.
        /// </summary>
        public int DeleteById(string id) {
            try {
                _mySession = NHibernateSession.SessionFactory.OpenSession();
                var sqlQuery = _mySession.CreateQuery("DELETE FROM hsg_09A_HSB_dt2 WHERE Id=:id")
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
        /// Removes every child of one parent and returns how many went, 0 when none match.
        /// </summary>
        public int DeleteByIdRef(int idref) {
            try {
                _mySession = NHibernateSession.SessionFactory.OpenSession();
                var sqlQuery = _mySession.CreateQuery("DELETE FROM hsg_09A_HSB_dt2 WHERE IdRef=:idref")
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
        /// Sends one statement per Id, so absent or duplicate Ids delete nothing and do not fail.
        /// An empty sequence runs nothing. The result is true whenever no exception escapes.
        /// </summary>
        public bool Delete(IEnumerable<int> listId) {
            try {
                _mySession = NHibernateSession.SessionFactory.OpenSession();
                foreach (var item in listId) {
                    var sqlQuery =
                        _mySession.CreateQuery("DELETE FROM hsg_09A_HSB_dt2 WHERE Id = :Id ");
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
        /// Id 0 means insert; failures are rolled back and passed on to the caller.
        /// </summary>
        public void AddOrUpdate(hsg_09A_HSB_dt2 hs) {
            // For example, an entity with Id 42 goes to Update, while one just built with Id 0
            // goes to Save.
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
        /// Batch variant: every entry goes through one stateless transaction, so either all are
        /// written or, after a rollback, none are. On failure the exception is dropped and false is
        /// returned.
        /// </summary>
        public bool AddOrUpdate(IEnumerable<hsg_09A_HSB_dt2> list) {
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
