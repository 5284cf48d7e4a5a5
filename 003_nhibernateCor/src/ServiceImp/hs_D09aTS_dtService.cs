/*
 * Loads, saves, updates and deletes hs_D09aTS_dt rows that belong to an ID_REF group. Each method
 * opens its own session into _mySession, disposes it in finally, and finishes writes with
 * CommitChanges followed by Flush. Unlike CreateNew-based services, inserts here go through the
 * session's own Save. Write methods report true whenever no exception escapes.
 */
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using NHibernate;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace nhibernateCor.ServiceImp
{
    public class hs_D09aTS_dtService : BaseService<hs_D09aTS_dt, int>,Ihs_D09aTS_dtService
    {
        private ISession _mySession;


        [MethodImpl(MethodImplOptions.NoInlining)]
public hs_D09aTS_dtService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
public List<hs_D09aTS_dt> GetList(string idRef)
        {
            _mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // idRef is a string here and is bound to ID_REF as given, while DeleteAll takes
                // the same key as an int.
                var lst = _mySession.CreateQuery("FROM hs_D09aTS_dt O where O.ID_REF = :idref")
                    .SetParameter("idref", idRef).List<hs_D09aTS_dt>();
                if (lst.Count > 0)
                {
                    // ToList copies the query result into a List; an empty result returns a new
                    // empty List instead.
                    return lst.ToList();
                }
                return new List<hs_D09aTS_dt>();
            }
            finally
            {
                _mySession.Dispose();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public bool Add(IEnumerable<hs_D09aTS_dt> list)
        {
            _mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                foreach (var hs_d09aTs_dt in list)
                {
                    // The identifiers that Save generates are discarded, so callers see only true.
                    _mySession.Save(hs_d09aTs_dt);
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
        [MethodImpl(MethodImplOptions.NoInlining)]
public bool Update(IEnumerable<hs_D09aTS_dt> list)
        {
            _mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                foreach (var hs_d09aTs_dt in list)
                {
                    // Each entity is attached for an UPDATE and must therefore already carry its
                    // database ID.
                    _mySession.Update(hs_d09aTs_dt);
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

        [MethodImpl(MethodImplOptions.NoInlining)]
public bool Delete(IEnumerable<int> listId)
        {
            _mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // Each id gets its own bulk DELETE by ID, run at once; a failure partway through
                // leaves earlier statements already sent.
                foreach (int id in listId)
                {
                    var query =
                        _mySession.CreateQuery("DELETE FROM hs_D09aTS_dt o where o.ID = :id");
                    query.SetInt32("id", id);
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

        [MethodImpl(MethodImplOptions.NoInlining)]
public bool DeleteAll(int idRef)
        {
            _mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // A single statement clears the whole ID_REF group; the affected count is ignored.
                _mySession.CreateQuery("DELETE FROM hs_D09aTS_dt o where o.ID_REF = :id_Ref")
                    .SetParameter("id_Ref", idRef)
                    .ExecuteUpdate();

                CommitChanges();
                _mySession.Flush();
            }
            finally
            {
                _mySession.Dispose();
            }
            return true;
        }
    }
}
