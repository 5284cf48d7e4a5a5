/*
 * Reads and writes ns_hosonhansu_GiaDinh records through NHibernate, on top of the Query sequence
 * and CommitChanges helper inherited from BaseService. Lookups either run HQL on a new session
 * from NHibernateSession.SessionFactory or filter the inherited Query with LINQ. Batch inserts and
 * the status update by employee code use a stateless session inside one transaction that is rolled
 * back on any exception. Single and list saves, updates and HQL deletes open a regular session
 * held in _mySession, then call CommitChanges followed by Flush. Methods that open a session
 * dispose it before returning, so callers need no particular call order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using sdenum;
using NHibernate;
using nhibernateDa;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;

namespace nhibernateCor.ServiceImp
{
    public class ns_hosonhansu_GiaDinhService : BaseService<ns_hosonhansu_GiaDinh, int>, Ins_hosonhansu_GiaDinhService
    {
        /// <summary>
        /// Holds the session of the current call; each session-based method overwrites it in its
        /// using block, so after that method returns it refers to a disposed session.
        /// </summary>
        private ISession _mySession;
        public ns_hosonhansu_GiaDinhService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath) { }
        #region IService<ns_hosonhansu_GiaDinh,int> Members

        /// <summary>
        /// Returns null rather than an empty list when there are no rows, so callers must test for
        /// null before using the result.
        /// </summary>
        public List<ns_hosonhansu_GiaDinh> Get_All()
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var lst = _mySession.CreateQuery("From ns_hosonhansu_GiaDinh").List<ns_hosonhansu_GiaDinh>();
                if (lst.Count > 0)
                {
                    return lst.ToList();
                }
                return null;
            }
        }
        public List<ns_hosonhansu_GiaDinh> Get_ByID(int ID)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Binds ID as a named HQL parameter; when no row has that ID the method returns
                // null, otherwise a list of the matches.
                var lst = _mySession.CreateQuery("From ns_hosonhansu_GiaDinh where ID=:ID").SetParameter("ID", ID).List<ns_hosonhansu_GiaDinh>();
                if (lst.Count > 0)
                {
                    return lst.ToList();
                }
                return null;
            }
        }
        public List<ns_hosonhansu_GiaDinh> Get_ByIDNhanVien(int Id_NV)
        {
            try
            {
                // Filters the inherited Query by MaNhanVien; unlike the HQL lookups it returns an
                // empty list, not null, when nothing matches, and the catch only rethrows so
                // exceptions reach the caller unchanged.
                return Query.Where(x => x.MaNhanVien == Id_NV).ToList();
            }
            catch (Exception)
            {

                throw;
            }
        }

        public List<ns_hosonhansu_GiaDinh> Get_ByMaGD(string MaGD)
        {
            try
            {
                return Query.Where(x => x.Ma_GiaDinh == MaGD).ToList();
            }
            catch (Exception)
            {

                throw;
            }
        }

        public List<ns_hosonhansu_GiaDinh> Get_ByMaNhanVien(string MaNV)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Matches DM_Ma_NhanVien by its string code and, like Get_All, yields null when no
                // record carries that code.
                var lst = _mySession.CreateQuery("From ns_hosonhansu_GiaDinh where DM_Ma_NhanVien=:DM_Ma_NhanVien")
                         .SetParameter("DM_Ma_NhanVien", MaNV).List<ns_hosonhansu_GiaDinh>();
                if (lst.Count > 0)
                {
                    return lst.ToList();
                }
                return null;
            }
        }

        /// <summary>
        /// Marks records instead of removing them: every record whose DM_Ma_NhanVien equals one of
        /// the codes gets status -1. All updates share one transaction, so for codes A and B with B
        /// failing, A's rows are rolled back too and false is returned. An empty list commits
        /// nothing and returns true.
        /// </summary>
        public bool DeleteAllByMa(IList<string> lstMa)
        {
            using (var session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                using (var tran = session.BeginTransaction())
                {
                    try
                    {
                        foreach (var k in lstMa)
                        {
                            session.CreateQuery("UPDATE ns_hosonhansu_GiaDinh set status =-1 where DM_Ma_NhanVien=:DM_Ma_NhanVien ")
                             .SetParameter("DM_Ma_NhanVien", k)
                             .ExecuteUpdate();
                        }
                        tran.Commit();
                        return true;
                    }
                    catch (Exception)
                    {
                        tran.Rollback();
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Inserts each item through a stateless session in one transaction; an exception on any
        /// item rolls back the whole batch and returns false, while an empty sequence still returns
        /// true.
        /// </summary>
        public Boolean Add(IEnumerable<ns_hosonhansu_GiaDinh> list)
        {
            using (var session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                using (var tran = session.BeginTransaction())
                {
                    try
                    {
                        foreach (var item in list)
                        {
                            session.Insert(item);
                        }
                        tran.Commit();
                    }
                    catch (Exception)
                    {
                        tran.Rollback();
                        return false;
                    }
                }
            }
            return true;
        }

        public void AddOrUpdate(ns_hosonhansu_GiaDinh hs)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // A positive ID is taken as an existing row: ID 7 goes to Update, while ID 0 or a
                // negative ID goes to Save as a new record.
                if (hs.ID > 0)
                    _mySession.Update(hs);
                else
                    _mySession.Save(hs);
                CommitChanges();
                _mySession.Flush();
            }
        }

        public void AddOrUpdate(List<ns_hosonhansu_GiaDinh> lsths)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Applies the same ID rule as the single-record overload to each item, then
                // commits and flushes once for the whole list.
                foreach (var item in lsths)
                {
                    if (item.ID > 0)
                        _mySession.Update(item);
                    else
                        _mySession.Save(item);
                }

                CommitChanges();
                _mySession.Flush();
            }
        }
        /// <summary>
        /// Update thông tin bản ghi
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public Boolean Update(IEnumerable<ns_hosonhansu_GiaDinh> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Calls Update on every item whatever its ID and always returns true, so failures
                // reach the caller only as exceptions.
                foreach (var item in list)
                {
                    _mySession.Update(item);
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
        /// <summary>
        /// Xóa theo ID truyền vào
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public Boolean Delete(int Id)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Runs an HQL bulk delete by ID, so no entity is loaded first; an ID with no row
                // deletes nothing and the method still returns true.
                var query = _mySession.CreateQuery("Delete From ns_hosonhansu_GiaDinh Where ID=:ID");
                query.SetParameter("ID", Id);
                query.ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
        /// <summary>
        /// Xóa toàn bộ bản ghi
        /// </summary>
        /// <returns></returns>
        public Boolean DeleteAll()
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Removes every row of the entity with one HQL statement.
                _mySession.CreateQuery("Delete From ns_hosonhansu_GiaDinh").ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }

        /// <summary>
        /// tìm kiếm gia đình theo danh sách mã NV
        /// </summary>
        /// <param name="DSMaNV"></param>
        /// <returns></returns>
        public List<ns_hosonhansu_GiaDinh> Get_ByDSMaNhanVien(List<string> DSMaNV)
        {
            // Null or empty input returns an empty list without touching Query.
            if (DSMaNV == null || DSMaNV.Count == 0)
                return new List<ns_hosonhansu_GiaDinh>();
            // Because the outer source is a List, this is a LINQ to Objects join: the whole Query
            // sequence is enumerated and matched in memory against Ma_GiaDinh. A code repeated in
            // the input repeats its records, e.g. [X, X] with one matching record gives two
            // entries.
            var data = DSMaNV.Join(Query.AsQueryable(), ds => ds, gd => gd.Ma_GiaDinh, (ds, gd) => new { ds, gd }).ToList().Select(p => p.gd).ToList();
            return data;
        }

        /// <summary>
        /// kiểm tra mối quan hệ với gia đình đã tồn tại hay chưa
        /// </summary>
        /// <param name="Ma_GiaDinh"></param>
        /// <param name="quanhe"></param>
        /// <returns></returns>
        public bool IsExistRelationship(string Ma_GiaDinh, string quanhe)
        {
            // True only when one record has both the given Ma_GiaDinh and a QuanHe equal to
            // quanhe.
            if (Query.Any(o => o.Ma_GiaDinh == Ma_GiaDinh && o.QuanHe.Equals(quanhe)))
                return true;
            else
                return false;

        }
        #endregion
    }
}
