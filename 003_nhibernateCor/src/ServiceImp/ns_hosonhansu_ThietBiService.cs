/*
 * Reads and writes ns_hosonhansu_ThietBi records through NHibernate, with each method opening a
 * fresh session from NHibernateSession.SessionFactory into _mySession. The using block disposes
 * that session as the method ends. Reads return a List of matches, or null when nothing matches.
 * Writes finish with the inherited CommitChanges followed by Flush. Besides single-item
 * AddOrUpdate, a list overload decides insert or update per item, and Delete takes several IDs and
 * issues one bulk DELETE for each within a single session.
 */
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using System.Collections.Generic;
using System.Linq;

namespace nhibernateCor.ServiceImp
{
    public class ns_hosonhansu_ThietBiService : BaseService<ns_hosonhansu_ThietBi, int>, Ins_hosonhansu_ThietBiService
    {
        /// <summary>
        /// Set afresh by each method and disposed at its end, so it is only usable inside the
        /// method that assigned it.
        /// </summary>
        private NHibernate.ISession _mySession;

        public ns_hosonhansu_ThietBiService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }

        public List<ns_hosonhansu_ThietBi> Get_All()
        {
            using (var session = _mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                string queryStringGet_All = @"from NsHosonhansuThietBi";
                var queryGet_All = _mySession.CreateQuery(queryStringGet_All);
                IList<ns_hosonhansu_ThietBi> list = queryGet_All.List<ns_hosonhansu_ThietBi>();
                // No rows means null, not an empty list.
                if (list.Count > 0)
                {
                    return list.ToList();
                }
                return null;
            }
        }

        public List<ns_hosonhansu_ThietBi> Get_ByID(int ID)
        {
            using (var session = _mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                string queryStringGet_ByID = @"from NsHosonhansuThietBi where ID = :Id";
                var queryGet_ByID = _mySession.CreateQuery(queryStringGet_ByID);
                // The int argument is bound to the placeholder Id used in the HQL text.
                queryGet_ByID.SetParameter<int>("Id", ID);
                IList<ns_hosonhansu_ThietBi> list = queryGet_ByID.List<ns_hosonhansu_ThietBi>();
                if (list.Count > 0)
                {
                    return list.ToList();
                }
                return null;
            }
        }

        /// <summary>
        /// Lấy thiết bị theo nhân viên
        /// </summary>
        public List<ns_hosonhansu_ThietBi> Get_ByIDNhanVien(int Id_NV)
        {
            using (var session = _mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // The employee filter compares MaNhanVien with the int argument, which is bound
                // under the placeholder name Id.
                string queryStringGet_ByIDNhanVien = @"from NsHosonhansuThietBi where MaNhanVien = :Id";
                var queryGet_ByIDNhanVien = _mySession.CreateQuery(queryStringGet_ByIDNhanVien);
                queryGet_ByIDNhanVien.SetParameter<int>("Id", Id_NV);
                IList<ns_hosonhansu_ThietBi> list = queryGet_ByIDNhanVien.List<ns_hosonhansu_ThietBi>();
                if (list.Count > 0)
                {
                    return list.ToList();
                }
                return null;
            }
        }

        /// <summary>
        /// Saves every item, then commits and flushes once. An empty sequence still reaches
        /// CommitChanges and returns true.
        /// </summary>
        public bool Add(IEnumerable<ns_hosonhansu_ThietBi> list)
        {
            using (var session = _mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (ns_hosonhansu_ThietBi obj in list)
                {
                    _mySession.Save(obj);
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }

        /// <summary>
        /// An ID above zero goes to Update; zero or a negative ID goes to Save.
        /// </summary>
        public void AddOrUpdate(ns_hosonhansu_ThietBi hs)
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
        /// Applies the ID &gt; 0 test to each item in one session, then commits and flushes once.
        /// For example, items with IDs 3 and 0 give one Update and one Save.
        /// </summary>
        public void AddOrUpdate(IList<ns_hosonhansu_ThietBi> lstNsHosonhansuThietBis)
        {
            using (var session = _mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (ns_hosonhansu_ThietBi hs in lstNsHosonhansuThietBis)
                {
                    if (hs.ID > 0)
                        _mySession.Update(hs);
                    else
                        _mySession.Save(hs);
                }
                CommitChanges();
                _mySession.Flush();
            }
        }

        /// <summary>
        /// Unlike AddOrUpdate, this method has no ID check, so every object goes to Update as an
        /// existing row.
        /// </summary>
        public bool Update(IEnumerable<ns_hosonhansu_ThietBi> list)
        {
            using (var session = _mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (ns_hosonhansu_ThietBi obj in list)
                {
                    _mySession.Update(obj);
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }

        /// <summary>
        /// Each ID gets its own bulk DELETE, all in one session and all before a single
        /// CommitChanges. IDs with no matching row are passed over without notice, and an empty
        /// sequence deletes nothing but still returns true.
        /// </summary>
        public bool Delete(IEnumerable<int> listId)
        {
            using (var session = _mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (int i in listId)
                {
                    // The query is rebuilt on every pass, and only the bound ID changes.
                    string queryString = @"DELETE FROM NsHosonhansuThietBi WHERE ID=:Id";
                    var query = _mySession.CreateQuery(queryString);
                    query.SetParameter<int>("Id", i);
                    query.ExecuteUpdate();
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }

        /// <summary>
        /// A bulk DELETE with no WHERE clause, which clears every NsHosonhansuThietBi row in one
        /// statement.
        /// </summary>
        public bool DeleteAll()
        {
            using (var session = _mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                string queryString = @"DELETE FROM NsHosonhansuThietBi";
                var query = _mySession.CreateQuery(queryString);
                query.ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
    }
}
