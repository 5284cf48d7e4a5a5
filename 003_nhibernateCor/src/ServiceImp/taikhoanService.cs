/*
 * Reads and updates taikhoan rows through NHibernate, mostly with short-lived stateless sessions
 * opened from the shared NHibernateSession factory. Five getter/updater pairs act as one-time
 * markers. Each getter reads the first row returned and reports true while its marker column
 * (UpdateChucVu, UpdateDuongDan, UpdateMaNhanVien, UpdateHoTenNV, UpdateMaPhongBan) is empty. The
 * matching Update method writes a fixed string into every row where that column is NULL, so the
 * getter reports false once the first row is filled. UpdateThayDoiTT and GetThayDoiTT do the same
 * for one company's rows. The marker methods catch every exception and return false, and the
 * updaters roll back first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using nhibernateDa;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using NHibernate;

namespace nhibernateCor.ServiceImp
{
    public class taikhoanService : BaseService<taikhoan, int>, ItaikhoanService
    {
        /// <summary>
        /// Reassigned by each session-based method's using block, so it only points at the session
        /// of the most recent call and is disposed once that call returns; sharing one instance
        /// across threads would share this field.
        /// </summary>
        private ISession mySession;
        public taikhoanService(String sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }
        /// <summary>
        /// Always returns true; a failure surfaces as an exception from Update, Flush or
        /// CommitChanges, not as false.
        /// </summary>
        public bool UpdateTaiKhoan(taikhoan tk)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Update runs on the local session and is flushed there; CommitChanges belongs to
                // BaseService and commits whatever session the base class manages.
                mySession.Update(tk);
                mySession.Flush();
                // The local session has already been flushed at this point, so CommitChanges runs
                // after the UPDATE statement has been sent.
                CommitChanges();
                // Detaches tk from the local session before the using block disposes it.
                mySession.Clear();
                return true;
            }
        }
        public taikhoan AddTaiKhoan(taikhoan tk)
        {
            // The session opened here is only disposed; persisting goes through the base class's
            // CreateNew and CommitChanges, and the object CreateNew returns is handed back.
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var ob = CreateNew(tk);
                CommitChanges();
                return ob;
            }
        }

        public taikhoan GetByName(String username)
        {
            // A stateless session keeps no first-level cache, so the returned account is not
            // tracked by any session after this method.
            using (IStatelessSession _StatelessSession = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                // A null or empty name returns null without querying the database.
                if (!String.IsNullOrEmpty(username))
                {
                    // TaiKhoan is the mapped property holding the login name; the value is bound
                    // as a parameter rather than concatenated into the HQL.
                    var query = _StatelessSession.CreateQuery("from taikhoan where TaiKhoan =:username").SetParameter("username", username.ToString());
                    IList<taikhoan> iList = query.List<taikhoan>();
                    if (iList.Count > 0)
                    {
                        // When several rows share the name, the first in database result order is
                        // returned, because the query has no ORDER BY.
                        return iList[0];
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// True only when the UpdateChucVu marker has not been applied yet; StatusUpdateChucVu is
        /// the matching writer.
        /// </summary>
        public bool getFirstStatusUpdateChucVu()
        {
            bool check = false;
            using (IStatelessSession _StatelessSession = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                try
                {
                    // Loads every row but inspects only the first; with no ORDER BY, which row
                    // that is depends on the database.
                    var query = _StatelessSession.CreateQuery("from taikhoan ");
                    var tks = query.List<taikhoan>();
                    if (tks.Count > 0)
                    {
                        var tk = tks.ToList().FirstOrDefault();
                        // Example: empty table gives false; first row UpdateChucVu null or ""
                        // gives true; any non-empty value gives false.
                        if (String.IsNullOrEmpty(tk.UpdateChucVu))
                        {
                            check = true;
                        }
                    }
                    return check;

                }
                catch (Exception ex)
                {
                    // A query failure is reported as false, the same answer as "already applied".
                    return check;
                }

            }
        }

        /// <summary>
        /// Marks every row whose UpdateChucVu is NULL, so a later getFirstStatusUpdateChucVu
        /// returns false when the first row was NULL.
        /// </summary>
        public bool StatusUpdateChucVu()
        {
            bool check = false;
            using (IStatelessSession _StatelessSession = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                try
                {
                    _StatelessSession.BeginTransaction();
                    String strSQLQuery = "Update taikhoan set UpdateChucVu =:UpdateChucVu where UpdateChucVu IS NULL";
                    // The same fixed string is written for every marker column; rows holding an
                    // empty string are not NULL and are left unchanged.
                    var check1 = _StatelessSession.CreateSQLQuery(strSQLQuery).SetParameter("UpdateChucVu", "2017-01-23 23:59").ExecuteUpdate();
                    _StatelessSession.Transaction.Commit();
                    // The affected-row count in check1 does not change the result: zero matched
                    // rows still returns true.
                    return check = true;

                }
                catch (Exception ex)
                {
                    // Rolls back the transaction begun above; any failure, including one from
                    // Commit, ends here and yields false.
                    _StatelessSession.Transaction.Rollback();
                    return check;
                }

            }
        }

        /// <summary>
        /// Same first-row check as getFirstStatusUpdateChucVu, applied to UpdateDuongDan and paired
        /// with UpdateStatusPath.
        /// </summary>
        public bool getStatusUpdatePath()
        {
            bool check = false;
            using (IStatelessSession _StatelessSession = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                try
                {
                    var query = _StatelessSession.CreateQuery("from taikhoan ");
                    var tks = query.List<taikhoan>();
                    if (tks.Count > 0)
                    {
                        var tk = tks.ToList().FirstOrDefault();
                        if (String.IsNullOrEmpty(tk.UpdateDuongDan))
                        {
                            check = true;
                        }
                    }
                    return check;

                }
                catch (Exception ex)
                {
                    return check;
                }

            }
        }

        /// <summary>
        /// Writer for the UpdateDuongDan marker, same transaction and rollback pattern as
        /// StatusUpdateChucVu.
        /// </summary>
        public bool UpdateStatusPath()
        {
            bool check = false;
            using (IStatelessSession _StatelessSession = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                try
                {
                    _StatelessSession.BeginTransaction();
                    String strSQLQuery = "Update taikhoan set UpdateDuongDan =:UpdateDuongDan where UpdateDuongDan IS NULL";
                    var check1 = _StatelessSession.CreateSQLQuery(strSQLQuery).SetParameter("UpdateDuongDan", "2017-01-23 23:59").ExecuteUpdate();
                    _StatelessSession.Transaction.Commit();
                    return check = true;

                }
                catch (Exception ex)
                {
                    _StatelessSession.Transaction.Rollback();
                    return check;
                }

            }
        }

        /// <summary>
        /// First-row check for UpdateMaNhanVien, paired with UpdateMaNhanVien().
        /// </summary>
        public bool getStatusUpdateMaNhanVien()
        {
            bool check = false;
            using (IStatelessSession _StatelessSession = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                try
                {
                    var query = _StatelessSession.CreateQuery("from taikhoan ");
                    var tks = query.List<taikhoan>();
                    if (tks.Count > 0)
                    {
                        var tk = tks.ToList().FirstOrDefault();
                        if (String.IsNullOrEmpty(tk.UpdateMaNhanVien))
                        {
                            check = true;
                        }
                    }
                    return check;

                }
                catch (Exception ex)
                {
                    return check;
                }

            }
        }

        /// <summary>
        /// First-row check for UpdateHoTenNV, paired with UpdateHovaTenNhanVien.
        /// </summary>
        public bool getStatusUpdateHovaTenNhanVien()
        {
            bool check = false;
            using (IStatelessSession _StatelessSession = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                try
                {
                    var query = _StatelessSession.CreateQuery("from taikhoan ");
                    var tks = query.List<taikhoan>();
                    if (tks.Count > 0)
                    {
                        var tk = tks.ToList().FirstOrDefault();
                        if (String.IsNullOrEmpty(tk.UpdateHoTenNV))
                        {
                            check = true;
                        }
                    }
                    return check;

                }
                catch (Exception ex)
                {
                    return check;
                }

            }
        }


        /// <summary>
        /// Fills UpdateHoTenNV wherever it is NULL; true after commit, false after rollback.
        /// </summary>
        public bool UpdateHovaTenNhanVien()
        {
            bool check = false;
            using (IStatelessSession _StatelessSession = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                try
                {
                    _StatelessSession.BeginTransaction();
                    var strSQLQuery = "Update taikhoan set UpdateHoTenNV =:UpdateHoTenNV where UpdateHoTenNV is NULL";
                    var check1 = _StatelessSession.CreateSQLQuery(strSQLQuery).SetParameter("UpdateHoTenNV", "2017-01-23 23:59").ExecuteUpdate();
                    _StatelessSession.Transaction.Commit();
                    return check = true;
                }
                catch (Exception ex)
                {
                    _StatelessSession.Transaction.Rollback();
                    return check;
                }
            }
        }

        /// <summary>
        /// Unlike the other writers, this overwrites UpdateThayDoiTT on every row of the given
        /// company, whether or not it is already set.
        /// </summary>
        public bool UpdateThayDoiTT(string CongtyId)
        {
            bool check = false;
            using (IStatelessSession _StatelessSession = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                try
                {
                    _StatelessSession.BeginTransaction();
                    // A company with no rows matches nothing, and the method still returns true.
                    var strSQLQuery = "Update taikhoan set UpdateThayDoiTT =:UpdateThayDoiTT where CongTyId =:CongTyId";
                    var check1 = _StatelessSession.CreateSQLQuery(strSQLQuery).SetParameter("UpdateThayDoiTT", "2017-01-23 23:59").SetParameter("CongTyId", CongtyId).ExecuteUpdate();
                    _StatelessSession.Transaction.Commit();
                    return check = true;
                }
                catch (Exception ex)
                {
                    _StatelessSession.Transaction.Rollback();
                    return check;
                }
            }
        }


        /// <summary>
        /// Fills UpdateMaNhanVien wherever it is NULL; true after commit, false after rollback.
        /// </summary>
        public bool UpdateMaNhanVien()
        {
            bool check = false;
            using (IStatelessSession _StatelessSession = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                try
                {
                    _StatelessSession.BeginTransaction();
                    var strSQLQuery = "Update taikhoan set UpdateMaNhanVien =:UpdateMaNhanVien where UpdateMaNhanVien is NULL";
                    var check1 = _StatelessSession.CreateSQLQuery(strSQLQuery).SetParameter("UpdateMaNhanVien", "2017-01-23 23:59").ExecuteUpdate();
                    _StatelessSession.Transaction.Commit();
                    return check = true;
                }
                catch (Exception ex)
                {
                    _StatelessSession.Transaction.Rollback();
                    return check;
                }
            }
        }

        /// <summary>
        /// True when the first row's UpdateMaPhongBan is empty; any error leads to a rollback
        /// attempt when a transaction is active and then false.
        /// </summary>
        public bool getStatusMaPhongBan()
        {
            bool check = false;
            using (IStatelessSession _StatelessSession = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                try
                {
                    var query = _StatelessSession.CreateQuery("from taikhoan ");
                    var tks = query.List<taikhoan>();
                    if (tks.Count > 0)
                    {
                        var tk = tks.ToList().FirstOrDefault();
                        if (String.IsNullOrEmpty(tk.UpdateMaPhongBan))
                        {
                            check = true;
                        }
                    }
                    return check;

                }
                catch (Exception ex)
                {
                    if (_StatelessSession.Transaction.IsActive)
                        _StatelessSession.Transaction.Rollback();
                    return check;
                }

            }
        }

        public bool UpdateMaPhongBan()
        {
            bool check = false;
            using (IStatelessSession _StatelessSession = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                try
                {
                    _StatelessSession.BeginTransaction();
                    String strSQLQuery = "Update taikhoan set UpdateMaPhongBan =:UpdateMaPhongBan where UpdateMaPhongBan is NULL";
                    // This one goes through CreateQuery, so the statement is parsed as an HQL bulk
                    // update against the mapped taikhoan entity and its properties rather than as
                    // native SQL.
                    var check1 = _StatelessSession.CreateQuery(strSQLQuery).SetParameter("UpdateMaPhongBan", "2017-01-23 23:59").ExecuteUpdate();
                    _StatelessSession.Transaction.Commit();
                    return check = true;

                }
                catch (Exception ex)
                {
                    _StatelessSession.Transaction.Rollback();
                    return check;
                }

            }
        }

        /// <summary>
        /// Checks all rows of one company, not just the first: true as soon as any of them has a
        /// non-empty UpdateThayDoiTT.
        /// </summary>
        public bool GetThayDoiTT(String CongTyId)
        {
            using (IStatelessSession _StatelessSession = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                try
                {
                    IList<taikhoan> Check = _StatelessSession.CreateQuery("from taikhoan where CongTyId = :CongTyId").SetParameter("CongTyId", CongTyId).List<taikhoan>();
                    // Example: rows with null, "" and "x" give true; rows with only null or "", or
                    // no rows at all, give false.
                    if (Check.Any(c => !String.IsNullOrEmpty(c.UpdateThayDoiTT)))
                    {
                        return true;
                    }
                    return false;

                }
                catch (Exception ex)
                {
                    // Query errors are reported as false, indistinguishable from "not set".
                    return false;
                }

            }
        }

        /// <summary>
        /// Returns a code rather than a bool: 2 when at least one account belongs to idCompany,
        /// otherwise 1.
        /// </summary>
        public int GetUserByIdCompany(string idCompany)
        {
            int check = 1;
            try
            {
                // Query comes from BaseService; the filter runs when Count() enumerates it on the
                // next line.
                var ac = Query.Where(a => a.CongTyId == idCompany);
                if (ac != null && ac.Count() > 0)
                {
                    check = 2;
                }
            }
            catch (Exception ex)
            {
                // On any failure the default 1 is returned, the same as "no accounts".
                return check;
            }
            return check;
        }

    }
}
