/*
 * Reads and writes ns_dantoc rows through NHibernate, each method opening and disposing its own
 * session from NHibernateSession.SessionFactory. Reads return null instead of an empty list, and
 * writes call the base CommitChanges and then Flush before the session closes.
 */
using System.Collections.Generic;
using System.Linq;
using nhibernateCor.IService;
using NHibernate;
using NHibernate.Linq;
using nhibernateCor.Domain;

namespace nhibernateCor.ServiceImp
{
    public class ns_dantocService : nhibernateDa.BaseService<ns_dantoc, int>, Ins_dantocService
    {
        /// <summary>
        /// Reassigned by every method's using block, so it refers to a live session only while that
        /// method runs.
        /// </summary>
        private ISession _mySession;
        #region Constructors
        public ns_dantocService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }
        #endregion
        public IList<ns_dantoc> Get_All()
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Unordered HQL query; an empty table yields null.
                IList<ns_dantoc> LList = _mySession.CreateQuery("from ns_dantoc ND ").List<ns_dantoc>();
                if (LList.Count > 0)
                {
                    return LList.ToList();
                }
            }
            return null;
        }

        public List<ns_dantoc> Get_ByID(int ID)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Returns a list holding the match, or null when no row has this ID.
                IList<ns_dantoc> LList = _mySession.CreateQuery("from ns_dantoc c where c.ID = :ID").SetParameter<int>("ID", ID).List<ns_dantoc>();
                if (LList.Count > 0)
                {
                    return LList.ToList();
                }
            }
            return null;
        }

        public bool Add(IEnumerable<ns_dantoc> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (ns_dantoc item in list)
                {
                    _mySession.Save(item);
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
        /// <summary>
        /// Inserts as well as updates: items with ID 0 are saved as new rows and the others are
        /// updated, so one list can mix new and existing rows.
        /// </summary>
        public bool Update(IEnumerable<ns_dantoc> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (ns_dantoc item in list)
                {
                    if (item.ID != 0)
                        _mySession.Update(item);
                    else
                        _mySession.Save(item);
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
                foreach (int id in listId)
                {
                    // One HQL bulk delete per ID, issued immediately; IDs with no row simply
                    // affect nothing.
                    IQuery query = _mySession.CreateQuery("delete from ns_dantoc where ID= :id");
                    query.SetInt32("id", id);
                    query.ExecuteUpdate();
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
        public bool DeleteAll()
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Removes every ns_dantoc row in a single bulk statement before CommitChanges and
                // Flush run.
                _mySession.CreateQuery("delete from ns_dantoc ").ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
    }


}
