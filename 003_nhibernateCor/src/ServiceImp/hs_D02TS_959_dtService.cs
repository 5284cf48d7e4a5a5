/*
 * Reads and writes hs_D02TS_959_dt rows through NHibernate, selecting them by IdRef, Type, ID,
 * DotTrongThang or STT. Most methods open their own session from the base class's SessionFactory,
 * store it in the shared mySession field, and dispose it when the using block ends. After changes
 * they call the inherited CommitChanges and then Flush. Some methods take a caller's
 * IStatelessSession and leave its transaction to the caller. Others open a stateless session with
 * their own transaction. Reads return null instead of an empty list when nothing matches, and
 * several writes return true whenever they finish without throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using NHibernate;
using NHibernate.Criterion;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using nhibernateHlp;

namespace nhibernateCor.ServiceImp
{
    /// <summary>
    /// Service for hs_D02TS_959_dt rows, keyed by int through BaseService. It also answers the
    /// Ihs_D02TS_959_dtService contract.
    /// </summary>
    public class hs_D02TS_959_dtService : BaseService<hs_D02TS_959_dt, int>, Ihs_D02TS_959_dtService
    {
        /// <summary>
        /// Holds the last session opened by any method of this instance. Each method reassigns it
        /// in a using statement, so after a call returns it refers to a disposed session.
        /// </summary>
        private ISession mySession;

        /// <summary>
        /// Position lookup service, used only by updateChucVu to turn a numeric CT04 into a name.
        /// </summary>
        private readonly nhibernateCor.IService.Ins_chucvuService chucvuService;
        
        public hs_D02TS_959_dtService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
            // Resolved once from the IoC container when the service is built, so the container
            // must already have an Ins_chucvuService registered.
            chucvuService = IoC.Resolve<nhibernateCor.IService.Ins_chucvuService>();
        }
        public List<hs_D02TS_959_dt> GetList(string idRef, int type)
        {
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                // Matches on both IdRef and Type, with no ordering, so rows come back in whatever
                // order the database returns them.
                var lstGanTra = mySession
                                .CreateQuery("from hs_D02TS_959_dt dt where dt.IdRef=:idRef and dt.Type=:type")
                                .SetParameter("idRef", idRef)
                                .SetParameter("type", type)
                                .List<hs_D02TS_959_dt>();
                // An empty result becomes null rather than an empty list, so callers must check
                // for null before iterating.
                if (lstGanTra.Count > 0)
                {
                    return lstGanTra.ToList();
                }
                else
                {
                    return null;
                }

            }
        }
        public List<hs_D02TS_959_dt> GetListSaoChep(string idRef, int type)
        {
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                // Same filter as GetList, but ordered by STT so the copied rows keep their
                // numbering. No match also yields null.
                var lstGanTra = mySession
                                .CreateQuery("from hs_D02TS_959_dt dt where dt.IdRef=:idRef and dt.Type=:type order by dt.STT")
                                .SetParameter("idRef", idRef)
                                .SetParameter("type", type)
                                .List<hs_D02TS_959_dt>();
                if (lstGanTra.Count > 0)
                {
                    return lstGanTra.ToList();
                }
                else
                {
                    return null;
                }

            }
        }
        public IList<hoso> Get_All_hs_d02ts_959_dt()
        {
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {

                // Loads every hoso entity, not hs_D02TS_959_dt rows, and returns NHibernate's
                // IList directly without copying it.
                var lisths = mySession
                        .CreateQuery("from hoso dt ")
                        .List<hoso>();
                return lisths;

            }
        }
        public List<hs_D02TS_959_dt> GetAll_hs_d02ts959dt_ByIDRef(int Idref, sdenum.D02TSLoai loai = sdenum.D02TSLoai.TatCa)
        {
            // Rejects any Idref below -1 before a session is opened.
            if (Idref < -1)
                throw new Exception("Khóa chính không được phép <= 0");
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                try
                {

                    // Loads every row for the IdRef. The loai split below is done in memory on the
                    // loaded list, not in the query.
                    IList<hs_D02TS_959_dt> lstGanTra = mySession
                                                          .CreateQuery("from hs_D02TS_959_dt dt where dt.IdRef=:Idref")
                                                          .SetParameter("Idref", Idref)
                                                          .List<hs_D02TS_959_dt>();

                    if (lstGanTra.Count > 0)
                    {
                        // STT decides the group: with BaoHiem, a row with STT 150 is kept and one
                        // with STT 200 is dropped. With KinhPhiCongDoan it is the reverse. TatCa
                        // or any other value returns all rows.
                        if (loai == sdenum.D02TSLoai.BaoHiem)
                        {
                            try
                            {
                                return lstGanTra.ToList().Where(c => c.STT < 200).ToList();
                            }
                            catch (Exception ex)
                            {
                                // An exception thrown here is caught by the outer catch below, so
                                // callers only ever see the "Lỗi tìm nhân viên" message.
                                throw new Exception("Lỗi truy vấn Hệ thống");
                            }
                        }
                        else if (loai == sdenum.D02TSLoai.KinhPhiCongDoan)
                        {
                            try
                            {
                                return lstGanTra.ToList().Where(c => c.STT >= 200).ToList();
                            }
                            catch (Exception ex)
                            {
                                throw new Exception("Lỗi truy vấn Hệ thống");
                            }
                        }
                        else
                        {
                            try
                            {
                                return lstGanTra.ToList();
                            }
                            catch (Exception ex)
                            {
                                throw new Exception("Lỗi truy vấn Hệ thống");
                            }
                        }

                    }
                }
                catch (Exception ex)
                {
                    // Every failure inside the try, including the rethrown inner ones, surfaces
                    // with this single message.
                    throw new Exception("Lỗi tìm nhân viên");
                }
                // Reached only when the query found no rows, so an empty match yields null.
                return null;
            }
        }

        
        /// <summary>
        /// Lay tat ca cac ban ghi theo Dot chi tra.
        /// </summary>
        public List<hs_D02TS_959_dt> GetAll_hs_d02ts959dt_ByIDRef_ByDot(int Idref, string dot, sdenum.D02TSLoai loai = sdenum.D02TSLoai.TatCa)
        {
            if (Idref < -1)
                throw new Exception("Khóa chính không được phép <= 0");
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                try
                {

                    // Same as GetAll_hs_d02ts959dt_ByIDRef, with an extra match on DotTrongThang.
                    // The dot string must equal the stored value exactly.
                    IList<hs_D02TS_959_dt> lstGanTra = mySession
                                                          .CreateQuery("from hs_D02TS_959_dt dt where dt.IdRef=:Idref and dt.DotTrongThang=:dot")
                                                          .SetParameter("Idref", Idref)
                                                          .SetParameter("dot", dot)
                                                          .List<hs_D02TS_959_dt>();

                    if (lstGanTra.Count > 0)
                    {
                        // Same STT split at 200: BaoHiem keeps STT below 200, KinhPhiCongDoan
                        // keeps 200 and above, and the other values keep every row.
                        if (loai == sdenum.D02TSLoai.BaoHiem)
                        {
                            try
                            {
                                return lstGanTra.ToList().Where(c => c.STT < 200).ToList();
                            }
                            catch (Exception ex)
                            {
                                throw new Exception("Lỗi truy vấn Hệ thống");
                            }
                        }
                        else if (loai == sdenum.D02TSLoai.KinhPhiCongDoan)
                        {
                            try
                            {
                                return lstGanTra.ToList().Where(c => c.STT >= 200).ToList();
                            }
                            catch (Exception ex)
                            {
                                throw new Exception("Lỗi truy vấn Hệ thống");
                            }
                        }
                        else
                        {
                            try
                            {
                                return lstGanTra.ToList();
                            }
                            catch (Exception ex)
                            {
                                throw new Exception("Lỗi truy vấn Hệ thống");
                            }
                        }

                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("Lỗi tìm nhân viên");
                }
                // No rows for this IdRef and dot gives null, not an empty list.
                return null;
            }
        }

        public void UpdateDotKyKeKhai(string So)
        {
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {

                // Selects every row of Type 29 in the whole table, not just one record's rows. All
                // of them receive the new DotTrongThang value.
                IList<hs_D02TS_959_dt> lstGanTra = mySession
                                                     .CreateQuery("from hs_D02TS_959_dt d where d.Type=29")
                                                     .List<hs_D02TS_959_dt>();
                if (lstGanTra.Count > 0)
                {
                    List<hs_D02TS_959_dt> li2 = lstGanTra.ToList();
                    // The transaction wraps all the per-row updates, so either every Type 29 row
                    // gets So or none does.
                    this.mySession.Transaction.Begin();
                    try
                    {
                        foreach (hs_D02TS_959_dt dtd in li2)
                        {
                            dtd.DotTrongThang = So;

                            mySession.Update(dtd);
                        }
                        this.mySession.Transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        // A failed update is rolled back and the error is passed on to the caller,
                        // so the caller can tell that nothing was changed.
                        this.mySession.Transaction.Rollback();
                        throw;
                    }
                    // Runs only after a successful commit, because the catch rethrows.
                    this.mySession.Flush();

                }
            }
        }

        public int Delete_hs_d02ts959dt(string ID)
        {
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                // int.Parse throws on a non-numeric ID before any delete runs. The HQL bulk delete
                // returns the number of rows removed, which becomes the method's result.
                int i = mySession.CreateQuery("delete from hs_D02TS_959_dt where ID=:ID").SetParameter("ID", int.Parse(ID)).ExecuteUpdate();

                CommitChanges();
                // Clear detaches any entities the session still tracks after the bulk delete.
                mySession.Clear();
                return i;
            }
        }

        public void Update_hs_d02ts959dt(hs_D02TS_959_dt hs)
        {
            hs_D02TS_959_dt dtdold = new hs_D02TS_959_dt();
            dtdold = hs;
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                // Update attaches hs to this session as a persistent object. Its ID must identify
                // an existing row.
                mySession.Update(hs);
                this.CommitChanges();
                this.mySession.Flush();

            }
        }

        public void Add_hs_d02ts959dt(hs_D02TS_959_dt hs)
        {
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                // Save gives hs its identifier from the mapping's generator. The insert is written
                // at latest by the Flush below.
                mySession.Save(hs);
                CommitChanges();
                mySession.Flush();
            }
        }

        public void DeleteAll(IStatelessSession session,int idref)
        {
           // Removes every row with this IdRef in the caller's stateless session. The caller owns
           // the transaction, and the affected count is discarded.
           int i = session.CreateQuery("delete from hs_D02TS_959_dt where IdRef=:ID").SetParameter("ID", idref).ExecuteUpdate();
        }

        public bool Add(IEnumerable<hs_D02TS_959_dt> list)
        {
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                // Each item is saved in the same session, so an exception part way through leaves
                // the earlier saves unflushed when the session is disposed.
                foreach (hs_D02TS_959_dt hs_LD in list)
                {
                    mySession.Save(hs_LD);
                }
                CommitChanges();
                mySession.Flush();

            }
            // Returns true whenever no exception was thrown; failures surface as exceptions, not
            // as false.
            return true;
        }
        public bool Update(IEnumerable<hs_D02TS_959_dt> list)
        {
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (hs_D02TS_959_dt hs_LD in list)
                {
                    // Every item is treated as existing. Use AddUpdateDelete when the list mixes
                    // new and existing rows.
                    mySession.Update(hs_LD);
                }
                CommitChanges();
                mySession.Flush();
            }
            return true;
        }
        public void DeleteByMa(IStatelessSession session, string ma)
        {
            // Sets CT21 to ma on every row of Type 2 in the table and deletes nothing. It runs in
            // the caller's stateless session and transaction.
            var s = "UPDATE hs_D02TS_959_dt set CT21=:CT21 where Type=2";
            var query = session.CreateQuery(s);
            query.SetParameter("CT21", ma);
            int afftectedRow = query.ExecuteUpdate();
        }
        public void UpdateMaNN(IStatelessSession session, int id, string ma)
        {
            // Changes CT09 on the single row with this ID. The parameter is named CT9 in the query
            // text, and the binding below uses the same name.
            var s = "UPDATE hs_D02TS_959_dt set CT09=:CT9 where ID=:ID";
            var query = session.CreateQuery(s);
            query.SetParameter("CT9", ma);
            query.SetParameter("ID", id);
            int afftectedRow = query.ExecuteUpdate();
        }
        public bool Delete(IEnumerable<int> listId)
        {
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                    // Issues one delete statement per ID. An empty list runs no statement but
                    // still commits and returns true.
                    foreach (int id in listId)
                    {
                        var s = "delete from hs_D02TS_959_dt where ID = :ID";
                        IQuery q = mySession.CreateQuery(s);
                        q.SetInt32("ID", id);
                        q.ExecuteUpdate();
                    }
                CommitChanges();
                mySession.Flush();
            }
            return true;
        }


        

        /// <summary>
        /// thực hiện job them mới , update , xóa
        /// </summary>
        public bool AddUpdateDelete(IEnumerable<hs_D02TS_959_dt> list, IEnumerable<int> listId)
        {
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                //thực hiện job xóa
                foreach (int id in listId)
                {
                    // Only rows that also have Type 2 are deleted, so IDs of rows with another
                    // Type are silently left in place.
                    var s = "delete from hs_D02TS_959_dt where ID = :ID and Type=2";
                    IQuery q = mySession.CreateQuery(s);
                    q.SetInt32("ID", id);
                    q.ExecuteUpdate();
                }
              
                foreach (hs_D02TS_959_dt hs_LD in list)
                {
                    // ID decides insert or update: an item with ID 15 is updated, while one with
                    // ID 0 or negative is saved as new. Deletes run first, so an ID in both lists
                    // is deleted and then updated.
                    if (hs_LD.ID > 0)
                    {
                        mySession.Update(hs_LD);
                    }
                    else
                    {
                        mySession.Save(hs_LD);
                    }
                }
                CommitChanges();
                mySession.Flush();
            }
            return true;
        }

        public bool DeleteAll(int idRef, int type)
        {
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                mySession
                        .CreateQuery("delete from hs_D02TS_959_dt dt where dt.IdRef=:idRef and dt.Type=:type")
                        .SetParameter("idRef", idRef)
                        .SetParameter("type", type).ExecuteUpdate();

                CommitChanges();
                mySession.Flush();
            }
            return true;
        }

        /// <summary>
        /// kiem tra so vong dang ky
        /// </summary>
        public int getRound()
        {
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                int result = 1;
                // Native SQL reads CT03 from rows of Type 5 as strings. Only the first value is
                // used.
                var ints = mySession.CreateSQLQuery("select CT03 from hs_D02TS_959_dt where Type=5").List<string>();
                // With no Type 5 row, or a null first CT03, the round defaults to 1.
                if (ints.FirstOrDefault() == null)
                {
                    return result;
                }
                // A stored "3" gives round 3. A non-numeric value makes int.Parse throw.
                result = int.Parse(ints.FirstOrDefault());
                return result;

            } 
        }
        /// <summary>
        /// thực hiện job them mới , update , xóa
        /// </summary>
        public bool AddUpdateDelete_20160321(IEnumerable<hs_D02TS_959_dt> list, IEnumerable<int> listId)
        {
            bool result = true;
            // A stateless session has no first-level cache, so each Insert, Update and delete
            // below goes to the database as its own statement inside the transaction.
            using (IStatelessSession session = this.NHibernateSession.SessionFactory.OpenStatelessSession()) 
            {
                try
                {
                    // One transaction covers all deletes and upserts, so a failure rolls back the
                    // whole batch.
                    session.BeginTransaction();
                    //thực hiện job xóa
                    foreach (int id in listId)
                    {
                        // As in AddUpdateDelete, only Type 2 rows are deleted, and deletes run
                        // before the upserts.
                        var s = "delete from hs_D02TS_959_dt where ID = :ID and Type=2";
                        IQuery q = session.CreateQuery(s);
                        q.SetInt32("ID", id);
                        q.ExecuteUpdate();
                    }

                    foreach (hs_D02TS_959_dt hs_LD in list)
                    {
                        // ID greater than 0 means the row exists and gets an Update. Otherwise
                        // Insert writes it as a new row.
                        if (hs_LD.ID > 0)
                        {
                            session.Update(hs_LD);
                        }
                        else
                        {
                            session.Insert(hs_LD);

                        }
                    }
                    session.Transaction.Commit();

                }
                catch (Exception ex)
                {
                    result = false;
                    session.Transaction.Rollback();
                    // The exception is passed on after rollback, so the method returns true on
                    // success and otherwise throws.
                    throw ex;
                }

            }
            return result;
        }


        public bool updateChucVu()
        {
            using (IStatelessSession session = this.NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                bool result = false;
                int intid = 0;
                string stene = string.Empty;
                ns_chucvu objchucvu = null;

                try
                {
                    // Selects every row whose Type is 4, binding the value as the string "4", and
                    // loads them in one list.
                    IList<hs_D02TS_959_dt> lstlaodong_hs = session.CreateQuery("from hs_D02TS_959_dt where Type=:Type").SetParameter("Type", "4").List<hs_D02TS_959_dt>();
                    if (lstlaodong_hs != null)
                    {
                        if (lstlaodong_hs.Count > 0)
                        {
                            var lstloaodong = lstlaodong_hs.ToList();
                            try
                            {
                                session.BeginTransaction();
                                foreach (hs_D02TS_959_dt dt in lstloaodong)
                                {
                                    if (!string.IsNullOrEmpty(dt.CT04))
                                    {
                                        // Codes of five or more characters are skipped, as are
                                        // those containing none of the listed substrings. For
                                        // example, "9" is skipped, while "10" passes because it
                                        // contains "1".
                                        if (dt.CT04.Length < 5)
                                        {
                                            if (dt.CT04.Contains("01") || dt.CT04.Contains("1") || dt.CT04.Contains("2") || dt.CT04.Contains("02") || dt.CT04.Contains("03") || dt.CT04.Contains("04") || dt.CT04.Contains("05") || dt.CT04.Contains("06") || dt.CT04.Contains("07") || dt.CT04.Contains("08"))
                                            {
                                                // A code that passed the filter but is not a whole
                                                // number, such as "1a", makes int.Parse throw. The
                                                // inner catch then rolls back every CT05 change and
                                                // returns false.
                                                intid = int.Parse(dt.CT04);
                                                // Looks up the position by the parsed code. When no
                                                // position matches, the row is left unchanged.
                                                objchucvu = chucvuService.getNameByID(intid);
                                                if (objchucvu != null)
                                                {
                                                    var strquery = "update hs_D02TS_959_dt set CT05=:CT05 where ID=:ID";
                                                    // Native SQL copies the position's Ten into CT05 for
                                                    // this row. Example: CT04 "03" parses to 3, and
                                                    // position 3's name is written to CT05.
                                                    int retUpdate = session.CreateSQLQuery(strquery).SetParameter("CT05", objchucvu.Ten).SetParameter("ID", dt.ID).ExecuteUpdate();
                                                }
                                            }
                                        }
                                    }

                                }

                                // Every CT05 update is committed together only after the loop
                                // finishes without error.
                                session.Transaction.Commit();
                                result = true;

                            }
                            catch (Exception ex)
                            {
                                session.Transaction.Rollback();
                                result = false;

                            }
                        }
                        else
                        {
                            // With no Type 4 rows there is nothing to do, and the method reports
                            // success.
                            result = true;
                        }
                    }

                    return result;
                }
                catch
                {
                    // A failure before the transaction starts, such as in the initial query, is
                    // swallowed, and the method returns false.
                    return result;
                }

            }
        }
    }
}
