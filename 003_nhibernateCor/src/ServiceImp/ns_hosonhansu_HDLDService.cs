/*
 * A data-access service for ns_hosonhansu_HDLD records that uses NHibernate stateless sessions.
 * Each method opens its own session from NHibernateSession.SessionFactory and disposes it before
 * returning. Reads only return rows whose Disable equals Constant.UnDelete. Deletes are soft: they
 * set Disable to Constant.Delete. Writes run inside a transaction and either return a bool or roll
 * back and rethrow. DsSapHetHd combines this service's rows with employee and contract-type lists
 * from other services, resolved through IoC, to find each employee's latest record whose end date
 * falls before a threshold.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using nhibernateHlp;
using NHibernate;
using System.Linq;
using System.Globalization;

namespace nhibernateCor.ServiceImp
{
    public class ns_hosonhansu_HDLDService : BaseService<ns_hosonhansu_HDLD, int>, Ins_hosonhansu_HDLDService
    {
        /// <summary>
        /// Holds the session opened by the read methods, DeleteByMa and DeleteAllByMa. Each of
        /// these assigns a fresh session in its using statement, which disposes it on exit, so
        /// between calls the field refers to a disposed session.
        /// </summary>
        IStatelessSession _mySession;
        /// <summary>
        /// These three service fields are filled from IoC only inside DsSapHetHd, immediately
        /// before they are used.
        /// </summary>
        private Ins_hosonhansuService ins_hosonhansuService;
        private Ins_hosonhansu_LuongService ins_hosonhansu_LuongService;
        private Ins_hopdongService ins_hopdongService;
        public ns_hosonhansu_HDLDService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath)
        {
        }
        /// <summary>
        /// Returns null rather than an empty list when no active rows exist, and DsSapHetHd checks
        /// for that null.
        /// </summary>
        public List<ns_hosonhansu_HDLD> Get_All()
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                // The undelete marker is concatenated into the HQL as a quoted literal, while the
                // other read methods pass their filter value as a parameter.
                IList<ns_hosonhansu_HDLD> list = _mySession.CreateQuery("from ns_hosonhansu_HDLD where Disable = '" + Constant.UnDelete + "'").List<ns_hosonhansu_HDLD>();
                if (list.Count > 0)
                {
                    return list.ToList<ns_hosonhansu_HDLD>();
                }
                return null;
            }
        }
        /// <summary>
        /// Returns the matching active rows as a list, or null when none match.
        /// </summary>
        public List<ns_hosonhansu_HDLD> Get_ByID(int ID)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                IList<ns_hosonhansu_HDLD> list = _mySession.CreateQuery("from ns_hosonhansu_HDLD where ID = :id And Disable = '" + Constant.UnDelete + "'")
                    .SetParameter("id", ID).List<ns_hosonhansu_HDLD>();
                if (list.Count > 0)
                {
                    return list.ToList<ns_hosonhansu_HDLD>();
                }
                return null;
            }
        }
        /// <summary>
        /// Filters on MaNhanVien and returns null when the employee has no active records.
        /// </summary>
        public List<ns_hosonhansu_HDLD> Get_ByIDNhanVien(int Id_NV)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                IList<ns_hosonhansu_HDLD> list = _mySession.CreateQuery("from ns_hosonhansu_HDLD where MaNhanVien = :id And Disable = '" + Constant.UnDelete + "'")
                    .SetParameter("id", Id_NV).List<ns_hosonhansu_HDLD>();
                if (list.Count > 0)
                {
                    return list.ToList<ns_hosonhansu_HDLD>();
                }
                return null;
            }
        }
        /// <summary>
        /// Gets all contract types, employees and active records, then keeps employees whose
        /// department appears in maPhong. For each employee it takes the record with the highest ID
        /// and keeps it when its HieuLucDen is earlier than now plus songay days. Returns null when
        /// any source list is null.
        /// </summary>
        public List<nhibernateCor.Domain.ns_hosonhansu_HDLD> DsSapHetHd(List<string> maPhong,int songay)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                ins_hosonhansuService = IoC.Resolve<Ins_hosonhansuService>();
                ins_hosonhansu_LuongService = IoC.Resolve<Ins_hosonhansu_LuongService>();
                ins_hopdongService = IoC.Resolve<Ins_hopdongService>();
                List<ns_hopdong> lhopdong = ins_hopdongService.Get_All().ToList();
                List<ns_hosonhansu> listHoSoNhanSu = ins_hosonhansuService.Get_All().ToList();
                List<ns_hosonhansu_HDLD> query = Get_All();
                if (query != null && listHoSoNhanSu != null && lhopdong!=null)
                {
                    // PhongBanId is compared by its string form, and an empty maPhong leaves no
                    // employees, so the result is an empty list.
                    listHoSoNhanSu = listHoSoNhanSu.Where(c=>maPhong.Any(d=>d==c.PhongBanId.ToString())).ToList();
                    // Joins records to the remaining employees on MaNhanVien equal to the
                    // employee's ID, then groups them per employee.
                    var queries = query.Where(c => listHoSoNhanSu.Any(d => (d.ID == c.MaNhanVien))).GroupBy(c => c.MaNhanVien);
                    if (queries != null)
                    {
                        List<ns_hosonhansu_HDLD> lstRP = new List<ns_hosonhansu_HDLD>();
                        foreach (var id in queries)
                        {
                            // The record with the largest ID in each group is treated as that
                            // employee's current one, and older records are ignored.
                            var ns = id.OrderBy(c => c.ID).LastOrDefault();
                            if (ns != null)
                            {
                                // LoaiHopDong holds the contract type's ID as a string, and a
                                // record whose type is not found is skipped.
                                if (lhopdong.FirstOrDefault(c => c.ID.ToString() == ns.LoaiHopDong) != null)
                                {
                                    var lh = lhopdong.FirstOrDefault(c => c.ID.ToString() == ns.LoaiHopDong);
                                    int thoigiancuahd;
                                    // The parsed ThoiGian acts only as a gate: a contract type
                                    // whose ThoiGian is not an integer excludes the record.
                                    // ConvertCultureVN returns null only for empty input.
                                    if (int.TryParse(lh.ThoiGian, out thoigiancuahd) && ConvertCultureVN(ns.HieuLucDen)!=null)
                                    {
                                        DateTime? ngayhethanhd = ConvertCultureVN(ns.HieuLucDen);
                                        // The threshold is the current moment shifted by songay; a
                                        // negative songay moves it into the past.
                                        DateTime hientai = DateTime.Now.AddDays(songay);
                                        // A record is included when the threshold is strictly
                                        // later than its end date. For example, with songay 30, an
                                        // end date 10 days away is included and one 40 days away
                                        // is not. Already expired contracts are always included.
                                        if (DateTime.Compare(hientai, ngayhethanhd.Value) > 0)
                                        { 
                                            lstRP.Add(ns);
                                        }
                                    }
                                }
                            }
                        }
                        return lstRP;
                    }
                }
                return null;
            }
        }
        /// <summary>
        /// Parses text with the vi-VN culture, which puts the day before the month. Null or empty
        /// input returns null.
        /// </summary>
        private DateTime? ConvertCultureVN(string input)
        {
            CultureInfo culture = CultureInfo.CreateSpecificCulture("vi-VN");
            if (!string.IsNullOrEmpty(input))
            {
                DateTime Datetime;
                DateTime.TryParse(input, culture, DateTimeStyles.None, out Datetime);
                // A failed TryParse leaves DateTime.MinValue, which is replaced by the current
                // time. Unparseable text therefore counts as now, so in DsSapHetHd such a record
                // is included whenever songay is positive.
                if (Datetime == DateTime.MinValue)
                {
                    Datetime = DateTime.Now;
                }

                return Datetime;
            }
            return null;
        }
        /// <summary>
        /// Inserts every item in one transaction. Any failure rolls back all of them and returns
        /// false without rethrowing. An empty sequence commits nothing and returns true.
        /// </summary>
        public bool Add(IEnumerable<ns_hosonhansu_HDLD> list)
        {
    
            using (IStatelessSession session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                using (ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        foreach (ns_hosonhansu_HDLD item in list)
                        {
                            // A stateless session sends each insert directly and does not cascade
                            // to associated entities.
                            session.Insert(item);
                        }

                        transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        transaction.Rollback();
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Soft-deletes the ids first, then inserts items with ID &lt;= 0 and updates those with ID
        /// &gt; 0, all in one transaction. Errors are rolled back and rethrown to the caller.
        /// </summary>
        public void AddUpdateDelete(List<ns_hosonhansu_HDLD> hs, List<int> Iddelete)
        {
            using (IStatelessSession session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                using (ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        foreach (var item in Iddelete)
                        {
                            // Each id runs its own bulk HQL update, so ids that match no row are
                            // silently ignored.
                            IQuery query = session.CreateQuery("Update ns_hosonhansu_HDLD ins Set ins.Disable ='"+Constant.Delete+"' Where ins.ID=:id");
                            query.SetInt32("id", item);
                            query.ExecuteUpdate();
                        }
                        foreach (var item in hs)
                        {
                            if (item.ID > 0)
                                session.Update(item);
                            else
                                session.Insert(item);
                        }
                        transaction.Commit();
                    }
                    catch (Exception)
                    {
                        transaction.Rollback();
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// ID &gt; 0 decides between update and insert, so new entities must carry ID 0 or a
        /// negative value. Failures are rolled back and rethrown.
        /// </summary>
        public void AddOrUpdate(ns_hosonhansu_HDLD hs)
        {
            using (IStatelessSession session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                using (ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        if (hs.ID>0)
                            session.Update(hs);
                        else
                            session.Insert(hs);
                        transaction.Commit();
                    }
                    catch (Exception)
                    {
                        transaction.Rollback();
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Always inserts, whatever the entity's ID, and rethrows after rolling back.
        /// </summary>
        public void Add_HDLD(ns_hosonhansu_HDLD hs)
        {
            using (IStatelessSession session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                using (ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        session.Insert(hs);
                        transaction.Commit();
                    }
                    catch (Exception)
                    {
                        transaction.Rollback();
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Always issues an update for the given entity, and rethrows after rolling back.
        /// </summary>
        public void Update_HDLD(ns_hosonhansu_HDLD hs)
        {
            using (IStatelessSession session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                using (ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        session.Update(hs);
                        transaction.Commit();
                    }
                    catch (Exception)
                    {
                        transaction.Rollback();
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Updates all items in one transaction. A failure rolls back every item and returns false.
        /// An empty sequence returns true.
        /// </summary>
        public bool Update(IEnumerable<ns_hosonhansu_HDLD> list)
        {
            using (IStatelessSession session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                using (ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        foreach (ns_hosonhansu_HDLD item in list)
                        {
                            session.Update(item);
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
        /// Soft-deletes by ID. The affected row count from ExecuteUpdate is ignored, so an ID that
        /// matches nothing still returns true.
        /// </summary>
        public bool Delete(int Id)
        {
            using (IStatelessSession session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                using (ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        IQuery query = session.CreateQuery("Update ns_hosonhansu_HDLD Set Disable ='"+Constant.Delete+"' Where ID=:id");
                        query.SetParameter("id", Id);
                        query.ExecuteUpdate();
                        transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        transaction.Rollback();
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Marks every row as deleted with no filter, including rows already disabled.
        /// </summary>
        public bool DeleteAll()
        {
            using (IStatelessSession session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                using (ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        IQuery query = session.CreateQuery("Update ns_hosonhansu_HDLD Set Disable ='" + Constant.Delete + "'");
                        query.ExecuteUpdate();
                        transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        transaction.Rollback();
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Filters on Ma_HDLD, not MaNhanVien, and orders newest NgayTao first. Unlike the other
        /// reads, it returns an empty list instead of null.
        /// </summary>
        public List<ns_hosonhansu_HDLD> Get_ByMaNhanVien(String ManNV)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                IList<ns_hosonhansu_HDLD> list = _mySession.CreateQuery("from ns_hosonhansu_HDLD where Ma_HDLD = :makh And Disable = '" + Constant.UnDelete + "' Order By NgayTao DESC")
                    .SetParameter("makh", ManNV).List<ns_hosonhansu_HDLD>();
                if (list.Count > 0)
                {
                    return list.ToList<ns_hosonhansu_HDLD>();
                }
                return new List<ns_hosonhansu_HDLD>();
            }
        }

        /// <summary>
        /// Returns false when the update failed and was rolled back.
        /// </summary>
        public bool DeleteByMa(String Ma)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                using (ITransaction transaction = _mySession.BeginTransaction())
                {
                    try
                    {
                        // Every row carrying this Ma_HDLD is disabled, not just one. A code that
                        // matches nothing still returns true.
                        IQuery query = _mySession.CreateQuery("Update ns_hosonhansu_HDLD Set Disable ='"+Constant.Delete+"' Where Ma_HDLD=:Ma");
                        query.SetParameter("Ma", Ma);
                        query.ExecuteUpdate();
                        transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        transaction.Rollback();
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Soft-deletes rows for every code in one transaction, so a failure on any code also
        /// undoes the codes before it. An empty list commits and returns true.
        /// </summary>
        public bool DeleteAllByMa(IList<string> lstMa)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                using (ITransaction transaction = _mySession.BeginTransaction())
                {
                    try
                    {
                        foreach (String Ma in lstMa)
                        {
                            _mySession.CreateQuery("Update ns_hosonhansu_HDLD Set Disable ='" + Constant.Delete + "' Where Ma_HDLD=:Ma").SetParameter("Ma", Ma).ExecuteUpdate();                          
                        }
                        transaction.Commit();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        transaction.Rollback();
                        return false;
                    }
                }
            }
        }
    }
}
