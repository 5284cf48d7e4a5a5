/*
 * Reads, writes and bulk-repairs ns_hosonhansu rows and the tables that hang off them. It mixes
 * three access paths: HQL through a stateless session opened per call, LINQ through the base-class
 * Query, and raw SQL. Most list reads return null when nothing matches, but some return an empty
 * list. Many of them also rewrite Ten in the returned objects to "Ho Ten". Status filters compare
 * DaNghiViec with the codes 0 to 4. Every write method runs inside one transaction per call and
 * rolls back on an exception. Most then report false, 0 or an empty string, but UpdateCongtyId and
 * AddHoSoNhanVien rethrow.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using nhibernateHlp;
using NHibernate;
using NHibernate.Transform;
using sdenum;

namespace nhibernateCor.ServiceImp
{
    /// <summary>
    /// Service for ns_hosonhansu with an int identifier. Besides ID, records carry a string key Ma,
    /// which several insert paths fill with a new GUID string when it is blank.
    /// </summary>
    public class ns_hosonhansuService : BaseService<ns_hosonhansu, int>, Ins_hosonhansuService
    {
        /// <summary>
        /// Each method that opens a session with "using (_mySession = ...)" overwrites this field.
        /// Once that block ends, the field refers to a disposed session. Two calls running at once
        /// on one instance therefore share and replace the same field.
        /// </summary>
        private IStatelessSession _mySession = null;
        /// <summary>
        /// Set once in the constructor. Only updateChucvu reads it, to turn a ChucVu value into a
        /// ns_chucvu whose Ten is copied into ChucVuText.
        /// </summary>
        private readonly Ins_chucvuService chucvuService;
        /// <summary>
        /// ChuyenPhongBan uses this to look up the target ns_phongban by its Ma before moving
        /// records. GetNhanSuByIDPhongBan resolves its own local instance instead.
        /// </summary>
        private Ins_phongbanService phongbanService;
        /// <summary>
        /// Resolved on demand inside GetListNS_ChuaCoHD rather than in the constructor. It stays
        /// null until that method has run once.
        /// </summary>
        private Ins_hosonhansu_HDLDService iNsHosonhansuHdldService;


        /// <summary>
        /// The base class receives the configuration path. Both dependent services are resolved
        /// here, so the IoC container must be able to supply them when the service is constructed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ns_hosonhansuService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath)
        {
            chucvuService = IoC.Resolve<Ins_chucvuService>();
            phongbanService = IoC.Resolve<Ins_phongbanService>();
        }

        /// <summary>
        /// Loads every row of every company through HQL and prefixes Ten with Ho on each one. It
        /// returns a new list, or null when the table is empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IList<ns_hosonhansu> Get_All()
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenStatelessSession())
            {

                IList<ns_hosonhansu> list = _mySession.CreateQuery("from ns_hosonhansu").List<ns_hosonhansu>();
                if (list.Count > 0 && list != null)
                {
                    foreach (ns_hosonhansu obj in list.ToList())
                    {
                        // The rewrite changes the loaded objects themselves. For example, Ho
                        // "Nguyen" and Ten "An" leave Ten as "Nguyen An", and that combined value
                        // is what callers see and would save back.
                        obj.Ten = obj.Ho + " " + obj.Ten;
                    }
                    return list.ToList();
                }
                else
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// Returns the first record of the company whose MaSoBHXH equals the argument. It returns
        /// null when nothing matches and also when anything throws, so callers cannot tell a
        /// failure from a miss.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ns_hosonhansu GetNSByMaSoBHXH(string congTyID, string sosoBHXH)
        {
            try
            {
                List<ns_hosonhansu> list = new List<ns_hosonhansu>();
                var query = Query;

                // Both conditions go into the query, so only rows of that company with that exact
                // MaSoBHXH come back.
                query = query.Where(x => x.CongTyId.Equals(congTyID)
                && x.MaSoBHXH.Equals(sosoBHXH));

                if (query != null)
                {
                    list = query.ToList();
                    if (list.Count > 0)
                    {
                        return list.FirstOrDefault();
                    }
                }
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Looks records up by Ma and returns an empty list rather than null when none match.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<ns_hosonhansu> GetNVbyMa(string Ma)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                // The read goes through the base-class Query, not through the stateless session
                // opened just above.
                IList<ns_hosonhansu> lis = Query.Where(x => x.Ma.Equals(Ma)).ToList();
                if (lis.Count > 0)
                {
                    return lis.ToList();
                }
                else
                {
                    return new List<ns_hosonhansu>();
                }
            }
        }
        /// <summary>
        /// Company-filtered read with the same Ho prefix on Ten as Get_All. Unlike Get_All, it
        /// always returns a list, which is empty when the company has no rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IList<ns_hosonhansu> Get_Alls(string Contyid)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                IList<ns_hosonhansu> list = _mySession.CreateQuery("from ns_hosonhansu u where u.CongTyId = :Contyid")                    
                    .SetParameter("Contyid", Contyid)
                    .List<ns_hosonhansu>();
                foreach (ns_hosonhansu obj in list.ToList())
                {
                    obj.Ten = obj.Ho + " " + obj.Ten;
                }
                return list.ToList();
            }
        }
        /// <summary>
        /// Returns the company's records whose DaNghiViec is anything but 4, or null when there are
        /// none.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IList<ns_hosonhansu> Get_Empl_Accident(string CongTyId)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenStatelessSession())
            {

                // This query is built on NHibernateSession, not on the stateless session opened by
                // the using block. DaNghiViec is bound as the number 4 and compared with !=.
                IList<ns_hosonhansu> list = NHibernateSession.CreateQuery("from ns_hosonhansu u where u.CongTyId = :CongTyId and u.DaNghiViec != :DaNghiViec")
                    .SetParameter("CongTyId", CongTyId)
                    .SetParameter("DaNghiViec", 4)
                    .List<ns_hosonhansu>();
                if (list.Count > 0)
                {
                    return list.ToList();
                }
            }
            return null;
        }
        /// <summary>
        /// Matches a department ID and a company together. It returns null both when the query
        /// yields nothing and when the list is empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<ns_hosonhansu> Get_ByIDPhong(int ID, string CongtyID)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenStatelessSession())
            {

                IList<ns_hosonhansu> list = _mySession.CreateQuery("from ns_hosonhansu u where u.PhongBanId = :ID and u.CongTyId = :CongtyID")
                    .SetParameter("ID", ID)
                    .SetParameter("CongtyID", CongtyID)
                    .List<ns_hosonhansu>();
                if (list == null)
                {
                    return null;
                }
                else if (list.Count > 0)
                {
                    return list.ToList();
                }
            }
            return null;
        }
        /// <summary>
        /// Binds the string pbID against PhongBanId and leaves out records with DaNghiViec 1. It
        /// returns null when none remain.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<ns_hosonhansu> Get_ByphongbanID(string pbID)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                IList<ns_hosonhansu> list = _mySession.CreateQuery("from ns_hosonhansu u where u.PhongBanId = :pbID and u.DaNghiViec != :DaNghiViec")
                    .SetParameter("pbID", pbID)
                    .SetParameter("DaNghiViec", 1)
                    .List<ns_hosonhansu>();
                if (list.Count > 0)
                {
                    return list.ToList();
                }
            }
            return null;
        }
        /// <summary>
        /// Returns records of one gender with DaNghiViec 0, across all departments or within one
        /// MaPhongBan. Only the empty string selects the all-departments branch. A null maPhongBan
        /// takes the second branch and is bound as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<ns_hosonhansu> Get_ByGioiTinh(string gioiTinh, string maPhongBan = "")
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                if (maPhongBan == "")
                {
                    IList<ns_hosonhansu> list = _mySession.CreateQuery("from ns_hosonhansu u where u.GioiTinh = :gioitinh and u.DaNghiViec = 0")
                    .SetParameter("gioitinh", gioiTinh).List<ns_hosonhansu>();
                    if (list.Count > 0)
                    {
                        return list.ToList();
                    }
                }
                else
                {
                    IList<ns_hosonhansu> list = _mySession.CreateQuery("from ns_hosonhansu u where u.GioiTinh = :gioitinh and u.MaPhongBan= :maPhongBan and u.DaNghiViec = 0")
                    .SetParameter("gioitinh", gioiTinh)
                    .SetParameter("maPhongBan", maPhongBan).List<ns_hosonhansu>();
                    if (list.Count > 0)
                    {
                        return list.ToList();
                    }
                }
                return null;
            }
        }
        /// <summary>
        /// Fetches by primary key and wraps the single hit in a list. It returns null when the ID
        /// does not exist.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<ns_hosonhansu> Get_ByID(int ID)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                IList<ns_hosonhansu> list = _mySession.CreateQuery("from ns_hosonhansu u where u.ID = :ID")
                    .SetParameter("ID", ID)
                    .List<ns_hosonhansu>();
                if (list.Count > 0)
                {
                    return list.ToList();
                }
                return null;
            }
        }
        /// <summary>
        /// Returns records with DaNghiViec 1 in the given MaPhongBan through the base Query,
        /// without opening a session. The result is an empty list, not null, when there are none.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<ns_hosonhansu> Get_ByDaThoiViec(string MaPhongBan)
        {
            var query = Query;
            query = query.Where(x => x.MaPhongBan == MaPhongBan && x.DaNghiViec == 1);

            return query.ToList();
        }
        /// <summary>
        /// Returns records with DaNghiViec 4 whose department is in maPhongBan. The Ho prefix is
        /// applied to Ten, and the result is null when none match.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<ns_hosonhansu> Get_ByTNLD(List<string> maPhongBan)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenStatelessSession())
            {

                // Query.ToList() loads every row before filtering, so the department test runs in
                // memory as a string match on PhongBanId. For example, PhongBanId 12 matches the
                // entry "12", while "012" or " 12" would not match.
                IList<ns_hosonhansu> lstResult = Query.ToList().Where(x => maPhongBan.Contains(x.PhongBanId.ToString()) && x.DaNghiViec == 4).ToList();
                if (lstResult.Count > 0)
                {
                    foreach (ns_hosonhansu obj in lstResult.ToList())
                    {
                        obj.Ten = obj.Ho + " " + obj.Ten;
                    }

                    return lstResult.ToList();
                }
                else
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// Same in-memory department filter and Ten rewrite as Get_ByTNLD, but it keeps records
        /// whose DaNghiViec is 3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<ns_hosonhansu> Get_ByMaPhongBanTS(List<string> maPhongBan)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                IList<ns_hosonhansu> lstResult = Query.ToList().Where(x => maPhongBan.Contains(x.PhongBanId.ToString()) && x.DaNghiViec == 3).ToList();
                if (lstResult.Count > 0)
                {
                    foreach (ns_hosonhansu obj in lstResult.ToList())
                    {
                        obj.Ten = obj.Ho + " " + obj.Ten;
                    }
                    return lstResult.ToList();
                }
                else
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// Same in-memory department filter and Ten rewrite, keeping records whose DaNghiViec is 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<ns_hosonhansu> Get_ByMaPhongBanNghiOm(List<string> maPhongBan)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                IList<ns_hosonhansu> lstResult = Query.ToList().Where(x => maPhongBan.Contains(x.PhongBanId.ToString()) && x.DaNghiViec == 2).ToList();
                if (lstResult.Count > 0)
                {
                    foreach (ns_hosonhansu obj in lstResult.ToList())
                    {
                        obj.Ten = obj.Ho + " " + obj.Ten;
                    }
                    return lstResult.ToList();
                }
                else
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// Keeps records whose NgayVaoCty is within the last three months of the database's current
        /// date, for every company. The date('now', '-3 month') expression is SQLite function
        /// syntax passed through the HQL, so the database must understand it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<ns_hosonhansu> Get_ByTangMoi()
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                IList<ns_hosonhansu> ilist = _mySession.CreateQuery("from ns_hosonhansu u where NgayVaoCty >= date('now', '-3 month')")
                    .List<ns_hosonhansu>();
                if (ilist.Count > 0)
                {
                    foreach (ns_hosonhansu obj in ilist.ToList())
                    {
                        obj.Ten = obj.Ho + " " + obj.Ten;
                    }
                    return ilist.ToList();
                }
                else
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// Department list plus DaNghiViec 0 plus a substring match on NgaySinh. SetParameterList
        /// expands maPhongBan into the IN clause.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<ns_hosonhansu> Get_ByNamSinh(List<string> maPhongBan, string thangSinh)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenStatelessSession())
            {

                // The pattern is "%" + thangSinh + "%", so the match is a plain substring test.
                // For example, thangSinh "05" matches "12/05/1990" but also "05/11/1990" and
                // "03/02/2005".
                IList<ns_hosonhansu> list = _mySession.CreateQuery("from ns_hosonhansu u where u.PhongBanId in(:maPhongBan) and DaNghiViec = 0 and u.NgaySinh like :thangSinh")
                    .SetParameterList("maPhongBan", maPhongBan)
                    .SetParameter("thangSinh", "%" + thangSinh + "%")
                    .List<ns_hosonhansu>();
                if (list.Count > 0)
                {
                    foreach (ns_hosonhansu obj in list.ToList())
                    {
                        obj.Ten = obj.Ho + " " + obj.Ten;
                    }
                    return list.ToList();
                }
                else
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// Single-MaPhongBan form of Get_ByNamSinh with the same substring match on NgaySinh. It
        /// does not rewrite Ten, and it returns null when there are no matches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<ns_hosonhansu> Get_ByNamSinhNhat(string maphongban, string thangsinh)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                IList<ns_hosonhansu> list = _mySession.CreateQuery("from ns_hosonhansu u where u.MaPhongBan = :maphongban and DaNghiViec = 0 and u.NgaySinh like :thangsinh")
                .SetParameter("maphongban", maphongban)
                .SetParameter("thangsinh", "%" + thangsinh + "%")
                .List<ns_hosonhansu>();
                if (list.Count > 0)
                {
                    return list.ToList();
                }
                return null;
            }
        }
        /// <summary>
        /// Builds an HQL filter from whichever fields of hs are set and always restricts it to
        /// congTy_ID. It returns null when nothing matches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<ns_hosonhansu> Search_ByDetail(ns_hosonhansu hs, string congTy_ID)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                string countlst = "";
                // Counts the conditions added so far, so that " and " goes only between
                // conditions. For example, Ten "An" with GioiTinh 1 builds "QDat.Ten=:ten and
                // QDat.GioiTinh=1".
                int j = 0;
                if (hs.Ten != null)
                {
                    if (j > 0) countlst += " and ";
                    countlst += "QDat.Ten=:ten";
                    j += 1;
                }
                // Any GioiTinh of 0 or more adds a condition, so the gender filter is skipped only
                // for a negative value.
                if (hs.GioiTinh >= 0)
                {
                    if (j > 0) countlst += " and ";
                    countlst += "QDat.GioiTinh=" + hs.GioiTinh + "";
                    j += 1;
                }
                if (!string.IsNullOrEmpty(hs.QuocTich))
                {
                    if (j > 0) countlst += " and ";
                    countlst += "QDat.QuocTich=:quocTich";
                    j += 1;
                }
                // A zero or null HonNhan means no filter. The same holds for TrinhDo, TonGiao and
                // DanToc below, and their numeric values are written straight into the HQL text.
                if (hs.HonNhan != 0 && hs.HonNhan != null)
                {
                    if (j > 0) countlst += " and ";
                    countlst += "QDat.HonNhan=" + hs.HonNhan + "";
                    j += 1;
                }
                if (hs.TrinhDo != 0 && hs.TrinhDo != null)
                {
                    if (j > 0) countlst += " and ";
                    countlst += "QDat.TrinhDo=" + hs.TrinhDo + "";
                    j += 1;
                }
                if (!string.IsNullOrEmpty(hs.CoDongBHXH))
                {
                    // This changes the caller's object: "0" becomes "false" and any other
                    // non-empty value becomes "true". A second search with the same object
                    // therefore turns "false" into "true".
                    hs.CoDongBHXH = hs.CoDongBHXH == "0" ? "false" : "true";
                    if (j > 0) countlst += " and ";
                    countlst += "QDat.CoDongBHXH='" + hs.CoDongBHXH + "'";
                    j += 1;
                }
                if (hs.TonGiao != 0 && hs.TonGiao != null)
                {
                    if (j > 0) countlst += " and ";
                    countlst += "QDat.TonGiao=" + hs.TonGiao + "";
                    j += 1;
                }
                if (hs.DanToc != 0 && hs.DanToc != null)
                {
                    if (j > 0) countlst += " and ";
                    countlst += "QDat.DanToc=" + hs.DanToc + "";
                    j += 1;
                }

                // The joined conditions are appended after the company condition. That leading "
                // and " is why the join above never starts with one.
                if (j > 0)
                    countlst = " and " + countlst;
                string myquery = "from ns_hosonhansu QDat where QDat.CongTyId = :CongTy_ID" + countlst;

                IQuery hql = _mySession.CreateQuery(myquery)
                    .SetParameter("CongTy_ID", congTy_ID);
                // Parameters are bound under exactly the same tests that added :ten and :quocTich
                // to the text. Changing one test without the other leaves a named parameter
                // unbound or bound to a name the query does not contain.
                if (hs.Ten != null)
                    hql.SetParameter("ten", hs.Ten);
                if (!string.IsNullOrEmpty(hs.QuocTich))
                    hql.SetParameter("quocTich", hs.QuocTich);
                IList<ns_hosonhansu> listH = hql
                    .List<ns_hosonhansu>();
                if (listH.Count > 0)
                {
                    return listH.ToList();
                }
                else
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// Looks records up by Ma through HQL and returns an empty list when none match.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<ns_hosonhansu> GetThaiSan(string maNhanVien)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                IList<ns_hosonhansu> lstResult = _mySession.CreateQuery("from ns_hosonhansu u where u.Ma = :maNhanVien")
               .SetParameter("maNhanVien", maNhanVien)
               .List<ns_hosonhansu>();
                if (lstResult.Count > 0)
                {
                    return lstResult.ToList();
                }
                else
                {
                    return new List<ns_hosonhansu>();
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<ns_hosonhansu> GetList(string maPhongBan)
        {
            try
            {
                using (var session = NHibernateSession.SessionFactory.OpenStatelessSession())
                {
                    // The <> test with the bound value 1 keeps every DaNghiViec code except 1.
                    IList<ns_hosonhansu> list = session.CreateQuery("from ns_hosonhansu u where u.MaPhongBan = :maPhongBan and u.DaNghiViec <> :daNghiViec")
                        .SetParameter("maPhongBan", maPhongBan)
                        .SetParameter("daNghiViec", 1)
                        .List<ns_hosonhansu>();
                    // The department's staff but those who left (DaNghiViec 1) are returned; empty
                    // results give an empty list but errors give null.
                    if (list == null)
                    {
                        return new List<ns_hosonhansu>();
                    }
                    else if (list.Count > 0)
                    {
                        return list.ToList();
                    }
                    else
                    {
                        return new List<ns_hosonhansu>();
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Inserts every item in one transaction and gives a blank Ma a new GUID string first. Any
        /// failure rolls back the whole batch and returns false. Items already visited keep their
        /// new Ma in memory even after that rollback.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Add(IEnumerable<ns_hosonhansu> list)
        {
            using (var session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                using (ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        foreach (ns_hosonhansu item in list)
                        {
                            if (string.IsNullOrEmpty(item.Ma))
                                item.Ma = Guid.NewGuid().ToString();
                            session.Insert(item);
                        }
                        transaction.Commit();
                    }
                    catch (Exception)
                    {
                        transaction.Rollback();
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Same insert loop as Add. The ref parameter is never reassigned, so the caller sees only
        /// the Ma values written into the items. If the sequence is lazy and produces new objects
        /// on each pass, the caller's next pass will not see those values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AddNew(ref IEnumerable<ns_hosonhansu> list)
        {
            using (var session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                using (ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        foreach (ns_hosonhansu item in list)
                        {
                            if (string.IsNullOrEmpty(item.Ma))
                                item.Ma = Guid.NewGuid().ToString();
                            session.Insert(item);
                        }
                        transaction.Commit();
                    }
                    catch (Exception)
                    {
                        transaction.Rollback();
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Updates when Ma is set and inserts with a new GUID Ma otherwise. It returns the Ma, or
        /// an empty string on failure.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string AddOrUpdateMa(ns_hosonhansu hs)
        {
            string result = "";
            using (_mySession = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                using (ITransaction transaction = _mySession.BeginTransaction())
                {
                    try
                    {
                        if (!string.IsNullOrEmpty(hs.Ma))
                        {
                            // result is set before Update, so a failed update still returns the
                            // existing Ma. In the insert branch, a failure in Insert leaves an
                            // empty string, but a failure at Commit returns the new GUID. The
                            // returned string alone does not prove the write committed.
                            result = hs.Ma;
                            _mySession.Update(hs);
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(hs.Ma))
                                hs.Ma = Guid.NewGuid().ToString();
                            _mySession.Insert(hs);
                            result = hs.Ma;
                        }
                        transaction.Commit();
                    }
                    catch (Exception)
                    {
                        transaction.Rollback();
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Inserts the record exactly as given, without filling Ma. It returns false if the insert
        /// or commit throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AddNew(ns_hosonhansu hs)
        {
            bool result = true;
            using (_mySession = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                using (ITransaction transaction = _mySession.BeginTransaction())
                {
                    try
                    {
                        _mySession.Insert(hs);
                        transaction.Commit();
                    }
                    catch (Exception)
                    {
                        result = false;
                        transaction.Rollback();
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Returns the record's ID. An ID above 0 means update and returns that ID. Otherwise it
        /// inserts, and the generated identifier is cast to int, matching the int key of the base
        /// class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AddOrUpdate(ns_hosonhansu hs)
        {
            int result = 0;
            using (_mySession = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                using (ITransaction transaction = _mySession.BeginTransaction())
                {
                    try
                    {
                        // On failure an insert returns 0, but an update still returns hs.ID
                        // because result was set before the Update call.
                        if (hs.ID > 0)
                        {
                            result = hs.ID;
                            _mySession.Update(hs);
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(hs.Ma))
                                hs.Ma = Guid.NewGuid().ToString();
                            result = (int)_mySession.Insert(hs);
                        }
                        transaction.Commit();
                    }
                    catch (Exception)
                    {
                        transaction.Rollback();
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Updates every item in one transaction. One failure rolls all of them back and returns
        /// false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Update(IEnumerable<ns_hosonhansu> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                using (ITransaction transaction = _mySession.BeginTransaction())
                {
                    try
                    {
                        foreach (ns_hosonhansu item in list)
                        {
                            _mySession.Update(item);
                        }
                        transaction.Commit();
                    }
                    catch (Exception)
                    {
                        transaction.Rollback();
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// HQL bulk delete by ID. The row count from ExecuteUpdate is ignored, so a non-existent ID
        /// still returns true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool DeleteByID(int id)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                using (ITransaction transaction = _mySession.BeginTransaction())
                {
                    try
                    {
                        IQuery query = _mySession.CreateQuery("DELETE FROM ns_hosonhansu WHERE ID = :ID");
                        query.SetParameter("ID", id);
                        query.ExecuteUpdate();
                        transaction.Commit();
                    }
                    catch (Exception)
                    {
                        transaction.Rollback();
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Deletes every row carrying this Ma, however many there are. It returns true even when
        /// none matched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool DeleteByMa(string Ma)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                using (ITransaction transaction = _mySession.BeginTransaction())
                {
                    try
                    {
                        IQuery query = _mySession.CreateQuery("DELETE FROM ns_hosonhansu WHERE Ma = :Ma");
                        query.SetParameter("Ma", Ma);
                        query.ExecuteUpdate();
                        transaction.Commit();
                    }
                    catch (Exception)
                    {
                        transaction.Rollback();
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Deletes every ns_hosonhansu row of every company in one statement.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool DeleteAll()
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                using (ITransaction transaction = _mySession.BeginTransaction())
                {
                    try
                    {
                        _mySession.CreateQuery("DELETE FROM ns_hosonhansu").ExecuteUpdate();
                        transaction.Commit();
                    }
                    catch (Exception)
                    {
                        transaction.Rollback();
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Returns records not marked DaNghiViec 1 whose PhongBanId is in dsPhongBan and that have
        /// no ns_hosonhansu_HDLD row at all.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<ns_hosonhansu> GetListNS_ChuaCoHD(List<int> dsPhongBan)
        {
            iNsHosonhansuHdldService = IoC.Resolve<Ins_hosonhansu_HDLDService>();
            // All contract rows are loaded and then scanned once per candidate record. The link is
            // HDLD.MaNhanVien compared with the record's ID. For example, a record with ID 7 is
            // dropped if any contract has MaNhanVien 7.
            List<ns_hosonhansu_HDLD> lstNsHosonhansuHdlds = iNsHosonhansuHdldService.Get_All();
            var query = Query;
            List<ns_hosonhansu> ns_Hosonhansus = query.Where(x => x.DaNghiViec != 1).ToList().Where(c => dsPhongBan.Any(d => d == c.PhongBanId) && lstNsHosonhansuHdlds.All(d => d.MaNhanVien != c.ID)).ToList();
            return ns_Hosonhansus;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<ns_hosonhansu> Get_BySapNghiHuu_Nam(List<string> maPhongBan, int thangCanhBao, DateTime denNgay, int soTuoi)
        {
            // Gender code 1 (GioiTinh.Nam) is passed for this variant and 0 (GioiTinh.Nu) for the
            // other; the shared method compares GioiTinh with exactly that value.
            return Get_BySapNghiHuu(maPhongBan, thangCanhBao, denNgay, soTuoi, 1);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<ns_hosonhansu> Get_BySapNghiHuu_Nu(List<string> maPhongBan, int thangCanhBao, DateTime denNgay, int soTuoi)
        {
            return Get_BySapNghiHuu(maPhongBan, thangCanhBao, denNgay, soTuoi, 0);
        }

        /// <summary>
        /// Finds records whose NgaySinh plus soTuoi years falls between denNgay and denNgay plus
        /// thangCanhBao months, inclusive. It also requires the given gender, a non-null NgaySinh
        /// and DaNghiViec other than 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<ns_hosonhansu> Get_BySapNghiHuu(List<string> maPhongBan, int thangCanhBao, DateTime denNgay, int soTuoi
            , int gioiTinh)
        {
            var query = Query;
            // Every row is loaded first and each filter runs in memory. For example, with soTuoi
            // 60 and thangCanhBao 3, a 60th birthday two months after denNgay is kept. One four
            // months after, or one before denNgay, is dropped.
            IEnumerable<ns_hosonhansu> list = query.ToList()
                .Where(x => x.GioiTinh == gioiTinh).ToList()
                .Where(x => x.NgaySinh != null
                    && x.DaNghiViec != 1
            ).ToList()
                .Where(
                    x => ConvertCultureVN(x.NgaySinh).HasValue
                    && ConvertCultureVN(x.NgaySinh).Value.AddYears(soTuoi) >= denNgay).ToList()
                .Where(
                    x => ConvertCultureVN(x.NgaySinh).HasValue
                    && ConvertCultureVN(x.NgaySinh).Value.AddYears(soTuoi) <= denNgay.AddMonths(thangCanhBao)).ToList()
                .Where(x => maPhongBan
                        .Any(d => Convert.ToInt32(d) == x.PhongBanId)
                    );

            return list.ToList();
        }

        /// <summary>
        /// Parses a day-first vi-VN date string, so "05/03/1990" means 5 March 1990. Null or empty
        /// input gives null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private DateTime? ConvertCultureVN(string input)
        {
            CultureInfo cultureVN = CultureInfo.CreateSpecificCulture("vi-VN");
            if (string.IsNullOrEmpty(input)) return null;
            DateTime result;
            DateTime.TryParse(input, cultureVN, DateTimeStyles.None, out result);
            // A failed parse leaves the default value, which is replaced by the current time. Any
            // non-empty string therefore yields a value. In Get_BySapNghiHuu an unreadable
            // NgaySinh then counts as born now.
            if (result == default(DateTime))
                result = DateTime.Now;
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<ns_hosonhansu> GetList(List<string> maPhongBan)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                // Read through the stateless session just opened: the thread's session would hand back its
                // cached records, whose Ten the loop below has already prefixed with Ho.
                var query = NHibernate.Linq.LinqExtensionMethods.Query<ns_hosonhansu>(_mySession);

                // The department match is the same exact string test on PhongBanId as Get_ByTNLD.
                // Records with DaNghiViec 1 are left out, and the result is null when none remain.
                IList<ns_hosonhansu> lstResult = query.ToList().Where(x => maPhongBan.Contains(x.PhongBanId.ToString()) && x.DaNghiViec != 1).ToList();
                if (lstResult.Count > 0)
                {
                    foreach (ns_hosonhansu obj in lstResult.ToList())
                    {
                        obj.Ten = obj.Ho + " " + obj.Ten;
                    }
                    return lstResult.ToList();
                }
                else
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// Returns records of one department, or of every department in the tree GetTree returns
        /// for it. The result is sorted by Ten and is an empty list when nothing matches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<ns_hosonhansu> GetNhanSuByIDPhongBan(int phongBanID, bool includeSubPhongBan)
        {
            IQueryable<ns_hosonhansu> list;

            if (!includeSubPhongBan)
            {
                list = Query
                    .Where(x => x.PhongBanId == phongBanID);
            }
            else
            {
                var phongBanService = IoC.Resolve<Ins_phongbanService>();
                var tree = phongBanService.GetTree(phongBanID);
                // Only the IDs of the nodes GetTree returns are used. Whether phongBanID itself is
                // among them depends on that method.
                var lstIDPhongBan = tree.Select(x => x.ID).ToList();

                list = Query
                    .Where(x => lstIDPhongBan.Contains(x.PhongBanId));


            }
            // Count() runs one query and the later ToList() runs it again with the ordering
            // applied, so the rows are fetched in a second round trip.
            if (list.Count() > 0)
                return list
                    .OrderBy(x => x.Ten)
                    .ToList();
            else return new List<ns_hosonhansu>();
        }

        /// <summary>
        /// Returns the first record across all companies whose SoSoBHXH equals the argument. No
        /// ordering is applied, so the code does not fix which of several matches comes back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ns_hosonhansu GetbySoSoBHXH(string soSoBHYT)
        {
            IQueryable<ns_hosonhansu> list = Query
                .Where(x => x.SoSoBHXH == soSoBHYT);
            return list.FirstOrDefault();
        }

        /// <summary>
        /// Same as above, matching SoTheBHYT across all companies.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ns_hosonhansu GetbySoTheBHYT(string soTheBHYT)
        {
            IQueryable<ns_hosonhansu> list = Query
                .Where(x => x.SoTheBHYT == soTheBHYT);
            return list.FirstOrDefault();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateCongtyId(string congtyId)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                // Every row is loaded first. When the table is empty, no transaction starts and
                // nothing happens.
                var result = _mySession.CreateQuery("from ns_hosonhansu").List<ns_hosonhansu>();

                if (result.Count > 0)
                {
                    var hoSoNhanSus = result.ToList();
                    // All employee records in the table, of every company, are moved to congtyId
                    // in one transaction; on failure nothing changes and the error is rethrown.
                    _mySession.Transaction.Begin();
                    try
                    {
                        foreach (ns_hosonhansu hoSoNhanSu in hoSoNhanSus)
                        {
                            hoSoNhanSu.CongTyId = congtyId;
                            _mySession.Update(hoSoNhanSu);
                        }

                        _mySession.Transaction.Commit();
                    }
                    catch (Exception)
                    {
                        _mySession.Transaction.Rollback();
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the company's records whose DaNghiViec equals the given code, with Ho prefixed
        /// to Ten. It returns null when there are none.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IList<ns_hosonhansu> GetNhanVienNghiOm_ByID(string Contyid, int nghiOm)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                IList<ns_hosonhansu> list = _mySession.CreateQuery("from ns_hosonhansu u where u.CongTyId = :Contyid and u.DaNghiViec = :nghiom")
                    .SetParameter("Contyid", Contyid)
                    .SetParameter("nghiom", nghiOm)
                    .List<ns_hosonhansu>();
                if (list.Count > 0)
                {

                    foreach (ns_hosonhansu obj in list.ToList())
                    {
                        obj.Ten = obj.Ho + " " + obj.Ten;
                    }
                    return list.ToList();
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// For every record with a ChucVu, looks up the position name and writes it into ChucVuText
        /// with raw SQL. It returns true only after the commit succeeds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool updateChucvu()
        {
            using (var ses = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                bool result = false;
                int count = 0;
                string chucvuTen = string.Empty;
                ns_chucvu chucvu = null;
                try
                {
                    IList<ns_hosonhansu> list = ses.CreateQuery("from ns_hosonhansu")
                        .List<ns_hosonhansu>();
                    // An empty table skips the transaction and returns false, the same result as a
                    // failure.
                    if (list != null)
                        if (list.Count > 0)
                        {
                            List<ns_hosonhansu> lst = list.ToList();
                            try
                            {
                                ses.BeginTransaction();
                                foreach (var item in lst.ToList())
                                {
                                    if (item.ChucVu != null)
                                    {
                                        chucvu = chucvuService.getNameByID(item.ChucVu);
                                        if (chucvu != null)
                                        {
                                            // The SQL matches the MaNhanVien column against the
                                            // record's Ma. A record whose lookup returns null is
                                            // skipped and its ChucVuText is left untouched.
                                            count = ses.CreateSQLQuery("UPDATE [ns_hosonhansu] SET [ChucVuText] = :chucvu where MaNhanVien = :maNV")
                                                .SetParameter("chucvu", chucvu.Ten)
                                                .SetParameter("maNV", item.Ma)
                                                .ExecuteUpdate();
                                        }
                                    }
                                }
                                ses.Transaction.Commit();
                                result = true;
                            }
                            catch (Exception)
                            {
                                ses.Transaction.Rollback();
                            }
                        }
                    return result;
                }
                catch
                {
                    return result;
                }
            }
        }

        /// <summary>
        /// For every record of the company, rewrites MaNhanVien in the Luong, HDLD and GiaDinh
        /// tables from the record's ID to its Ma. For example, rows holding 15 become "NV015" for a
        /// record with ID 15 and Ma "NV015".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool updateMaNhanVienLuongAndHDLD(string congtyID)
        {
            using (var ses = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                bool result = false;
                try
                {
                    IList<ns_hosonhansu> list = ses.CreateQuery("from ns_hosonhansu p where p.CongTyId = :congtyID")
                        .SetParameter("congtyID", congtyID)
                        .List<ns_hosonhansu>();
                    if (list != null)
                        if (list.Count > 0)
                        {
                            List<ns_hosonhansu> lst = list.ToList();
                            try
                            {
                                ses.BeginTransaction();
                                // All three updates for all records share one transaction, so one
                                // failure rolls back every table. The method returns false when
                                // the company has no records.
                                foreach (var item in lst)
                                {
                                    string sqlExp = "UPDATE ns_hosonhansu_Luong SET MaNhanVien = :ma WHERE MaNhanVien = :id";
                                    string sqlExp0 = "UPDATE ns_hosonhansu_HDLD SET MaNhanVien = :ma WHERE MaNhanVien = :id";
                                    string sqlExp2 = "UPDATE ns_hosonhansu_GiaDinh SET MaNhanVien = :ma WHERE MaNhanVien = :id";
                                    int u = ses.CreateSQLQuery(sqlExp).AddEntity("ns_hosonhansu_Luong", typeof(ns_hosonhansu_Luong))
                                        .SetParameter("ma", item.Ma)
                                        .SetParameter("id", item.ID)
                                        .ExecuteUpdate();

                                    int u0 = ses.CreateSQLQuery(sqlExp0).AddEntity("ns_hosonhansu_HDLD", typeof(ns_hosonhansu_HDLD))
                                        .SetParameter("ma", item.Ma)
                                        .SetParameter("id", item.ID)
                                        .ExecuteUpdate();

                                    int u1 = ses.CreateSQLQuery(sqlExp2).AddEntity("ns_hosonhansu_GiaDinh", typeof(ns_hosonhansu_GiaDinh))
                                        .SetParameter("ma", item.Ma)
                                        .SetParameter("id", item.ID)
                                        .ExecuteUpdate();
                                }
                                ses.Transaction.Commit();
                                result = true;

                            }
                            catch (Exception)
                            {
                                ses.Transaction.Rollback();
                            }
                        }
                    return result;
                }
                catch
                {
                    return result;
                }
            }
        }

        /// <summary>
        /// Fills HovaTen for every record of every company from trimmed Ho and Ten joined by one
        /// space. A null part counts as empty, so Ho " Tran " with a null Ten gives "Tran " with a
        /// trailing space.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool updateHovaTenNV()
        {
            using (var ses = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                bool result = false;
                try
                {
                    IList<ns_hosonhansu> list = ses.CreateQuery("from ns_hosonhansu")
                        .List<ns_hosonhansu>();
                    if (list != null)
                        if (list.Count > 0)
                        {
                            List<ns_hosonhansu> lst = list.ToList();
                            try
                            {
                                ses.BeginTransaction();
                                foreach (var item in lst)
                                {
                                    string sqlExp = "UPDATE ns_hosonhansu SET HovaTen = :hten WHERE ID = :id";
                                    int u = ses.CreateSQLQuery(sqlExp).AddEntity("ns_hosonhansu", typeof(ns_hosonhansu))
                                        .SetParameter("hten", (item.Ho ?? "").Trim() + " " + (item.Ten ?? "").Trim())
                                        .SetParameter("id", item.ID)
                                        .ExecuteUpdate();
                                }
                                ses.Transaction.Commit();
                                result = true;

                            }
                            catch (Exception)
                            {
                                ses.Transaction.Rollback();
                            }
                        }
                    return result;
                }
                catch
                {
                    return result;
                }
            }
        }

        /// <summary>
        /// Runs the same three statements with the same parameters as updateMaNhanVienLuongAndHDLD,
        /// so its effect on the data is identical.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool updateMaNhanVienLuongAndHDLDRestore(string congtyID)
        {
            using (var ses = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                bool result = false;
                try
                {
                    IList<ns_hosonhansu> list = ses.CreateQuery("from ns_hosonhansu p where p.CongTyId = :congtyID")
                        .SetParameter("congtyID", congtyID)
                        .List<ns_hosonhansu>();
                    if (list != null)
                        if (list.Count > 0)
                        {
                            List<ns_hosonhansu> lst = list.ToList();
                            try
                            {
                                ses.BeginTransaction();
                                foreach (var item in lst)
                                {
                                    string sqlExp = "UPDATE ns_hosonhansu_Luong SET MaNhanVien = :ma WHERE MaNhanVien = :id";
                                    string sqlExp0 = "UPDATE ns_hosonhansu_HDLD SET MaNhanVien = :ma WHERE MaNhanVien = :id";
                                    string sqlExp2 = "UPDATE ns_hosonhansu_GiaDinh SET MaNhanVien = :ma WHERE MaNhanVien = :id";
                                    int u = ses.CreateSQLQuery(sqlExp).AddEntity("ns_hosonhansu_Luong", typeof(ns_hosonhansu_Luong))
                                        .SetParameter("ma", item.Ma)
                                        .SetParameter("id", item.ID)
                                        .ExecuteUpdate();

                                    int u0 = ses.CreateSQLQuery(sqlExp0).AddEntity("ns_hosonhansu_HDLD", typeof(ns_hosonhansu_HDLD))
                                        .SetParameter("ma", item.Ma)
                                        .SetParameter("id", item.ID)
                                        .ExecuteUpdate();

                                    int u1 = ses.CreateSQLQuery(sqlExp2).AddEntity("ns_hosonhansu_GiaDinh", typeof(ns_hosonhansu_GiaDinh))
                                        .SetParameter("ma", item.Ma)
                                        .SetParameter("id", item.ID)
                                        .ExecuteUpdate();
                                }
                                ses.Transaction.Commit();
                                result = true;

                            }
                            catch (Exception)
                            {
                                ses.Transaction.Rollback();
                            }
                        }
                    return result;
                }
                catch
                {
                    return result;
                }
            }
        }
        //Function use for update fields MaPhongBan table ns_hosonhansu
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool updateMaPhongBan(string congtyID)
        {
            using (var ses = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                bool result = false;
                try
                {
                    // Every ns_phongban row is read, whatever the company. Each one sets
                    // MaPhongBan on the records whose PhongBanId equals that department's ID, so
                    // ID 4 with Ma "PB04" gives those records "PB04".
                    IList<ns_phongban> list = ses.CreateQuery("from ns_phongban")
                        .List<ns_phongban>();
                    if (list != null)
                        if (list.Count > 0)
                        {
                            List<ns_phongban> lst = list.ToList();
                            try
                            {
                                ses.BeginTransaction();
                                foreach (var item in lst)
                                {
                                    string sqlExp = "UPDATE ns_hosonhansu SET MaPhongBan = :ma WHERE PhongBanId = :id";
                                    int u = ses.CreateSQLQuery(sqlExp).AddEntity("ns_hosonhansu", typeof(ns_hosonhansu))
                                        .SetParameter("ma", item.Ma)
                                        .SetParameter("id", item.ID)
                                        .ExecuteUpdate();
                                }
                                ses.Transaction.Commit();
                                result = true;

                            }
                            catch (Exception)
                            {
                                ses.Transaction.Rollback();
                            }
                        }
                    return result;
                }
                catch
                {
                    return result;
                }
            }
        }

        /// <summary>
        /// Loads all rows and checks in memory for a record whose Ma and MaPhongBan both equal the
        /// arguments. The comparison is case-sensitive.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsExistNV(string maNV, string maPhongBan)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                ns_hosonhansu nv = Query.ToList().Where(x => x.Ma.Equals(maNV) && x.MaPhongBan.Equals(maPhongBan)).FirstOrDefault();
                if (nv != null)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Collects the Ma of every record in the company, keeping duplicates and nulls as stored.
        /// It returns an empty list when there are none.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<string> GetListID(string Contyid)
        {
            List<string> lst = new List<string>();
            using (var session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                IList<ns_hosonhansu> list = session.CreateQuery("from ns_hosonhansu u where u.CongTyId = :Contyid")
                    .SetParameter("Contyid", Contyid)
                    .List<ns_hosonhansu>();
                if (list.Count > 0)
                {
                    foreach (ns_hosonhansu obj in list.ToList())
                    {
                        lst.Add(obj.Ma);

                    }
                    return lst;
                }
                else
                {
                    return lst;
                }
            }
        }

        /// <summary>
        /// Returns the distinct SoSoBHXH values followed by the distinct MaSoBHXH values, read
        /// through Query twice. The session opened here is not used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<string> GetListMaSoBHXH()
        {
            List<string> lst = new List<string>();
            using (NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                List<string> lstMSBHXH = Query.Select(x => x.SoSoBHXH).ToList();

                if (lstMSBHXH != null)
                {
                    // Duplicates are removed within each column but not across them. For example,
                    // SoSoBHXH {"A","A",null} and MaSoBHXH {"A"} give ["A", null, "A"].
                    List<string> newLst = lstMSBHXH.Distinct().ToList();
                    lst.AddRange(newLst);
                }

                List<string> lstMSBHXH2 = Query.Select(x => x.MaSoBHXH).ToList();

                if (lstMSBHXH2 != null)
                {
                    List<string> newLst2 = lstMSBHXH2.Distinct().ToList();
                    lst.AddRange(newLst2);
                }

                if (lst.Count > 0)
                {
                    return lst;
                }
                else
                {
                    return new List<string>();
                }
            }
        }

        /// <summary>
        /// Runs one HQL delete per Ma inside a single transaction. An empty list commits nothing
        /// and returns true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool DeleteAllByMa(List<string> lstMa)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                using (ITransaction transaction = _mySession.BeginTransaction())
                {
                    try
                    {
                        foreach (string ma in lstMa)
                        {
                            _mySession.CreateQuery("DELETE FROM ns_hosonhansu WHERE Ma = :Ma")
                           .SetParameter("Ma", ma)
                           .ExecuteUpdate();
                        }

                        transaction.Commit();
                        return true;
                    }
                    catch (Exception)
                    {
                        transaction.Rollback();
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Moves the listed records, matched by Ma, to the department whose Ma is maPBNhan. It sets
        /// MaPhongBan and PhongBanId together so the two fields keep naming the same department.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ChuyenPhongBan(string maPBNhan, IList<string> lstMaNV, string tenPB)
        {
            using (var session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                using (ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        List<ns_phongban> ns_phongban = phongbanService.Get_ByMaPhongBan(maPBNhan);
                        if (ns_phongban == null || ns_phongban.Count == 0)
                        {
                            // The lookup happens before any update, so returning false here leaves
                            // the data unchanged.
                            return false;
                        }
                        ns_phongban phongban = ns_phongban.FirstOrDefault();
                        if (phongban == null)
                        {
                            return false;
                        }
                        foreach (string item in lstMaNV)
                        {
                            IQuery query = session.CreateQuery("UPDATE ns_hosonhansu SET MaPhongBan = :MaPBNhan, PhongBanId = :PhongBanid WHERE Ma = :Ma");
                            query.SetParameter("MaPBNhan", maPBNhan);
                            query.SetParameter("PhongBanid", phongban.ID);
                            query.SetParameter("Ma", item);
                            query.ExecuteUpdate();
                        }

                        transaction.Commit();
                        return true;
                    }
                    catch (Exception)
                    {
                        transaction.Rollback();
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Returns one page of the company's or department's records with DaNghiViec other than 1
        /// whose lower-cased HovaTen contains the search text. Results are ordered by ID.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<ns_hosonhansu> GetListPaging(string congTyID, ref int total, int pageIndex, int pageSize, string str_timkiem, string maPhongBan = "")
        {
            try
            {
                using (var session = NHibernateSession.SessionFactory.OpenStatelessSession())
                {
                    if (str_timkiem != null)
                    {
                        str_timkiem = str_timkiem.ToLower();
                    }

                    // Filters on company and status run in the database. The name search runs in
                    // memory after AsEnumerable, and records with a null HovaTen are always
                    // excluded.
                    int DaNghiViec = 1;

                    IEnumerable<ns_hosonhansu> list;
                    if (maPhongBan == null || string.IsNullOrEmpty(maPhongBan))
                    {
                        var query = Query;

                        list = query
                            .Where(u => u.CongTyId.Equals(congTyID) && u.DaNghiViec != DaNghiViec).AsEnumerable()
                            .Where(u => (u.HovaTen != null && u.HovaTen.ToLower().Contains(str_timkiem)));

                    }
                    else
                    {
                        var query = Query;

                        list = query
                            .Where(u => u.MaPhongBan == maPhongBan && u.DaNghiViec != DaNghiViec).AsEnumerable()
                            .Where(u => (u.HovaTen != null && u.HovaTen.ToLower().Contains(str_timkiem)));

                    }
                    if (list == null)
                    {
                        total = 0;
                        return null;
                    }

                    // total receives the number of pages, not rows. For example, 23 matches with
                    // pageSize 10 give 3. pageIndex starts at 0, so index 1 skips the first 10.
                    total = (int)Math.Ceiling(list.Count() / (double)pageSize);
                    // Count() and this paging line each enumerate the query. That runs the
                    // database query twice.
                    return list.OrderBy(x => x.ID).Skip(pageIndex * pageSize).Take(pageSize).ToList();
                }

            }
            catch
            {
                // A null str_timkiem makes Contains throw, so that case ends here with total 0 and
                // null.
                total = 0;
                return null;
            }
        }

        /// <summary>
        /// Reports whether another record of the company already has this SoSoBHXH. With maNV
        /// given, the record with that Ma is ignored, so re-saving a record does not flag itself.
        /// Errors return false, the same as "no duplicate".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CheckSoSoBHXH(string sosoBHXH, string maNV, string congTyID)
        {
            try
            {
                if (string.IsNullOrEmpty(maNV))
                {
                    return Query.Any(x =>
                    x.CongTyId.Equals(congTyID)
                    && x.SoSoBHXH.Equals(sosoBHXH));
                }

                return Query.Any(x =>
                  x.CongTyId.Equals(congTyID)
                  && x.SoSoBHXH.Equals(sosoBHXH)
                  && !maNV.Equals(x.Ma));
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Same duplicate check as CheckSoSoBHXH, applied to MaSoBHXH.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CheckMaSoBHXH(string MaSoBHXH, string maNV, string congTyID)
        {
            try
            {
                if (string.IsNullOrEmpty(maNV))
                {
                    return Query.Any(x =>
                    x.CongTyId.Equals(congTyID)
                    && x.MaSoBHXH.Equals(MaSoBHXH));
                }

                return Query.Any(x =>
                  x.CongTyId.Equals(congTyID)
                  && x.MaSoBHXH.Equals(MaSoBHXH)
                  && !maNV.Equals(x.Ma));
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Duplicate check on CMT that only counts records with no SoSoBHXH. A record holding an
        /// SoSoBHXH never clashes on CMT here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CheckCMND(string cmnd, string maNV, string congTyID)
        {
            try
            {
                if (string.IsNullOrEmpty(maNV))
                {
                    return Query.Any(x =>
                    x.CongTyId.Equals(congTyID)
                    && x.CMT.Equals(cmnd)
                    && (x.SoSoBHXH == null || x.SoSoBHXH == ""));
                }

                return Query.Any(x =>
                  x.CongTyId.Equals(congTyID)
                  && x.CMT.Equals(cmnd)
                  && (x.SoSoBHXH == null || x.SoSoBHXH == "")
                  && !maNV.Equals(x.Ma));
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// A null or empty company or SoSoBHXH returns null without querying. Errors also return
        /// null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ns_hosonhansu GetNSBySoSoBHXH(string congTyID, string sosoBHXH)
        {
            try
            {
                if (congTyID == null || congTyID.Length == 0)
                {
                    return null;
                }
                if (sosoBHXH == null || sosoBHXH.Length == 0)
                {
                    return null;
                }
                var query = Query;

                var hoso = query.Where(x => x.CongTyId.Equals(congTyID)
                && x.SoSoBHXH.Equals(sosoBHXH));
                return hoso.FirstOrDefault();
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Looks records up by CMT among only those with an empty or null SoSoBHXH, the same subset
        /// CheckCMND uses.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ns_hosonhansu GetNSByCMT(string congTyID, string CMT)
        {
            try
            {
                if (congTyID == null || congTyID.Length == 0)
                {
                    return null;
                }
                if (CMT == null || CMT.Length == 0)
                {
                    return null;
                }
                var query = Query;

                var hoso = query.Where(x => x.CongTyId.Equals(congTyID)
                && x.CMT.Equals(CMT)
                && (x.SoSoBHXH == "" || x.SoSoBHXH == null));

                return hoso.FirstOrDefault();
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Updates items with ID above 0 and inserts the rest, giving them a GUID Ma when it is
        /// blank. All items succeed or none do.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AddOrUpdate(List<ns_hosonhansu> listHS)
        {
            using (var session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                using (ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        foreach (var item in listHS)
                        {
                            if (item.ID > 0)
                            {
                                session.Update(item);
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(item.Ma))
                                    item.Ma = Guid.NewGuid().ToString();
                                session.Insert(item);
                            }
                        }
                        transaction.Commit();

                        return true;

                    }
                    catch (Exception)
                    {
                        transaction.Rollback();
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Chooses insert or update by whether Ma is blank, not by ID. For example, an item with ID
        /// 0 but Ma "X" goes to Update, and one with ID 9 and no Ma gets a GUID and is inserted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SaveOrUpdate(IList<ns_hosonhansu> list)
        {
            using (var session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                using (ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        foreach (ns_hosonhansu hosonhansu in list)
                        {
                            if (string.IsNullOrEmpty(hosonhansu.Ma))
                            {
                                hosonhansu.Ma = Guid.NewGuid().ToString();
                                session.Insert(hosonhansu);
                            }
                            else
                            {
                                session.Update(hosonhansu);
                            }
                        }
                        transaction.Commit();
                    }
                    catch (Exception)
                    {
                        transaction.Rollback();
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Returns records in the department ID with DaNghiViec 3. The read uses Query, not the
        /// session opened around it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<ns_hosonhansu> Get_ByIDPhongBanTS(int ID)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                var query = Query;

                return query.Where(u => u.PhongBanId == ID && u.DaNghiViec == 3).ToList();
            }
        }

        /// <summary>
        /// Returns every record of one MaPhongBan, whatever its DaNghiViec, as a list that may be
        /// empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<ns_hosonhansu> GetNSByMaPhongBan(string MaPhongBan)
        {
            var query = Query;

            return query.Where(x => x.MaPhongBan == MaPhongBan).ToList();
        }

        /// <summary>
        /// Returns records of one MaPhongBan with DaNghiViec 3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<ns_hosonhansu> Get_ByMaPhongBanTS(string MaPhongBan)
        {
            var query = Query;

            return query.Where(x => x.MaPhongBan == MaPhongBan && x.DaNghiViec == 3).ToList();
        }

        /// <summary>
        /// Replaces all of a company's departments, records and their family, salary and contract
        /// rows with the given lists, in one transaction.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AddHoSoNhanVien(string congTyId, List<ns_phongban> ns_Phongbans, List<ns_hosonhansu> ns_Hosonhansus, List<ns_hosonhansu_GiaDinh> ns_Hosonhansu_GiaDinhs, List<ns_hosonhansu_Luong> ns_Hosonhansu_Luongs, List<ns_hosonhansu_HDLD> ns_Hosonhansu_HDLDs)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                using (ITransaction transaction = _mySession.BeginTransaction())
                {
                    try
                    {
                        // An empty record list returns false before any delete runs, so existing
                        // data stays untouched.
                        if (!ns_Hosonhansus.Any())
                        {
                            return false;
                        }

                        // All five tables are cleared for the company before anything is inserted.
                        // Rows are then inserted as given, without filling Ma.
                        _mySession.CreateSQLQuery("DELETE FROM ns_phongban WHERE CongtyID = :congTyId")
                            .SetParameter("congTyId", congTyId)
                            .ExecuteUpdate();
                        _mySession.CreateSQLQuery("DELETE FROM ns_hosonhansu WHERE CongtyId = :congTyId")
                            .SetParameter("congTyId", congTyId)
                            .ExecuteUpdate();
                        _mySession.CreateSQLQuery("DELETE FROM ns_hosonhansu_GiaDinh WHERE CongTyId = :congTyId")
                            .SetParameter("congTyId", congTyId)
                            .ExecuteUpdate();
                        _mySession.CreateSQLQuery("DELETE FROM ns_hosonhansu_Luong WHERE CongTyId = :congTyId")
                            .SetParameter("congTyId", congTyId)
                            .ExecuteUpdate();
                        _mySession.CreateSQLQuery("DELETE FROM ns_hosonhansu_HDLD WHERE CongTyId = :congTyId")
                            .SetParameter("congTyId", congTyId)
                            .ExecuteUpdate();

                        // ns_Phongbans and ns_Hosonhansus are dereferenced directly, while the
                        // three child lists use ?. and may be null. A null ns_Phongbans throws,
                        // which rolls back the deletes and rethrows.
                        ns_Phongbans.ForEach(c =>
                        {
                            _mySession.Insert(c);
                        });

                        ns_Hosonhansus.ForEach(c =>
                        {
                            _mySession.Insert(c);
                        });

                        ns_Hosonhansu_GiaDinhs?.ForEach(c =>
                        {
                            _mySession.Insert(c);
                        });
                        ns_Hosonhansu_Luongs?.ForEach(c =>
                        {
                            _mySession.Insert(c);
                        });

                        ns_Hosonhansu_HDLDs?.ForEach(c =>
                        {
                            _mySession.Insert(c);
                        });
                        transaction.Commit();
                        return true;
                    }
                    catch (Exception)
                    {
                        transaction.Rollback();
                        // Unlike most write methods here, a failure is rethrown after rollback
                        // instead of being turned into false.
                        throw;
                    }
                }
            }
        }
        /// <summary>Detaches the given staff records from the service's session.</summary>
        public void UnbindSession(List<ns_hosonhansu> list)
        {
            foreach (ns_hosonhansu item in list)
            {
                NHibernateSession.Evict(item);
            }
        }
    }
}
