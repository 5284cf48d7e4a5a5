/*
 * Reads, bulk-deletes and updates dangky_dichvu registration rows through NHibernate. Each method
 * opens a new session from the shared session factory and disposes it on return. DeleteID and
 * Update also store that session in mySession, then call the inherited CommitChanges before
 * flushing.
 */
using System.Linq;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using NHibernate;
using NHibernate.Linq;

namespace nhibernateCor.ServiceImp
{
    public class dangky_dichvuService : nhibernateDa.BaseService<dangky_dichvu, int>, Idangky_dichvuService
    {
        /// <summary>
        /// DeleteID and Update set this to the session each one opens, so it holds whichever
        /// session was opened last.
        /// </summary>
        private ISession mySession = null;
        public dangky_dichvuService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {

        }

        public System.Collections.Generic.IList<dangky_dichvu> Get_All()
        {
            using (ISession session = NHibernateSession.SessionFactory.OpenSession())
            {
                // Newest registrations first, ordered by NgayLap descending.
                var listValue = session.CreateQuery("from dangky_dichvu d order by d.NgayLap DESC").List<dangky_dichvu>();
                return listValue.ToList();
            }
        }

        public void DeleteID(int ID)
        {
           using (ISession session = mySession = NHibernateSession.SessionFactory.OpenSession())
           {
               // An HQL bulk delete that runs straight against the table by ID; an ID with no
               // matching row deletes nothing, and ExecuteUpdate's row count is discarded.
               var q = mySession.CreateQuery("delete from dangky_dichvu as m where m.ID=:ID");
               q.SetInt32("ID", ID);
               q.ExecuteUpdate();
               CommitChanges();
               mySession.Flush();
           }

        }
        public void Update(dangky_dichvu dangkyDichvu)
        {
            using (ISession session = mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Attaches the passed detached entity to the new session as persistent, so its
                // whole state is written when the session flushes.
                mySession.Update(dangkyDichvu);
                CommitChanges();
                mySession.Flush();
            }
        }
    }
}
