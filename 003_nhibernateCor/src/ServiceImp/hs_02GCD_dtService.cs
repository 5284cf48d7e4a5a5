/*
 * Lists, bulk-inserts, bulk-updates and deletes hs_02GCD_dt rows, grouping them by the MaPhi
 * column. Each method opens a fresh session from NHibernateSession.SessionFactory into _mySession,
 * runs its statements, then calls the inherited CommitChanges and flushes before the using block
 * disposes the session.
 */
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;

namespace nhibernateCor.ServiceImp
{
    public class hs_02GCD_dtService : BaseService<hs_02GCD_dt, int>,Ihs_02GCD_dtService
    {
        private ISession _mySession;
        public hs_02GCD_dtService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath) { }
        public List<hs_02GCD_dt> GetList(string idRef) {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession()) {
                // The string argument is matched against MaPhi; DeleteAll filters the same column
                // but takes an int.
                var blist = _mySession.CreateQuery("from hs_02GCD_dt where MaPhi = :MaPhi").SetParameter("MaPhi", idRef).List<hs_02GCD_dt>();
                // With no match a new empty list is returned, so the result is never null.
                if (blist.Count > 0) {
                    return blist.ToList();
                }
                return new List<hs_02GCD_dt>();
            }
        }
      
        /// <summary>
        /// An empty sequence saves nothing but still commits and flushes; the method returns true
        /// unless an exception escapes.
        /// </summary>
        public bool Add(IEnumerable<hs_02GCD_dt> list) {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession()) {
                foreach (var hs in list) {
                    _mySession.Save(hs);
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }

        public bool Update(IEnumerable<hs_02GCD_dt> list) {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession()) {
                foreach (var hs in list) {
                    // Each entity is attached to this session; the writes happen when the session
                    // flushes.
                    _mySession.Update(hs);
                }
                CommitChanges();
                _mySession.Flush();
            }

            return true;
        }

        public bool Delete(IEnumerable<int> listId) {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession()) {
                foreach (var i in listId) {
                    // One HQL bulk delete per ID; IDs with no matching row are skipped silently.
                    var q = _mySession.CreateQuery("delete from hs_02GCD_dt where ID=:id");
                    q.SetInt32("id", i);
                    q.ExecuteUpdate();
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
                // Removes every row whose MaPhi equals the given value.
                _mySession.CreateQuery("delete from hs_02GCD_dt where MaPhi=:RefId").SetParameter("RefId", idRef).ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
            return true; 
        }
    }
}
