/*
 * Reads, adds, updates and deletes hs_03QT records, with every method opening its own NHibernate
 * session from NHibernateSession.SessionFactory and disposing it when its using block ends. Reads
 * filter on DSCLTH_ID and copy the results into a List. Deletes run HQL bulk statements by ID or
 * by DSCLTH_ID. Each writing method calls the base class's CommitChanges and then flushes its own
 * session.
 */
using System.Collections.Generic;
using System.Linq;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using NHibernate;

namespace nhibernateCor.ServiceImp
{
    public class hs_03QTService : BaseService<hs_03QT, int>, Ihs_03QTService
    {
        /// <summary>
        /// Every method reassigns this to the session it opens, so once a call returns it refers to
        /// a session that has already been disposed.
        /// </summary>
        ISession _mySession;

        public hs_03QTService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath) { }

        public List<hs_03QT> GetList(string idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // SetParameter binds idRef to the :Id placeholder, so it reaches the database as a
                // parameter value, not as part of the HQL text.
                IList<hs_03QT> list = _mySession.CreateQuery("from hs_03QT as a where a.DSCLTH_ID=:Id").
                    SetParameter("Id", idRef).List<hs_03QT>();
                if (list.Count > 0)
                {
                    return list.ToList();
                }
                // No matching rows gives a new empty list, so this method never returns null.
                return new List<hs_03QT>();
            }
        }

        public bool Add(IEnumerable<hs_03QT> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var obj in list)
                {
                    _mySession.Save(obj);
                }
                this.CommitChanges();
                // Flush sends any inserts this session still holds pending to the database before
                // the session is disposed.
                _mySession.Flush();
            }
            return true;
        }

        public bool Update(IEnumerable<hs_03QT> list)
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

        /// <summary>
        /// Each id is the ID of one row, so each one removes at most that row.
        /// </summary>
        public bool Delete(IEnumerable<int> listId)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var id in listId)
                {
                    IQuery query = _mySession.CreateQuery("delete from hs_03QT as a where a.ID=:Id");
                    query.SetInt32("Id", id);
                    // Each id runs at once as its own bulk delete, so a list of three ids issues
                    // three separate statements.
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
                IQuery query = _mySession.CreateQuery("delete from hs_03QT as a where a.DSCLTH_ID=:Id");
                query.SetParameter("Id", idRef);
                query.ExecuteUpdate();
                this.CommitChanges();
                _mySession.Flush();
                return true;
            }
        }
    }
}
