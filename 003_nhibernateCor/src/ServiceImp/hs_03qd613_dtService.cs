/*
 * Reads, adds, updates and deletes hs_03qd613_dt records, with every method opening a separate
 * NHibernate session from NHibernateSession.SessionFactory and disposing it before it returns.
 * GetList returns the rows whose DSCLTH_ID matches, or an empty list. Delete removes rows one id
 * at a time, and DeleteAll removes every row for a DSCLTH_ID. Like Add and Update, both end with
 * the base class's CommitChanges followed by a flush of the method's own session.
 */
using System.Collections.Generic;
using System.Linq;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using NHibernate;

namespace nhibernateCor.ServiceImp
{
    public class hs_03qd613_dtService : BaseService<hs_03qd613_dt, int>, Ihs_03qd613_dtService
    {
        /// <summary>
        /// Each method sets this anew, and no session outlives the call that opened it.
        /// </summary>
        ISession _mySession;
        public hs_03qd613_dtService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath) { }

        public List<hs_03qd613_dt> GetList(string idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<hs_03qd613_dt> list = _mySession.CreateQuery("from hs_03qd613_dt as a where a.DSCLTH_ID=:Id").
                    SetParameter("Id", idRef).List<hs_03qd613_dt>();
                if (list.Count > 0)
                {
                    // ToList copies the IList returned by NHibernate into a new List.
                    return list.ToList();
                }
                return new List<hs_03qd613_dt>();
            }
        }

        public bool Add(IEnumerable<hs_03qd613_dt> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var obj in list)
                {
                    _mySession.Save(obj);
                }
                this.CommitChanges();
                // Flush pushes any inserts this session still holds pending to the database before
                // disposal.
                _mySession.Flush();
            }
            return true;
        }

        public bool Update(IEnumerable<hs_03qd613_dt> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var obj in list)
                {
                    // Update treats each object as an existing row, and an empty list updates
                    // nothing.
                    _mySession.Update(obj);
                }
                this.CommitChanges();
                _mySession.Flush();
            }
            return true;
        }

        /// <summary>
        /// Each id is matched against the row identifier, so each id removes at most one
        /// row.
        /// </summary>
        public bool Delete(IEnumerable<int> listId)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var id in listId)
                {
                    IQuery query = _mySession.CreateQuery("delete from hs_03qd613_dt as a where a.id=:Id");
                    query.SetInt32("Id", id);
                    // One bulk delete runs per id. An empty listId runs none but still commits and
                    // flushes.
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
                IQuery query = _mySession.CreateQuery("delete from hs_03qd613_dt as a where a.DSCLTH_ID=:Id");
                query.SetParameter("Id", idRef);
                query.ExecuteUpdate();
                this.CommitChanges();
                _mySession.Flush();
                // The return sits inside the using block, so the session is disposed as the method
                // exits.
                return true;
            }
        }
    }
}
