/*
 * Handles hs_04SBHTS_dt records. GetList reads the rows for a DSCLTH_ID, Add and Update write
 * lists of objects, and Delete and DeleteAll remove rows by id or by DSCLTH_ID through HQL bulk
 * statements. Each method opens its own NHibernate session from NHibernateSession.SessionFactory,
 * uses it once and disposes it. Every writing method calls the base class's CommitChanges and then
 * flushes its session.
 */
using System.Collections.Generic;
using System.Linq;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using NHibernate;

namespace nhibernateCor.ServiceImp
{
    public class hs_04SBHTS_dtService : BaseService<hs_04SBHTS_dt, int>, Ihs_04SBHTS_dtService
    {
        /// <summary>
        /// Shared by all methods of the instance and overwritten by whichever one runs.
        /// </summary>
        ISession _mySession;
        public hs_04SBHTS_dtService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath) { }

        public List<hs_04SBHTS_dt> GetList(string idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Binding idRef to the named parameter :Id keeps it out of the HQL text.
                IList<hs_04SBHTS_dt> list = _mySession.CreateQuery("from hs_04SBHTS_dt as a where a.DSCLTH_ID=:Id").
                    SetParameter("Id", idRef).List<hs_04SBHTS_dt>();
                if (list.Count > 0)
                {
                    return list.ToList();
                }
                // An empty result returns a new empty list instead of null.
                return new List<hs_04SBHTS_dt>();
            }
        }

        public bool Add(IEnumerable<hs_04SBHTS_dt> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var obj in list)
                {
                    // Save makes each object persistent in this call's session.
                    _mySession.Save(obj);
                }
                this.CommitChanges();
                _mySession.Flush();
            }
            return true;
        }

        public bool Update(IEnumerable<hs_04SBHTS_dt> list)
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
        /// Each id is the identifier of one row, so every id deletes only that row.
        /// </summary>
        public bool Delete(IEnumerable<int> listId)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var id in listId)
                {
                    IQuery query = _mySession.CreateQuery("delete from hs_04SBHTS_dt as a where a.id=:Id");
                    query.SetInt32("Id", id);
                    // ExecuteUpdate returns the number of deleted rows, which this loop ignores,
                    // and that number can be zero.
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
                IQuery query = _mySession.CreateQuery("delete from hs_04SBHTS_dt as a where a.DSCLTH_ID=:Id");
                query.SetParameter("Id", idRef);
                // Removes every row with this DSCLTH_ID at once and leaves rows with other
                // DSCLTH_ID values untouched.
                query.ExecuteUpdate();
                this.CommitChanges();
                _mySession.Flush();
                return true;
            }
        }
    }
}
