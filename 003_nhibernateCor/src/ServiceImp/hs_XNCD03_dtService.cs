/*
 * Manages hs_XNCD03_dt rows sharing an IdRef on BaseService keyed by int, with every method
 * opening a fresh session from NHibernateSession.SessionFactory. GetList returns one group. Add,
 * Update and Delete write a batch and then call the inherited CommitChanges and Flush their
 * session. DeleteAll drops a whole group with a single bulk HQL delete.
 */
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;
using NHibernate;
using sdenum;
using nhibernateHlp;
using nhibernateDa;
using nhibernateCor.Domain;
using nhibernateCor.IService;


namespace nhibernateCor.ServiceImp
{
    ///<summary>
    ///hs_XNCD03_dtService
    ///</summary>
    public class hs_XNCD03_dtService : BaseService<hs_XNCD03_dt, int>, Ihs_XNCD03_dtService
    {
        private ISession _mySession;
        public hs_XNCD03_dtService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath) { }

        public List<hs_XNCD03_dt> GetList(string idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // The IdRef parameter is bound from the string argument; zero matches give null,
                // not an empty list.
                IList<hs_XNCD03_dt> lsLogMobile = _mySession.CreateQuery("from hs_XNCD03_dt where  IdRef = :idref").SetParameter("idref", idRef).List<hs_XNCD03_dt>();
                if (lsLogMobile.Count > 0)
                {
                    return lsLogMobile.ToList();
                }
                else
                {
                    return null;
                }
            }
        }
        public bool Add(IEnumerable<hs_XNCD03_dt> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (hs_XNCD03_dt b in list)
                {
                    // Save hands each new entity to this session; the Flush after CommitChanges
                    // writes what is still pending.
                    _mySession.Save(b);
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
        public bool Update(IEnumerable<hs_XNCD03_dt> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (hs_XNCD03_dt b in list)
                {
                    // Update treats each entity as existing, matched by its ID, with the changes
                    // sent by the Flush below.
                    _mySession.Update(b);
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
                    // One HQL delete per ID; an ID with no stored row removes nothing and raises
                    // no error.
                    IQuery iQuery = _mySession.CreateQuery("delete hs_XNCD03_dt where ID = :id");
                    iQuery.SetInt32("id", id);
                    iQuery.ExecuteUpdate();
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
                // Bulk delete over the IdRef group; the row count is ignored and true is returned.
                _mySession.CreateQuery("delete hs_XNCD03_dt where IdRef = :id").SetParameter("id", idRef).ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
    }
}
