/*
 * Reads, adds, updates and deletes hs_03a_DSCLTH_dt records, each call using a fresh NHibernate
 * session taken from NHibernateSession.SessionFactory and disposed at the end of its using block.
 * Two GetList overloads filter on DSCLTH_ID, one also on BHXHType, and both return null when
 * nothing matches. Deletes are HQL bulk statements keyed by ID, Ma or DSCLTH_ID. Every writing
 * method calls the base class's CommitChanges before flushing its own session.
 */
using NHibernate;
using System.Collections.Generic;
using System.Linq;
using nhibernateDa;
using nhibernateCor.IService;
using nhibernateCor.Domain;

namespace nhibernateCor.ServiceImp
{
    public class hs_03a_DSCLTH_dtService : BaseService<hs_03a_DSCLTH_dt, int>, Ihs_03a_DSCLTH_dtService
    {
        /// <summary>
        /// Each method overwrites this with the session it opens, and no session is kept open
        /// between calls.
        /// </summary>
        private ISession _mySession;

        public hs_03a_DSCLTH_dtService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath) { }

        public List<hs_03a_DSCLTH_dt> GetList(string idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<hs_03a_DSCLTH_dt> list = _mySession.CreateQuery("from hs_03a_DSCLTH_dt as a where a.DSCLTH_ID=:Id").
                    SetParameter("Id", idRef).List<hs_03a_DSCLTH_dt>();
                if (list.Count > 0)
                {
                    return list.ToList();
                }
                // When no row matches, this returns null instead of a list, so callers must check
                // for null before iterating.
                return null;
            }
        }

        public bool Add(IEnumerable<hs_03a_DSCLTH_dt> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var obj in list)
                {
                    // Save registers each object with this call's session. An empty list saves
                    // nothing but still reaches CommitChanges and Flush.
                    _mySession.Save(obj);
                }
                this.CommitChanges();
                _mySession.Flush();
            }
            return true;
        }

        public bool Update(IEnumerable<hs_03a_DSCLTH_dt> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var obj in list)
                {
                    // Update attaches each object to this session as an existing row to be
                    // written.
                    _mySession.Update(obj);
                }
                this.CommitChanges();
                _mySession.Flush();
            }
            return true;
        }

        public bool DeleteByMa(string ma)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IQuery query = _mySession.CreateQuery("delete from hs_03a_DSCLTH_dt as a where a.Ma=:Ma");
                query.SetParameter("Ma", ma);
                // Removes every row whose Ma equals ma in one statement. The deleted-row count
                // that ExecuteUpdate returns is discarded.
                query.ExecuteUpdate();
                this.CommitChanges();
                _mySession.Flush();
            }
            return true;
        }

        /// <summary>
        /// Each id is the ID of one row, so passing one id removes at most that row.
        /// </summary>
        public bool Delete(IEnumerable<int> listId)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var id in listId)
                {
                    IQuery query = _mySession.CreateQuery("delete from hs_03a_DSCLTH_dt as a where a.ID=:Id");
                    query.SetInt32("Id", id);
                    // Each id issues its own delete statement, so five ids mean five round trips
                    // to the database.
                    query.ExecuteUpdate();
                }
                this.CommitChanges();
                _mySession.Flush();
            }
            return true;
        }

        public bool DeleteAll(int idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IQuery query = _mySession.CreateQuery("delete from hs_03a_DSCLTH_dt as a where a.DSCLTH_ID=:Id");
                query.SetParameter("Id", idRef);
                query.ExecuteUpdate();
                this.CommitChanges();
                _mySession.Flush();
                // The return happens inside the using block, so the session is disposed right
                // after true is produced.
                return true;
            }
        }
        public List<hs_03a_DSCLTH_dt> GetList(string idRef, string BHXHType)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Both conditions must hold, so a row with the right DSCLTH_ID but a different
                // BHXHType is left out of the result.
                IList<hs_03a_DSCLTH_dt> list = _mySession.CreateQuery("from hs_03a_DSCLTH_dt as a where a.DSCLTH_ID=:Id and a.BHXHType=:BHXHType").
                    SetParameter("Id", idRef).SetParameter("BHXHType", BHXHType).List<hs_03a_DSCLTH_dt>();
                if (list.Count > 0)
                {
                    return list.ToList();
                }
                return null;
            }
        }
    }
}
