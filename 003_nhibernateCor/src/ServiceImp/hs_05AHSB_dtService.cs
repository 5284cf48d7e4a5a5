/*
 * Reads, saves, updates and deletes hs_05AHSB_dt rows through NHibernate. Each method opens its
 * own session from NHibernateSession.SessionFactory inside a using block and keeps it in
 * _mySession while the call runs. Rows are grouped by idReference: GetList reads one group and
 * DeleteAll removes it, while the other methods work on rows given by entity or ID. Every write
 * calls the inherited CommitChanges and then flushes the session before it is disposed.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;
using nhibernateCor.IService;
using NHibernate;
using System.Linq;


namespace nhibernateCor.ServiceImp
{
    public class hs_05AHSB_dtService : BaseService<hs_05AHSB_dt, int>, Ihs_05AHSB_dtService
    {

        /// <summary>
        /// Holds the session of the call in progress. Each method replaces it, and once the using
        /// block ends it points to a disposed session.
        /// </summary>
        ISession _mySession;
        public hs_05AHSB_dtService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath) { }

      

        #region CacMedthod mới dùng
        public List<hs_05AHSB_dt> GetList(string idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // idRef is bound as the string it arrives as, while DeleteAll binds an int to the
                // same named parameter.
                var q = _mySession.CreateQuery("from hs_05AHSB_dt c where c.idReference=:idhs").SetParameter("idhs", idRef);
                IList<hs_05AHSB_dt> list = q.List<hs_05AHSB_dt>();

                // ToList copies the results into a new List. With no match an empty list is
                // returned, so callers never get null from this method.
                if (list.Count > 0)
                {
                    return list.ToList();
                }
                else return new List<hs_05AHSB_dt>();
            }
        }

        /// <summary>
        /// Passes each entity to Save in turn, and the Flush after CommitChanges sends the pending
        /// inserts. Returns true whenever no exception escapes, including for an empty sequence.
        /// </summary>
        public bool Add(IEnumerable<hs_05AHSB_dt> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (hs_05AHSB_dt hs in list)
                {
                    _mySession.Save(hs);
                }
                // CommitChanges comes from the base service and runs before this session is
                // flushed.
                CommitChanges();
                _mySession.Flush();
                return true;
            }
        }

        public bool Update(IEnumerable<hs_05AHSB_dt> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (hs_05AHSB_dt hs in list)
                {
                    _mySession.Update(hs);
                }
                CommitChanges();
                _mySession.Flush();
                return true;
            }
        }

        /// <summary>
        /// Runs one HQL bulk delete per ID, so three IDs mean three DELETE statements. An ID with
        /// no matching row removes nothing and raises no error.
        /// </summary>
        public bool Delete(IEnumerable<int> listId)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (int ID in listId)
                {
                    var q = _mySession.CreateQuery("delete from hs_05AHSB_dt c where c.ID=:idhs");
                    q.SetInt32("idhs", ID);
                    q.ExecuteUpdate();
                }
                CommitChanges();
                _mySession.Flush();
                return true;
            }
        }

        /// <summary>
        /// Removes every row whose idReference equals idRef in a single statement. The row count
        /// from ExecuteUpdate is not returned.
        /// </summary>
        public bool DeleteAll(int idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var q = _mySession.CreateQuery("delete from hs_05AHSB_dt c where c.idReference=:idhs");
                q.SetParameter("idhs", idRef).ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
                return true;
            }
        }


        #endregion

 
    }
}
