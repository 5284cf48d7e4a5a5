/*
 * Reads and writes ns_hosonhansu_KinhNghiem records through NHibernate. Each call opens a session
 * from the static NHibernateSession.SessionFactory inside a using block and disposes it before
 * returning. Lookups by ID or by ns_hosonhansu_ID return null when empty. Writes choose Update for
 * IDs above zero and Save otherwise, except Add, which always saves. Deletes are HQL bulk
 * statements. Each write calls CommitChanges and then Flushes the session.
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
    ///	ns_hosonhansu_KinhNghiemService Class
    /// </summary>
    public class ns_hosonhansu_KinhNghiemService : BaseService<ns_hosonhansu_KinhNghiem, int>, Ins_hosonhansu_KinhNghiemService
    {
        /// <summary>
        /// Overwritten at the start of every method; after a method returns it still points at that
        /// method's disposed session.
        /// </summary>
        private ISession _mySession;

        public ns_hosonhansu_KinhNghiemService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }

        public List<ns_hosonhansu_KinhNghiem> Get_All()
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var q = _mySession.CreateQuery("from ns_hosonhansu_KinhNghiem").List<ns_hosonhansu_KinhNghiem>();
                // Returns null for an empty result so callers can distinguish nothing found only
                // by null-checking.
                if (q.Count > 0)
                {
                    return q.ToList();
                }
                return null;
            }
        }

        public List<ns_hosonhansu_KinhNghiem> Get_ByID(int ID)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Matches on the entity's ID property via a bound parameter, giving zero or one
                // row in normal data.
                var q = _mySession.CreateQuery("from ns_hosonhansu_KinhNghiem where ID = :id").SetParameter("id", ID).List<ns_hosonhansu_KinhNghiem>();
                if (q.Count > 0)
                {
                    return q.ToList();
                }
                return null;
            }
        }

        public List<ns_hosonhansu_KinhNghiem> Get_ByIDNhanVien(int Id_NV)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Returns every experience row whose ns_hosonhansu_ID equals the argument.
                var q = _mySession.CreateQuery("from ns_hosonhansu_KinhNghiem where ns_hosonhansu_ID = :id").SetParameter("id", Id_NV).List<ns_hosonhansu_KinhNghiem>();
                if (q.Count > 0)
                {
                    return q.ToList();
                }
                return null;
            }
        }

        public bool Add(IEnumerable<ns_hosonhansu_KinhNghiem> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (ns_hosonhansu_KinhNghiem instance in list)
                {
                    // Every item is saved as new, even one that already carries an ID.
                    _mySession.Save(instance);
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }

        public void AddOrUpdate(ns_hosonhansu_KinhNghiem hs)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // An ID above zero selects Update; 0 or below selects Save, which inserts the row.
                if (hs.ID > 0)
                    _mySession.Update(hs);
                else
                    _mySession.Save(hs);

                CommitChanges();
                _mySession.Flush();
            }
        }

        public void AddOrUpdate(List<ns_hosonhansu_KinhNghiem> lsNsHosonhansuKinhNghiems)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // All items share one session, so a list of three records with IDs 0, 5, 0 queues
                // two inserts and one update before the flush.
                foreach (
                    var item in lsNsHosonhansuKinhNghiems)
                {
                    if (item.ID > 0)
                        _mySession.Update(item);
                    else
                        _mySession.Save(item);
                }

                CommitChanges();
                _mySession.Flush();
            }
        }

        public bool Update(IEnumerable<ns_hosonhansu_KinhNghiem> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {

                foreach (ns_hosonhansu_KinhNghiem instance in list)
                {
                    // Same ID rule as AddOrUpdate, so passing records with ID 0 here inserts them
                    // rather than failing as updates.
                    if (instance.ID > 0)
                        _mySession.Update(instance);
                    else
                    {
                        _mySession.Save(instance);
                    }
                }
                // CommitChanges runs first, then Flush pushes this session's pending inserts and
                // updates before it is disposed.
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
                    // One bulk delete per ID; these execute immediately and do not touch entities
                    // cached in other sessions.
                    var query = _mySession.CreateQuery("delete from ns_hosonhansu_KinhNghiem where ID = :id");
                    query.SetParameter("id", Id);
                    query.ExecuteUpdate();
                }

                CommitChanges();
                _mySession.Flush();
            }

            // The result is always true once the loop finishes; an empty list runs no statements.
            return true;
        }

        public bool DeleteAll()
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // With no filter, this deletes every ns_hosonhansu_KinhNghiem row in one
                // statement.
                _mySession.CreateQuery("delete from ns_hosonhansu_KinhNghiem").ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
    }
}
