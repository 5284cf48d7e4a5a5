/*
 * Provides create, read, update and delete for hs_PGN_601 records, which are tied to a parent
 * through IdRef. GetAll_hs_PGN_601 uses the inherited GetAll. Every other method opens a new
 * session from the shared factory into _mySession, works through HQL or Save, Update and Delete,
 * and disposes the session in finally. Methods that write call the inherited CommitChanges and
 * then Flush. Get and Update_hs_PGN_601 treat the first match for an IdRef as the record, and
 * every bool result is true, so failures surface only as exceptions.
 */
using NHibernate;
using nhibernateCor.IService;
using NHibernate.Linq;
using nhibernateDa;
using System.Collections.Generic;
using nhibernateCor.Domain;
using System.Linq.Expressions;

namespace nhibernateCor.ServiceImp
{
    public class hs_PGN_601Service : BaseService<hs_PGN_601, int>, Ihs_PGN_601Service
    {
        public hs_PGN_601Service(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath) { }
        /// <summary>
        /// Overwritten by each method that opens a session; it never holds a session past the call
        /// that opened it.
        /// </summary>
        ISession _mySession;

        public IList<hs_PGN_601> GetAll_hs_PGN_601()
        {
            var data = GetAll();
            return data;
        }
        public IList<hs_PGN_601> GetAll_hs_PGN_601_ByIDRef(int idref)
        {
            _mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // List runs the query at once, so the result is filled before finally disposes the
                // session; no match gives an empty list.
                var data = _mySession.CreateQuery("FROM hs_PGN_601 WHERE IdRef = :IdRef")
               .SetParameter("IdRef", idref)
               .List<hs_PGN_601>();
                return data;
            }
            finally
            {
                _mySession.Dispose();
            }
        }
        public void Update_hs_PGN_601(hs_PGN_601 hs)
        {
            _mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // Replaces the record for hs.IdRef: only the first match is deleted, then hs is
                // saved. With two rows for IdRef 5, the first is removed, the second stays and hs
                // is added.
                var data = _mySession.CreateQuery("FROM hs_PGN_601 WHERE IdRef = :IdRef")
                .SetParameter("IdRef", hs.IdRef)
                .List<hs_PGN_601>();
                if (data.Count > 0)
                    _mySession.Delete(data[0]);
                _mySession.Save(hs);
                CommitChanges();
                // Flush writes this session's pending Delete and Save before the session is
                // disposed.
                _mySession.Flush();
            }
            finally
            {
                _mySession.Dispose();
            }

        }
        public void Add_hs_PGN_601(hs_PGN_601 hs)
        {
            _mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // Saves hs as a new record, whatever its IdRef; nothing is deleted first, unlike
                // Update_hs_PGN_601.
                _mySession.Save(hs);
                CommitChanges();
                _mySession.Flush();
            }
            finally
            {
                _mySession.Dispose();
            }
        }
        public bool Add(IEnumerable<hs_PGN_601> list)
        {
            _mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // Each item is saved in the same session, and all of them are flushed together
                // after the loop.
                foreach (var a in list)
                {
                    _mySession.Save(a);
                }
                CommitChanges();
                _mySession.Flush();
            }
            finally
            {
                _mySession.Dispose();
            }
            return true;
        }
        public bool Update(IEnumerable<hs_PGN_601> list)
        {
            _mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                foreach (var a in list)
                {
                    // Update attaches each item by its identifier; nothing is looked up or checked
                    // first.
                    _mySession.Update(a);
                }
                CommitChanges();
                _mySession.Flush();
            }
            finally
            {
                _mySession.Dispose();
            }
            return true;
        }
        public int DeleteById(int id)
        {
            _mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // Returns the count of rows removed, 0 when the ID does not exist.
                var total = _mySession.CreateQuery("DELETE FROM hs_PGN_601 WHERE ID = :ID")
                    .SetParameter("ID", id)
                    .ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
                return total;
            }
            finally
            {
                _mySession.Dispose();
            }
        }
        public int DeleteByIdRef(int idref)
        {
            _mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // Removes every row with this IdRef, not only the first one as Update_hs_PGN_601
                // does.
                var total = _mySession.CreateQuery("DELETE FROM hs_PGN_601 WHERE IdRef = :IdRef")
                    .SetParameter("IdRef", idref)
                    .ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
                return total;
            }
            finally
            {
                _mySession.Dispose();
            }
        }
        public bool Delete(IEnumerable<int> listId)
        {
            _mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // One delete statement per ID; the counts are discarded, so IDs that do not exist
                // pass without error.
                foreach (var id in listId)
                {
                    var query = _mySession.CreateQuery("DELETE FROM hs_PGN_601 WHERE ID = :ID");
                    query.SetInt32("ID", id);
                    query.ExecuteUpdate();
                }
                CommitChanges();
                _mySession.Flush();
            }
            finally
            {
                _mySession.Dispose();
            }
            return true;
        }
        public hs_PGN_601 Get(int idRef)
        {
            _mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // With no match a new default hs_PGN_601 is returned instead of null, so callers
                // cannot test for absence with a null check.
                var data = new hs_PGN_601();
                var result = _mySession.CreateQuery("FROM hs_PGN_601 WHERE IdRef = :IdRef")
                .SetParameter("IdRef", idRef)
                .List<hs_PGN_601>();
                // Several rows for one IdRef return only the first one the query lists.
                if (result.Count > 0)
                {
                    data = result[0];
                }
                return data;
            }
            finally
            {
                _mySession.Dispose();
            }
        }
    }
}
