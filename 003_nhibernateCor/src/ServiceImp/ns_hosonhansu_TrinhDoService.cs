/*
 * Reads and writes ns_hosonhansu_TrinhDo records through NHibernate, opening a new session from
 * NHibernateSession.SessionFactory into _mySession for every call. The using block disposes that
 * session on exit. Queries return a List or null and never an empty list. Writes end with the
 * inherited CommitChanges and then Flush. Both AddOrUpdate overloads and Update choose between
 * Update and Save by checking whether ID is above zero, so here Update also inserts new objects.
 * Delete removes a set of IDs with one bulk DELETE per ID.
 */
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using System.Collections.Generic;
using System.Linq;

namespace nhibernateCor.ServiceImp
{
    public class ns_hosonhansu_TrinhDoService : BaseService<ns_hosonhansu_TrinhDo, int>, Ins_hosonhansu_TrinhDoService
    {
        /// <summary>
        /// Shared by all methods; each one reassigns it and disposes it before returning.
        /// </summary>
        private NHibernate.ISession _mySession;

        /// <summary>
        /// Only forwards the config path to BaseService; the sessions come from
        /// NHibernateSession.SessionFactory.
        /// </summary>
        public ns_hosonhansu_TrinhDoService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }

        public List<ns_hosonhansu_TrinhDo> Get_All()
        {
            using (var session = _mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                string queryStringGet_All = @"from NsHosonhansuTrinhDo";
                var queryGet_All = _mySession.CreateQuery(queryStringGet_All);
                IList<ns_hosonhansu_TrinhDo> list = queryGet_All.List<ns_hosonhansu_TrinhDo>();
                // An empty result gives null, so callers must check for it.
                if (list.Count > 0)
                {
                    return list.ToList();
                }
                return null;
            }
        }

        public List<ns_hosonhansu_TrinhDo> Get_ByID(int ID)
        {
            using (var session = _mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                string queryStringGet_ByID = @"from NsHosonhansuTrinhDo where ID = :Id";
                var queryGet_ByID = _mySession.CreateQuery(queryStringGet_ByID);
                // Binds the int key to the placeholder Id.
                queryGet_ByID.SetParameter<int>("Id", ID);
                IList<ns_hosonhansu_TrinhDo> list = queryGet_ByID.List<ns_hosonhansu_TrinhDo>();
                if (list.Count > 0)
                {
                    return list.ToList();
                }
                return null;
            }
        }

        /// <summary>
        /// Employee filter; binds MaNhanVien to the parameter named Id.
        /// </summary>
        public List<ns_hosonhansu_TrinhDo> Get_ByIDNhanVien(int Id_NV)
        {
            using (var session = _mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                string queryStringGet_ByIDNhanVien = @"from NsHosonhansuTrinhDo where MaNhanVien = :Id";
                var queryGet_ByIDNhanVien = _mySession.CreateQuery(queryStringGet_ByIDNhanVien);
                queryGet_ByIDNhanVien.SetParameter<int>("Id", Id_NV);
                IList<ns_hosonhansu_TrinhDo> list = queryGet_ByIDNhanVien.List<ns_hosonhansu_TrinhDo>();
                if (list.Count > 0)
                {
                    return list.ToList();
                }
                return null;
            }
        }

        /// <summary>
        /// Saves every item in one session. An empty sequence still commits, flushes and returns
        /// true.
        /// </summary>
        public bool Add(IEnumerable<ns_hosonhansu_TrinhDo> list)
        {
            using (var session = _mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (ns_hosonhansu_TrinhDo obj in list)
                {
                    _mySession.Save(obj);
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }

        public void AddOrUpdate(ns_hosonhansu_TrinhDo hs)
        {
            using (var session = _mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // ID above zero means Update, otherwise Save; for example, ID 12 updates and ID 0
                // inserts.
                if (hs.ID > 0)
                    _mySession.Update(hs);
                else
                    _mySession.Save(hs);
                CommitChanges();
                _mySession.Flush();
            }
        }

        /// <summary>
        /// Takes a concrete List, unlike the IList overload in the equipment service, and decides
        /// insert or update per item before one commit and flush.
        /// </summary>
        public void AddOrUpdate(List<ns_hosonhansu_TrinhDo> lstNsHosonhansuTrinhDo)
        {
            using (var session = _mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (ns_hosonhansu_TrinhDo hs in lstNsHosonhansuTrinhDo)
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
        /// Runs the same ID &gt; 0 choice per item, so an object with ID 0 passed here is saved
        /// rather than updated.
        /// </summary>
        public bool Update(IEnumerable<ns_hosonhansu_TrinhDo> list)
        {
            using (var session = _mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (ns_hosonhansu_TrinhDo obj in list)
                {
                    if (obj.ID > 0)
                        _mySession.Update(obj);
                    else
                        _mySession.Save(obj);
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }

        /// <summary>
        /// One bulk DELETE per ID within one session, followed by a single commit. IDs that match
        /// nothing are ignored, and true is returned regardless.
        /// </summary>
        public bool Delete(IEnumerable<int> listId)
        {
            using (var session = _mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (int i in listId)
                {
                    string queryString = @"DELETE FROM NsHosonhansuTrinhDo WHERE ID=:Id";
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
        /// A DELETE with no WHERE clause, which removes every NsHosonhansuTrinhDo row.
        /// </summary>
        public bool DeleteAll()
        {
            using (var session = _mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                string queryString = @"DELETE FROM NsHosonhansuTrinhDo";
                var query = _mySession.CreateQuery(queryString);
                query.ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
    }
}
