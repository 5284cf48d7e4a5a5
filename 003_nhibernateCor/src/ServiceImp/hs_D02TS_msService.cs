namespace nhibernateCor.ServiceImp
{
    using System.Collections.Generic;
    using System.Linq;
    using nhibernateDa;
    using nhibernateCor.IService;
    using nhibernateCor.Domain;
    using NHibernate;

    /// <summary>
    /// The hs_d02TSms service.
    /// </summary>
    public class hs_D02TS_msService : BaseService<hs_D02TS_ms, int>, Ihs_D02TS_msService
    {
        /// <summary>
        /// The my session.
        /// </summary>
        private ISession mySession;

        /// <summary>
        /// Initializes a new instance of the <see cref="hs_D02TS_msService"/> class.
        /// </summary>
        /// <param name="sessionFactoryConfigPath">
        /// The session factory config path.
        /// </param>
        public hs_D02TS_msService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }

        /// <summary>
        /// The get all_ d02ts_ by id ref.
        /// </summary>
        /// <param name="Idref">
        /// The idref.
        /// </param>
        /// <returns>
        /// The list of hs_D02TS_ms.
        /// </returns>
        public IList<hs_D02TS_ms> GetAll_D02TS_ByIDRef(int Idref)
        {
            // Returns an empty list, not null, when the record has no header rows.
            using (this.mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                var list =
                    this.mySession.CreateQuery("FROM hs_D02TS_ms WHERE IdRef = :Idref")
                        .SetParameter("Idref", Idref)
                        .List<hs_D02TS_ms>();
                return list;
            }
        }

        /// <summary>
        /// The add_ d02ts.
        /// </summary>
        /// <param name="hs">
        /// The hs.
        /// </param>
        public void Add_D02TS(hs_D02TS_ms hs)
        {
            using (this.mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                // Goes through the base CreateNew rather than the session opened here, so this
                // session is not the one that saves hs.
                hs_D02TS_ms hs_insert = this.CreateNew(hs);
                this.CommitChanges();
                this.mySession.Flush();
            }
        }

        /// <summary>
        /// The update_ d02ts.
        /// </summary>
        /// <param name="hs">
        /// The hs.
        /// </param>
        public void Update_D02TS(hs_D02TS_ms hs)
        {
            using (this.mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                this.mySession.Update(hs);
                this.CommitChanges();
                this.mySession.Flush();
            }
        }

        /// <summary>
        /// The delete_ d02ts.
        /// </summary>
        /// <param name="Idref">
        /// The idref.
        /// </param>
        public void Delete_D02TS(int Idref)
        {
            using (this.mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                // Removes every header row for the record; the returned count is not used.
                int count =
                    this.mySession.CreateQuery("DELETE from  hs_D02TS_ms where IdRef=:ID")
                        .SetParameter("ID", Idref)
                        .ExecuteUpdate();
                this.CommitChanges();
                this.mySession.Flush();
            }
        }

        /// <summary>
        /// The get.
        /// </summary>
        /// <param name="idRef">
        /// The id ref.
        /// </param>
        /// <returns>
        /// The first hs_D02TS_ms found, or null.
        /// </returns>
        public hs_D02TS_ms Get(string idRef)
        {
            using (this.mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                // Only the first match is returned, so if several header rows share an idRef the
                // rest are ignored; none gives null.
                var list = this.mySession.CreateQuery("From hs_D02TS_ms where IdRef = :idRef ")
                    .SetParameter("idRef", idRef)
                    .List<hs_D02TS_ms>();
                if (list.Count > 0)
                {
                    return list[0];
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// The update.
        /// </summary>
        /// <param name="entity">
        /// The entity.
        /// </param>
        /// <returns>
        /// The updated entity.
        /// </returns>
        public override hs_D02TS_ms Update(hs_D02TS_ms entity)
        {
            // Overrides the base Update so the change goes through a session opened for this call.
            using (this.mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                this.mySession.Update(entity);
                this.CommitChanges();
                this.mySession.Flush();
            }

            // Returns the same instance that was passed in.
            return entity;
        }

        /// <summary>
        /// The delete all.
        /// </summary>
        /// <param name="idRef">
        /// The id ref.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public bool DeleteAll(int idRef)
        {
            using (this.mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                // Performs the same delete as Delete_D02TS but returns true.
                this.mySession.CreateQuery("DELETE from  hs_D02TS_ms where IdRef=:ID")
                    .SetParameter("ID", idRef)
                    .ExecuteUpdate();
                this.CommitChanges();
                this.mySession.Flush();
            }

            return true;
        }

        /// <summary>
        /// The get dot.
        /// </summary>
        /// <param name="thang">
        /// The thang.
        /// </param>
        /// <param name="nam">
        /// The nam.
        /// </param>
        /// <param name="Idref">
        /// The idref.
        /// </param>
        /// <returns>
        /// The first hs_D02TS_ms found, or null.
        /// </returns>
        public hs_D02TS_ms GetDot(string thang, string nam, int Idref)
        {
            using (this.mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                // thang and nam are bound as strings and must match the stored text exactly,
                // including any leading zero.
                var list = this.mySession.CreateQuery("From hs_D02TS_ms where Thang = :thangUp and years = :yearUp and IdRef = :Idref ")
                    .SetParameter("thangUp", thang)
                    .SetParameter("yearUp", nam)
                    .SetParameter("Idref", Idref)
                    .List<hs_D02TS_ms>();
                // The first row for the given month, year and record is returned; no match gives
                // null.
                if (list.Count > 0)
                {
                    return list[0];
                }
                else
                {
                    return null;
                }
            }
        }
    }
}
