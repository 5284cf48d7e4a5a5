/*
 * Stores and queries lichsugiaodich_dky records through NHibernate. Each method opens its own
 * session from the base service's session factory and disposes it before returning. Writes come in
 * three forms: a stateless batch that inserts or updates by ID, a session-based Update over a
 * list, and raw SQL updates keyed by messID or SoHoSo. Reads are HQL queries filtered by CongTyId,
 * SoHoSo and TrangThai, and they return an empty list, not null, when nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using NHibernate.Linq;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using NHibernate.Criterion;

namespace nhibernateCor.ServiceImp
{
    public class lichsugiaodich_dkyService : nhibernateDa.BaseService<lichsugiaodich_dky, int>, Ilichsugiaodich_dkyService
    {
        /// <summary>
        /// Holds the session opened by Update. The local in Update refers to the same object and
        /// disposes it in the finally block, so once Update returns this field points at a disposed
        /// session.
        /// </summary>
        ISession _mySession;
        public lichsugiaodich_dkyService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath) { }

        /// <summary>
        /// Thêm hoặc sửa lịch sử giao dịch
        /// </summary>
        public bool AddOrUpdate(IEnumerable<lichsugiaodich_dky> list)
        {


            // This only becomes false inside the catch, which rethrows, so any value that actually
            // reaches the return is true.
            var valid = true;
            // A stateless session sends each Insert or Update straight to the database with no
            // first-level cache, so the entities are not tracked after this call.
            using (var session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                try
                {
                    session.BeginTransaction();
                    // Count() enumerates the sequence once before the foreach walks it again. An
                    // empty list skips the loop but still commits an empty transaction.
                    if (list.Count() > 0)
                    {
                        foreach (var i in list)
                        {
                            // A positive ID marks an existing row: ID 15 is updated, while ID 0 is
                            // inserted.
                            if (i.ID>0)
                            {
                                session.Update(i);
                            }
                            else
                            {
                                session.Insert(i);
                            }
                        }
                    }

                    session.Transaction.Commit();
                }
                catch (Exception ex)
                {
                    valid = false;
                    // Rolls back every row written earlier in this call, then lets the exception
                    // reach the caller.
                    session.Transaction.Rollback();
                    throw ex;
                }
            }
            return valid;
        }
        public bool Update(IEnumerable<lichsugiaodich_dky> list)
        {
            ISession mySession = _mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
               
                    foreach (var x in list)
                    {
                        _mySession.Update(x);
                    }
                    CommitChanges();
                    _mySession.Flush();
                

                return true;
            }
            finally
            {
                // Runs whether or not an Update call throws. Exceptions are not caught here, so
                // they still propagate after the session is disposed.
                if (mySession != null)
                    mySession.Dispose();
            }
           


        }
        public List<lichsugiaodich_dky> Get_All(string Congtyid)
        {
            using (var session = NHibernateSession.SessionFactory.OpenSession())
            {
                // Congtyid is bound as a named parameter instead of being concatenated into the
                // HQL text.
                var list = session.CreateQuery("from lichsugiaodich_dky CTMD where CTMD.CongTyId=:id")
              .SetParameter("id", Congtyid)
              .List<lichsugiaodich_dky>();
                // Copies the results into a List so they stay usable after the session is
                // disposed. No match yields a new empty list.
                return list.Count > 0 ? list.ToList() : new List<lichsugiaodich_dky>();
            }
        }
        /// <summary>
        /// Lấy về danh sách theo công ty và trạng thái
        /// </summary>
        public List<lichsugiaodich_dky> Get_MessID(string Congtyid,int TrangThai)
        {
            using (var session = NHibernateSession.SessionFactory.OpenSession())
            {
                // Rows must match both the company and the TrangThai value.
                var list = session.CreateQuery("from lichsugiaodich_dky CTMD where CTMD.CongTyId=:id and CTMD.TrangThai=:TrangThai")
                        
              .SetParameter("id", Congtyid)
              .SetParameter("TrangThai", TrangThai)
              .List<lichsugiaodich_dky>();
                return list.Count > 0 ? list.ToList() : new List<lichsugiaodich_dky>();
            }
        }
        public List<lichsugiaodich_dky> Get_Messid_DKLD(string tokhai, int TrangThai)
        {
            using (var session = NHibernateSession.SessionFactory.OpenSession())
            {
                // The tokhai argument is compared against the SoHoSo column.
                var list = session.CreateQuery("from lichsugiaodich_dky CTMD where CTMD.SoHoSo=:id and CTMD.TrangThai=:TrangThai")

              .SetParameter("id", tokhai)
              .SetParameter("TrangThai", TrangThai)
              .List<lichsugiaodich_dky>();
                return list.Count > 0 ? list.ToList() : new List<lichsugiaodich_dky>();
            }
        }

        public List<lichsugiaodich_dky> Get_DKLD(string nd)
        {
            using (var session = NHibernateSession.SessionFactory.OpenSession())
            {
                // Unlike Get_Messid_DKLD, this returns rows of every TrangThai for the given
                // SoHoSo.
                var list = session.CreateQuery("from lichsugiaodich_dky CTMD where CTMD.SoHoSo=:id")

              .SetParameter("id", nd)
              
              .List<lichsugiaodich_dky>();
                return list.Count > 0 ? list.ToList() : new List<lichsugiaodich_dky>();
            }
        }

        /// <summary>
        /// Cập nhật ten_loi (cột TiepNhan) và add_info_1 (số hồ sơ, cột SoHoSo) theo messid.
        /// </summary>
        public bool UpdateTrangThai(IEnumerable<DangkyDichvu> list)
        {
            using (var session = NHibernateSession.SessionFactory.OpenSession())
            {
                try
                {
                    session.BeginTransaction();
                    foreach (var i in list)
                    {
                        // Each item runs its own UPDATE. A messid matching no row changes nothing
                        // and raises no error, and one matching several rows changes them all.
                        var resul = session.CreateSQLQuery("Update lichsugiaodich_dky set TiepNhan=:ten_loi,SoHoSo=:add_info_1 where messID=:messid")
                            .SetParameter("ten_loi", i.ten_loi)
                            .SetParameter("add_info_1", i.add_info_1)
                            .SetParameter("messid", i.messid).ExecuteUpdate();
                    }
                    // Committing makes the updates from all items take effect together. Any
                    // failure in the loop rolls them all back.
                    session.Transaction.Commit();
                    session.Flush();
                    return true;
                }
                catch (Exception)
                {
                    // The exception is swallowed here, so callers only see false and must check
                    // the return value.
                    session.Transaction.Rollback();
                    return false;
                }
                
            }
          
        }
        public bool UpdateBySoHS(lichsugiaodich_dky ls)
        {
            using (var session = NHibernateSession.SessionFactory.OpenSession())
            {
                try
                {
                    session.BeginTransaction();
                    // Replaces all four KQBuoc columns and TrangThai together on every row whose
                    // SoHoSo equals ls.SoHoSo, using the values carried by ls.
                    var resul = session.CreateSQLQuery("Update lichsugiaodich_dky " +
                        "set KQBuoc1=:KQBuoc1" +
                        ",KQBuoc2=:KQBuoc2" +
                        ",KQBuoc3=:KQBuoc3" +
                        ",KQBuoc4=:KQBuoc4" +
                        ",TrangThai=:TrangThai" +
                        "  where SoHoSo=:SoHoSo")
                        .SetParameter("KQBuoc1", ls.KQBuoc1)
                        .SetParameter("KQBuoc2", ls.KQBuoc2)
                        .SetParameter("KQBuoc3", ls.KQBuoc3)
                        .SetParameter("KQBuoc4", ls.KQBuoc4)
                        .SetParameter("TrangThai", ls.TrangThai)
                        .SetParameter("SoHoSo", ls.SoHoSo).ExecuteUpdate();
                    session.Transaction.Commit();
                    session.Flush();
                    return true;
                }
                catch (Exception)
                {
                    // As in UpdateTrangThai, a failure is reported as false rather than thrown.
                    session.Transaction.Rollback();
                    return false;
                }
                
            }
        }
    }
}
