/*
 * Reads and writes hs_C70B_HD_PB_959_ms records keyed by IdRef, on top of BaseService. Each method
 * opens its own session from NHibernateSession.SessionFactory in a using block and stores it in
 * the shared mySession field. It then runs an HQL query or a session call. Write methods then call
 * the base CommitChanges and flush before the session is disposed. Reads hand back entities whose
 * session is already closed, and deletes are bulk HQL statements filtered on IdRef.
 */
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Linq;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using NHibernate;
using nhibernateDa;
using nhibernateCor;

namespace nhibernateCor.ServiceImp
{
   public class hs_C70B_HD_PB_959_msService:BaseService<hs_C70B_HD_PB_959_ms, int>, Ihs_C70B_HD_PB_959_msService
   {
       /// <summary>
       /// Every method reassigns this field to the session it opens, so after a call returns it
       /// still points at that call's disposed session.
       /// </summary>
       ISession mySession;
       [MethodImpl(MethodImplOptions.NoInlining)]
       public hs_C70B_HD_PB_959_msService(string sessionFactoryConfigPath)
           : base(sessionFactoryConfigPath)
       {
           
       }
       
       [MethodImpl(MethodImplOptions.NoInlining)]
       public IList<hs_C70B_HD_PB_959_ms> GetAll_C70B_959_ByIDRef(int Idref)
       {

           using (mySession = NHibernateSession.SessionFactory.OpenSession())

           {
               // Idref is bound to the named parameter pId, and no match yields an empty list. The
               // returned entities are detached once the using block closes the session.
               IList<hs_C70B_HD_PB_959_ms> Allhs = mySession.CreateQuery("FROM hs_C70B_HD_PB_959_ms hs where hs.IdRef=:pId")
                .SetParameter("pId", Idref).List<hs_C70B_HD_PB_959_ms>();

                       return Allhs;
           }
       }
       [MethodImpl(MethodImplOptions.NoInlining)]
       public void Add_C70B_959(hs_C70B_HD_PB_959_ms hs)
       {
           using (mySession = NHibernateSession.SessionFactory.OpenSession())

           {
               // CreateNew and CommitChanges are base-class calls and are not handed mySession;
               // only the Flush below acts on the session opened here.
               CreateNew(hs);
               CommitChanges();
               mySession.Flush();
           }
           
       }
       [MethodImpl(MethodImplOptions.NoInlining)]
       public void Update_C70B_959(hs_C70B_HD_PB_959_ms hs)
       {
           using (mySession = NHibernateSession.SessionFactory.OpenSession())
           {
               // Update attaches the detached hs to this session and schedules an UPDATE that the
               // Flush sends. Because of that, hs needs the identifier of an existing row.
               mySession.Update(hs);
               CommitChanges();
               mySession.Flush();
           }
          
       }
       [MethodImpl(MethodImplOptions.NoInlining)]
       public void Delete_C70B_959(int Idref)
       {
           using (mySession = NHibernateSession.SessionFactory.OpenSession())
           {
               // The bulk delete runs at once against the database without loading entities. i
               // receives the affected row count, e.g. 3 when three rows share the IdRef.
               int i = mySession.CreateQuery("Delete from hs_C70B_HD_PB_959_ms where IdRef=:pId")
                   .SetParameter("pId", Idref).ExecuteUpdate();
               CommitChanges();
               mySession.Flush();
           }
           
       }

       /// <summary>
       /// Looks up by IdRef; when nothing matches, returns a new empty entity rather than null,
       /// so callers cannot tell a miss by a null check.
       /// </summary>
       [MethodImpl(MethodImplOptions.NoInlining)]
       public hs_C70B_HD_PB_959_ms Get(string idRef)
       {
           using (mySession = NHibernateSession.SessionFactory.OpenSession())
           {
               IList<hs_C70B_HD_PB_959_ms> hsc70Pb_ms = mySession.CreateQuery("FROM hs_C70B_HD_PB_959_ms hs WHERE hs.IdRef=:MaPhieu")
                   .SetParameter("MaPhieu", idRef).List<hs_C70B_HD_PB_959_ms>();
               // With duplicate IdRef values only the first row in query order is returned.
               return hsc70Pb_ms.Count > 0 ? hsc70Pb_ms[0] : new hs_C70B_HD_PB_959_ms();
           }

       }


       /// <summary>
       /// Uses the same open, update, commit and flush sequence as Update_C70B_959, then returns
       /// the very instance it was given.
       /// </summary>
       [MethodImpl(MethodImplOptions.NoInlining)]
       public override hs_C70B_HD_PB_959_ms Update(hs_C70B_HD_PB_959_ms entity)
       {
           using (mySession = NHibernateSession.SessionFactory.OpenSession())
           {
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
               // Removes every row whose IdRef matches; zero matches is not an error.
               mySession.CreateQuery("Delete from hs_C70B_HD_PB_959_ms hs where hs.IdRef=:pId")
                   .SetParameter("pId", idRef).ExecuteUpdate();

               CommitChanges();
               mySession.Flush();
           }

           // Returns true whenever no exception was thrown, including when nothing was deleted.
           return true;
       }
    }
}
