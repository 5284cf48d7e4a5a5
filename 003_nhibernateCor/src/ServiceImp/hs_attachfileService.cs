/*
 * Stores and updates hs_attachfile rows through NHibernate; these rows carry file paths, signing
 * and sending flags, and company and record-type fields. Read queries use short-lived stateless
 * sessions. Writes open a regular session into the shared mySession field, run a Save, Update or
 * HQL delete, call the inherited CommitChanges, and flush before the using block disposes the
 * session. The status setters load a row by ID and then change flags such as TrangThaiGui or
 * TrangThaiKy. updateDuongDan trims every stored path to its last folder segments inside a single
 * stateless transaction.
 */
using NHibernate.Criterion;
using System;
using System.Collections.Generic;
using System.Linq;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
namespace nhibernateCor.ServiceImp
{
    public class hs_attachfileService : BaseService<hs_attachfile, int>, Ihs_attachfileService
    {
        NHibernate.ISession mySession;
        public hs_attachfileService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }
        public IList<hs_attachfile> GetAll_hs_attachfile()
        {
            var entries = GetAll();
            return entries;
        }
        public IList<hs_attachfile> GetAll_hs_attachfile_ByIDRef(int Idref)
        {
            // A stateless session keeps no first-level cache, so the entities returned here are
            // not tracked by any session.
            using (var tx = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                var getall = tx.CreateQuery("from hs_attachfile b where b.IdRef=:idref").SetParameter("idref", Idref).List<hs_attachfile>();
                return getall;

            }
        }

        public IList<hs_attachfile> GetAll_hs_attachfile_ByIDRefandCongtyID(int Idref, string Congtyid)
        {
            using (var tx = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                var getall = tx.CreateQuery("from hs_attachfile b where b.IdRef=:idref and b.CongTyID=:congtyid ").SetParameter("idref", Idref).SetParameter("congtyid", Congtyid).List<hs_attachfile>();
                // This is a fallback. If no attachment matches both IdRef and company, the method
                // returns every attachment for that IdRef whatever its CongTyID. For example,
                // IdRef 5 with company "A", where rows exist only for company "B", returns the "B"
                // rows.
                if (getall.Count == 0)
                {
                    getall = tx.CreateQuery("from hs_attachfile b where b.IdRef=:idref ").SetParameter("idref", Idref).List<hs_attachfile>();
                }
                return getall;
            }
        }
        public IList<hs_attachfile> GetAll_attachfileExcel(string Congtyid, string loaihoso)
        {
            using (var tx = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                // Keeps only this company's rows of the given loaihoso where trangthaixoa and
                // hosodukien are both false and loaitailieu is 246. Results are ordered by
                // create_date, oldest first.
                var getall = tx.CreateQuery("from hs_attachfile b where b.CongTyID=:congtyid and b.loaihoso=:loaihoso and b.trangthaixoa=false and b.hosodukien=false and b.loaitailieu=246 order by b.create_date").SetParameter("congtyid", Congtyid).SetParameter("loaihoso", loaihoso).List<hs_attachfile>();
                return getall;
            }
        }
        public void Update_hs_attachfile(hs_attachfile hs)
        {
            hs_attachfile ghs = new hs_attachfile();
            ghs = hs;
            mySession = NHibernateSession.SessionFactory.OpenSession();
            using (mySession)
            {
                // SaveOrUpdate decides between insert and update from the entity's identifier, so
                // this overload handles both new and existing attachments.
                mySession.SaveOrUpdate(hs);
                CommitChanges();
                mySession.Flush();
            }
        }
        public void Update_hs_attachfile(List<hs_attachfile> lsths)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            using (mySession)
            {

                // All updates share one session and one CommitChanges. An empty list still
                // commits.
                for (int i = 0; i < lsths.Count; i++)
                {
                    mySession.Update(lsths[i]);
                }
                CommitChanges();
                mySession.Flush();


            }
        }
        public void Add_hs_attachfile(hs_attachfile hs)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            using (mySession)
            {

                mySession.Save(hs);
                CommitChanges();
                mySession.Flush();


            }
        }
        /// <summary>
        /// Saves every item before a single CommitChanges. A null list throws at the foreach before
        /// anything is saved.
        /// </summary>
        public void Add_hs_attachfile(List<hs_attachfile> lsths)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            using (mySession)
            {
                foreach (var item in lsths)
                {
                    mySession.Save(item);
                }
                CommitChanges();
                mySession.Flush();
            }

        }
        public int Delete_hs_attachfile(String ID)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            using (mySession)
            {
                // int.Parse throws FormatException for a non-numeric ID. The return value is the
                // number of rows deleted: 0 when the ID does not exist.
                var a = mySession.CreateQuery("delete   from  hs_attachfile  b where b.ID=:ID ").SetParameter("ID", int.Parse(ID)).ExecuteUpdate();
                CommitChanges();
                mySession.Flush();
                return a;

            }
        }

        public bool Delete_hs_attachfile(IEnumerable<int> listID)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            using (mySession)
            {
                // Runs one delete statement per ID and ignores each count, so the method returns
                // true even when none of the IDs existed.
                foreach (var item in listID)
                {
                    var a = mySession.CreateQuery("delete   from  hs_attachfile  b where b.ID=:ID ").SetParameter("ID", item).ExecuteUpdate();
                }

                CommitChanges();
                mySession.Flush();
            }
            return true;
        }
        public void Delete_IDref(int IDref)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            using (mySession)
            {
                // Deletes every attachment that has this IdRef.
                var a = mySession.CreateQuery("delete   from  hs_attachfile  b where b.IdRef=:ID ").SetParameter("ID", IDref).ExecuteUpdate();

                CommitChanges();
                mySession.Flush();
            }
        }
        public bool Update_SendDocument(int id)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            using (mySession)
            {
                var getall = mySession.CreateQuery("from hs_attachfile b where b.ID=:ID").SetParameter("ID", id).List<hs_attachfile>();
                hs_attachfile obj = new hs_attachfile();
                obj.ID = id;
                // When no row has this ID, a fresh hs_attachfile holding only the ID and the flag
                // set on the next line is passed to Update instead of a loaded row.
                if (getall.Count > 0)
                {
                    obj = getall[0];
                }
                obj.TrangThaiGui = true;
                mySession.Update(obj);
                CommitChanges();
                mySession.Flush();
                return true;
            }
        }
        /// <summary>
        /// Does nothing when the ID does not exist. When it does, TrangThaiKy, SoHoSo and
        /// DuongDanKy are all overwritten, so leaving out soHoSo writes its default into SoHoSo.
        /// </summary>
        public void Update_hs_attachfile_Sign(int id, string pathSign, bool trangthai = true, string soHoSo = "")
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            using (mySession)
            {
                var getall = mySession.CreateQuery("from hs_attachfile b where b.ID=:idref").SetParameter("idref", id).List<hs_attachfile>();
                hs_attachfile obj = new hs_attachfile();
                if (getall.Count > 0)
                {
                    obj = getall[0];
                    obj.TrangThaiKy = trangthai;
                    obj.SoHoSo = soHoSo;
                    obj.DuongDanKy = pathSign;
                    mySession.Update(obj);
                    CommitChanges();
                    mySession.Flush();
                }
            }
        }
        /// <summary>
        /// Any exception from loading, updating or committing is caught and turned into false. A
        /// missing ID is not an error here, so it still returns true without writing anything.
        /// </summary>
        public bool Update_hs_attachfile_Send(int id, bool trangthai = true)
        {
            try
            {
                mySession = NHibernateSession.SessionFactory.OpenSession();
                using (mySession)
                {
                    var getall = mySession.CreateQuery("from hs_attachfile b where b.ID=:idref").SetParameter("idref", id).List<hs_attachfile>();
                    hs_attachfile obj = new hs_attachfile();
                    if (getall.Count > 0)
                    {
                        obj = getall[0];
                        obj.TrangThaiGui = trangthai;
                        mySession.Update(obj);
                        CommitChanges();
                        mySession.Flush();
                    }

                    return true;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        public bool updateDuongDan()
        {
            // Stays false unless the transaction commits or the table turns out to be empty.
            bool kq = false;
            string dd;
            string ddk = string.Empty;
            using (var tx = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                // Loads every attachment in ID order, and the loop then issues one SQL update per
                // path it changes.
                var getall = tx.CreateQuery("from hs_attachfile b order by b.ID").List<hs_attachfile>().ToList();
                if (getall.Count > 0)
                {
                    try
                    {
                        // All updates below share this single transaction, so one failure rolls
                        // back every path already rewritten in this run.
                        tx.BeginTransaction();
                        foreach (var dm in getall)
                        {
                            //Xử lý đường dẫn
                            if (dm.DuongDan != null)
                            {
                                // The path is split on backslashes, and the last two parts are
                                // kept when there are more than two. For example,
                                // C:\data\docs\x\a.pdf splits into 5 parts and becomes x\a.pdf.
                                // Paths with two or fewer parts are left untouched.
                                var arr = dm.DuongDan.Split('\\');
                                var length = arr.Count();
                                if (length > 2)
                                {
                                    dd = arr[length - 2] + "\\" + arr[length - 1];
                                    // This is native SQL against the hs_attachfile table. In a
                                    // stateless session it executes immediately rather than
                                    // waiting for a flush.
                                    var query1 = tx.CreateSQLQuery("update hs_attachfile set DuongDan = :DuongDan where ID= :ID").SetParameter("DuongDan", dd).SetParameter("ID", dm.ID).ExecuteUpdate();
                                }
                            }
                            //Xử lý đường dẫn
                            if (dm.DuongDanKy != null)
                            {
                                var arr1 = dm.DuongDanKy.Split('\\');
                                var length1 = arr1.Count();
                                if (length1 > 2)
                                {
                                    // The signed path keeps its last three parts.
                                    // C:\data\sign\x\a.pdf becomes sign\x\a.pdf, while a
                                    // three-part path such as C:\x\a.pdf is written back
                                    // unchanged. The length check keeps index length1 - 3 at zero
                                    // or above.
                                    ddk = arr1[length1 - 3] + @"\" + arr1[length1 - 2] + @"\" + arr1[length1 - 1];
                                    var query2 = tx.CreateSQLQuery("update hs_attachfile set DuongDanKy = :DuongDanKy where ID= :ID").SetParameter("DuongDanKy", ddk).SetParameter("ID", dm.ID).ExecuteUpdate();
                                }
                            }

                        }
                        // The commit happens only after every row is processed, so the rewrite
                        // succeeds or fails as a whole.
                        tx.Transaction.Commit();
                        kq = true;
                    }
                    catch (Exception d)
                    {
                        // After the rollback the method returns false, and every stored path keeps
                        // the value it had before the call.
                        tx.Transaction.Rollback();
                    }
                }
                else
                {
                    // An empty table counts as success, because there is nothing to rewrite.
                    kq = true;
                }
            }
            return kq;
        }
    }
}
