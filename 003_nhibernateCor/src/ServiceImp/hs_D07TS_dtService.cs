namespace nhibernateCor.ServiceImp
{
    using System.Collections.Generic;
    using System.Linq;
    using nhibernateDa;
    using nhibernateCor.IService;
    using nhibernateCor.Domain;
    using NHibernate;

    /// <summary>
    /// The hs_d07tsdt service.
    /// </summary>
    public class hs_D07TS_dtService : BaseService<hs_D07TS_dt, int>, Ihs_D07TS_dtService
    {
        /// <summary>
        /// The my session.
        /// </summary>
        private ISession mySession;

        /// <summary>
        /// Initializes a new instance of the <see cref="hs_D07TS_dtService"/> class.
        /// </summary>
        /// <param name="sessionFactoryConfigPath">
        /// The session factory config path.
        /// </param>
        public hs_D07TS_dtService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }

        /// <summary>
        /// The get all_hs_d07tsdt.
        /// </summary>
        /// <returns>
        /// The list of hs_D07TS_dt
        /// </returns>
        public IList<hs_D07TS_dt> GetAll_hs_d07tsdt()
        {
            // Loads every hs_D07TS_dt row with no filter, so the cost grows with the whole table.
            var list = this.GetAll();
            return list;
        }

        /// <summary>
        /// The get all_hs_d07tsdt_ by id ref.
        /// </summary>
        /// <param name="idref">
        /// The idref.
        /// </param>
        /// <returns>
        /// The list of hs_D07TS_dt
        /// </returns>
        public IList<hs_D07TS_dt> GetAll_hs_D07TS_dt_ByIDRef(int idref)
        {
            using (this.mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                // Returns an empty list, not null, when the record has no rows.
                var list = this.mySession.CreateQuery("FROM hs_D07TS_dt WHERE IdRef = :Idref").SetParameter("Idref", idref).List<hs_D07TS_dt>();
                return list;
            }
        }

        /// <summary>
        /// The update_hs_d07tsdt.
        /// </summary>
        /// <param name="hs">
        /// The hs.
        /// </param>
        public void Update_hs_d07tsdt(hs_D07TS_dt hs)
        {
            // hs_Copy is the same object as hs, not a separate copy, so the new instance created
            // here is discarded.
            hs_D07TS_dt hs_Copy = new hs_D07TS_dt();
            hs_Copy = hs;
            using (this.mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                // Update writes all mapped columns of the detached entity by its ID.
                this.mySession.Update(hs_Copy);
                this.CommitChanges();
                this.mySession.Flush();
            }
        }

        /// <summary>
        /// The add_hs_d07tsdt.
        /// </summary>
        /// <param name="hs">
        /// The hs.
        /// </param>
        public void Add_hs_d07tsdt(hs_D07TS_dt hs)
        {
            using (this.mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                this.mySession.Save(hs);
                this.CommitChanges();
                this.mySession.Flush();
            }
        }

        /// <summary>
        /// The delete by ma.
        /// </summary>
        /// <param name="ma">
        /// The ma.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public bool DeleteByMa(string ma)
        {
            using (this.mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                // Deletes every row whose ma equals the given code, which may be more than one
                // row.
                IQuery query = this.mySession.CreateQuery("delete from hs_D07TS_dt where ma = :ma");
                query.SetParameter("ma", ma);
                query.ExecuteUpdate();
                this.CommitChanges();
                this.mySession.Flush();
            }

            return true;
        }

        /// <summary>
        /// The delete by id.
        /// </summary>
        /// <param name="id">
        /// The id.
        /// </param>
        /// <returns>
        /// The <see cref="int"/>.
        /// </returns>
        public int DeleteById(string id)
        {
            using (this.mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                // int.Parse throws on a non-numeric or out-of-range id before any delete runs; the
                // count is 0 if no row has that ID.
                int count =
                    this.mySession.CreateQuery("DELETE from  hs_D07TS_dt where ID=:ID")
                        .SetParameter("ID", int.Parse(id))
                        .ExecuteUpdate();
                this.CommitChanges();
                this.mySession.Flush();

                return count;
            }
        }

        /// <summary>
        /// The delete by id ref.
        /// </summary>
        /// <param name="idref">
        /// The idref.
        /// </param>
        /// <returns>
        /// The <see cref="int"/>.
        /// </returns>
        public int DeleteByIdRef(int idref)
        {
            using (this.mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                // Removes all detail rows of the record and returns how many were removed.
                int count =
                    this.mySession.CreateQuery("DELETE from  hs_D07TS_dt where IdRef=:idRef")
                        .SetParameter("idRef", idref)
                        .ExecuteUpdate();
                this.CommitChanges();
                this.mySession.Flush();

                return count;
            }
        }

        /// <summary>
        /// The delete_hs_ d07ts dt.
        /// </summary>
        /// <param name="listID">
        /// The list id.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public bool Delete_hs_D07TS_dt(IEnumerable<int> listID)
        {
            using (this.mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                // Each id is deleted by its own statement, and a missing id is skipped without an
                // error.
                foreach (int id in listID)
                {
                    int count = this.mySession.CreateQuery("DELETE from  hs_D07TS_dt where ID=:ID").SetParameter("ID", id)
                            .ExecuteUpdate();
                }

                this.CommitChanges();
                this.mySession.Flush();
            }

            // Always returns true; failures surface only as exceptions.
            return true;
        }
    }
}
