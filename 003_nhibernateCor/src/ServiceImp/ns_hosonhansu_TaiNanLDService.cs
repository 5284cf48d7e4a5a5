/*
 * Reads and writes ns_hosonhansu_TaiNanLD records through NHibernate, using one short-lived
 * session per call. Every method opens a new session from NHibernateSession.SessionFactory and
 * stores it in _mySession. It then runs HQL, Save or Update against that session, and the using
 * block disposes it when the method ends. Read methods return a List of the matches, or null when
 * nothing matches, so no method here returns an empty list. Write methods call the inherited
 * CommitChanges and then Flush before the session closes, and the bool ones return true whenever
 * they finish without throwing.
 */
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using System.Collections.Generic;
using System.Linq;


namespace nhibernateCor.ServiceImp
{
    /// <summary>
    /// Inherits BaseService for this entity with int keys; CommitChanges, which every write method
    /// here calls, is defined there.
    /// </summary>
    public class ns_hosonhansu_TaiNanLDService : BaseService<ns_hosonhansu_TaiNanLD, int>, Ins_hosonhansu_TaiNanLDService
    {
        /// <summary>
        /// Holds the session of the method now running. Each method overwrites it on entry and
        /// disposes it on exit, so between calls it refers to an already disposed session, or is
        /// null before the first call.
        /// </summary>
        private NHibernate.ISession _mySession;

        /// <summary>
        /// Only passes the config path to BaseService. The methods below get their sessions from
        /// the static NHibernateSession.SessionFactory, not from anything this constructor keeps.
        /// </summary>
        public ns_hosonhansu_TaiNanLDService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }

        public List<ns_hosonhansu_TaiNanLD> Get_All()
        {
            // session and _mySession are the same object. The using block disposes it when the
            // block ends, including on the early returns inside it.
            using (var session = _mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // HQL over the mapped entity name NsHosonhansuTaiNanLD rather than a table name.
                string queryStringGet_All = @"from NsHosonhansuTaiNanLD";
                var queryGet_All = _mySession.CreateQuery(queryStringGet_All);
                IList<ns_hosonhansu_TaiNanLD> list = queryGet_All.List<ns_hosonhansu_TaiNanLD>();
                // A query with no rows yields null rather than an empty list, so callers must
                // check for null before iterating.
                if (list.Count > 0)
                {
                    return list.ToList();
                }
                return null;
            }
        }

        public List<ns_hosonhansu_TaiNanLD> Get_ByID(int ID)
        {
            using (var session = _mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Binds the int argument to the named placeholder :Id. The name passed to
                // SetParameter has to match the placeholder in the HQL.
                string queryStringGet_ByID = @"from NsHosonhansuTaiNanLD where ID = :Id";
                var queryGet_ByID = _mySession.CreateQuery(queryStringGet_ByID);
                queryGet_ByID.SetParameter<int>("Id", ID);
                IList<ns_hosonhansu_TaiNanLD> list = queryGet_ByID.List<ns_hosonhansu_TaiNanLD>();
                // Every row with that ID is returned in a list; a missing ID gives null, not an
                // empty list.
                if (list.Count > 0)
                {
                    return list.ToList();
                }
                return null;
            }
        }

        /// <summary>
        /// Filters by employee id IDNhanVien; the parameter is still named Id in the query, and the
        /// names must match.
        /// </summary>
        public List<ns_hosonhansu_TaiNanLD> Get_ByIDNhanVien(int Id_NV)
        {
            using (var session = _mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                string queryStringGet_ByIDNhanVien = @"from NsHosonhansuTaiNanLD where IDNhanVien = :Id";
                var queryGet_ByIDNhanVien = _mySession.CreateQuery(queryStringGet_ByIDNhanVien);
                queryGet_ByIDNhanVien.SetParameter<int>("Id", Id_NV);
                IList<ns_hosonhansu_TaiNanLD> list = queryGet_ByIDNhanVien.List<ns_hosonhansu_TaiNanLD>();
                if (list.Count > 0)
                {
                    return list.ToList();
                }
                return null;
            }
        }

        /// <summary>
        /// Lấy dữ liệu tai nạn lao động theo danh sách phòng
        /// </summary>
        public List<ns_hosonhansu_TaiNanLD> Get_ByDSTaiNanLD(List<string> maPhong)
        {
            using (var session = _mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Names each property in the select list instead of a plain from clause.
                // SetParameterList expands :maPhong so that each string becomes its own value; for
                // example, two codes give MaPhong in (?, ?).
                string queryStringGet_ByID = @"SELECT STT,
                                                    ID,
                                                    MaPhong,
                                                    TenPhong,                                                    
                                                    Hoten,
                                                    Id_NV,
                                                    MaNV,
                                                    MaPhongQLNV,
                                                    TenPhongQLNV,
                                                    NgayTaiNanLD,
                                                    NoiTaiNanLD,
                                                    ChiTietNgheNghiep,
                                                    ViecDangLam,
                                                    ThongTinTaiNanLD,
                                                    Anh,
                                                    GhiChu,
                                                    LaBienBanDieuTra
                                                     from NsHosonhansuTaiNanLD where MaPhong in (:maPhong)";
                var queryGet_ByID = _mySession.CreateQuery(queryStringGet_ByID)
                    .SetParameterList("maPhong", maPhong);
                IList<ns_hosonhansu_TaiNanLD> list = queryGet_ByID.List<ns_hosonhansu_TaiNanLD>();
                // Same null-on-empty rule as the other reads.
                if (list.Count > 0)
                {
                    return list.ToList();
                }
                return null;
            }
        }

        /// <summary>
        /// Saves every item in one session and returns true when done. An empty sequence saves
        /// nothing but still passes through CommitChanges and Flush.
        /// </summary>
        public bool Add(IEnumerable<ns_hosonhansu_TaiNanLD> list)
        {
            using (var session = _mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (ns_hosonhansu_TaiNanLD obj in list)
                {
                    _mySession.Save(obj);
                }
                // CommitChanges is inherited from BaseService. The Flush that follows pushes
                // whatever is still pending in _mySession before the session is disposed.
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }

        /// <summary>
        /// Chooses by key: an ID above zero goes to Update as an existing row, and zero or a
        /// negative ID goes to Save. For example, ID 7 updates row 7, while ID 0 saves a new
        /// object.
        /// </summary>
        public void AddOrUpdate(ns_hosonhansu_TaiNanLD hs)
        {
            using (var session = _mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                if (hs.ID > 0)
                    _mySession.Update(hs);
                else
                    _mySession.Save(hs);
                CommitChanges();
                _mySession.Flush();
            }
        }

        /// <summary>
        /// Calls Update on each item with no ID check, so every object is treated as an existing
        /// row.
        /// </summary>
        public bool Update(IEnumerable<ns_hosonhansu_TaiNanLD> list)
        {
            using (var session = _mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (ns_hosonhansu_TaiNanLD obj in list)
                {
                    _mySession.Update(obj);
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }

        /// <summary>
        /// Runs an HQL bulk DELETE directly against the database without loading the entity.
        /// ExecuteUpdate's affected-row count is dropped, so true comes back even when no row had
        /// that ID.
        /// </summary>
        public bool Delete(int Id)
        {
            using (var session = _mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                string queryString = @"DELETE FROM NsHosonhansuTaiNanLD WHERE ID=:Id";
                var query = _mySession.CreateQuery(queryString);
                query.SetParameter<int>("Id", Id);
                query.ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }

        /// <summary>
        /// The same bulk DELETE with no WHERE clause, which removes every NsHosonhansuTaiNanLD row
        /// in one statement.
        /// </summary>
        public bool DeleteAll()
        {
            using (var session = _mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                string queryString = @"DELETE FROM NsHosonhansuTaiNanLD";
                var query = _mySession.CreateQuery(queryString);
                query.ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
    }
}
