/*
 * Reads, writes and deletes hs_C65HD_959 rows through NHibernate. Most methods open a new session
 * from NHibernateSession.SessionFactory, store it in _mySession, and let the using block dispose
 * it before returning. Reads select by IdRef with HQL, writes attach entities with Save or Update,
 * and deletes run HQL bulk statements. Every write path calls the inherited CommitChanges and then
 * flushes the local session. Among the queries, only GetAll_hs_C65HD_959_dt skips the local
 * session and returns the inherited GetAll result.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using NHibernate;
using NHibernate.Linq;
using NHibernate.Mapping;
using System.Runtime.CompilerServices;
using NHibernate.Transform;
using NHibernate.Util;
namespace nhibernateCor.ServiceImp
{
    public class hs_C65HD_959Service : BaseService<hs_C65HD_959, int>, Ihs_C65HD_959Service
    {
        /// <summary>
        /// Each method overwrites this with the session it opens. After that method's using block
        /// ends, the field still refers to a disposed session, so nothing should read it between
        /// calls.
        /// </summary>
        private ISession _mySession;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public hs_C65HD_959Service(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IList<hs_C65HD_959> GetAll_hs_C65HD_959_dt()
        {
            var query = GetAll();
            return query;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IList<hs_C65HD_959> GetAll_hs_C65HD_dt_ByIDRef(int idref)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // List executes the HQL at once, so the rows are loaded before the using block
                // disposes the session. No match yields an empty list.
                var query = _mySession.CreateQuery("From hs_C65HD_959 where IdRef =:idVal").SetParameter("idVal", idref).List<hs_C65HD_959>();
                return query;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Update_hs_C65HD_959(hs_C65HD_959 hs)
        {
            hs_C65HD_959 hs_C65HD_Olds = new hs_C65HD_959();
            hs_C65HD_959 hs_C65HD_Old = hs_C65HD_Olds;
            hs_C65HD_Old =hs;
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // The argument itself is attached for update, because the line above replaced the
                // fresh instance with it.
                _mySession.Update(hs_C65HD_Old);
                CommitChanges();
                _mySession.Flush();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Add_hs_C65HD_959(hs_C65HD_959 hs)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                _mySession.Save(hs);
                CommitChanges();
                _mySession.Flush();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Add(IEnumerable<hs_C65HD_959> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Each entity is saved on the same session. An empty sequence saves nothing, but
                // CommitChanges and Flush still run.
                foreach (var f in list)
                {
                    _mySession.Save(f);
                }
                CommitChanges();
                _mySession.Flush();
            }
            // This is true whenever the method returns normally; a failure surfaces as an
            // exception rather than as false.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Update(IEnumerable<hs_C65HD_959> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var f in list)
                {
                    _mySession.Update(f);
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteById(int id)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // ExecuteUpdate runs the bulk delete directly and returns the affected row count,
                // which becomes the result: for example 1 when the ID exists and 0 when it does
                // not.
                var rs = _mySession.CreateQuery("delete From hs_C65HD_959 where ID =:idVal").SetParameter("idVal", id).ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
                return rs;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteByIdRef(int idref)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // This returns how many rows shared this IdRef; for example, three matching rows
                // give 3.
                var rs = _mySession.CreateQuery("delete From hs_C65HD_959 where IdRef =:idref").SetParameter("idref", idref).ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
                return rs;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Delete(IEnumerable<int> listId)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // One HQL delete runs per id, so a duplicate id simply deletes 0 rows the second
                // time.
                foreach (var f in listId)
                {
                    var q = _mySession.CreateQuery("delete From hs_C65HD_959 where ID =:idList");
                    q.SetInt32("idList", f);
                    q.ExecuteUpdate();
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public hs_C65HD_959 Get(int idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var hs = new hs_C65HD_959();
                var query = _mySession.CreateQuery("From hs_C65HD_959 where IdRef =:idVal").SetParameter("idVal", idRef).List<hs_C65HD_959>();
                // With several rows for the same IdRef, the first in list order wins. With none,
                // the blank instance created above is returned, never null.
                if (query.Count > 0)
                {
                    hs = query[0];
                }
                return hs;
            }
        }
    }
}
