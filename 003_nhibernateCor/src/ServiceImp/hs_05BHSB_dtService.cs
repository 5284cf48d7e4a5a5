/*
 * Reads, saves, updates and deletes hs_05BHSB_dt rows through NHibernate, with each method opening
 * a fresh session from NHibernateSession.SessionFactory in a using block and parking it in
 * _mySession for the call. GetList and DeleteAll work on a whole idReference group, while Add,
 * Update and Delete take single entities or IDs. Each write ends with the inherited CommitChanges
 * followed by a Flush of the call's own session.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;
using nhibernateCor.IService;
using NHibernate;
using System.Linq;


namespace nhibernateCor.ServiceImp
{
    public class hs_05BHSB_dtService : BaseService<hs_05BHSB_dt, int>, Ihs_05BHSB_dtService
    {

        /// <summary>
        /// Session of the current call only. It is reassigned by every method and disposed when
        /// that method's using block exits.
        /// </summary>
        ISession _mySession;
        public hs_05BHSB_dtService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath) { }

      

        #region CacMedthod mới dùng
        public List<hs_05BHSB_dt> GetList(string idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // The reference is bound as a string here, whereas DeleteAll binds an int for the
                // same property.
                var q = _mySession.CreateQuery("from hs_05BHSB_dt c where c.idReference=:idhs").SetParameter("idhs", idRef);
                IList<hs_05BHSB_dt> list = q.List<hs_05BHSB_dt>();

                // The count check means no match yields a new empty list rather than null; ToList
                // returns a separate copy of the query result.
                if (list.Count > 0)
                {
                    return list.ToList();
                }
                else return new List<hs_05BHSB_dt>();
            }
        }

        /// <summary>
        /// Saves each entity in order, then commits through the base service and flushes. The
        /// result is true for any run that does not throw, an empty sequence included.
        /// </summary>
        public bool Add(IEnumerable<hs_05BHSB_dt> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (hs_05BHSB_dt hs in list)
                {
                    _mySession.Save(hs);
                }
                CommitChanges();
                _mySession.Flush();
                return true;
            }
        }

        /// <summary>
        /// Update attaches each detached entity to this session so the later Flush writes its
        /// current state.
        /// </summary>
        public bool Update(IEnumerable<hs_05BHSB_dt> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (hs_05BHSB_dt hs in list)
                {
                    _mySession.Update(hs);
                }
                CommitChanges();
                _mySession.Flush();
                return true;
            }
        }

        /// <summary>
        /// Issues a separate bulk delete for every ID, bypassing any entities cached in a session.
        /// Missing IDs delete nothing without error.
        /// </summary>
        public bool Delete(IEnumerable<int> listId)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (int ID in listId)
                {
                    var q = _mySession.CreateQuery("delete from hs_05BHSB_dt c where c.ID=:idhs");
                    q.SetInt32("idhs", ID);
                    q.ExecuteUpdate();
                }
                CommitChanges();
                _mySession.Flush();
                return true;
            }
        }

        /// <summary>
        /// Deletes the whole idReference group in one statement and drops the affected-row count.
        /// </summary>
        public bool DeleteAll(int idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var q = _mySession.CreateQuery("delete from hs_05BHSB_dt c where c.idReference=:idhs");
                q.SetParameter("idhs", idRef).ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
                return true;
            }
        }


        #endregion

 
    }
}
