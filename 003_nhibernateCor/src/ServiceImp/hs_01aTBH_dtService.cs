/*
 * Manages hs_01aTBH_dt rows grouped by IdRef: listing them, batch insert, batch update, delete by
 * Id, and delete of every row under one IdRef. Every call opens its own NHibernate session into
 * _mySession. Writes do their work, call the base CommitChanges and then flush before the using
 * block disposes the session. Deletes are HQL bulk statements executed directly on the database.
 */
using System.Collections.Generic;
using System.Linq;
using nhibernateCor.Domain;
using NHibernate;
using NHibernate.Cfg;
using nhibernateDa;
using nhibernateCor.IService;

namespace nhibernateCor.ServiceImp
{
    public class hs_01aTBH_dtService : BaseService<hs_01aTBH_dt, int>, Ihs_01aTBH_dtService
    {
        private ISession _mySession;

        public hs_01aTBH_dtService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }
        public List<hs_01aTBH_dt> GetList(string idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<hs_01aTBH_dt> res = _mySession.CreateQuery("from hs_01aTBH_dt model where model.IdRef=:idref").SetParameter("idref",idRef).List<hs_01aTBH_dt>();
                if (res.Count > 0)
                {
                    return res.ToList();
                }
                // An empty result gives an empty list, never null.
                return new List<hs_01aTBH_dt>();
            }
        }
        /// <summary>
        /// Returns true whenever it returns: any error from Save, the commit or the flush
        /// propagates, and an empty list still commits and flushes.
        /// </summary>
        public bool Add(IEnumerable<hs_01aTBH_dt> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var t in list)
                {
                    _mySession.Save(t);
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
        public bool Update(IEnumerable<hs_01aTBH_dt> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var t in list)
                {
                    // Each row is attached to this session, and the flush below writes the pending
                    // updates.
                    _mySession.Update(t);
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
        public bool Delete(IEnumerable<int> listId)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var id in listId)
                {
                    // Runs one delete per id, so missing or repeated ids remove nothing.
                    var q = _mySession.CreateQuery("delete from hs_01aTBH_dt where ID=:Id");
                    q.SetInt32("Id", id);
                    q.ExecuteUpdate();
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
        public bool DeleteAll(int idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                 // Removes all rows of one IdRef in a single statement and ignores how many were
                 // affected.
                 _mySession.CreateQuery("delete from hs_01aTBH_dt where IdRef=:IdRef").SetParameter("IdRef",idRef).ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
    }
}
