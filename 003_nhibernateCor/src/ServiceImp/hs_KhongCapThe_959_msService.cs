/*
 * Reads, adds, updates and deletes hs_KhongCapThe_959_ms records through NHibernate. Every lookup
 * and delete matches the Id column, including the methods whose parameter is named as an IdRef.
 * Each method opens its own session from NHibernateSession.SessionFactory into mySession, and the
 * writing methods call the base class's CommitChanges before flushing. Update overrides the base
 * class version so that it runs in such a fresh session.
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
    public class hs_KhongCapThe_959_msService : nhibernateDa.BaseService<nhibernateCor.Domain.hs_KhongCapThe_959_ms, int>, nhibernateCor.IService.Ihs_KhongCapThe_959_msService
    {
        /// <summary>
        /// Each using block reassigns this field and then disposes it, so it holds only the current
        /// call's session.
        /// </summary>
        private ISession mySession;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
public hs_KhongCapThe_959_msService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath)
        {
            
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
public IList<hs_KhongCapThe_959_ms> GetAll_KhongCapThe_ByIDRef(int Idref)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Binds Idref to the Id column and returns whatever rows match, possibly none.
                var KhongCapThecu = mySession.CreateQuery("from hs_KhongCapThe_959_ms where Id=:ID")
                           .SetParameter<int>("ID", Idref).List<nhibernateCor.Domain.hs_KhongCapThe_959_ms>();
                return KhongCapThecu;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
public void Add_KhongCapThe(hs_KhongCapThe_959_ms hs)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // The entity is stored through the base class's CreateNew. The session opened here
                // is only flushed afterwards, and the value CreateNew returns is not used.
                var k = CreateNew(hs);
                CommitChanges();
                mySession.Flush();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
public void Update_KhongCapThe(hs_KhongCapThe_959_ms hs)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                mySession.Update(hs);
                CommitChanges();
                mySession.Flush();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
public void Delete_KhongCapThe(int Idref)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                int numResult = mySession
                         .CreateQuery("delete hs_KhongCapThe_959_ms where Id=:ID")
                         .SetParameter<int>("ID", Idref)
                         .ExecuteUpdate();
                CommitChanges();
                mySession.Flush();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
public hs_KhongCapThe_959_ms Get(string idRef)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<nhibernateCor.Domain.hs_KhongCapThe_959_ms> lst = mySession
                    .CreateQuery("from hs_KhongCapThe_959_ms where Id=:ID")
                    .SetParameter("ID", idRef)
                    .List<nhibernateCor.Domain.hs_KhongCapThe_959_ms>();
                // Gives the first matching row when several match, or null when none does.
                if (lst.Count > 0)
                {
                    return lst[0];
                }
                else
                {
                    return null;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public override hs_KhongCapThe_959_ms Update(hs_KhongCapThe_959_ms entity)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Attaches the detached entity as an existing row, so the flush writes an update.
                // The same instance that was passed in is returned.
                mySession.Update(entity);
                CommitChanges();
                mySession.Flush();
            }

            return entity;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public bool DeleteAll(int idRef)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Deletes the rows whose Id equals idRef and returns true regardless of how many
                // were removed.
                mySession.CreateQuery("delete hs_KhongCapThe_959_ms where Id=:ID")
                    .SetParameter("ID", idRef).ExecuteUpdate();
                CommitChanges();
                mySession.Flush();
            }
            return true;
        }
    }
}
