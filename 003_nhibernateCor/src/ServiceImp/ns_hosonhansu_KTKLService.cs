/*
 * Reads and writes ns_hosonhansu_KTKL records through NHibernate, one short-lived session per
 * method call. Queries filter by ID, by ns_hosonhansu_ID, or by ns_hosonhansuKTKL_Type_ID, and
 * return null instead of an empty list when nothing matches. The write methods decide insert
 * versus update from the ID: above zero means Update, anything else means Save. The bulk deletes
 * run HQL statements directly. Every write calls the base class's CommitChanges and then Flushes
 * the session before disposing it.
 */
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using nhibernateCor.Domain;
using nhibernateDa;
using NHibernate.Mapping;
using nhibernateCor.IService;

namespace nhibernateCor.ServiceImp
{
    /// <summary>
    ///	ns_hosonhansu_KTKLService Class
    /// </summary>
    public class ns_hosonhansu_KTKLService : BaseService<ns_hosonhansu_KTKL, int>, Ins_hosonhansu_KTKLService
    {
        /// <summary>
        /// Holds only the session of the method currently running; each method overwrites it with a
        /// newly opened session.
        /// </summary>
        private ISession _mySession;

        public ns_hosonhansu_KTKLService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }

        public List<ns_hosonhansu_KTKL> Get_All()
        {
            // A fresh session per call means entities returned here are detached once the using
            // block disposes it.
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var q = _mySession.CreateQuery("from ns_hosonhansu_KTKL").List<ns_hosonhansu_KTKL>();
                // An empty table returns null, not an empty list.
                if (q.Count > 0)
                {
                    return q.ToList();
                }
                return null;
            }
        }

        public List<ns_hosonhansu_KTKL> Get_ByID(int ID)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var q = _mySession.CreateQuery("from ns_hosonhansu_KTKL where ID = :id").SetParameter("id", ID).List<ns_hosonhansu_KTKL>();
                if (q.Count > 0)
                {
                    return q.ToList();
                }
                return null;
            }
        }

        public List<ns_hosonhansu_KTKL> Get_ByIDNhanVien(int Id_NV)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Filters on ns_hosonhansu_ID, so the argument is matched against that property,
                // not against ID.
                var q = _mySession.CreateQuery("from ns_hosonhansu_KTKL where ns_hosonhansu_ID = :id").SetParameter("id", Id_NV).List<ns_hosonhansu_KTKL>();
                if (q.Count > 0)
                {
                    return q.ToList();
                }
                return null;
            }
        }

        public List<ns_hosonhansu_KTKL> Get_ByLoaiKTKL(int MaNhanVien)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // The argument MaNhanVien is compared with ns_hosonhansuKTKL_Type_ID, so a value
                // of 4 returns every row whose ns_hosonhansuKTKL_Type_ID is 4.
                var q = _mySession.CreateQuery("from ns_hosonhansu_KTKL where ns_hosonhansuKTKL_Type_ID =:id").SetParameter("id", MaNhanVien).List<ns_hosonhansu_KTKL>();
                if (q.Count > 0)
                {
                    return q.ToList();
                }
                return null;
            }
        }

        public bool Add(IEnumerable<ns_hosonhansu_KTKL> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (ns_hosonhansu_KTKL instance in list)
                {
                    // Save is called regardless of ID, so items are always queued as inserts.
                    _mySession.Save(instance);
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }

        public void AddOrUpdate(ns_hosonhansu_KTKL hs)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // For example, ID 12 is updated in place while ID 0 is saved as a new row.
                if (hs.ID > 0)
                    _mySession.Update(hs);
                else
                    _mySession.Save(hs);

                CommitChanges();
                _mySession.Flush();
            }
        }

        public bool Update(IEnumerable<ns_hosonhansu_KTKL> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {

                foreach (ns_hosonhansu_KTKL instance in list)
                {
                    // This Update also inserts items whose ID is 0 or negative, so it behaves like
                    // the list AddOrUpdate below except that it returns true.
                    if (instance.ID > 0)
                        _mySession.Update(instance);
                    else _mySession.Save(instance);
                }
                // Flush after CommitChanges writes the queued inserts and updates of this session
                // before disposal.
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }

        public bool Delete(IEnumerable<int> listId)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (int Id in listId)
                {
                    // Each ID gets its own HQL delete, executed at once against the database
                    // without loading entities or applying cascades.
                    var query = _mySession.CreateQuery("delete from ns_hosonhansu_KTKL where ID = :id");
                    query.SetParameter("id", Id);
                    query.ExecuteUpdate();
                }

                CommitChanges();
                _mySession.Flush();
            }

            // True is returned even if some or all IDs matched no row, since ExecuteUpdate's count
            // is discarded.
            return true;
        }

        public bool DeleteAll()
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // There is no where clause, so this removes every ns_hosonhansu_KTKL row in the
                // table.
                _mySession.CreateQuery("delete from ns_hosonhansu_KTKL").ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }

        /// <summary>
        /// This overload applies the same ID rule per item inside a single session; an empty list
        /// performs no statements.
        /// </summary>
        public void AddOrUpdate(List<ns_hosonhansu_KTKL> lstNsHosonhansuKtkls)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (ns_hosonhansu_KTKL instance in lstNsHosonhansuKtkls)
                {
                    if (instance.ID > 0)
                        _mySession.Update(instance);
                    else _mySession.Save(instance);
                }
                CommitChanges();
                _mySession.Flush();
            }
        }
    }
}
