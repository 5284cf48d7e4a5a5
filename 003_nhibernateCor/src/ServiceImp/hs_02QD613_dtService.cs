/*
 * Keeps at most one hs_02QD613_dt record per MaPhi value in view: reading it, saving it as insert
 * or update, and deleting by MaPhi. Each method opens a session from
 * NHibernateSession.SessionFactory into _mySession, then calls the inherited CommitChanges and
 * flushes before disposal.
 */
using System.Linq;
using NHibernate;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;

namespace nhibernateCor.ServiceImp
{
    public class hs_02QD613_dtService : BaseService<hs_02QD613_dt, int>,Ihs_02QD613_dtService {

        private ISession _mySession;
        public hs_02QD613_dtService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath) { }
        public hs_02QD613_dt Get(string idRef) {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession()) {
                    // Only the first matching row is returned when several share the MaPhi.
                    var blist = _mySession.CreateQuery("from hs_02QD613_dt where MaPhi = :MaPhi").SetParameter("MaPhi", idRef).List<hs_02QD613_dt>();
                    if (blist.Count > 0) {
                        return blist[0];
                    }
                // No match yields a new default-constructed instance, never null.
                return new hs_02QD613_dt();
            }
        }
        public void AddOrUpdate(hs_02QD613_dt hs) {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession()) {
                // An ID above zero is treated as an existing row and updated, while zero or a
                // negative ID goes to CreateNew; ID 0 inserts, ID 7 updates row 7.
                if (hs.ID > 0)
                    _mySession.Update(hs);
                else
                    CreateNew(hs);
                    CommitChanges();
                _mySession.Flush();
            }
        }
        public void DeleteIdRef(int idRef) {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession()) {
                    var q = _mySession.CreateQuery("delete from hs_02QD613_dt where MaPhi=:MaPhi");
                    // MaPhi is bound as Int32 here, while Get binds it from a string.
                    q.SetInt32("MaPhi", idRef);
                    q.ExecuteUpdate();
                    CommitChanges();
                _mySession.Flush();
            }
        }
    }
}
