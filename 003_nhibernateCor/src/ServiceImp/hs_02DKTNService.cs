/*
 * Loads, inserts, updates and deletes the hs_02DKTN record tied to a reference ID. Each method
 * opens a session from NHibernateSession.SessionFactory into _mySession, performs one operation,
 * then calls the inherited CommitChanges followed by a session flush.
 */
using System.Linq;
using NHibernate;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;

namespace nhibernateCor.ServiceImp
{
    public class hs_02DKTNService : BaseService<hs_02DKTN, int>,Ihs_02DKTNService {

        private ISession _mySession;
        public hs_02DKTNService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath) { }
        public hs_02DKTN Load_hs_02_dktn(int idRef) {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession()) {
                {
                    // If several rows share the IDRef, only the first one returned is used.
                    var blist = _mySession.CreateQuery("from hs_02DKTN where IDRef = :IDRef").SetParameter("IDRef", idRef).List<hs_02DKTN>();
                    if (blist.Count > 0) {
                        var ret = blist[0];
                        return ret;
                    }
                }
            }
            // When nothing matches, a new default-constructed hs_02DKTN is returned instead of
            // null.
            return new hs_02DKTN();
        }
      
        public void Add_hs_02_dktn(hs_02DKTN hs02Dktn) {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession()) {
                    // Insertion goes through the base class's CreateNew, not through the session
                    // opened here.
                    this.CreateNew(hs02Dktn);
                    CommitChanges();
                _mySession.Flush();
            }
        }
        public void Update_hs_02_dktn(hs_02DKTN hs02Dktn) {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession()) {
                    // Update attaches the passed entity to this session so its state is written
                    // when the session flushes.
                    _mySession.Update(hs02Dktn);
                    CommitChanges();
                _mySession.Flush();
            }
        }
        public void Delete_hs_02_dktn(int idRef) {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession()) {
                    // Removes every row with this IDRef, not just one.
                    var q = _mySession.CreateQuery("delete from hs_02DKTN where IDRef=:IDRef");
                    q.SetInt32("IDRef", idRef);
                    q.ExecuteUpdate();
                    CommitChanges();
                _mySession.Flush();
            }
        }
	
    }
}
