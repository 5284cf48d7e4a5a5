/*
 * Reads, adds, updates and deletes hs_03b_DSCLTH_dt records, opening and disposing an NHibernate
 * session from NHibernateSession.SessionFactory inside every method. GetList returns the rows
 * whose DSCLTH_ID matches, or an empty list. Deletes go straight to the database as HQL bulk
 * statements by ID, Ma or DSCLTH_ID. Each is followed by the base class's CommitChanges and a
 * flush of the method's own session.
 */
using System.Collections.Generic;
using System.Linq;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using NHibernate;

namespace nhibernateCor.ServiceImp
{
    public class hs_03b_DSCLTH_dtService : BaseService<hs_03b_DSCLTH_dt, int>, Ihs_03b_DSCLTH_dtService
    {
        /// <summary>
        /// Holds only the session opened by the current or most recent call.
        /// </summary>
        ISession _mySession;
        public hs_03b_DSCLTH_dtService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath) { }

        public List<hs_03b_DSCLTH_dt> GetList(string idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // List runs the query at once and returns an IList, which is copied into a new
                // List below.
                IList<hs_03b_DSCLTH_dt> list = _mySession.CreateQuery("from hs_03b_DSCLTH_dt as a where a.DSCLTH_ID=:Id").
                    SetParameter("Id", idRef).List<hs_03b_DSCLTH_dt>();
                if (list.Count > 0)
                {
                    return list.ToList();
                }
                // Callers receive an empty list, never null, when no row matches.
                return new List<hs_03b_DSCLTH_dt>();
            }
        }

        public bool Add(IEnumerable<hs_03b_DSCLTH_dt> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var obj in list)
                {
                    _mySession.Save(obj);
                }
                this.CommitChanges();
                _mySession.Flush();
            }
            // This is reached only if nothing above threw. An exception leaves the method after
            // the using block disposes the session.
            return true;
        }

        public bool Update(IEnumerable<hs_03b_DSCLTH_dt> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var obj in list)
                {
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
                IQuery query = _mySession.CreateQuery("delete from hs_03b_DSCLTH_dt as a where a.Ma=:Ma");
                query.SetParameter("Ma", ma);
                // Deletes all rows sharing that Ma in a single statement, whether there are none,
                // one or many.
                query.ExecuteUpdate();
                this.CommitChanges();
                _mySession.Flush();
            }
            return true;
        }

        /// <summary>
        /// Ids are compared with ID, so each id removes a single row.
        /// </summary>
        public bool Delete(IEnumerable<int> listId)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var id in listId)
                {
                    IQuery query = _mySession.CreateQuery("delete from hs_03b_DSCLTH_dt as a where a.ID=:Id");
                    query.SetInt32("Id", id);
                    // Bulk deletes bypass the session cache, so objects already loaded in this
                    // session are not changed by them.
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
                IQuery query = _mySession.CreateQuery("delete from hs_03b_DSCLTH_dt as a where a.DSCLTH_ID=:Id");
                query.SetParameter("Id", idRef);
                query.ExecuteUpdate();
                this.CommitChanges();
                // An idRef with no matching rows deletes nothing and the method still returns
                // true.
                _mySession.Flush();
                return true;
            }
        }
    }
}
