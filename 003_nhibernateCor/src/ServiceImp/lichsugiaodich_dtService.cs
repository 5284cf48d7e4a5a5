/*
 * Queries and updates lichsugiaodich_dt rows through NHibernate, mostly scoped to a CongTyId. Most
 * read methods open a short-lived session from NHibernateSession.SessionFactory, run HQL or native
 * SQL, and copy the result into a List, returning an empty list rather than null when nothing
 * matches. The search methods build their WHERE clause as a string from optional month, year,
 * state-code and SoHoSo inputs, and bind the SoHoSo pattern only when it appears in the text. The
 * update methods run native SQL or entity updates inside a transaction on their own session. They
 * differ in whether a failure is returned as false, swallowed or rethrown.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using NHibernate;

#endregion

namespace nhibernateCor.ServiceImp
{
    /// <summary>
    /// Most queries here filter on Record = 0. UpdateTrangThai, SeachRecordByKey and GetAll_ByIDRef
    /// do not, so they can see rows with any Record value.
    /// </summary>
    public class lichsugiaodich_dtService : nhibernateDa.BaseService<lichsugiaodich_dt, int>, Ilichsugiaodich_dtService
    {
        private ISession mySession;
        private IStatelessSession _statelessSession = null;
        public const string SendDocument = "SendDocument";

        public const string Sign = "Sign";

        public lichsugiaodich_dtService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath)
        {
        }

        /// <summary>
        /// Returns every Record = 0 row of the company, highest ID first. When nothing matches it
        /// returns a new empty list rather than null, and ToList turns NHibernate's IList into the
        /// List the signature needs.
        /// </summary>
        public List<lichsugiaodich_dt> Get_All_CongTyId(string Congtyid)
        {
            using (ISession _Session = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<lichsugiaodich_dt> lstobj = _Session.CreateQuery("FROM lichsugiaodich_dt WHERE CongTyId = (:Congtyid) and Record = 0  ORDER BY  ID DESC ").SetString("Congtyid", Congtyid).List<lichsugiaodich_dt>();

                if (lstobj.Count > 0)
                {
                    return lstobj.ToList<lichsugiaodich_dt>();
                }
                return new List<lichsugiaodich_dt>();
            }
        }

        /// <summary>
        /// Uses native SQL rather than HQL, so the text names table columns directly, and AddEntity
        /// maps each row back to lichsugiaodich_dt. It keeps rows whose MaTraVe is neither null nor
        /// empty and whose HoanThanhHT is still null; NOT (HoanThanhHT is not null) is the same
        /// test as HoanThanhHT IS NULL.
        /// </summary>
        public List<lichsugiaodich_dt> Get_All_MaTraVe(string Congtyid)
        {
            using (ISession _Session = NHibernateSession.SessionFactory.OpenSession())
            {
                string hql = "SELECT * FROM lichsugiaodich_dt WHERE CongTyId = (:Congtyid) AND Record = 0 AND NOT ( MaTraVe is null OR MaTraVe = '' ) " +
                             "AND NOT ( HoanThanhHT is not null) ORDER BY ID DESC";
                IList<lichsugiaodich_dt> lstList = _Session.CreateSQLQuery(hql).AddEntity(typeof(lichsugiaodich_dt))
                        .SetString("Congtyid", Congtyid)
                        .List<lichsugiaodich_dt>();
                if (lstList.Count > 0) return lstList.ToList();
                return new List<lichsugiaodich_dt>();
            }
        }

        /// <summary>
        /// When several rows share a SoHoSo, the descending order makes FirstOrDefault return the
        /// one with the highest ID. When none match it returns a newly constructed entity instead
        /// of null, so callers cannot detect a miss by testing for null.
        /// </summary>
        public lichsugiaodich_dt GetBySoHoSo(string sohoso)
        {
            using (ISession _Session = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<lichsugiaodich_dt> lstobj = _Session.CreateQuery("FROM lichsugiaodich_dt WHERE SoHoSo = (:so_ho_so) and Record = 0  ORDER BY  ID DESC").SetParameter("so_ho_so", sohoso).List<lichsugiaodich_dt>();

                if (lstobj.Count > 0)
                {
                    return lstobj.FirstOrDefault();
                }
                return new lichsugiaodich_dt();
            }
        }

        /// <summary>
        /// Matches on the month and year parts of TiepNhan through HQL's month() and year()
        /// functions. A month outside 1 to 12 therefore yields an empty list.
        /// </summary>
        public List<lichsugiaodich_dt> Get_Alls(string Congtyid, int month, int year)
        {
            using (ISession _Session = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<lichsugiaodich_dt> lstList1 = _Session.CreateQuery("from lichsugiaodich_dt  where CongTyId = (:Congtyid) and month(TiepNhan) = (:month) and year(TiepNhan) = (:year) and Record = 0 order by ID DESC").SetString("Congtyid", Congtyid).SetInt32("month", month).SetInt32("year", year).List<lichsugiaodich_dt>();

                if (lstList1.Count > 0)
                {
                    return lstList1.ToList<lichsugiaodich_dt>();
                }
                return new List<lichsugiaodich_dt>();
            }
        }

        /// <summary>
        /// Builds the WHERE fragment step by step. The counter check holds how many conditions are
        /// already in the fragment, and each new condition is preceded by " and " only when check
        /// is above zero. Here month and year are always applied, and trangThai may add one state
        /// filter.
        /// </summary>
        public List<lichsugiaodich_dt> SearchTrangThai(string Congtyid, int month,int year, string trangThai)
        {
            using (ISession _Session = NHibernateSession.SessionFactory.OpenSession())
            {
                string hql = "";
                int check = 0;
                if (check > 0) hql += " and ";
                // month and year are ints, so they are written into the query text as digits
                // rather than bound as parameters.
                hql += "month(TiepNhan) = " + month + "";
                check += 1;
                if (check > 0) hql += " and ";
                hql += "year(TiepNhan) = " + year + "";
                check += 1;
                // Null, empty, "00" and any code other than "01", "02" or "03" add no state
                // filter, so every row of that month comes back. "01" needs GuiGiayBaoPhi set with
                // HoanThanhGS and HoanThanhHT null. "02" also needs TTXuLy and both status ids
                // equal to 0. "03" instead needs at least one of those three equal to 1.
                if (!string.IsNullOrEmpty(trangThai))
                {
                    if (trangThai != "00")
                    {
                        if (trangThai == "01")
                        {
                            if (check > 0) hql += " and ";
                            hql += "GuiGiayBaoPhi is NOT NULL and HoanThanhGS is NULL and HoanThanhHT is NULL ";
                            check += 1;
                        }  
                        if (trangThai == "02")
                        {
                            if (check > 0) hql += " and ";
                            hql += "GuiGiayBaoPhi is NOT NULL and HoanThanhGS is NULL and HoanThanhHT is NULL and TTXuLy = 0 and TrangThaiGiayPhepId = 0 and TrangThaiGiayChungNhanId = 0 ";
                            check += 1;
                        }
                        if (trangThai == "03")
                        {
                            if (check > 0) hql += " and ";
                            hql += "GuiGiayBaoPhi is NOT NULL and HoanThanhGS is NULL and HoanThanhHT is NULL and (TTXuLy = 1 or TrangThaiGiayPhepId  = 1 or TrangThaiGiayChungNhanId = 1) ";
                            check += 1;
                        }
                    }
                }
                // The whole fragment gets a leading " and " so it can follow "Record = 0 " in the
                // fixed prefix. With no conditions hql stays empty and only the prefix applies.
                if (check > 0) hql = " and " + hql;
                hql = "from lichsugiaodich_dt Where CongTyId = :Congtyid and Record = 0 " + hql + " order by ID DESC";
                IList<lichsugiaodich_dt> lstobj = _Session.CreateQuery(hql).SetParameter("Congtyid", Congtyid).List<lichsugiaodich_dt>();
                if (lstobj.Count > 0)
                {
                    return lstobj.ToList<lichsugiaodich_dt>();
                }
                return new List<lichsugiaodich_dt>();
            }
        }
        
        /// <summary>
        /// Works like SearchTrangThai but matches SoHoSo as a substring instead of a state code.
        /// This query has no ORDER BY, so the database decides the row order.
        /// </summary>
        public List<lichsugiaodich_dt> Searchsohoso1(string Congtyid, int month,int year, string sohoso)
        {
            using (ISession _Session = NHibernateSession.SessionFactory.OpenSession())
            {
                string hql = "";
                int check = 0;
                if (check > 0) hql += " and ";
                hql += "month(TiepNhan) = " + month + "";
                check += 1;
                if (check > 0) hql += " and ";
                hql += "year(TiepNhan) = " + year + "";
                check += 1;
                if (!string.IsNullOrEmpty(sohoso))
                {
                    if (check > 0) hql += " and ";
                    hql += "SoHoSo like :sohoso";
                    check += 1;
                }
                if (check > 0) hql = " and " + hql;
                hql = "from lichsugiaodich_dt Where CongTyId = :Congtyid and Record = 0 " + hql;
                IQuery q = _Session.CreateQuery(hql).SetParameter("Congtyid", Congtyid);
                // The :sohoso placeholder and its binding are guarded by the same IsNullOrEmpty
                // test and must stay in step. The value is wrapped in % on both sides, so "12"
                // matches any SoHoSo that contains 12.
                if (!string.IsNullOrEmpty(sohoso)) q.SetParameter("sohoso", "%" + sohoso + "%");
                IList<lichsugiaodich_dt> lstobj = q.List<lichsugiaodich_dt>();
                if (lstobj.Count > 0)
                {
                    return lstobj.ToList<lichsugiaodich_dt>();
                }
                return new List<lichsugiaodich_dt>();
            }
        }

        /// <summary>
        /// Combines all filters, each of them optional; month 0 and year 0 skip the date parts. For
        /// example, month 0, year 0, trangThai "00" and sohoso "12" leave a single condition,
        /// giving "... Record = 0  and SoHoSo like :sohoso order by ID DESC" with :sohoso bound to
        /// "%12%".
        /// </summary>
        public List<lichsugiaodich_dt> SearchALL(string Congtyid, int month,int year,string trangThai, string sohoso)
        {
            using (ISession _Session = NHibernateSession.SessionFactory.OpenSession())
            {
                string hql = "";
                int check = 0;
                if (month != 0)
                {
                    if (check > 0) hql += " and ";
                    hql += "month(TiepNhan) = " + month + "";
                    check += 1;
                }
                if (year != 0)
                {
                    if (check > 0) hql += " and ";
                    hql += "year(TiepNhan) = " + year + "";
                    check += 1;
                }
                if (!string.IsNullOrEmpty(trangThai))
                {
                    if (trangThai != "00")
                    {
                        if (trangThai == "01")
                        {
                            if (check > 0) hql += " and ";
                            hql += "GuiGiayBaoPhi is NOT NULL and HoanThanhGS is NULL and HoanThanhHT is NULL ";
                            check += 1;
                        }
                        if (trangThai == "02")
                        {
                            if (check > 0) hql += " and ";
                            hql += "GuiGiayBaoPhi is NOT NULL and HoanThanhGS is NULL and HoanThanhHT is NULL and TTXuLy = 0 and TrangThaiGiayPhepId = 0 and TrangThaiGiayChungNhanId = 0 ";
                            check += 1;
                        }
                        if (trangThai == "03")
                        {
                            if (check > 0) hql += " and ";
                            hql += "GuiGiayBaoPhi is NOT NULL and HoanThanhGS is NULL and HoanThanhHT is NULL and (TTXuLy = 1 or TrangThaiGiayPhepId  = 1 or TrangThaiGiayChungNhanId = 1) ";
                            check += 1;
                        }
                    }
                }
                if (!string.IsNullOrEmpty(sohoso))
                {
                    if (check > 0) hql += " and ";
                    hql += "SoHoSo like :sohoso";
                    check += 1;
                }
                if (check > 0) hql = " and " + hql;
                hql = "from lichsugiaodich_dt Where CongTyId = :Congtyid and Record = 0 " + hql + " order by ID DESC";
                IQuery q = _Session.CreateQuery(hql).SetParameter("Congtyid", Congtyid);
                if (!string.IsNullOrEmpty(sohoso)) q.SetParameter("sohoso", "%" + sohoso + "%");
                IList<lichsugiaodich_dt> lstobj = q.List<lichsugiaodich_dt>();
                if (lstobj.Count > 0)
                {
                    return lstobj.ToList<lichsugiaodich_dt>();
                }
                return new List<lichsugiaodich_dt>();
            }
        }
        /// <summary>
        /// Applies the state and SoHoSo filters with no date limit and no ordering. With both
        /// inputs empty it returns every Record = 0 row of the company.
        /// </summary>
        public List<lichsugiaodich_dt> Searchtrangthai_sohoso(string Congtyid, string trangThai,string sohoso)
        {
            using (ISession _Session = NHibernateSession.SessionFactory.OpenSession())
            {
                string hql = "";
                int check = 0;
                if (!string.IsNullOrEmpty(trangThai))
                {
                    if (trangThai != "00")
                    {
                        if (trangThai == "01")
                        {
                            if (check > 0) hql += " and ";
                            hql += "GuiGiayBaoPhi is NOT NULL and HoanThanhGS is NULL and HoanThanhHT is NULL ";
                            check += 1;
                        }
                        if (trangThai == "02")
                        {
                            if (check > 0) hql += " and ";
                            hql += "GuiGiayBaoPhi is NOT NULL and HoanThanhGS is NULL and HoanThanhHT is NULL and TTXuLy = 0 and TrangThaiGiayPhepId = 0 and TrangThaiGiayChungNhanId = 0 ";
                            check += 1;
                        }
                        if (trangThai == "03")
                        {
                            if (check > 0) hql += " and ";
                            hql += "GuiGiayBaoPhi is NOT NULL and HoanThanhGS is NULL and HoanThanhHT is NULL and (TTXuLy = 1 or TrangThaiGiayPhepId  = 1 or TrangThaiGiayChungNhanId = 1) ";
                            check += 1;
                        }
                    }
                }
                if (!string.IsNullOrEmpty(sohoso))
                {
                    if (check > 0) hql += " and ";
                    hql += "SoHoSo like :sohoso";
                    check += 1;
                }
                if (check > 0) hql = " and " + hql;
                hql = "from lichsugiaodich_dt Where CongTyId = :Congtyid and Record = 0 " + hql;
                IQuery q = _Session.CreateQuery(hql).SetParameter("Congtyid", Congtyid);
                if (!string.IsNullOrEmpty(sohoso)) q.SetParameter("sohoso", "%" + sohoso + "%");
                IList<lichsugiaodich_dt> lstobj = q.List<lichsugiaodich_dt>();
                if (lstobj.Count > 0)
                {
                    return lstobj.ToList<lichsugiaodich_dt>();
                }
                return new List<lichsugiaodich_dt>();
            }
        }

        /// <summary>
        /// Matches SoHoSo as a substring only. A null or empty sohoso adds no condition, so all
        /// Record = 0 rows of the company come back, unordered.
        /// </summary>
        public List<lichsugiaodich_dt> SearchSoHoSo(string Congtyid, string sohoso)
        {
            using (ISession _Session = NHibernateSession.SessionFactory.OpenSession())
            {
                string hql = "";
                int check = 0;
                if (!string.IsNullOrEmpty(sohoso))
                {
                    if (check > 0) hql += " and ";
                    hql += "SoHoSo like :sohoso";
                    check += 1;
                }
                if (check > 0) hql = " and " + hql;
                hql = "from lichsugiaodich_dt Where CongTyId = :Congtyid and Record = 0 " + hql;
                IQuery q = _Session.CreateQuery(hql).SetParameter("Congtyid", Congtyid);
                if (!string.IsNullOrEmpty(sohoso)) q.SetParameter("sohoso", "%" + sohoso + "%");
                IList<lichsugiaodich_dt> lstobj = q.List<lichsugiaodich_dt>();
                if (lstobj.Count > 0)
                {
                    return lstobj.ToList<lichsugiaodich_dt>();
                }
                return new List<lichsugiaodich_dt>();
            }
        }

        /// <summary>
        /// Applies the state filter alone, with the same code rules as SearchTrangThai, and orders
        /// results by ID descending.
        /// </summary>
        public List<lichsugiaodich_dt> Searchtrangthai1(string Congtyid, string trangThai)
        {
            using (ISession _Session = NHibernateSession.SessionFactory.OpenSession())
            {
                string hql = "";
                int check = 0;
        
                if (!string.IsNullOrEmpty(trangThai))
                {
                    if (trangThai != "00")
                    {
                        if (trangThai == "01")
                        {
                            if (check > 0) hql += " and ";
                            hql += "GuiGiayBaoPhi is NOT NULL and HoanThanhGS is NULL and HoanThanhHT is NULL ";
                            check += 1;
                        }
                        if (trangThai == "02")
                        {
                            if (check > 0) hql += " and ";
                            hql += "GuiGiayBaoPhi is NOT NULL and HoanThanhGS is NULL and HoanThanhHT is NULL and TTXuLy = 0 and TrangThaiGiayPhepId = 0 and TrangThaiGiayChungNhanId = 0 ";
                            check += 1;
                        }
                        if (trangThai == "03")
                        {
                            if (check > 0) hql += " and ";
                            hql += "GuiGiayBaoPhi is NOT NULL and HoanThanhGS is NULL and HoanThanhHT is NULL and (TTXuLy = 1 or TrangThaiGiayPhepId  = 1 or TrangThaiGiayChungNhanId = 1) ";
                            check += 1;
                        }
                    }
                }
                if (check > 0) hql = " and " + hql;
                hql = "from lichsugiaodich_dt Where CongTyId = :Congtyid and Record = 0 " + hql + " order by ID DESC";
                IList<lichsugiaodich_dt> lstobj = _Session.CreateQuery(hql).SetParameter("Congtyid", Congtyid).List<lichsugiaodich_dt>();
                if (lstobj.Count > 0)
                {
                    return lstobj.ToList<lichsugiaodich_dt>();
                }
                return new List<lichsugiaodich_dt>();
            }
        }

        /// <summary>
        /// Each item goes through Save and then CommitChanges, which come from the base service;
        /// the session opened here is only flushed. The method returns true whenever no exception
        /// is thrown, and an exception from Save or CommitChanges propagates to the caller.
        /// </summary>
        public bool Add(IEnumerable<lichsugiaodich_dt> list)
        {
            using (ISession _Session = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (lichsugiaodich_dt dt in list)
                {
                    Save(dt);
                }
                CommitChanges();
                _Session.Flush();
            }
            return true;
        }

        /// <summary>
        /// Applies each TransactionVN as a native SQL update inside one transaction. Rows are
        /// matched by SoHoSo, by MaTraVe equal to amnd_prev and by CheckNull; they then get
        /// MaLoiBuoc1 and MoTaBuoc1, and MayChu is set to null. Any exception rolls back every
        /// update made so far and returns false.
        /// </summary>
        public bool UpdateTrangThai(IEnumerable<TransactionVN> list)
        {
            using (ISession _Session = NHibernateSession.SessionFactory.OpenSession())
            {
                try
                {
                    _Session.BeginTransaction();
                    int Checknull = 0;
                    foreach (TransactionVN dt in list)
                    {
                        // The flag is 1 when the item carries a ma_loi and 0 otherwise. An item
                        // with an error code therefore only touches rows whose CheckNull column is
                        // 1, and an item without one only touches rows at 0.
                        if (dt.ma_loi != null)
                        {
                            Checknull = 1;
                        }
                        string query =
                            "Update lichsugiaodich_dt set MaLoiBuoc1 = :ma_loi, MoTaBuoc1 = :ten_loi , MayChu=null where SoHoSo = :so_ho_so AND MaTraVe = :amnd_prev And CheckNull = :CheckNull";
                         var updateCategoryArticlesCount = _Session.CreateSQLQuery(query)
                                .SetParameter("ma_loi", dt.ma_loi)
                                .SetParameter("ten_loi", dt.ten_loi)
                                .SetParameter("so_ho_so", dt.so_ho_so)
                                .SetParameter("amnd_prev", dt.amnd_prev)
                                .SetParameter("CheckNull", Checknull)
                                 .ExecuteUpdate();
                        // Resetting the flag keeps it from leaking into the next item. Without
                        // this, after one item with a ma_loi every later item would match
                        // CheckNull = 1.
                        Checknull = 0;
                    }
                    _Session.Transaction.Commit();
                    _Session.Flush();
                    return true;

                }
                catch (Exception ex)
                {
                    _Session.Transaction.Rollback();
                    return false;
                }
               
            }
        }


        /// <summary>
        /// Loads every Record = 0 row, whatever its current company, and writes the given congtyId
        /// into each one through Update inside one transaction.
        /// </summary>
        public void UpdateCongtyId(string congtyId)
        {
            using (ISession _Session = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<lichsugiaodich_dt> listTransactionVn = _Session.CreateQuery("FROM lichsugiaodich_dt where Record = 0").List<lichsugiaodich_dt>();
                if (listTransactionVn.Count > 0)
                {
                    var tranvertionvnupDt = listTransactionVn.ToList<lichsugiaodich_dt>();
                    _Session.Transaction.Begin();
                    try
                    {
                        foreach (lichsugiaodich_dt dt in tranvertionvnupDt)
                        {
                            dt.CongTyId = congtyId;
                            _Session.Update(dt);
                        }
                        _Session.Transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        // On failure the transaction is rolled back and Clear detaches the loaded
                        // entities, so the later Flush does not write their changed CongTyId. The
                        // exception is not passed on, so the caller gets no sign of the failure.
                        _Session.Transaction.Rollback();
                        _Session.Clear();
                    }
                    _Session.Flush();
                }
            }
        }
        /// <summary>
        /// Sets the MaLoiBuoc2 to MaLoiBuoc4 and MoTaBuoc2 to MoTaBuoc4 columns on every row with
        /// dt's MaTraVe whose HoanThanhHT is null and Record is 0. dt's ID is not used, so several
        /// rows can change at once.
        /// </summary>
        public void UpdateByMaTraVe(lichsugiaodich_dt dt)
        {
            using (ISession _Session = NHibernateSession.SessionFactory.OpenSession())
            {
                try
                {
                    _Session.BeginTransaction();

                    // The CheckNull column receives dt.HoanThanhHS; this is the column
                    // UpdateTrangThai compares its ma_loi flag against.
                    var query = _Session.CreateSQLQuery("Update lichsugiaodich_dt set MaLoiBuoc2 =:MaLoiBuoc2, MoTaBuoc2 = :MoTaBuoc2, MaLoiBuoc3 = :MaLoiBuoc3, MoTaBuoc3 = :MoTaBuoc3, MaLoiBuoc4 = :MaLoiBuoc4, MoTaBuoc4 = :MoTaBuoc4, CheckNull = :CheckNull Where MaTraVe = :amnd_prev AND HoanThanhHT IS null AND Record = 0")
                            .SetParameter("MaLoiBuoc2", dt.MaLoiBuoc2)
                            .SetParameter("MoTaBuoc2", dt.MoTaBuoc2)
                            .SetParameter("MaLoiBuoc3", dt.MaLoiBuoc3)
                            .SetParameter("MoTaBuoc3", dt.MoTaBuoc3)
                            .SetParameter("MaLoiBuoc4", dt.MaLoiBuoc4)
                            .SetParameter("MoTaBuoc4", dt.MoTaBuoc4)
                            .SetParameter("CheckNull", dt.HoanThanhHS)
                            .SetParameter("amnd_prev", dt.MaTraVe)
                            .ExecuteUpdate();
                    _Session.Transaction.Commit();
                }
                catch (Exception ex)
                {
                    // After the rollback the exception is rethrown, so unlike UpdateTrangThai this
                    // method lets failures reach the caller.
                    _Session.Transaction.Rollback();
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Shortens every stored DuongDan to its last three backslash-separated parts. The
        /// stateless session does not track the loaded rows, so changes reach the database only
        /// through the explicit SQL updates. Returns false when loading or updating fails, and true
        /// when there are no rows to change.
        /// </summary>
        public bool updateDuongDan()
        {
            using (IStatelessSession session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                
                bool result = false;
                try
                {
                    IList<lichsugiaodich_dt> lstObj = session.CreateQuery("from lichsugiaodich_dt where  Record = 0").List<lichsugiaodich_dt>();
                    if (lstObj.Count > 0)
                    {
                        try
                        {
                            session.BeginTransaction();
                            var listlichsugiaodich_dt = lstObj.ToList<lichsugiaodich_dt>();

                            foreach (lichsugiaodich_dt lichsugiaodichDt in listlichsugiaodich_dt)
                            {
                                if (lichsugiaodichDt.DuongDan != null)
                                {
                                    var sss = lichsugiaodichDt.DuongDan;
                                    var id = lichsugiaodichDt.ID;
                                    // For example, "x\a\b\c\d" splits into five parts, and with lt
                                    // at 5 the value becomes "b\c\d". A value with three or fewer
                                    // parts is left alone, so a second run changes nothing.
                                    string[] arr = sss.Split('\\');
                                    int lt = arr.Count();
                                    if (lt > 3)
                                    {
                                        sss = arr[lt - 3] + "\\" + arr[lt - 2] + "\\" + arr[lt - 1];
                                        var hql = "Update lichsugiaodich_dt set DuongDan = :duongdan where id = :id";
                                       var query = session.CreateSQLQuery(hql)
                                     .SetParameter("duongdan", sss)
                                     .SetParameter("id", id)
                                     .ExecuteUpdate();
                                    }
                                }                             
                            }
                            session.Transaction.Commit();
                            result = true;
                        }
                        catch (Exception e)
                        {
                            // The rollback undoes every row updated in this run, and result stays
                            // false.
                            session.Transaction.Rollback();
                        }
                    }
                    else
                    {
                        result = true;
                    }
                }
                catch (Exception ex)
                {

                }
                // If the initial load throws, the outer catch swallows the exception and leaves
                // result false.
                return result;
            }
        }

        /// <summary>
        /// Pages through the company's rows, optionally matching keySearch case-insensitively as a
        /// substring of SoHoSo or CT3. AsEnumerable makes the filtering, grouping and paging run in
        /// memory over everything Query yields. total is set to the number of pages, not rows, and
        /// pageIndex is zero-based.
        /// </summary>
        public List<lichsugiaodich_dt> SeachRecordByKey(string idCongTy, string keySearch, ref int total, int pageIndex, int pageSize)
        {
            try
            {
                using (IStatelessSession session = NHibernateSession.SessionFactory.OpenStatelessSession())
                {
                    IEnumerable<lichsugiaodich_dt> query;
                    if (keySearch != null)
                    {
                        keySearch = keySearch.ToLower();
                        // A row with a null CongTyId, or a null SoHoSo or CT3 that gets checked,
                        // makes Equals or ToLower throw. The outer catch turns that exception into
                        // total 0 and a null result.
                        query = Query.AsEnumerable().Where(u => u.CongTyId.Equals(idCongTy) && (u.SoHoSo.ToLower().Contains(keySearch) || u.CT3.ToLower().Contains(keySearch))).Select(u => u);
                    }
                    else
                    {
                        query = Query.AsEnumerable().Where(u => u.CongTyId.Equals(idCongTy)).Select(u => u);
                    }
                    if (query == null)
                    {
                        total = 0;
                        return null;
                    }
                    // Keeps one row per IdRef, the first one met in Query's order, before counting
                    // and paging.
                    query = query.GroupBy(c => c.IdRef).Select(c => c.FirstOrDefault());
                    // For example, 25 remaining rows with pageSize 10 give Math.Ceiling(2.5) = 3
                    // pages, and pageIndex 2 skips 20 rows and returns the last 5.
                    total = (int)Math.Ceiling((double)query.Count() / pageSize);
                    return query.OrderBy(u => u.ID).Skip(pageIndex * pageSize).Take(pageSize).ToList<lichsugiaodich_dt>();
                }
                           

            }
            catch (Exception ex)
            {
                // Any failure yields total 0 and a null list instead of an exception, so callers
                // must handle a null result as well as an empty one.
                total = 0;
                return null;
            }


        }
        /// <summary>
        /// Returns every row with the given IdRef, whatever its Record value. SeachRecordByKey
        /// keeps only one of these rows per IdRef.
        /// </summary>
        public IList<lichsugiaodich_dt> GetAll_ByIDRef(int idref)
        {
            return Query.Where(x => x.IdRef == idref).ToList();
        }
    }
}
