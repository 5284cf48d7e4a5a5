/*
 * Stores the records that map a company's old unit code to a new one, and moves them between
 * states. Each public method opens its own session from the inherited SessonFactory and, for
 * writes, its own transaction, so calls are independent and returned entities are detached. A
 * mapping is found by the triple of company id, old code and new code. SaveDetected creates or
 * refreshes it with status "detected", ApplyAndUpdateCompany writes the new code onto the company
 * and marks it "applied", and MarkFailed records a diagnostic with status "failed". CreateHistory
 * and UpdateHistory write whole records supplied by the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using NHibernate.Linq;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;

namespace nhibernateCor.ServiceImp
{
    /// <!-- Service -->
    /// Quản lý session và transaction cho đối tượng lichsu_madonvi.
    /// </summary>
    public class lichsu_madonviService : BaseService<lichsu_madonvi, string>, Ilichsu_madonviService
    {
        #region Override constructor

        /// <summary>
        /// Khởi tạo một instance mới của lớp <see cref="lichsu_madonviService"/> với sessionFactoryConfigPath.
        /// </summary>
        public lichsu_madonviService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }

        #endregion

        public lichsu_madonvi CreateHistory(lichsu_madonvi history)
        {
            if (history == null)
            {
                throw new ArgumentNullException("history");
            }

            // Unlike SaveDetected, this saves the caller's object as given, without first looking
            // up an existing row for the same company and codes.
            using (ISession session = SessonFactory.OpenSession())
            using (ITransaction transaction = session.BeginTransaction())
            {
                session.Save(history);
                transaction.Commit();
                return history;
            }
        }

        public lichsu_madonvi GetById(string id)
        {
            using (ISession session = SessonFactory.OpenSession())
            {
                // Returns null when no row has this id. The session closes on return, so the
                // entity is detached.
                return session.Get<lichsu_madonvi>(id);
            }
        }

        public lichsu_madonvi GetExactMapping(string companyId, string oldCode, string newCode)
        {
            using (ISession session = SessonFactory.OpenSession())
            {
                return FindExactMapping(session, companyId, oldCode, newCode);
            }
        }

        public List<lichsu_madonvi> ListByCompany(string companyId)
        {
            using (ISession session = SessonFactory.OpenSession())
            {
                // Newest detection comes first. Rows detected at the same moment are ordered by Id
                // descending, so the order stays stable between calls.
                return session.Query<lichsu_madonvi>()
                    .Where(item => item.CongTyId == companyId)
                    .OrderByDescending(item => item.NgayPhatHien)
                    .ThenByDescending(item => item.Id)
                    .ToList();
            }
        }

        public lichsu_madonvi UpdateHistory(lichsu_madonvi history)
        {
            if (history == null)
            {
                throw new ArgumentNullException("history");
            }

            using (ISession session = SessonFactory.OpenSession())
            using (ITransaction transaction = session.BeginTransaction())
            {
                // Loads the tracked copy and copies values onto it instead of saving the caller's
                // object. The change is then written by the flush at Commit, without a Save or
                // Update call.
                lichsu_madonvi persisted = session.Get<lichsu_madonvi>(history.Id);
                if (persisted == null)
                {
                    throw new InvalidOperationException(
                        "Không tìm thấy bản ghi lịch sử mã đơn vị đã phát hiện.");
                }

                CopyMutableValues(history, persisted);
                transaction.Commit();
                return persisted;
            }
        }

        public lichsu_madonvi SaveDetected(
            string companyId,
            string oldCode,
            string newCode,
            DateTime? socialInsuranceUpdatedAt,
            string agencyCode)
        {
            // Keys are checked before a session opens, so a null or empty key throws without any
            // database work.
            RequireMappingKeys(companyId, oldCode, newCode);
            using (ISession session = SessonFactory.OpenSession())
            using (ITransaction transaction = session.BeginTransaction())
            {
                // Works as an upsert on the mapping triple. A new row gets a fresh GUID id and the
                // current time as NgayPhatHien, while an existing row keeps its id and detection
                // time.
                lichsu_madonvi history = FindExactMapping(
                    session, companyId, oldCode, newCode);

                if (history == null)
                {
                    history = new lichsu_madonvi
                    {
                        Id = Guid.NewGuid().ToString(),
                        CongTyId = companyId,
                        MaDonViCu = oldCode,
                        MaDonViMoi = newCode,
                        NgayCapNhatBHXH = socialInsuranceUpdatedAt,
                        NgayPhatHien = DateTime.Now,
                        TrangThai = "detected",
                        MaCoQuan = agencyCode
                    };
                    session.Save(history);
                }
                else
                {
                    // Optional values overwrite only when supplied. A call with
                    // socialInsuranceUpdatedAt null and agencyCode empty leaves the stored date
                    // and MaCoQuan unchanged. The status still goes back to "detected" and LoiCuoi
                    // is cleared, even for a row that was "applied" or "failed".
                    if (socialInsuranceUpdatedAt.HasValue)
                    {
                        history.NgayCapNhatBHXH = socialInsuranceUpdatedAt;
                    }
                    if (!String.IsNullOrEmpty(agencyCode))
                    {
                        history.MaCoQuan = agencyCode;
                    }
                    history.TrangThai = "detected";
                    history.LoiCuoi = null;
                }

                transaction.Commit();
                return history;
            }
        }

        public void ApplyAndUpdateCompany(
            string companyId,
            string oldCode,
            string newCode,
            DateTime appliedAt)
        {
            RequireMappingKeys(companyId, oldCode, newCode);
            using (ISession session = SessonFactory.OpenSession())
            using (ITransaction transaction = session.BeginTransaction())
            {
                try
                {
                    lichsu_madonvi history = FindExactMapping(
                        session, companyId, oldCode, newCode);
                    if (history == null)
                    {
                        throw new InvalidOperationException(
                            "Không tìm thấy mã đơn vị mới tương ứng.");
                    }

                    // The company row and the history row change in one transaction, so the new
                    // MaDonVi and the "applied" status are either both committed or both left out.
                    thongtincongty company = session.Get<thongtincongty>(companyId);
                    if (company == null)
                    {
                        // A missing company is created with only ID and MaDonVi set.
                        company = new thongtincongty
                        {
                            ID = companyId,
                            MaDonVi = newCode
                        };
                        session.Save(company);
                    }
                    else
                    {
                        company.MaDonVi = newCode;
                    }

                    history.TrangThai = "applied";
                    // appliedAt comes from the caller rather than the clock, unlike NgayPhatHien
                    // in SaveDetected.
                    history.NgayApDung = appliedAt;
                    history.LoiCuoi = null;
                    transaction.Commit();
                }
                catch
                {
                    // Rolls back only if the transaction is still active, then rethrows so the
                    // caller sees the original exception, including the not-found
                    // InvalidOperationException.
                    if (transaction.IsActive)
                    {
                        transaction.Rollback();
                    }
                    throw;
                }
            }
        }

        public void MarkFailed(
            string companyId,
            string oldCode,
            string newCode,
            string diagnostic)
        {
            RequireMappingKeys(companyId, oldCode, newCode);
            using (ISession session = SessonFactory.OpenSession())
            using (ITransaction transaction = session.BeginTransaction())
            {
                lichsu_madonvi history = FindExactMapping(
                    session, companyId, oldCode, newCode);
                if (history == null)
                {
                    // A failure can only be recorded on a mapping that already exists; unlike
                    // SaveDetected, no row is created here.
                    throw new InvalidOperationException(
                        "Không tìm thấy mã đơn vị mới tương ứng.");
                }
                history.TrangThai = "failed";
                // diagnostic is stored as given, so null clears any previous LoiCuoi.
                history.LoiCuoi = diagnostic;
                transaction.Commit();
            }
        }

        private static lichsu_madonvi FindExactMapping(
            ISession session,
            string companyId,
            string oldCode,
            string newCode)
        {
            // Returns at most one row, or null when no row has all three values equal.
            return session.Query<lichsu_madonvi>()
                .Where(item => item.CongTyId == companyId
                    && item.MaDonViCu == oldCode
                    && item.MaDonViMoi == newCode)
                .Take(1)
                .FirstOrDefault();
        }

        private static void CopyMutableValues(
            lichsu_madonvi source,
            lichsu_madonvi target)
        {
            // Every mapped value except Id is copied, so a null in source overwrites the stored
            // value. Callers must send the complete record, not only the changed fields.
            target.CongTyId = source.CongTyId;
            target.MaDonViCu = source.MaDonViCu;
            target.MaDonViMoi = source.MaDonViMoi;
            target.NgayCapNhatBHXH = source.NgayCapNhatBHXH;
            target.NgayPhatHien = source.NgayPhatHien;
            target.NgayApDung = source.NgayApDung;
            target.KiemTraLaiSau = source.KiemTraLaiSau;
            target.TrangThai = source.TrangThai;
            target.LoiCuoi = source.LoiCuoi;
            target.MaCoQuan = source.MaCoQuan;
        }

        private static void RequireMappingKeys(
            string companyId,
            string oldCode,
            string newCode)
        {
            // Only null and empty strings are rejected; a whitespace string such as " " passes
            // this check.
            if (String.IsNullOrEmpty(companyId)
                || String.IsNullOrEmpty(oldCode)
                || String.IsNullOrEmpty(newCode))
            {
                throw new ArgumentException(
                    "Thiếu công ty hoặc mã đơn vị giao dịch.");
            }
        }
    }
}
