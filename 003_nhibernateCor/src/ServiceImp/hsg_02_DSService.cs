/*
 * Manages hsg_02_DS rows tied to a parent through IdRef: listing them, deleting by IdRef or by a
 * set of Ids, and saving one entity or many. The delete methods keep the session they open in the
 * _mySession field, run HQL deletes, call the inherited CommitChanges and dispose the session in
 * finally. Saves open their own session per call, and the batch save uses a stateless session, so
 * its entities are written without a session cache.
 */
namespace nhibernateCor.ServiceImp
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using nhibernateCor.Domain;
    using nhibernateCor.IService;
    using NHibernate;
    using nhibernateDa;

    public class hsg_02_DSService : BaseService<hsg_02_DS, int>, Ihsg_02_DSService
    {
        private ISession _mySession;

        public hsg_02_DSService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath)
        {
        }

        
        /// <summary>
        /// An empty list comes back both when no row matches and when the query throws, because the
        /// catch turns every error into an empty result.
        /// </summary>
        public List<hsg_02_DS> GetAllByIdref(int IdRef) {
            try {
                return Query.Where(x => x.IdRef == IdRef).ToList();
            }
            catch (Exception) {
                return new List<hsg_02_DS>();
            }
        }

        /// <summary>
        /// Returns the number of rows the bulk delete removed, for example 3 when three rows carry
        /// this IdRef. There is no catch, so a failure propagates after finally disposes the
        /// session.
        /// </summary>
        public int DeleteByIdRef(int idref)
        {
            try
            {
                _mySession = NHibernateSession.SessionFactory.OpenSession();
                var sqlQuery = _mySession.CreateQuery("DELETE FROM hsg_02_DS WHERE IdRef=:idref")
                    .SetParameter("idref", idref);
                        var ls = sqlQuery.ExecuteUpdate();
                        CommitChanges();
                        _mySession.Flush();
                        return ls;
            }
            finally
            {
                if (_mySession != null)
                    _mySession.Dispose();
            }
        }

        /// <summary>
        /// Issues one DELETE per Id in the order given, so unknown or repeated Ids just affect no
        /// rows. An empty sequence runs no statement. The method returns true once the loop and
        /// CommitChanges finish, and errors propagate.
        /// </summary>
        public bool Delete(IEnumerable<int> listId)
        {
            try
            {
                _mySession = NHibernateSession.SessionFactory.OpenSession();
                foreach (var item in listId)
                {
                    var sqlQuery =
                        _mySession.CreateQuery("DELETE FROM hsg_02_DS WHERE Id = :Id ");
                    sqlQuery.SetInt32("Id", item);
                    sqlQuery.ExecuteUpdate();
                }
                CommitChanges();
                _mySession.Flush();

            }
            finally
            {
                if (_mySession != null)
                    _mySession.Dispose();
            }
            return true;
        }

        /// <summary>
        /// Id 0 means insert, otherwise update; failures are rolled back and rethrown.
        /// </summary>
        public void AddOrUpdate(hsg_02_DS hs) {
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
        /// Writes the whole list in one transaction: entries with Id 0 are inserted and the others
        /// updated. Any exception rolls everything back and yields false instead of throwing, so
        /// the cause is not passed on. An empty list commits and returns true.
        /// </summary>
        public bool AddOrUpdate(IEnumerable<hsg_02_DS> list)
        {
            using (var s = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                using (var t = s.BeginTransaction())
                {
                    try
                    {
                        foreach (var hs in list)
                        {
                            if (hs.Id != 0)
                            {
                                s.Update(hs);
                            }
                            else
                            {
                                s.Insert(hs);
                            }
                        }

                        t.Commit();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        t.Rollback();
                    }
                }

                return false;
            }
        }

       
    }
}
