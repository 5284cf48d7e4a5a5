/*
 * Reads and writes danhsachhoso records through NHibernate. Most methods open a fresh session from
 * NHibernateSession.SessionFactory into the shared mySession field, queue work on it, then call
 * the inherited CommitChanges before Flush. The signing and sending updates first load the row by
 * ID and then change only the status and path columns they need. Update_danhsachhoso and
 * updateDuongDan instead use a stateless session with an explicit transaction, which is rolled
 * back when an error occurs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using nhibernateCor.Domain;
using NHibernate;
using nhibernateCor.IService;
using nhibernateDa;
using NHibernate.Transform;

namespace nhibernateCor.ServiceImp
{
    public class danhsachhosoService : BaseService<danhsachhoso, int>, IdanhsachhosoService
    {
        /// <summary>
        /// Reassigned by every method that uses a regular session; the using block disposes that
        /// session when the method returns, so between calls the field refers to a closed session.
        /// </summary>
        private ISession mySession = null;
        public danhsachhosoService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath) { }
        /// <summary>
        /// Returns every row whose RefID equals idRef; List loads the results fully before the
        /// session is disposed, and the list is empty when nothing matches.
        /// </summary>
        public IList<danhsachhoso> GetList(int idRef)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<danhsachhoso> temp = mySession.CreateQuery("From danhsachhoso as c where c.RefID= :idRef ").SetParameter("idRef", idRef).List<danhsachhoso>();
                return temp;
            }
        }

        /// <summary>
        /// Saves each item in order and returns true; an exception from Save or the commit
        /// propagates rather than producing false, and an empty list still reaches CommitChanges
        /// and Flush.
        /// </summary>
        public bool Add(IEnumerable<danhsachhoso> list)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var item in list)
                {
                    mySession.Save(item);
                }
                CommitChanges();
                 mySession.Flush();
                return true;
            }
        }

        public bool Update(IEnumerable<danhsachhoso> list)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var item in list)
                {
                    mySession.Update(item);
                }
                CommitChanges();
                mySession.Flush();
                return true;
            }
        }

        /// <summary>
        /// Runs one HQL bulk delete per ID, so n ids cost n statements; an id with no matching row
        /// is skipped without error, and bulk deletes run at once instead of waiting for Flush.
        /// </summary>
        public bool Delete(IEnumerable<int> listId)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var item in listId)
                {
                    var query = mySession.CreateQuery("delete from danhsachhoso e where e.ID = :id ");
                    query.SetParameter("id", item);
                    query.ExecuteUpdate();
                }
                CommitChanges();
                 mySession.Flush();
                return true;                
            }
        }

        /// <summary>
        /// Removes every record linked to reference idRef with a single bulk delete and returns
        /// true even when no row matched.
        /// </summary>
        public bool DeleteAll(int idRef)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                mySession.CreateQuery("delete from danhsachhoso e where e.RefID = :id ").SetParameter("id", idRef).ExecuteUpdate();
                CommitChanges();
                mySession.Flush();
                return true;
            }
        }
        public IList<danhsachhoso> GetAll_HoSo_ByIDRef(int Idref)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<danhsachhoso> temp = mySession.CreateQuery("From danhsachhoso as c where c.RefID= :Idref ").SetParameter("Idref", Idref).List<danhsachhoso>();
                return temp;
            }
        }
        /// <summary>
        /// Clears the signing state on the caller's own object (TrangThaiKy false, empty DuongDan),
        /// then inserts it when ID is zero or negative and updates it otherwise; any error rolls
        /// the transaction back and is rethrown.
        /// </summary>
        public void Update_danhsachhoso(danhsachhoso hs)
        {
            hs.TrangThaiKy = false;
            hs.DuongDan = "";
            danhsachhoso dhh = new danhsachhoso();
            dhh = hs;
            using (var session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                try
                {
                    session.BeginTransaction();
                    if (hs.ID > 0)
                    {
                        session.Update(hs);
                    }
                    else
                    {
                        session.Insert(hs);
                    }
                    session.Transaction.Commit();
                }
                catch (Exception ex)
                {
                    session.Transaction.Rollback();
                    throw ex;
                }
            }
        }
        /// <summary>
        /// Save assigns and returns the new identifier as an object; the cast needs an int key, so
        /// a new row given key 57 makes the method return 57.
        /// </summary>
        public int Add_danhsachhoso(danhsachhoso hs)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                hs.TrangThaiKy = false;
                hs.DuongDan = "";
                int id = (int)mySession.Save(hs);
                // Hàm CommitChanges() dùng để thay đổi dữ liệu trên database sau khi có thay đổi dữ liệu trên bộ nhớ tạm
                CommitChanges();
                mySession.Flush();
                return id;
            }
        }
        /// <summary>
        /// int.Parse throws FormatException for non-numeric text; the delete matches RefID, not ID,
        /// and the count that ExecuteUpdate reports is returned.
        /// </summary>
        public int Delete_danhsachhoso(string ID)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                int i = mySession.CreateQuery("delete from danhsachhoso e where e.RefID = :id ").SetParameter("id", int.Parse(ID)).ExecuteUpdate();
                // Hàm CommitChanges() dùng để thay đổi dữ liệu trên database sau khi có thay đổi dữ liệu trên bộ nhớ tạm
                CommitChanges();
                mySession.Flush();
                return i;
            }
        }
        public void Update_Sign(int id, string path, bool trangthai = true, string soHoSo= "")
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // If no row has this ID, a new object that carries only the ID is passed to Update
                // in place of a loaded row.
                IList<danhsachhoso> temp = mySession.CreateQuery("From danhsachhoso as c where c.ID= :id ").SetParameter("id", id).List<danhsachhoso>();
                var hs = new danhsachhoso();
                hs.ID = id;
                if (temp.Count > 0)
                    hs = temp[0];
                // Sets the sign flag, the record number (empty by default) and the signed-file
                // path together, so any earlier SoHoSo is overwritten.
                hs.TrangThaiKy = trangthai;
                hs.SoHoSo = soHoSo;
                hs.DuongDan = path;
                mySession.Update(hs);
                CommitChanges();
                mySession.Flush();
            }
        }
        /// <summary>
        /// Works like Update_Sign, except that the path goes into DuongDanXuat and DuongDan keeps
        /// its loaded value.
        /// </summary>
        public void Update_Sign_Xuat(int id, string path, bool trangthai = true, string soHoSo = "")
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<danhsachhoso> temp = mySession.CreateQuery("From danhsachhoso as c where c.ID= :id ").SetParameter("id", id).List<danhsachhoso>();
                var hs = new danhsachhoso();
                hs.ID = id;
                if (temp.Count > 0)
                    hs = temp[0];
                hs.TrangThaiKy = trangthai;
                hs.SoHoSo = soHoSo;
                hs.DuongDanXuat = path;
                mySession.Update(hs);
                CommitChanges();
                mySession.Flush();
            }
        }
        /// <summary>
        /// Any exception, whether from the lookup, Update or the commit, is caught and reported as
        /// false instead of being thrown.
        /// </summary>
        public bool Update_Send(int id, bool trangthai =true)
        {
            try
            {
                using (mySession = NHibernateSession.SessionFactory.OpenSession())
                {
                    IList<danhsachhoso> temp = mySession.CreateQuery("From danhsachhoso as c where c.ID= :id ").SetParameter("id", id).List<danhsachhoso>();
                    var hs = new danhsachhoso();
                    hs.ID = id;
                    if (temp.Count > 0)
                        hs = temp[0];
                    hs.TrangThaiGui = trangthai;
                    mySession.Update(hs);
                    CommitChanges();
                    mySession.Flush();
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Always sets TrangThaiGui to true; unlike Update_Send, exceptions reach the caller.
        /// </summary>
        public void Update_SendDocument(int id)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<danhsachhoso> temp = mySession.CreateQuery("From danhsachhoso as c where c.ID= :id ").SetParameter("id", id).List<danhsachhoso>();
                var hs = new danhsachhoso();
                hs.ID = id;
                if (temp.Count > 0)
                    hs = temp[0];
                hs.TrangThaiGui = true;
                mySession.Update(hs);
                CommitChanges();
                mySession.Flush();
            }
        }
        /// <summary>
        /// Shortens the stored paths in every row so that only their last three backslash-separated
        /// parts remain. Returns true when the table is empty or every update commits, and false
        /// when the batch is rolled back or the first read fails.
        /// </summary>
        public bool updateDuongDan()
        {
            bool ret = false;
            string str;
            string str1 = string.Empty;
            int length;
            int length1 = 0;
            string[] array;
            string[] array1 = null;
            using (var session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                try
                {
                    var list = session.CreateQuery("from danhsachhoso").List<danhsachhoso>().ToList();
                    if (list.Count > 0)
                    {
                        try
                        {
                            session.BeginTransaction();
                            foreach (var item in list)
                            {
                                if (item.DuongDan != null)
                                {
                                    array = item.DuongDan.Split('\\');
                                    length = array.Count();
                                    if (length > 2)
                                    {
                                        // Example: a path made of the parts D:, files, hs, x and
                                        // a.pdf has five parts and becomes hs\x\a.pdf; a value
                                        // with exactly three parts is written back unchanged, and
                                        // one with two or fewer is skipped.
                                        str = array[length - 3] + "\\" + array[length - 2] + "\\" + array[length - 1];
                                        string sql = "Update danhsachhoso set DuongDan = :st where ID =:ID";
                                        // A stateless session does not track changes to loaded
                                        // objects, so the new value is written with a native SQL
                                        // update keyed by ID.
                                        int i = session.CreateSQLQuery(sql).SetParameter("st", str).SetParameter("ID", item.ID).ExecuteUpdate();
                                    }
                                }
                                if (item.DuongDanXuat != null)
                                {
                                    array1 = item.DuongDanXuat.Split('\\');
                                    length1 = array1.Count();
                                    if (length1 > 2)
                                    {
                                        str1 = array1[length1 - 3] + "\\" + array1[length1 - 2] + "\\" + array1[length1 - 1];
                                        string sql = "Update danhsachhoso set DuongDanXuat = :st where ID =:ID";
                                        int i = session.CreateSQLQuery(sql).SetParameter("st", str1).SetParameter("ID", item.ID).ExecuteUpdate();
                                    }
                                }
                            }
                            // All rows change in one transaction, so a single failing statement
                            // rolls back every rewritten path and leaves ret false.
                            session.Transaction.Commit();
                            ret = true;
                        }
                        catch (Exception)
                        {
                            session.Transaction.Rollback();
                        }
                    }
                    else
                    {
                        ret = true;
                    }
                }
                catch (Exception)
                {
                }
            }
            return ret;
        }
    }
}
