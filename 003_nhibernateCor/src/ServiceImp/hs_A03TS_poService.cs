/*
 * Manages hs_A03TS_po rows, which the queries link both to a parent through IdChiTiet and to an
 * IdRef. Reads can use either key, while DeleteAll uses IdChiTiet only. Each method opens a
 * session from NHibernateSession.SessionFactory, assigns it to _mySession and disposes it at the
 * end of its using block. Writes then call the base CommitChanges before Flush. Both read methods
 * return a List, which is empty when nothing matches.
 */
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using NHibernate.Linq;
using nhibernateCor.Domain;
using nhibernateDa;
using nhibernateCor.IService;

namespace nhibernateCor.ServiceImp
{
    public class hs_A03TS_poService : BaseService<hs_A03TS_po, int>, Ihs_A03TS_poService
    {
        /// <summary>
        /// Shared by all methods and replaced on each call; it refers to a disposed session between
        /// calls.
        /// </summary>
        private ISession _mySession;
        public hs_A03TS_poService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath) { }
        public List<hs_A03TS_po> GetList_ByParent(int idParent)
        {
            using (var session = _mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // idParent is matched against IdChiTiet, not ID, so 5 returns every row whose
                // IdChiTiet is 5.
                IList<hs_A03TS_po> lst = _mySession.CreateQuery("FROM hs_A03TS_po t where t.IdChiTiet = :id")
                                                     .SetParameter("id", idParent).List<hs_A03TS_po>();
                if (lst.Count > 0)
                {
                    return lst.ToList();
                }
                else
                    return new List<hs_A03TS_po>(); 
            }
        }
        public List<hs_A03TS_po> GetList_ByIDRef(int IdRef)
        {
            using (var session = _mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Same lookup keyed on IdRef; ToList copies the NHibernate result into the List
                // type the method returns.
                IList<hs_A03TS_po> lst = _mySession.CreateQuery("FROM hs_A03TS_po t where t.IdRef = :idref")
                                                     .SetParameter("idref", IdRef).List<hs_A03TS_po>();
                if (lst.Count > 0)
                {
                    return lst.ToList();
                }
                else
                    return new List<hs_A03TS_po>(); 
            }
        }
        public bool Add(IEnumerable<hs_A03TS_po> list)
        {
            using (var session = _mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var item in list)
                {
                    // Save is called per item, then CommitChanges and Flush run once for the whole
                    // batch.
                    _mySession.Save(item);
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }

        public bool Update(IEnumerable<hs_A03TS_po> list)
        {
            using (var session = _mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var item in list)
                {
                    _mySession.Update(item);
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }

        public bool Delete(IEnumerable<int> listId)
        {
            using (var session = _mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var item in listId)
                {
                    // Here ID is the row's own key; each id gets its own bulk DELETE sent straight
                    // to the database.
                    var query = _mySession.CreateQuery("DELETE FROM hs_A03TS_po t WHERE t.ID = :id");
                    query.SetInt32("id", item);
                    query.ExecuteUpdate();
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }

        public bool DeleteAll(int idParent)
        {
            using (var session = _mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Deletes by IdChiTiet, the same key GetList_ByParent reads, not by IdRef, so all
                // children of that parent go in one statement.
                var query = _mySession.CreateQuery("DELETE FROM hs_A03TS_po t WHERE t.IdChiTiet = :id")
                                      .SetParameter("id", idParent).ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }

    }
}
