/*
 * Manages hs_D06BSBH_ms rows grouped by ID_REF: loading a group, saving or updating many entities
 * at once, and deleting by a list of IDs or by a whole group. Each method opens a fresh session
 * into _mySession and disposes it in finally. Writes end with CommitChanges followed by Flush. The
 * batch methods return true whenever no exception escapes; a failure propagates to the caller
 * instead of becoming false.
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
    public class hs_D06BSBH_msService : BaseService<hs_D06BSBH_ms, int>,Ihs_D06BSBH_msService
    {
        private ISession _mySession;

        
        [MethodImpl(MethodImplOptions.NoInlining)]
public hs_D06BSBH_msService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath) { }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
public List<hs_D06BSBH_ms> GetList(int idRef)
        {
            _mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // SetInt32 binds the key as an integer; a group with no rows falls through to a
                // fresh empty List, so the caller always gets a list.
                var lst = _mySession.CreateQuery("FROM hs_D06BSBH_ms O where O.ID_REF = :idref")
                    .SetInt32("idref", idRef).List<hs_D06BSBH_ms>();
                if (lst.Count > 0)
                {
                    return lst.ToList();
                }
                return new List<hs_D06BSBH_ms>();
            }
            finally
            {
                _mySession.Dispose();
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
public bool Add(IEnumerable<hs_D06BSBH_ms> list)
        {
            _mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                foreach (var hs_d06Bsbh_ms in list)
                {
                    // Each entity goes through the inherited CreateNew; an empty sequence still
                    // reaches CommitChanges and returns true.
                    CreateNew(hs_d06Bsbh_ms);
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
public int Add(hs_D06BSBH_ms hs)
        {
            _mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                // Save returns the new identifier as object; the cast to int matches the int key
                // type given to BaseService.
                var id = (int)_mySession.Save(hs);
                CommitChanges();
                _mySession.Flush();
                return id;
            }
            finally
            {
                _mySession.Dispose();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public bool Update(IEnumerable<hs_D06BSBH_ms> list)
        {
            _mySession = NHibernateSession.SessionFactory.OpenSession();
            try
            {
                foreach (var hs_d06Bsbh_ms in list)
                {
                    _mySession.Update(hs_d06Bsbh_ms);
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
                foreach (int id in listId)
                {
                    // One bulk DELETE is built and executed for each id; an id with no matching
                    // row simply affects nothing and does not stop the loop.
                    var query =
                        _mySession.CreateQuery("DELETE FROM hs_D06BSBH_ms o where o.ID = :id");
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
                // Removes the whole ID_REF group in a single statement, however many rows it has.
                var query =
                    _mySession.CreateQuery("DELETE FROM hs_D06BSBH_ms o where o.ID_REF = :id_Ref");
                query.SetInt32("id_Ref", idRef);
                query.ExecuteUpdate();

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
