/*
 * Reads, inserts, updates and deletes hs_BienBanTraTheBHYT_dt rows through NHibernate, one at a
 * time, in batches or by IdRef. Each method except GetAll_hs_BienBanTraTheBHYT opens its own
 * session from the base class's session factory and keeps it in mySession for the length of a
 * using block. That session is disposed on return, so returned entities are no longer attached to
 * it. Writes follow one order: queue the work on the session, call the base CommitChanges, then
 * Flush the session so its pending statements are sent before disposal.
 * GetAll_hs_BienBanTraTheBHYT goes through the base GetAll instead.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace nhibernateCor.ServiceImp
{
    using nhibernateDa;
    using nhibernateCor.Domain;
    using nhibernateCor.IService;
    using System.Collections.Generic;
    using System.Linq;
    using NHibernate;
    using NHibernate.SqlCommand;
    using NHibernate.Criterion;

    /// <summary>
    /// Data access for card-return report detail lines, each tied to its parent report through
    /// IdRef.
    /// </summary>
    public class hs_BienBanTraTheBHYT_dtService : BaseService<hs_BienBanTraTheBHYT_dt, Int32>, Ihs_BienBanTraTheBHYT_dtService
    {
        /// <summary>
        /// Each method reassigns this to the session it opens, and it refers to a disposed session
        /// once that method returns; every use in this class sits inside the using block that
        /// opened it.
        /// </summary>
        private ISession mySession;

        public hs_BienBanTraTheBHYT_dtService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }

        public IList<hs_BienBanTraTheBHYT_dt> GetAll_hs_BienBanTraTheBHYT()
        {
            return this.GetAll();
        }

        /// <summary>
        /// HQL with a named parameter returns the lines of one parent ordered by ID, and an IdRef
        /// with no lines gives an empty list; the list is filled before the session is disposed.
        /// </summary>
        public IList<hs_BienBanTraTheBHYT_dt> GetAll_hs_BienBanTraTheBHYT_ByIDRef(int idref)
        {
            using (this.mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                IList<hs_BienBanTraTheBHYT_dt> List =
                       this.mySession.CreateQuery("from hs_BienBanTraTheBHYT_dt where IdRef = :id order by ID").SetParameter("id", idref).List<hs_BienBanTraTheBHYT_dt>();
                return List;
            }
        }

        /// <summary>
        /// The assignment replaces the new instance with the caller's object, so the session
        /// updates hs itself as an existing row keyed by its ID.
        /// </summary>
        public void Update_hs_BienBanTraTheBHYT(hs_BienBanTraTheBHYT_dt hs)
        {
            hs_BienBanTraTheBHYT_dt newdm = new hs_BienBanTraTheBHYT_dt();
            newdm = hs;

            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                mySession.Update(newdm);
                CommitChanges();
                mySession.Flush();
            }
        }

        /// <summary>
        /// Save attaches hs to the fresh session and assigns its identifier by the mapping's
        /// generator, before the commit and flush.
        /// </summary>
        public void Add_hs_BienBanTraTheBHYT(hs_BienBanTraTheBHYT_dt hs)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                this.mySession.Save(hs);
                this.CommitChanges();
                this.mySession.Flush();
            }
        }

        /// <summary>
        /// Saves every item in one session so the inserts flush together. It returns true once the
        /// loop and flush finish, and an empty sequence saves nothing and still returns true. An
        /// exception from Save or the flush propagates rather than producing false.
        /// </summary>
        public bool Add(IEnumerable<hs_BienBanTraTheBHYT_dt> list)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (hs_BienBanTraTheBHYT_dt item in list)
                {
                    mySession.Save(item);
                }
                CommitChanges();
                mySession.Flush();
            }
            return true;
        }

        /// <summary>
        /// Same single-session batch as Add, but each item must already match a database row; an
        /// empty sequence still returns true.
        /// </summary>
        public bool Update(IEnumerable<hs_BienBanTraTheBHYT_dt> list)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (hs_BienBanTraTheBHYT_dt item in list)
                {
                    mySession.Update(item);
                }
                CommitChanges();
                mySession.Flush();
            }
            return true;
        }
        /// <summary>
        /// Int32.Parse throws for a null, non-numeric or out-of-range id before any query runs. For
        /// example, "12" deletes row 12 and returns 1, or returns 0 if no such row exists. The bulk
        /// HQL delete runs at ExecuteUpdate, outside the session cache.
        /// </summary>
        public int DeleteById(string id)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                int kq = mySession.CreateQuery("Delete from hs_BienBanTraTheBHYT_dt where ID = :id")
                   .SetParameter("id", Int32.Parse(id))
                   .ExecuteUpdate();
                CommitChanges();
                mySession.Flush();
                return kq;
            }
        }
        /// <returns>Số bản ghi bị ảnh hưởng</returns>
        public int DeleteByIdRef(int idref)
        {
            // Removes every detail line of one parent in one bulk statement; the count is 0 when
            // the parent has no lines.
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                int kq = mySession.CreateQuery("Delete from hs_BienBanTraTheBHYT_dt where IdRef = :id")
                    .SetParameter("id", idref)
                   .ExecuteUpdate();
                CommitChanges();
                mySession.Flush();
                return kq;
            }
        }

        /// <summary>
        /// Issues one bulk delete per id, so three ids mean three statements. An id with no row
        /// deletes nothing without error, and true is returned whenever no exception occurs.
        /// </summary>
        public bool Delete(IEnumerable<int> listId)
        {

            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (int item in listId)
                {
                    IQuery iq = mySession.CreateQuery("delete hs_BienBanTraTheBHYT_dt as a where a.ID = :id");
                    iq.SetInt32("id", item);
                    iq.ExecuteUpdate();
                }
                CommitChanges();
                mySession.Flush();
            }

            return true;
        }
    }
}
