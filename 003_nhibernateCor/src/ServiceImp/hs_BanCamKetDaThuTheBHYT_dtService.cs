/*
 * Stores, reads and removes hs_BanCamKetDaThuTheBHYT_dt detail rows. They can be fetched all
 * together or by IdRef, added or updated one at a time or as a sequence, and deleted by ID, by
 * IdRef or by a list of IDs. Apart from the GetAll wrapper, each method opens a fresh NHibernate
 * session in a using block. Methods that change data call the base CommitChanges and flush that
 * session before the using block disposes it.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using NHibernate;
using nhibernateDa;

namespace nhibernateCor.ServiceImp
{
    public class hs_BanCamKetDaThuTheBHYT_dtService : BaseService<hs_BanCamKetDaThuTheBHYT_dt, int>, Ihs_BanCamKetDaThuTheBHYT_dtService
    {
        /// <summary>
        /// Reassigned at the start of every method's using block, so after a call returns it points
        /// to a disposed session.
        /// </summary>
        private ISession mySession;
        public hs_BanCamKetDaThuTheBHYT_dtService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath)
        {

        }

        public IList<hs_BanCamKetDaThuTheBHYT_dt> GetAll_hs_BanCamKetDaThuTheBHYT()
        {
            List<hs_BanCamKetDaThuTheBHYT_dt> hs = GetAll();
            return hs;
        }

        public IList<hs_BanCamKetDaThuTheBHYT_dt> GetAll_hs_BanCamKetDaThuTheBHYT_ByIDRef(int idref)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // No matching IdRef gives an empty list rather than null.
                IList<hs_BanCamKetDaThuTheBHYT_dt> lstSpec = mySession.CreateQuery("from hs_BanCamKetDaThuTheBHYT_dt where IdRef=:id")
                    .SetParameter("id", idref)
                    .List<hs_BanCamKetDaThuTheBHYT_dt>();
                return lstSpec;
            }
        }

        public void Update_hs_BanCamKetDaThuTheBHYT(hs_BanCamKetDaThuTheBHYT_dt hs)
        {
            hs_BanCamKetDaThuTheBHYT_dt model = new hs_BanCamKetDaThuTheBHYT_dt();
            // The assignment discards the new instance, so the caller's hs object itself is what
            // Update attaches to the session.
            model = hs;
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                mySession.Update(model);
                this.CommitChanges();
                mySession.Flush();
            }
        }

        public void Add_hs_BanCamKetDaThuTheBHYT(hs_BanCamKetDaThuTheBHYT_dt hs)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                mySession.Save(hs);
                this.CommitChanges();
                mySession.Flush();
            }
        }

        public bool Add(IEnumerable<hs_BanCamKetDaThuTheBHYT_dt> list)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // All items are saved through one session with a single commit and flush at the
                // end. The method returns true even for an empty sequence.
                foreach (hs_BanCamKetDaThuTheBHYT_dt item in list)
                {
                    mySession.Save(item);
                }
                this.CommitChanges();
                mySession.Flush();
            }
            return true;
        }

        public bool Update(IEnumerable<hs_BanCamKetDaThuTheBHYT_dt> list)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Items are updated one by one in the same session, and the changes are committed
                // and flushed together afterwards.
                foreach (hs_BanCamKetDaThuTheBHYT_dt item in list)
                {
                    mySession.Update(item);
                }
                this.CommitChanges();
                mySession.Flush();
            }
            return true;
        }

        public int DeleteById(string id)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // A null or non-numeric id makes int.Parse throw before the delete runs. Otherwise
                // the number of deleted rows is returned, for example 0 when the ID does not
                // exist.
                int result = mySession.CreateQuery("delete hs_BanCamKetDaThuTheBHYT_dt where ID=:id")
                     .SetParameter("id", int.Parse(id))
                    .ExecuteUpdate();
                this.CommitChanges();
                mySession.Flush();
                return result;
            }
        }

        public int DeleteByIdRef(int idref)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // One statement removes all rows with this IdRef, and the affected-row count is
                // returned.
                int result = mySession.CreateQuery("delete hs_BanCamKetDaThuTheBHYT_dt where IdRef=:idref")
                     .SetParameter("idref", idref)
                    .ExecuteUpdate();
                this.CommitChanges();
                mySession.Flush();
                return result;
            }
        }

        public bool Delete(IEnumerable<int> listId)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Issues a separate DELETE for each ID in order, so five IDs mean five statements.
                // Missing IDs are ignored and the method always returns true once the loop
                // completes.
                foreach (int item in listId)
                {
                    IQuery queryReult = mySession.CreateQuery("DELETE hs_BanCamKetDaThuTheBHYT_dt where ID =:id");
                    queryReult.SetInt32("id", item);
                    queryReult.ExecuteUpdate();
                }
                this.CommitChanges();
                mySession.Flush();
            }
            return true;
        }
    }
}
