/*
 * Reads and writes ns_ds_nghithaisan records through NHibernate. Each method opens its own session
 * from NHibernateSession.SessionFactory and keeps it in _mySession until its using block ends.
 * Reads run HQL strings from ns_ds_nghithaisanSql and return null, not an empty list, when nothing
 * matches. Writes stage entities with Save, Update or bulk HQL, then call the base class
 * CommitChanges before Flush. Get_ByDSNghiThaiSan filters by department through the hosonhansu
 * service resolved from IoC, and the list overload of AddOrUpdate works in a separate stateless
 * session and transaction.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateCor.ServiceImp.Sql;
using nhibernateDa;
using nhibernateHlp;

#endregion

namespace nhibernateCor.ServiceImp
{
    /// <summary>
    /// The entity is keyed by int, and the base class supplies the CommitChanges and Query members
    /// used below.
    /// </summary>
    public class ns_ds_nghithaisanService : BaseService<ns_ds_nghithaisan, int>, Ins_ds_nghithaisanService
    {
        /// <summary>
        /// Every method reassigns this field, so it points at a live session only inside that
        /// method's using block and at a disposed one afterwards.
        /// </summary>
        private ISession _mySession;

        public ns_ds_nghithaisanService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }

        public List<ns_ds_nghithaisan> Get_All()
        {
            // An empty result returns null rather than an empty list, so callers must test for
            // null before iterating.
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                string queryString = ns_ds_nghithaisanSql.Ins_Get_All_ns_ds_nghithaisan;
                IList<ns_ds_nghithaisan> result = _mySession.CreateQuery(queryString)
                    .List<ns_ds_nghithaisan>();
                if (result.Count > 0)
                {
                    return result.ToList();
                }
                return null;
            }
        }

        /// <summary>
        /// Returns a list even though it looks up a single ID, or null when no row matches.
        /// </summary>
        public List<ns_ds_nghithaisan> Get_ByID(int ID)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                string queryString = ns_ds_nghithaisanSql.Ins_Get_ByID_ns_ds_nghithaisan;
                IList<ns_ds_nghithaisan> result = _mySession.CreateQuery(queryString)
                    .SetParameter("ID", ID)
                    .List<ns_ds_nghithaisan>();
                if (result.Count > 0)
                {
                    return result.ToList();
                }
                return null;
            }
        }

        public List<ns_ds_nghithaisan> Get_ByIDNhanVien(int Id_NV)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                string queryString = ns_ds_nghithaisanSql.Ins_Get_ByIDNhanVien_ns_ds_nghithaisan;
                // The employee id is bound to the query parameter named "ID", not to a parameter
                // named after the argument.
                IList<ns_ds_nghithaisan> result = _mySession.CreateQuery(queryString)
                    .SetParameter("ID", Id_NV)
                    .List<ns_ds_nghithaisan>();
                if (result.Count > 0)
                {
                    return result.ToList();
                }
                return null;
            }
        }

        public List<ns_ds_nghithaisan> Get_ByMaNhanVien(string manv)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                string queryString = ns_ds_nghithaisanSql.Ins_Get_ByMaNhanVien_ns_ds_nghithaisan;
                IList<ns_ds_nghithaisan> result = _mySession.CreateQuery(queryString)
                    .SetParameter("manv", manv)
                    .List<ns_ds_nghithaisan>();
                if (result.Count > 0)
                {
                    return result.ToList();
                }
                return null;
            }
        }

        public List<ns_ds_nghithaisan> Get_ByDSNghiThaiSan(List<string> maPhong)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // The personnel service comes from the IoC container on each call, and its Get_All
                // supplies the department of each employee code.
                Ins_hosonhansuService hoso = IoC.Resolve<Ins_hosonhansuService>();
                // Keeps the personnel records whose PhongBanId equals one of the parsed maPhong
                // codes, then joins this table's MaNV to their Ma and keeps the left-hand record.
                // For example, maPhong ["3","7"] keeps leave rows of employees in departments 3 or
                // 7. A non-numeric code makes int.Parse throw, an empty maPhong gives an empty
                // list, and an employee code shared by several personnel rows yields the leave row
                // once per match.
                return Query.ToList().Join(hoso.Get_All().Where(c => maPhong.Any(d => int.Parse(d) == c.PhongBanId)),
                    b => b.MaNV,
                    c => c.Ma,
                    (b, c) => b).ToList();
            }
        }

        public bool Add(IEnumerable<ns_ds_nghithaisan> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (ns_ds_nghithaisan item in list)
                {
                    _mySession.Save(item);
                }
                // CommitChanges from the base class runs before Flush on this session, and every
                // write method here keeps that order.
                CommitChanges();
                _mySession.Flush();
            }
            // Returns true whenever nothing threw, so failures reach the caller as exceptions,
            // never as false.
            return true;
        }
        public void AddOrUpdate(ns_ds_nghithaisan hs)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Any ID above zero is treated as an existing row, and zero or a negative ID goes
                // through Save as a new one.
                if (hs.ID > 0)
                    _mySession.Update(hs);
                else
                    _mySession.Save(hs);
                CommitChanges();
                _mySession.Flush();
            }
        }

        public bool Update(IEnumerable<ns_ds_nghithaisan> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (ns_ds_nghithaisan item in list)
                {
                    _mySession.Update(item);
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }

        public bool Delete(List<int> Id)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (int item in Id)
                {
                    // Each ID runs its own delete followed by its own CommitChanges and Flush. If
                    // a later ID fails, the earlier IDs have already been through that sequence.
                    IQuery query = _mySession.CreateQuery(ns_ds_nghithaisanSql.Ins_Delete_ns_ds_nghithaisan);
                    query.SetParameter("ID", item);
                    query.ExecuteUpdate();
                    CommitChanges();
                    _mySession.Flush();
                }
            }
            return true;
        }


        public bool DeleteAll()
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // One bulk HQL statement runs through ExecuteUpdate without loading any entities
                // into the session.
                _mySession.CreateQuery(ns_ds_nghithaisanSql.Delete_All_ns_ds_nghithaisan).ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
        /// <summary>
        /// Runs as one transaction in a stateless session. If any item fails, the whole batch is
        /// rolled back and the exception is passed on to the caller.
        /// </summary>
        public void AddOrUpdate(List<ns_ds_nghithaisan> list)
        {
            // This overload leaves _mySession and the base CommitChanges unused. A stateless
            // session keeps no first-level cache, so each Insert or Update goes to the database
            // directly inside the transaction.
            using (IStatelessSession statelessSession = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                using (ITransaction transaction = statelessSession.BeginTransaction())
                {
                    try
                    {
                        foreach (ns_ds_nghithaisan item in list)
                        {
                            // Uses the same ID > 0 rule as the single-item overload, but new rows
                            // go through Insert because a stateless session has no Save.
                            if (item.ID > 0)
                                statelessSession.Update(item);
                            else
                                statelessSession.Insert(item);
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
    }
}
