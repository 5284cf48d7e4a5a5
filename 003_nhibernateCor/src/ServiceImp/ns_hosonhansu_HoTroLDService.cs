/*
 * Reads and writes ns_hosonhansu_HoTroLD records through NHibernate. Each method opens its own
 * session in a using block, runs HQL queries or Save/Update calls, and disposes the session before
 * returning, so no session outlives a call. Read methods return null rather than an empty list
 * when nothing matches. Write methods call the base class's CommitChanges and then Flush the local
 * session. They return true whenever no exception escapes.
 */
using System;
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
    ///	ns_hosonhansu_HoTroLDService Class
    /// </summary>
    public class ns_hosonhansu_HoTroLDService : BaseService<ns_hosonhansu_HoTroLD, int>, Ins_hosonhansu_HoTroLDService
    {
        /// <summary>
        /// Reassigned by every method to the session it opens; once that method's using block ends
        /// it refers to a disposed session.
        /// </summary>
        private ISession _mySession;

        public ns_hosonhansu_HoTroLDService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }

        public List<ns_hosonhansu_HoTroLD> Get_All()
        {
            // The session comes from the static NHibernateSession.SessionFactory, not from
            // anything passed to this constructor.
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var q = _mySession.CreateQuery("from ns_hosonhansu_HoTroLD").List<ns_hosonhansu_HoTroLD>();
                // Zero rows gives null, not an empty list, so callers must null-check before
                // iterating.
                if (q.Count > 0)
                {
                    return q.ToList();
                }
                return null;
            }
        }

        public List<ns_hosonhansu_HoTroLD> Get_ByID(int ID)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Because ID is bound as a named parameter, the result holds at most the rows with
                // that ID, normally zero or one.
                var q = _mySession.CreateQuery("from ns_hosonhansu_HoTroLD where ID = :id").SetParameter("id", ID).List<ns_hosonhansu_HoTroLD>();
                if (q.Count > 0)
                {
                    return q.ToList();
                }
                return null;
            }
        }

        public List<ns_hosonhansu_HoTroLD> Get_ByIDNhanVien(int Id_NV, string Type)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Both conditions must hold: a row with Ma_NhanVien 5 but a different
                // Type_HoTro_Ma is not returned.
                var q = _mySession.CreateQuery("from ns_hosonhansu_HoTroLD where Ma_NhanVien = :id and Type_HoTro_Ma = :Type").SetParameter("id", Id_NV).SetParameter("Type", Type).List<ns_hosonhansu_HoTroLD>();
                if (q.Count > 0)
                {
                    return q.ToList();
                }
                return null;
            }
        }

        public bool Add(IEnumerable<ns_hosonhansu_HoTroLD> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Save queues an insert for each item in this session; an empty list saves nothing
                // but still returns true.
                foreach (ns_hosonhansu_HoTroLD instance in list)
                {
                    _mySession.Save(instance);
                }
                // CommitChanges takes no session argument; the Flush after it is what writes the
                // pending inserts of this local session before it is disposed.
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }

        public void AddOrUpdate(ns_hosonhansu_HoTroLD hs)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // An ID above zero is treated as an existing row and updated; 0 or a negative ID
                // is inserted, so a record with ID 0 gets a new row.
                if (hs.ID > 0)
                    _mySession.Update(hs);
                else
                    _mySession.Save(hs);

                CommitChanges();
                _mySession.Flush();
            }
        }

        public bool Update(IEnumerable<ns_hosonhansu_HoTroLD> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {

                // Every item goes through Update whatever its ID, so unlike AddOrUpdate this never
                // inserts.
                foreach (ns_hosonhansu_HoTroLD instance in list)
                {
                    _mySession.Update(instance);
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
                // An HQL bulk delete runs immediately in the database, bypassing the session's
                // cache and any mapped cascades.
                var query = _mySession.CreateQuery("delete from ns_hosonhansu_HoTroLD where ID = :id");
                query.SetParameter("id", Id);
                query.ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }

            // The affected-row count from ExecuteUpdate is ignored, so an ID that matches no row
            // still returns true.
            return true;
        }

        public bool Delete(IEnumerable<int> listId)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Issues one delete statement per ID, so the list [3, 7] runs two statements;
                // duplicates simply delete nothing the second time.
                foreach (int Id in listId)
                {
                    var query = _mySession.CreateQuery("delete from ns_hosonhansu_HoTroLD where ID = :id");
                    query.SetInt32("id", Id);
                    query.ExecuteUpdate();
                }

                CommitChanges();
                _mySession.Flush();
            }

            return true;
        }

        public bool DeleteAll(int IdMas, string Type)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Removes every row matching both Ma_Bang and Type, which are different properties
                // from the Ma_NhanVien and Type_HoTro_Ma filter used by Get_ByIDNhanVien.
                _mySession.CreateQuery("delete from ns_hosonhansu_HoTroLD where Ma_Bang = :id and Type = :Type").SetParameter("id", IdMas).SetParameter("Type", Type).ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
    }
}
