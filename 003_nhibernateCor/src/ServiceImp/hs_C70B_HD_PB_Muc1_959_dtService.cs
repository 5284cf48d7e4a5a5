/*
 * Manages lists of hs_C70B_HD_PB_Muc1_959_dt rows grouped under a parent IdRef, each call using
 * its own session held in _mySession. Reads filter on IdRef and always return a new List. Writes
 * either loop over the input calling CreateNew or ISession.Update, or issue bulk HQL deletes by
 * ID, HoTen or IdRef, then call the base CommitChanges and Flush. AddUpdateDelete instead runs
 * deletions, inserts and updates inside one explicit transaction, so that batch commits or rolls
 * back as a unit.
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
    public class hs_C70B_HD_PB_Muc1_959_dtService : BaseService<hs_C70B_HD_PB_Muc1_959_dt, int>, Ihs_C70B_HD_PB_Muc1_959_dtService
   
    {
        /// <summary>
        /// Each method reassigns this field, and the session it refers to is disposed when that
        /// method's using block ends.
        /// </summary>
        private ISession _mySession;
       [MethodImpl(MethodImplOptions.NoInlining)]
       public hs_C70B_HD_PB_Muc1_959_dtService(string sessionFactoryConfigPath)
           : base(sessionFactoryConfigPath)
       {
         
       }


       #region Implementation of Ihs_C70B_HD_PB_Muc1_959_dtService

       [MethodImpl(MethodImplOptions.NoInlining)]
       public List<hs_C70B_HD_PB_Muc1_959_dt> Load_hs_C70B_HD_PB_Muc1_959_dt(int idRef)
       {
           using (_mySession = NHibernateSession.SessionFactory.OpenSession())
           {
               // SetInt32 binds idRef as an integer, and the query returns all rows for that
               // parent in database order.
               IList<hs_C70B_HD_PB_Muc1_959_dt> listHs =
                   _mySession.CreateQuery("FROM hs_C70B_HD_PB_Muc1_959_dt I WHERE I.IdRef=:_idRef")
                       .SetInt32("_idRef", idRef).List<hs_C70B_HD_PB_Muc1_959_dt>();
               // Both branches return a freshly built List, so callers never receive null or the
               // list NHibernate produced.
               if (listHs.Count > 0)
               {
                   return listHs.ToList();
               }
               return new List<hs_C70B_HD_PB_Muc1_959_dt>();
           }
       }

       [MethodImpl(MethodImplOptions.NoInlining)]
       public bool DeleteByMa(string ma)
       {
           using (_mySession = NHibernateSession.SessionFactory.OpenSession())
           {
               // The string is compared with HoTen, so every row whose HoTen equals ma is removed
               // whatever its IdRef.
               var query = _mySession.CreateQuery("Delete from hs_C70B_HD_PB_Muc1_959_dt hs WHERE hs.HoTen=:pMa");
               query.SetParameter("pMa", ma);
               query.ExecuteUpdate();
               CommitChanges();
               _mySession.Flush();
           }
           // True is returned regardless of how many rows were deleted.
           return true;
       }

       [MethodImpl(MethodImplOptions.NoInlining)]
       public void Add_hs_C70B_HD_PB_Muc1_959_dt(IEnumerable<hs_C70B_HD_PB_Muc1_959_dt> listHsC70b_Pb_Muc1_959_dt)
       {
           using (_mySession = NHibernateSession.SessionFactory.OpenSession())
           {

               // Elements go to the base CreateNew one at a time. An empty sequence still reaches
               // CommitChanges and Flush.
               foreach (hs_C70B_HD_PB_Muc1_959_dt hs_C70B_HD_PB_Muc1_959_dt in listHsC70b_Pb_Muc1_959_dt)
               {
                   CreateNew(hs_C70B_HD_PB_Muc1_959_dt);
               }
              
               CommitChanges();
               _mySession.Flush();
           }
           
       }


       [MethodImpl(MethodImplOptions.NoInlining)]
       public void Update_hs_C70B_HD_PB_Muc1_959_dt(IEnumerable<hs_C70B_HD_PB_Muc1_959_dt> listHsC70b_Pb_Muc1_959_dt)
       {
           using (_mySession = NHibernateSession.SessionFactory.OpenSession())
           {
               foreach (var item in listHsC70b_Pb_Muc1_959_dt)
               {
                // Each item is attached to this session and its UPDATE is sent at the Flush, so
                // every item needs the ID of an existing row.
                _mySession.Update(item);
               } 
               CommitChanges();
               _mySession.Flush();
           }

       }

       [MethodImpl(MethodImplOptions.NoInlining)]
       public void Delete_hs_C70B_HD_PB_Muc1_959_dt(IEnumerable<int> listId)
       {
           using (_mySession = NHibernateSession.SessionFactory.OpenSession())
           {
               // Each ID triggers its own DELETE statement, run immediately. An ID with no row, or
               // one repeated in listId, simply removes nothing.
               foreach (int idListId in listId)
               {
                var query = _mySession.CreateQuery("Delete from hs_C70B_HD_PB_Muc1_959_dt hs where hs.ID=:_pId");
                query.SetInt32("_pId", idListId);
                query.ExecuteUpdate();
               }
               CommitChanges();
               _mySession.Flush();
           }

       }

      

       [MethodImpl(MethodImplOptions.NoInlining)]
       public void DeleteAll_hs_C70B_HD_PB_Muc1_959_dt(int idRef)
       {
           using (_mySession = NHibernateSession.SessionFactory.OpenSession())
           {

               // This clears every detail row of one parent in a single statement.
               var query = _mySession.CreateQuery("Delete from hs_C70B_HD_PB_Muc1_959_dt hs where hs.IdRef=:_pId");
               query.SetInt32("_pId", idRef);
               query.ExecuteUpdate();
               CommitChanges();
               _mySession.Flush();
           }
       }

       /// <summary>
       /// Filters on IdRef; returns an empty list, never null, when no rows match.
       /// </summary>
       [MethodImpl(MethodImplOptions.NoInlining)]
       public List<hs_C70B_HD_PB_Muc1_959_dt> GetAll_hs_C70B_HD_PB_Muc1_959_dt_ByIDRef(int idRef)
       {
           using (_mySession = NHibernateSession.SessionFactory.OpenSession())
           {
               IList<hs_C70B_HD_PB_Muc1_959_dt> listHs =
                   _mySession.CreateQuery("FROM hs_C70B_HD_PB_Muc1_959_dt hs WHERE hs.IdRef =:_pIdRef")
                       .SetInt32("_pIdRef", idRef).List<hs_C70B_HD_PB_Muc1_959_dt>();
               if (listHs.Count > 0)
               {
                   return listHs.ToList();
               }
               return new List<hs_C70B_HD_PB_Muc1_959_dt>();
           }
       }

       [MethodImpl(MethodImplOptions.NoInlining)]
       public bool AddUpdateDelete(IEnumerable<hs_C70B_HD_PB_Muc1_959_dt> list, IEnumerable<int> listId)
       {
           // Deletions and saves all run inside this transaction. If anything throws before
           // tx.Commit, disposing the uncommitted transaction rolls them back together.
           using (_mySession = NHibernateSession.SessionFactory.OpenSession())
           using (var tx = _mySession.BeginTransaction())
           {
               //begin delete list error

               foreach (int idListId in listId)
               {
                var query = _mySession.CreateQuery("Delete from hs_C70B_HD_PB_Muc1_959_dt hs where hs.ID=:_pId");
                query.SetInt32("_pId", idListId);
                query.ExecuteUpdate();
            }
               // end delete list error


               // begin add update list 
            foreach (hs_C70B_HD_PB_Muc1_959_dt hs_C70B_Pb_Muc1 in list)
               {
                 // An ID above zero is treated as an existing row and updated, while zero or a
                 // negative ID is saved as new. E.g. ID 12 leads to Update, and ID 0 leads to
                 // Save.
                 if (hs_C70B_Pb_Muc1.ID > 0)
                    _mySession.Update(hs_C70B_Pb_Muc1);
                else   
                    _mySession.Save(hs_C70B_Pb_Muc1);

               }

               //end add update list


               // commit session
               CommitChanges();
               _mySession.Flush();
               // Commit flushes anything still pending and makes the deletes, inserts and updates
               // permanent together.
               tx.Commit();
           }
           // True is returned only on success; failures surface as exceptions after the rollback.
           return true;
       }

       [MethodImpl(MethodImplOptions.NoInlining)]
       public void DeleteAll(int idRef)
       {
           using (_mySession = NHibernateSession.SessionFactory.OpenSession())
           {
               var query = _mySession.CreateQuery("Delete from hs_C70B_HD_PB_Muc1_959_dt hs where hs.IdRef=:_pId");
               // Same filter as DeleteAll_hs_C70B_HD_PB_Muc1_959_dt, but the parameter is bound
               // through SetParameter with the int value.
               query.SetParameter("_pId", idRef);
               query.ExecuteUpdate();
               CommitChanges();
               _mySession.Flush();
           }
       }
       #endregion
    }
}
