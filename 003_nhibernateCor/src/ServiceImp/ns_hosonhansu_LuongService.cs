/*
 * Reads and writes ns_hosonhansu_Luong records through NHibernate, using HQL for lookups and bulk
 * deletes. Each method opens its own session or stateless session from
 * NHibernateSession.SessionFactory and disposes it before returning, so no entity stays attached
 * between calls. The regular-session writes call the inherited CommitChanges and then Flush. Add,
 * AddUpdateDelete and DeleteAllByMa instead run on a stateless session inside one explicit
 * transaction, which is committed or rolled back as a unit. Where a method decides between update
 * and insert, a positive ID means update and any other ID means insert.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using NHibernate.Cfg;
using nhibernateHlp;
namespace nhibernateCor.ServiceImp
{
    public class ns_hosonhansu_LuongService : BaseService<ns_hosonhansu_Luong, int>, Ins_hosonhansu_LuongService
    {
        /// <summary>
        /// Each regular-session method reassigns this field in its using statement, so after that
        /// method returns the field refers to a session that is already disposed.
        /// </summary>
        private ISession _mySession;

        public ns_hosonhansu_LuongService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
            
        }
      
        /// <summary>
        /// Returns an empty list, never null, when the table has no rows. Get_ByID and
        /// Get_ByIDNhanVien return null instead, so callers must handle both cases.
        /// </summary>
        public List<ns_hosonhansu_Luong> Get_All()
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var result = _mySession.CreateQuery(@"from ns_hosonhansu_Luong
                            ").List<ns_hosonhansu_Luong>();
                if (result.Count > 0)
                {
                    return result.ToList();
                }
                return new List<ns_hosonhansu_Luong>();
            }
        }
        public List<ns_hosonhansu_Luong> Get_ByID(int ID)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var result = _mySession.CreateQuery(@"from ns_hosonhansu_Luong as p Where p.ID = :id
                            ").SetParameter("id", ID)
                    .List<ns_hosonhansu_Luong>();
                if (result.Count > 0)
                {
                    return result.ToList();
                }
                // null, not an empty list, signals that no row has this ID.
                return null;
            }
        }
        public List<ns_hosonhansu_Luong> Get_ByIDNhanVien(int Id_NV)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Matches MaNhanVien and sorts by TuNgay descending, so the first element is the
                // row with the latest TuNgay for that employee.
                var result = _mySession.CreateQuery(@"from ns_hosonhansu_Luong as p Where p.MaNhanVien = :id order by TuNgay desc
                            ").SetParameter("id", Id_NV)
                    .List<ns_hosonhansu_Luong>();
                if (result.Count > 0)
                {
                    return result.ToList();
                }
                return null;
            }
        }

        public bool Add(IEnumerable<ns_hosonhansu_Luong> list)
        {

            // A stateless session inserts each row without tracking it. All inserts share one
            // transaction, so a failure on any item also undoes the inserts before it, and the
            // method returns false instead of throwing.
            using (var s = NHibernateSession.SessionFactory.OpenStatelessSession())
            using (var tx = s.BeginTransaction())
            {
                try
                {
                    foreach (ns_hosonhansu_Luong hs in list)
                    {
                        s.Insert(hs);
                    }
                    tx.Commit();
                }
                catch (Exception ex)
                {
                    tx.Rollback();
                    return false;
                }
            }
            return true;
        }
        public void AddOrUpdate(ns_hosonhansu_Luong hs)
        {
             using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Example: ID 7 is sent as an update of row 7. ID 0 is saved as a new row, and so
                // is a negative ID.
                if(hs.ID > 0)_mySession.Update(hs);
                else _mySession.Save(hs);
                // The inherited CommitChanges is called before Flush on this session, the same
                // order every regular-session write in this class uses.
                CommitChanges();
                _mySession.Flush();
            }
        }
        public void Add_Luong(ns_hosonhansu_Luong hs)
        {
             using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                _mySession.Save(hs);
                CommitChanges();
                _mySession.Flush();
            }
        }
        public void Update_Luong(ns_hosonhansu_Luong hs)
        {
             using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                _mySession.Update(hs);
                CommitChanges();
                _mySession.Flush();
            }
        }
        public void AddUpdateDelete(List<ns_hosonhansu_Luong> lstNsHosonhansuLuongs, List<int> Iddelete)
        {
            // Deletes and upserts share one transaction on a stateless session. Either every
            // change commits or, on any exception, none do.
            using (var s = NHibernateSession.SessionFactory.OpenStatelessSession())
            using (var tx = s.BeginTransaction())
            {
                try
                {
                    foreach (int iddelete in Iddelete)
                    {
                        // Each ID gets its own HQL bulk delete. An ID with no matching row deletes
                        // nothing and raises no error.
                        IQuery TsMasterQueryDelete =
                            s.CreateQuery(
                               @"Delete ns_hosonhansu_Luong as p where p.ID = :ID ");
                        TsMasterQueryDelete.SetInt32("ID", iddelete);
                        TsMasterQueryDelete.ExecuteUpdate();
                    }
                    foreach (ns_hosonhansu_Luong hs in lstNsHosonhansuLuongs)
                    {
                        // Same rule as AddOrUpdate: a positive ID is updated and any other ID is
                        // inserted.
                        if(hs.ID>0)
                        s.Update(hs);
                        else s.Insert(hs);
                    }
                    tx.Commit();
                }
                catch (Exception ex)
                {
                    // The exception is rethrown after rollback, so callers can tell that nothing
                    // was saved.
                    tx.Rollback();
                    throw;
                }
            }
        }
        /// <summary>
        /// Returns true whenever no exception escapes. A failing update propagates as an exception
        /// rather than returning false.
        /// </summary>
        public bool Update(IEnumerable<ns_hosonhansu_Luong> list)
        {

            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (ns_hosonhansu_Luong hs in list)
                {
                    _mySession.Update(hs);
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }

        public bool Delete(int Id)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // An HQL bulk delete goes straight to the database and bypasses the session cache
                // and mapped cascades.
                IQuery TsMasterQueryDelete =
                    _mySession.CreateQuery(
                        @"Delete ns_hosonhansu_Luong as p where p.ID= :ID");
                TsMasterQueryDelete.SetParameter("ID", Id);
                TsMasterQueryDelete.ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
            // true is returned even when no row had this ID.
            return true;
        }
        public bool DeleteMa(string Ma)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IQuery TsMasterQueryDelete =
                    _mySession.CreateQuery(
                        @"Delete ns_hosonhansu_Luong as p where p.Ma_Luong= :id");
                TsMasterQueryDelete.SetParameter("id", Ma);
                TsMasterQueryDelete.ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
        /// <summary>
        /// Removes every salary row of one employee, matched on MaNhanVien, not on the Ma_Luong code.
        /// </summary>
        public bool DeleteByMaNV(int MaNV)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IQuery TsMasterQueryDelete =
                    _mySession.CreateQuery(
                        @"Delete ns_hosonhansu_Luong as p where p.MaNhanVien = :MaNV");
                TsMasterQueryDelete.SetParameter("MaNV", MaNV);
                TsMasterQueryDelete.ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
        public bool DeleteAll()
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // With no where clause, every ns_hosonhansu_Luong row is removed.
                _mySession.CreateQuery(@"Delete ns_hosonhansu_Luong as p ")
                    .ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
        public List<ns_hosonhansu_Luong> Get_ByMaNhanVien(string Ma_NV)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // The employee code is the one the screens store in Ma_Luong.
                var result = _mySession.CreateQuery(@"from ns_hosonhansu_Luong as p Where p.Ma_Luong = :id")
                    .SetParameter("id", Ma_NV)
                    .List<ns_hosonhansu_Luong>();
                if (result.Count > 0)
                {
                    return result.ToList();
                }
                // Unlike Get_ByID, no match gives an empty list rather than null.
                return new List<ns_hosonhansu_Luong>();
            }
        }
        public bool DeleteAllByMa(IList<string> lstMa)
        {
            using (var s = NHibernateSession.SessionFactory.OpenStatelessSession())
            using (var tx = s.BeginTransaction())
            {
                try
                {
                    // Each string is matched against Ma_Luong. An empty list commits an empty
                    // transaction and returns true.
                    foreach (var maPhongBan in lstMa)
                    {
                        s.CreateQuery("Delete ns_hosonhansu_Luong as p where p.Ma_Luong= :id").SetParameter("id", maPhongBan)
                            .ExecuteUpdate();
                    }
                    tx.Commit();
                    return true;
                }
                catch (Exception e)
                {
                    // Any failure rolls back the deletes already made for earlier codes and
                    // returns false, and the exception is not passed on.
                    tx.Rollback();
                    return false;
                }
            }
        }
    }
}
