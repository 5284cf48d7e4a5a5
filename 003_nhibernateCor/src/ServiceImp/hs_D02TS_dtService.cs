namespace nhibernateCor.ServiceImp
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using nhibernateDa;
    using sdenum;
    using nhibernateCor.IService;
    using nhibernateCor.Domain;
    using NHibernate;
    using NHibernate.Linq;

    /// <summary>
    /// The hs_d02TSdt service.
    /// </summary>
    public class hs_D02TS_dtService : BaseService<hs_D02TS_dt, int>, Ihs_D02TS_dtService
    {
        /// <summary>
        /// The my session.
        /// </summary>
        private ISession mySession;

        /// <summary>
        /// Initializes a new instance of the <see cref="hs_D02TS_dtService"/> class.
        /// </summary>
        /// <param name="sessionFactoryConfigPath">
        /// The session factory config path.
        /// </param>
        public hs_D02TS_dtService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }

        /// <summary>
        /// The get list.
        /// </summary>
        /// <param name="idRef">
        /// The id ref.
        /// </param>
        /// <param name="type">
        /// The type.
        /// </param>
        /// <returns>
        /// The list of hs_D02TS_dt.
        /// </returns>
        public List<hs_D02TS_dt> GetList(string idRef, int type)
        {
            // Each call opens its own session and stores it in the shared field, so concurrent
            // calls on one instance overwrite each other's session reference.
            using (this.mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
               var list = this.mySession.CreateQuery("from hs_D02TS_dt where IdRef=:idRef and Loai=:loai")
                            .SetParameter("idRef", idRef).SetParameter("loai", type).List<hs_D02TS_dt>();
                // An empty result gives null rather than an empty list, so callers must check for
                // null before iterating.
                if (list.Count > 0)
                {
                    return list.ToList();
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// The get list.
        /// </summary>
        /// <param name="idRef">
        /// The id ref.
        /// </param>
        /// <param name="type">
        /// The type.
        /// </param>
        /// <returns>
        /// The list of hs_D02TS_dt
        /// </returns>
        public List<hs_D02TS_dt> GetListSaoChep(string idRef, int type)
        {
            // Rows are matched on idRef_saochep, not idRef, so this returns the rows whose copy
            // reference points at the given record.
            using (this.mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                // Ordering by sapxep then loai keeps the copied rows in display order; dropping it
                // leaves the order up to the database.
                var list =
                    this.mySession.CreateQuery("from hs_D02TS_dt where idRef_saochep=:idRef and Loai=:loai order by sapxep, Loai")
                        .SetParameter("idRef", idRef).SetParameter("loai", type).List<hs_D02TS_dt>();
                if (list.Count > 0)
                {
                    return list.ToList();
                }
                else
                {
                    // As with GetList, no matching rows yields null, not an empty list.
                    return null;
                }
            }
        }

        /// <summary>
        /// The get all_hs_d02tsdt.
        /// </summary>
        /// <returns>
        /// The list of hoso.
        /// </returns>
        public IList<hoso> Get_All_hs_d02tsdt()
        {
            using (this.mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                // The subquery selects record ids from hs_D02TS_dt, so the result is
                // hoso rows, not hs_D02TS_dt rows; DISTINCT only trims the subquery and does not
                // change which records match.
                var list = this.mySession.CreateQuery("from hoso where id IN (SELECT distinct IdRef FROM hs_D02TS_dt)").List<hoso>();
                return list;
            }
        }

        /// <summary>
        /// The get all_hs_d02tsdt_ by id ref.
        /// </summary>
        /// <param name="Idref">
        /// The idref.
        /// </param>
        /// <param name="loai">
        /// The loai.
        /// </param>
        /// <returns>
        /// The list of hs_D02TS_dt
        /// </returns>
        /// <exception cref="Exception">
        /// Throw new Exception
        /// </exception>
        public List<hs_D02TS_dt> GetAll_hs_d02tsdt_ByIDRef(int Idref, D02TSLoai loai = D02TSLoai.TatCa)
        {
            // Only values below -1 are rejected, so -1 and 0 pass through and simply match no rows
            // unless such ids exist.
            if (Idref < -1)
            {
                throw new Exception("Id hồ sơ không hợp lệ.");
            }

            using (this.mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                try
                {
                    // Only rows with no IDPhieu are returned, so rows attached to a form id are
                    // excluded whatever loai is.
                    var list =
                        this.mySession.CreateQuery(
                            " FROM hs_D02TS_dt WHERE IdRef = :Idref AND IDPhieu IS Null order by sapxep, Loai").SetParameter("Idref",Idref).List<hs_D02TS_dt>();

                    if (list.Count > 0)
                    {
                        // STT splits the rows by row number: 200 and above are the additional
                        // rows, below 200 the regular rows. For example STT 199 goes to TiepTheo
                        // and STT 200 to PhatSinh.
                        if (loai == D02TSLoai.PhatSinh)
                        {
                            try
                            {
                                return list.ToList().Where(c => c.STT >= 200).ToList();
                            }
                            catch (Exception)
                            {
                                throw new Exception("Lỗi truy vấn không xác định");
                            }
                        }

                        // Any loai other than PhatSinh or TiepTheo, including the TatCa default,
                        // falls through and returns every row.
                        if (loai == D02TSLoai.TiepTheo)
                        {
                            try
                            {
                                return list.ToList().Where(c => c.STT < 200).ToList();
                            }
                            catch (Exception)
                            {
                                throw new Exception("Lỗi truy vấn không xác định");
                            }
                        }
                        
                        try
                        {
                            return list.ToList();
                        }
                        catch (Exception)
                        {
                            throw new Exception("Lỗi truy vấn không xác định");
                        }
                    }
                }
                catch (Exception)
                {
                    // Every failure inside the query or the filtering is rethrown as one generic
                    // message and the original exception is dropped.
                    throw new Exception("Lỗi truy vấn không xác định");
                }
                // Reached only when the query returns no rows, so an empty result gives null.
                return null;
            }
        }


        /// <summary>
        /// The delete_hs_d02tsdt.
        /// </summary>
        /// <param name="ID">
        /// The id.
        /// </param>
        /// <returns>
        /// The <see cref="int"/>.
        /// </returns>
        public int Delete_hs_d02tsdt(string ID)
        {
            // int.Parse throws FormatException on a non-numeric ID and OverflowException on a
            // value outside the int range, before any delete runs.
            using (this.mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                // HQL bulk deletes go straight to the database and skip session-level cascades and
                // cached entities; the count is the number of rows removed, 0 if the ID is absent.
                int count =
                    this.mySession.CreateQuery("DELETE from  hs_D02TS_dt where ID=:ID")
                        .SetParameter("ID", int.Parse(ID))
                        .ExecuteUpdate();
                this.CommitChanges();
                // Clearing evicts anything the session still holds, so later reads through it do
                // not see the deleted row.
                this.mySession.Clear();
                return count;
            }
        }

        /// <summary>
        /// The update_hs_d02tsdt.
        /// </summary>
        /// <param name="hs">
        /// The hs.
        /// </param>
        public void Update_hs_d02tsdt(hs_D02TS_dt hs)
        {
            hs_D02TS_dt hs_Copy = new hs_D02TS_dt();
            hs_Copy = hs;
            using (this.mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                // Update reattaches a detached entity by its ID and issues an UPDATE for every
                // mapped column, so fields left unset on hs are written as they are.
                this.mySession.Update(hs);
                this.CommitChanges();
                this.mySession.Flush();
            }
        }

        /// <summary>
        /// The add_hs_d02tsdt.
        /// </summary>
        /// <param name="hs">
        /// The hs.
        /// </param>
        public void Add_hs_d02tsdt(hs_D02TS_dt hs)
        {
            // Save assigns the identifier and schedules the INSERT; the entity is written when the
            // session flushes.
            using (this.mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                this.mySession.Save(hs);
                this.CommitChanges();
                this.mySession.Flush();
            }
        }

        /// <summary>
        /// The delete all.
        /// </summary>
        /// <param name="idref">
        /// The idref.
        /// </param>
        public void DeleteAll(int idref)
        {
            // Removes every detail row of the record regardless of loai, unlike the two-argument
            // DeleteAll.
            using (this.mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                int count =
                    this.mySession.CreateQuery("delete from hs_D02TS_dt where IdRef = :ID")
                        .SetParameter("ID", idref)
                        .ExecuteUpdate();
                this.CommitChanges();
                this.mySession.Flush();
            }
        }

        /// <summary>
        /// The add.
        /// </summary>
        /// <param name="list">
        /// The list of hs_D02TS_dt
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public bool Add(IEnumerable<hs_D02TS_dt> list)
        {
            using (this.mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                // All saves share one session and are flushed together, so a failure on one object
                // stops the loop before the later ones are saved.
                foreach (var obj in list)
                {
                    this.mySession.Save(obj);
                }

                this.CommitChanges();
                this.mySession.Flush();
            }

            // Always returns true; failures surface only as exceptions.
            return true;
        }

        /// <summary>
        /// The update.
        /// </summary>
        /// <param name="list">
        /// The list of hs_D02TS_dt
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public bool Update(IEnumerable<hs_D02TS_dt> list)
        {
            using (this.mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var obj in list)
                {
                    this.mySession.Update(obj);
                }

                this.CommitChanges();
                this.mySession.Flush();
            }

            return true;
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
                IQuery query = this.mySession.CreateQuery("delete from hs_D02TS_dt where CT02 = :ma");
                query.SetParameter("ma", ma);
                query.ExecuteUpdate();
                this.CommitChanges();
                this.mySession.Flush();
            }

            return true;
        }

        /// <summary>
        /// The delete.
        /// </summary>
        /// <param name="listId">
        /// The list id.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public bool Delete(IEnumerable<int> listId)
        {
            using (this.mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                // Each id issues its own DELETE statement, so n ids mean n round trips; an id with
                // no row deletes nothing and raises no error.
                foreach (int id in listId)
                {
                    IQuery query = this.mySession.CreateQuery("delete from hs_D02TS_dt where ID = :ID ");
                    query.SetInt32("ID", id);
                    query.ExecuteUpdate();
                }

                this.CommitChanges();
                this.mySession.Flush();
            }

            return true;
        }

        /// <summary>
        /// The add update delete.
        /// </summary>
        /// <param name="list">
        /// The list.
        /// </param>
        /// <param name="listId">
        /// The list id.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public bool AddUpdateDelete(IEnumerable<hs_D02TS_dt> list, IEnumerable<int> listId)
        {
            using (this.mySession = this.NHibernateSession.SessionFactory.OpenSession())
            using (var tx = this.mySession.BeginTransaction())
            {
                // Deletes run before the saves and updates, so an id listed in listId is removed
                // before any object in list is processed.
                foreach (int id in listId)
                {
                    IQuery query = this.mySession.CreateQuery("delete from hs_D02TS_dt where ID = :ID ");
                    query.SetInt32("ID", id);
                    query.ExecuteUpdate();
                }

                foreach (var obj in list)
                {
                    // An ID above 0 is taken as an existing row and updated; 0 or a negative ID is
                    // taken as new and inserted.
                    if (obj.ID > 0)
                    {
                        this.mySession.Update(obj);
                    }
                    else
                    {
                        this.mySession.Save(obj);
                    }
                }

                this.CommitChanges();
                this.mySession.Flush();
                tx.Commit();
            }

            return true;
        }

        /// <summary>
        /// The delete all.
        /// </summary>
        /// <param name="idRef">
        /// The id ref.
        /// </param>
        /// <param name="type">
        /// The type.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public bool DeleteAll(int idRef, int type)
        {
            using (this.mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                // Limits the delete to one loai of the record, leaving rows of other loai values
                // in place.
                this.mySession.CreateQuery("delete from hs_D02TS_dt where IdRef = :ID and Loai = :loai")
                    .SetParameter("ID", idRef)
                    .SetParameter("loai", type)
                    .ExecuteUpdate();
                this.CommitChanges();
                this.mySession.Flush();
            }

            return true;
        }
        /// <summary>
        /// The lists of a D02-TS declaration, as the Loai that GetList and GetListSaoChep take.
        /// </summary>
        public enum TypeGrid
        {
            TaiLieu,
            ThamGiaDong
        }
    }
}
