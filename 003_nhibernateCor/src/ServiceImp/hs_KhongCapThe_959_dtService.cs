/*
 * Reads, adds, updates and deletes hs_KhongCapThe_959_dt rows by Id, IdRef or HoTen through
 * NHibernate. Every method opens its own session from NHibernateSession.SessionFactory into the
 * shared _mySession field. The writing methods then call the base class's CommitChanges and flush
 * that session. No method relies on another having run first, and each read returns loaded
 * entities that outlive the session.
 */
using NHibernate;
using NHibernate.Tool.hbm2ddl;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace nhibernateCor.ServiceImp
{
    public class hs_KhongCapThe_959_dtService : nhibernateDa.BaseService<nhibernateCor.Domain.hs_KhongCapThe_959_dt, int>, nhibernateCor.IService.Ihs_KhongCapThe_959_dtService
    {
        /// <summary>
        /// Each method's using block reassigns this field and disposes it at the end, so it never
        /// holds a live session between calls.
        /// </summary>
        private ISession _mySession;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
public hs_KhongCapThe_959_dtService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public List<hs_KhongCapThe_959_dt> GetList(string idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<nhibernateCor.Domain.hs_KhongCapThe_959_dt> lst = _mySession
                    .CreateQuery("from hs_KhongCapThe_959_dt where IdRef=:ID")
                    .SetParameter("ID", idRef)
                    .List<nhibernateCor.Domain.hs_KhongCapThe_959_dt>();
                // When no row has this IdRef the method returns null, not an empty list, so
                // callers must check for null before iterating.
                if (lst.Count > 0)
                {
                    return lst.ToList<nhibernateCor.Domain.hs_KhongCapThe_959_dt>();
                }
                else
                {
                    return null;
                }
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
public int Add(hs_KhongCapThe_959_dt hs)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {

                // Save returns the new identifier typed as object. The unboxing cast below throws
                // InvalidCastException unless that identifier is an int.
                var k = _mySession.Save(hs);
                CommitChanges();
                _mySession.Flush();
                return (int)k;
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
public bool Update(IEnumerable<hs_KhongCapThe_959_dt> list)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public bool DeleteByMa(string ma)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                string hql = string.Empty;
                // Deletes by the HoTen column, so every row whose HoTen equals ma is removed, and
                // the result is true even when none matched.
                hql = "delete hs_KhongCapThe_959_dt where HoTen=:Ma";
                IQuery query = _mySession.CreateQuery(hql);
                query.SetParameter("Ma", ma);
                query.ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public bool Delete(IEnumerable<int> listId)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Each id is deleted by its own HQL statement, so n ids cost n statements. An
                // empty sequence deletes nothing and still returns true.
                foreach (int item in listId)
                {
                    string hql = string.Empty;
                    hql = "delete hs_KhongCapThe_959_dt where Id=:ID";

                    IQuery query = _mySession.CreateQuery(hql);
                    query.SetInt32("ID", item);
                    query.ExecuteUpdate();
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public void Update_hs_KhongCapThe_959_dt(hs_KhongCapThe_959_dt hs)
        {
            nhibernateCor.Domain.hs_KhongCapThe_959_dt khongcapthe_new = new nhibernateCor.Domain.hs_KhongCapThe_959_dt();
            khongcapthe_new = hs;
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Update attaches hs to this new session as an existing row, so the later flush
                // writes an UPDATE rather than an INSERT.
                _mySession.Update(khongcapthe_new);
                CommitChanges();
                _mySession.Flush();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public bool DeleteAll(int idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Removes every row under idRef and returns true whatever the affected count.
                _mySession.CreateQuery("delete hs_KhongCapThe_959_dt where IdRef=:ID")
                    .SetParameter<int>("ID", idRef)
                    .ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
public IList<hs_KhongCapThe_959_dt> GetAll_hs_KhongCapThe_959_dt_ByIDRef(int idref)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Same filter as GetList, but an empty match yields an empty list instead of null.
                var kct = _mySession.CreateQuery("from hs_KhongCapThe_959_dt where IdRef=:ID")
                   .SetParameter<int>("ID", idref).List<nhibernateCor.Domain.hs_KhongCapThe_959_dt>();
                return kct;
            }

        }


        [MethodImpl(MethodImplOptions.NoInlining)]
public int DeleteByIdRef(int idref)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                string hql = string.Empty;
                hql = "delete from hs_KhongCapThe_959_dt where IdRef=:idref";
                // Returns the affected-row count, for example 3 when three rows share this IdRef
                // and 0 when none do.
                int k = _mySession.CreateQuery(hql)
                     .SetParameter<int>("idref", idref)
                    .ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
                return k;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public int DeleteById(string id)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                string hql = string.Empty;
                hql = "delete from hs_KhongCapThe_959_dt where Id=:Id";

                // int.Parse throws FormatException for non-numeric text and OverflowException
                // outside the int range before any query runs. For example, "42" deletes the row
                // with Id 42 and returns 1, or returns 0 if no such row exists.
                int k = _mySession.CreateQuery(hql)
                    .SetParameter<int>("Id", int.Parse(id))
                    .ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
                return k;
            }
        }
    }
}
