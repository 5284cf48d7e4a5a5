/*
 * Reads and updates lichsugiaodichHN_dt rows through NHibernate, with each method opening its own
 * session from NHibernateSession.SessionFactory. The read methods and the list Add/Update methods
 * use a regular session kept in _mySession and finish writes with the base class CommitChanges
 * followed by Flush. The path and status updates use stateless sessions with their own
 * transactions and report failure as false or an empty string instead of throwing. UpdateTrangThai
 * writes reply codes and SenderNotification into rows, and getTimeLastUpdate later reads the
 * newest such row to get its CT7 value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using NHibernate;
using NHibernate.Type;

namespace nhibernateCor.ServiceImp
{
    public class lichsugiaodichHN_dtService : nhibernateDa.BaseService<lichsugiaodichHN_dt, int>, IlichsugiaodichHN_dtService
    {
        /// <summary>
        /// Holds the session most recently opened by a method of this instance; the using block
        /// disposes that same session, so the field refers to a closed session once the method
        /// returns.
        /// </summary>
        private ISession _mySession;
        public const string SendDocument = "SendDocument";
        public const string Sign = "Sign";
        private string lydomotcuatuchoi;
        public lichsugiaodichHN_dtService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath) 
        {
            lydomotcuatuchoi = "";
        }
        public string GetConnectString()
        {
            // A session is opened only to reach its ADO.NET connection and read the connection
            // string; it is disposed when the method returns.
            using (ISession session = _mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                return _mySession.Connection.ConnectionString;
            }
        }

        public List<lichsugiaodichHN_dt> Get(int month, int year)
        {
            using (ISession session = _mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Month and Year are applied to CT7, so a row matches only when both parts equal
                // the arguments; month 3 returns only rows whose CT7 falls in March of the given
                // year.
                var list = _mySession.CreateQuery("SELECT dt FROM lichsugiaodichHN_dt as dt where Month(dt.CT7) = :month and Year(dt.CT7) = :year").SetInt32("month", month).SetInt32("year", year).List<lichsugiaodichHN_dt>();
                // Copying into a List when rows exist and returning a new empty list otherwise
                // means callers never receive null.
                if (list.Count > 0)
                {
                    return list.ToList();
                }
                return new List<lichsugiaodichHN_dt>();
            }
        }

        public List<lichsugiaodichHN_dt> Get_Alls(string Congtyid, int month, int year)
        {
            using (ISession session = _mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Same month and year filter as Get, with an exact CongTyId match added; the
                // company id is bound as a string.
                var list = _mySession.CreateQuery("SELECT dt FROM lichsugiaodichHN_dt as dt WHERE dt.CongTyId = :congtyid_id and Month(dt.CT7) = :month and Year(dt.CT7) = :year").SetString("congtyid_id", Congtyid).SetInt32("month", month).SetInt32("year", year).List<lichsugiaodichHN_dt>();
                if (list.Count > 0)
                {
                    return list.ToList();
                }
                return new List<lichsugiaodichHN_dt>();
            }
        }
        /// <summary>
        /// Saves every item in one session before committing, so an empty sequence saves nothing
        /// but still commits and returns true. The method returns true whenever no exception
        /// escapes, and any exception reaches the caller.
        /// </summary>
        public bool Add(IEnumerable<lichsugiaodichHN_dt> list)
        {
            using (ISession session = _mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var ls in list)
                {
                    _mySession.Save(ls);
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }

        /// <summary>
        /// Same flow as Add, using Update instead of Save, so each item must already exist in the
        /// table.
        /// </summary>
        public bool Update(IEnumerable<lichsugiaodichHN_dt> list)
        {
            using (ISession session = _mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var ls in list)
                {
                    _mySession.Update(ls);
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
        /// <summary>
        /// cập nhật congtyid vào lịch sử giao dịch
        /// </summary>
        /// <param name="congtyId"></param>
        public void UpdateCongtyId(string congtyId)
        {
            using (ISession session = _mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // coalesce turns a null CongTyId into an empty string, so this selects rows whose
                // company id is null or empty and no others.
                var list = _mySession.CreateQuery("SELECT dt FROM lichsugiaodichHN_dt as dt where coalesce(dt.CongTyId, '') = '' ").List<lichsugiaodichHN_dt>();
                if (list.Count > 0)
                {
                    var _lichsugiaodichHN_dt = list.ToList();
                    // All rows get the same company id inside one transaction, so a failure
                    // partway leaves none of them changed.
                    _mySession.Transaction.Begin();
                    try
                    {
                        foreach (var ls in _lichsugiaodichHN_dt)
                        {
                            ls.CongTyId = congtyId;
                            _mySession.Update(ls);
                        }
                        _mySession.Transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        // After a rollback, Clear detaches the modified entities so the Flush
                        // below has no pending changes to write. The exception is not rethrown, so
                        // the method returns normally either way.
                        _mySession.Transaction.Rollback();
                        _mySession.Clear();
                    }
                    _mySession.Flush();
                }
            }
        }
        /// <summary>
        /// cập nhật đường dẫn lưu file hẹn giờ
        /// </summary>
        /// <returns></returns>
        public bool updateDuongDan()
        {
            // Shortens each stored DuongDan to its last three backslash-separated parts, so a
            // value of C:\a\b\c\file.pdf splits into five parts and becomes b\c\file.pdf.
            using (var session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                bool b = false;
                try
                {
                    var list = session.CreateQuery("SELECT dt FROM lichsugiaodichHN_dt as dt where coalesce(dt.DuongDan, '') <> '' ").List<lichsugiaodichHN_dt>();
                    if (list.Count > 0)
                    {
                        try
                        {
                            session.BeginTransaction();
                            var _lichsugiaodichHN_dt = list.ToList();
                            foreach (var ls in _lichsugiaodichHN_dt)
                            {
                                if (ls.DuongDan != null)
                                {
                                    string path = ls.DuongDan;
                                    int id = ls.ID;
                                    string[] arrpath = path.Split('\\');
                                    int leng = arrpath.Count();
                                    // Paths with three parts or fewer are left unchanged. A second
                                    // run therefore skips values that were already shortened.
                                    if (leng > 3)
                                    {
                                        path = arrpath[leng - 3] + "\\" + arrpath[leng - 2] + "\\" + arrpath[leng - 1];
                                        //update
                                        string _sql = "update lichsugiaodichHN_dt set DuongDan = :duongdan where ID = :id";
                                        // Each row is written with a native SQL update keyed by
                                        // ID, because a stateless session does not track changes
                                        // to loaded objects.
                                        int _update = session.CreateSQLQuery(_sql).SetParameter("duongdan", path).SetParameter("id", id).ExecuteUpdate();
                                    }
                                }
                            }
                            session.Transaction.Commit();
                            // The result is true after a successful commit or when no row has a
                            // path, and false if the update loop throws and is rolled back or the
                            // initial query throws.
                            b = true;
                        }
                        catch (Exception ex)
                        {
                            session.Transaction.Rollback();
                        }
                    }
                    else
                        b = true;
                }
                catch (Exception ex) { }
                return b;
            } 
        }
        /// <summary>
        /// lấy thời gian lần cập nhật trạng thái gần nhất, méesag dã trả lời xong
        /// </summary>
        /// <returns></returns>
        public string getTimeLastUpdate()
        {
            using (var session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                string time = string.Empty;
                try
                {
                    // Only rows whose SenderNotification is non-empty count. Sorting by ID
                    // descending makes the first row the one with the highest ID.
                    var list = session.CreateQuery("SELECT dt FROM lichsugiaodichHN_dt as dt where coalesce(dt.SenderNotification, '') <> :senNotifacation Order by ID desc")
                        .SetParameter("senNotifacation", "")
                        .List<lichsugiaodichHN_dt>();
                    if (list.Count > 0)
                    {
                        var _lichsugiaodichHN_dt = new lichsugiaodichHN_dt();
                        _lichsugiaodichHN_dt = list.ToList().FirstOrDefault();
                        // The highest-ID row's CT7 is returned. The result is an empty string when
                        // no row matches or when the query throws.
                        time = _lichsugiaodichHN_dt.CT7;
                    }
                    return time;
                }
                catch (Exception esx) { return time; }
            }
        }
        /// <summary>
        /// cập nhật trạng thái sau tra lời
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public bool UpdateTrangThai(IEnumerable<TransactionHNInfo> list)
        {
            // All updates share one transaction, so a single failing statement rolls back every
            // row updated in the call and the method returns false.
            using (IStatelessSession session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                using (ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        session.BeginTransaction();
                        foreach (var ls in list)
                        {
                            // The value of i is matched against DaLayDuLieuBHXH rather than
                            // written. For example, ma_loi "0" gives 0, ma_loi "5" gives 1, and
                            // ma_loi null with a non-empty ten_loi gives 1, so only rows whose
                            // DaLayDuLieuBHXH equals that value are updated.
                            int i = 0;
                            //trường hợp lỗi ="" ( lỗi biz: hợp lệ, k có lỗi )
                            if (ls.ma_loi == null && ls.ten_loi != null && !string.IsNullOrEmpty(ls.ten_loi))
                            {
                                i = 1;
                            }
                            if (ls.ma_loi != null && !string.IsNullOrEmpty(ls.ma_loi) && ls.ma_loi != "0")
                            {
                                i = 1;
                            }
                            // mes_hn_id is bound to both MesgID and TransmessIDHN, so only rows
                            // where both columns hold that id are updated. SenderNotification
                            // takes the replying id too; getTimeLastUpdate reads the rows it fills.
                            int kq = session.CreateSQLQuery("update lichsugiaodichHN_dt set Code = :code, ErrorDis = :ErrorDis, SenderNotification = :senderNoti where MesgID = :mesgId and TransmessIDHN = :tranmessidhn and DaLayDuLieuBHXH = :dalaydulieubhxh")
                                .SetParameter("code", ls.ma_loi).SetParameter("ErrorDis", ls.ten_loi)
                                .SetParameter("senderNoti", ls.mes_hn_id)
                                .SetParameter("mesgId", ls.mes_hn_id)
                                .SetParameter("tranmessidhn", ls.mes_hn_id)
                                .SetParameter("dalaydulieubhxh", i)
                                .ExecuteUpdate();
                        }
                        session.Transaction.Commit();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        session.Transaction.Rollback();
                        return false;
                    }
                }
            }
        }
        /// <summary>
        /// get lich sử giao dịch theo congtyid
        /// </summary>
        /// <param name="Congtyid"></param>
        /// <returns></returns>
        public List<lichsugiaodichHN_dt> Get_Alls_History_Congtyid(string Congtyid)
        {
            // Returns every row for the company with the highest ID first, or a new empty list
            // when there are none.
            using (ISession session = _mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                string sql = "SELECT dt FROM lichsugiaodichHN_dt as dt WHERE dt.CongTyId = :congtyid_id Order By ID Desc";
                var list = _mySession.CreateQuery(sql).SetString("congtyid_id", Congtyid).List<lichsugiaodichHN_dt>();
                if (list.Count > 0)
                {
                    return list.ToList();
                }
                return new List<lichsugiaodichHN_dt>();
            }
        }
        /// <summary>
        /// Kiểm tra sau khi kết nối gửi thành công chưa lấy được callbackid trả về (mất kết nối nửa chừng)
        /// </summary>
        /// <param name="TranmessID"></param>
        /// <returns></returns>
        public lichsugiaodichHN_dt History_NotGet_BHXH(string TranmessID)
        {
            using (ISession session = _mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Matches rows for the given TransmessIDHN that were sent
                // (DaLaTransMessIDSendStatus = 1), have DaLayDuLieuBHXH = 0, and have a null or
                // empty CallBackId.
                string sql = "SELECT dt FROM lichsugiaodichHN_dt as dt WHERE dt.TransmessIDHN = :ID_ref and DaLayDuLieuBHXH = 0 and (CallBackId is NULL OR CallBackId = '' ) and DaLaTransMessIDSendStatus = 1";
                var list = _mySession.CreateQuery(sql).SetString("ID_ref", TranmessID).List<lichsugiaodichHN_dt>();
                if (list.Count > 0)
                {
                    return list[0];
                }
                // When nothing matches, a new unsaved instance is returned instead of null, so
                // callers must inspect its fields to tell that no row was found.
                return new lichsugiaodichHN_dt();
            }
        }
        /// <summary>
        /// update đường dẫn file hẹn giờ và Trạng thái trả lời mot cua
        /// </summary>
        /// <param name="lichsugiaodich"></param>
        /// <returns></returns>
        public bool updateDuongDanGiayHen(lichsugiaodichHN_dt lichsugiaodich)
        {
            // The outer catch covers failures while opening the session or beginning the
            // transaction. The inner catch rolls back a failed update, and both return false.
            try
            {
                using (var session = NHibernateSession.SessionFactory.OpenStatelessSession())
                {
                    using (var transaction = session.BeginTransaction())
                    {
                        try
                        {
                            // This HQL bulk update copies six fields from the argument onto every
                            // row matching its TransmessIDHN and DaLayDuLieuBHXH; the argument's
                            // own ID is not used.
                            string sql = "update lichsugiaodichHN_dt set SoBienBan = :SoBienBan, TrangThaiBHXHHN = :DaTraLoiBHXHHN, LyDoBHXHHNTuChoi = :LyDoTraLoi, TrangThaiMotCua = :DaTraLoiMotCua, LyDoMotCuaTuChoi = :LyDoMotCuaTuChoi, DuongDanGiayHen = :DuongDanGiayHen where TransmessIDHN = :TransmessIDHN and DaLayDuLieuBHXH = :DaLayDuLieuBHXH";
                            IQuery query = session.CreateQuery(sql);
                            query.SetParameter("SoBienBan", lichsugiaodich.SoBienBan);
                            query.SetParameter("DaTraLoiBHXHHN", lichsugiaodich.TrangThaiBHXHHN);
                            query.SetParameter("LyDoTraLoi", lichsugiaodich.LyDoBHXHHNTuChoi);
                            query.SetParameter("DaTraLoiMotCua", lichsugiaodich.TrangThaiMotCua);
                            query.SetParameter("LyDoMotCuaTuChoi", lichsugiaodich.LyDoMotCuaTuChoi);
                            query.SetParameter("DuongDanGiayHen", lichsugiaodich.DuongDanGiayHen);
                            query.SetParameter("TransmessIDHN", lichsugiaodich.TransmessIDHN); 
                            query.SetParameter("DaLayDuLieuBHXH", lichsugiaodich.DaLayDuLieuBHXH);      
                            query.ExecuteUpdate();
                            transaction.Commit();
                        }
                        catch (Exception ex)
                        {
                            transaction.Rollback();
                            return false;
                        }
                        // True is returned after the commit whether or not any row matched,
                        // because the affected-row count from ExecuteUpdate is ignored.
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }
    }
}
