/*
 * Reads and writes hs_TB3950321_959 records through NHibernate, keyed both by ID and by the IdRef
 * they belong to. Each method opens a session in a using block and keeps it in _mySession for that
 * call only. Each write calls the base CommitChanges and then flushes. Update_hs_TB3950321_959
 * replaces a record instead of updating it: it deletes the first row with the same IdRef and saves
 * the given one. Get returns an empty entity instead of null when no row matches.
 */
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using NHibernate.Criterion;
using nhibernateCor.Domain;
using nhibernateDa;
using nhibernateCor.IService;
using NHibernate.Linq;

namespace nhibernateCor.ServiceImp
{
    public class hs_TB3950321_959Service : BaseService<hs_TB3950321_959, int>, Ihs_TB3950321_959Service
    {

        /// <summary>
        /// Overwritten by each method with the session it opens; nothing in it carries over between
        /// calls.
        /// </summary>
        private ISession _mySession;

        public hs_TB3950321_959Service(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }

        public IList<hs_TB3950321_959> GetAll_hs_TB3950321_959()
        {
            // The base GetAll result is returned as is.
            var listStates = GetAll();
            return listStates;
        }

        public IList<hs_TB3950321_959> GetAll_hs_TB3950321_959_ByIDRef(int idref)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // The list is loaded inside the using block, so it stays usable after the session
                // is disposed.
                IList<hs_TB3950321_959> listStates = _mySession.Query<hs_TB3950321_959>().Where(x => x.IdRef.Equals(idref)).ToList();
                return listStates;
            }
        }

        public void Update_hs_TB3950321_959(hs_TB3950321_959 hs)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Example: with rows A and B both at IdRef 5 and hs also at 5, only A is deleted,
                // then hs is inserted, leaving B and hs.
                var item = _mySession.Query<hs_TB3950321_959>().Where(x => x.IdRef.Equals(hs.IdRef)).ToList();
                if (item.Count > 0) _mySession.Delete(item[0]);
                _mySession.Save(hs);
                CommitChanges();
                _mySession.Flush();
            }
        }

        public void Add_hs_TB3950321_959(hs_TB3950321_959 hs)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Inserts hs without checking for an existing row with its IdRef;
                // Update_hs_TB3950321_959 is the method that replaces.
                _mySession.Save(hs);
                CommitChanges();
                _mySession.Flush();
            }
        }

        public bool Add(IEnumerable<hs_TB3950321_959> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // An empty list saves nothing and still returns true.
                foreach (var item in list)
                {
                    _mySession.Save(item);
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
        public bool Update(IEnumerable<hs_TB3950321_959> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var item in list)
                {
                    // Each item needs the identifier of an existing row for Update to map it onto
                    // that row.
                    _mySession.Update(item);
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }


        public int DeleteById(int id)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Returns the count of deleted rows, 0 when no row has this ID.
                var item = _mySession.CreateQuery("delete from hs_TB3950321_959 where ID= :id").SetParameter("id", id).ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
                return item;
            }
        }
        public int DeleteByIdRef(int idref)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Bulk HQL delete of all rows for the IdRef; the returned count can be greater
                // than 1.
                var item = _mySession.CreateQuery("delete from hs_TB3950321_959 where IdRef= :idref").SetParameter("idref", idref).ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
                return item;
            }
        }
        public bool Delete(IEnumerable<int> listId)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var item in listId)
                {
                    // A fresh query is built for each id and executed at once.
                    var quertUpdate = _mySession.CreateQuery("delete from hs_TB3950321_959 where ID= :id");
                    quertUpdate.SetInt32("id", item);
                    quertUpdate.ExecuteUpdate();
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }

        public hs_TB3950321_959 Get(int idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Default instance returned when nothing matches, so callers never get null and
                // must tell a missing row apart by its fields.
                hs_TB3950321_959 select = new hs_TB3950321_959();
                IList<hs_TB3950321_959> listStates = _mySession.Query<hs_TB3950321_959>().Where(x => x.IdRef.Equals(idRef)).ToList();
                if (listStates.Count > 0)
                {
                    // With several rows at this IdRef, only the first one the query returns is
                    // used.
                    select = listStates[0];
                }
                return select;
            }
        }


    }
}
