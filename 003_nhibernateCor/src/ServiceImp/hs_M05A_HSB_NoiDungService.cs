/*
 * Reads, saves and bulk-deletes hs_M05A_HSB_NoiDung rows grouped by their IdRef value. Reads go
 * through the inherited Query, and AddOrUpdate writes with a stateless session inside its own
 * transaction. DeleteByIdRef runs an HQL bulk delete on a fresh session held in _mySession.
 */
using NHibernate;
using nhibernateCor.IService;
using NHibernate.Linq;
using nhibernateDa;
using System;
using System.Collections.Generic;
using System.Linq;
using nhibernateCor.Domain;
using System.Linq.Expressions;

namespace nhibernateCor.ServiceImp
{
    public class hs_M05A_HSB_NoiDungService : BaseService<hs_M05A_HSB_NoiDung, int>, Ihs_M05A_HSB_NoiDungService
    {
        public hs_M05A_HSB_NoiDungService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath) { }
        /// <summary>
        /// Set by DeleteByIdRef on every call and disposed before that call returns.
        /// </summary>
        ISession _mySession;
        public IList<hs_M05A_HSB_NoiDung> GetAll_ByIDRef(int idref)
        {
            try
            {
                // ToList runs the query here; an IdRef with no rows gives an empty list.
                return Query.Where(x => x.IdRef == idref).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public Boolean AddOrUpdate(hs_M05A_HSB_NoiDung data)
        {
            Boolean done = true;

            using (var session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                try
                {
                    session.BeginTransaction();

                    // A positive Id such as 7 updates that row; 0 or a negative Id inserts. The
                    // stateless session writes only this object.
                    if (data.Id > 0)
                    {
                        session.Update(data);
                    }
                    else
                    {
                        session.Insert(data);
                    }
                    session.Transaction.Commit();
                }
                catch (Exception ex)
                {
                    // The failure is rethrown after rollback, so callers see true or an exception,
                    // never false.
                    done = false;
                    session.Transaction.Rollback();
                    throw ex;
                }
            }
            return done;
        }
        public int DeleteByIdRef(int idref)
        {
            _mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // The HQL bulk delete runs in the database without loading entities; total is the
                // count of rows removed, 0 when none match.
                var total = _mySession.CreateQuery("DELETE FROM hs_M05A_HSB_NoiDung WHERE IdRef = :IdRef")
                    .SetParameter("IdRef", idref)
                    .ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
                return total;
            }
            finally
            {
                // Runs even when the query throws, so the session is always released.
                _mySession.Dispose();
            }
        }
    }
}
