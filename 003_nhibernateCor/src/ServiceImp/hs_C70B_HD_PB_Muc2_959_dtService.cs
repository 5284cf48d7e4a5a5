/*
 * Manages lists of hs_C70B_HD_PB_Muc2_959_dt rows grouped under a parent IdRef, each call opening
 * its own session into _mySession. Reads filter on IdRef. Load returns an empty List on no match,
 * but GetAll_hs_C70B_HD_PB_Muc2_959_dt_ByIDRef returns null. Writes loop over the input through
 * CreateNew or ISession.Update, or run bulk HQL deletes by ID, HoTen or IdRef, then call the base
 * CommitChanges and Flush. AddUpdateDelete wraps deletions, inserts and updates in one explicit
 * transaction.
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
    public class hs_C70B_HD_PB_Muc2_959_dtService : BaseService<hs_C70B_HD_PB_Muc2_959_dt, int>, Ihs_C70B_HD_PB_Muc2_959_dtService
        
    {
        /// <summary>
        /// Reassigned by every method; after a call it still refers to that call's disposed
        /// session.
        /// </summary>
        private ISession _mySession;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public hs_C70B_HD_PB_Muc2_959_dtService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
           
        }

        #region Implementation of Ihs_C70B_HD_PB_Muc2_959_dtService
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<hs_C70B_HD_PB_Muc2_959_dt> Load_hs_C70B_HD_PB_Muc2_959_dt(int idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // idRef is bound as an integer through SetInt32, and every row of that parent is
                // loaded.
                IList<hs_C70B_HD_PB_Muc2_959_dt> listHs =
                    _mySession.CreateQuery("FROM hs_C70B_HD_PB_Muc2_959_dt I WHERE I.IdRef=:_idRef")
                        .SetInt32("_idRef", idRef).List<hs_C70B_HD_PB_Muc2_959_dt>();
                // A new List is returned in both branches, so this method never yields null.
                if (listHs.Count > 0)
                {
                    return listHs.ToList();
                }
                return new List<hs_C70B_HD_PB_Muc2_959_dt>();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool DeleteByMa(string ma)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // The match is on HoTen rather than IdRef, so all rows with that HoTen value are
                // removed across every parent.
                var query = _mySession.CreateQuery("Delete from hs_C70B_HD_PB_Muc2_959_dt hs WHERE hs.HoTen=:pMa");
                query.SetParameter("pMa", ma);
                query.ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
            // The result is true even when no row matched.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Add_hs_C70B_HD_PB_Muc2_959_dt(IEnumerable<hs_C70B_HD_PB_Muc2_959_dt> listHsC70b_Pb_Muc2_959_dt)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Each element passes separately to the base CreateNew. An empty input still runs
                // CommitChanges and Flush.
                foreach (hs_C70B_HD_PB_Muc2_959_dt hs_C70B_HD_PB_Muc2_959_dt in listHsC70b_Pb_Muc2_959_dt)
                {
                    CreateNew(hs_C70B_HD_PB_Muc2_959_dt);
                }
                CommitChanges();
                _mySession.Flush();
            }
            
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Update_hs_C70B_HD_PB_Muc2_959_dt(IEnumerable<hs_C70B_HD_PB_Muc2_959_dt> listHsC70b_Pb_Muc2_959_dt)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var item in listHsC70b_Pb_Muc2_959_dt)
                {
                    // Update attaches each detached item, and its UPDATE is sent at the Flush
                    // below. Items therefore need the ID of an existing row.
                    _mySession.Update(item);
                }
                CommitChanges();
                _mySession.Flush();
            }

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Delete_hs_C70B_HD_PB_Muc2_959_dt(IEnumerable<int> listId)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // A separate DELETE runs per ID right away, and IDs with no row, or duplicated
                // IDs, delete nothing further.
                foreach (int idListId in listId)
                {
                    var query = _mySession.CreateQuery("Delete from hs_C70B_HD_PB_Muc2_959_dt hs where hs.ID=:_pId");
                    query.SetInt32("_pId", idListId);
                    query.ExecuteUpdate();
                }
                CommitChanges();
                _mySession.Flush();
            }


        }
          [MethodImpl(MethodImplOptions.NoInlining)]
          public void DeleteAll_hs_C70B_HD_PB_Muc2_959_dt(int idRef)
          {
              using (_mySession = NHibernateSession.SessionFactory.OpenSession())
              {
                  // Removes all detail rows for the given parent in one statement.
                  var query = _mySession.CreateQuery("Delete from hs_C70B_HD_PB_Muc2_959_dt hs WHERE hs.IdRef =:_pIdRef");
                  query.SetInt32("_pIdRef", idRef);
                  query.ExecuteUpdate();
                  CommitChanges();
                  _mySession.Flush();
              }   
          }

          [MethodImpl(MethodImplOptions.NoInlining)]
        public List<hs_C70B_HD_PB_Muc2_959_dt> GetAll_hs_C70B_HD_PB_Muc2_959_dt_ByIDRef(int idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<hs_C70B_HD_PB_Muc2_959_dt> listHs =
                    _mySession.CreateQuery("FROM hs_C70B_HD_PB_Muc2_959_dt hs WHERE hs.IdRef =:_pIdRef")
                        .SetInt32("_pIdRef", idRef).List<hs_C70B_HD_PB_Muc2_959_dt>();
                // Callers must check for null here, since no match returns null instead of an
                // empty list.
                if (listHs.Count > 0)
                {
                    return listHs.ToList();

                }
                return null;
            }
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AddUpdateDelete(IEnumerable<hs_C70B_HD_PB_Muc2_959_dt> list, IEnumerable<int> listId)
        {
            // All work below shares this transaction, and disposing it without the Commit rolls
            // back every deletion and save made so far.
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            using (var tx = _mySession.BeginTransaction())
            {
                //begin delete list error

                foreach (int idListId in listId)
                {
                    var query = _mySession.CreateQuery("Delete from hs_C70B_HD_PB_Muc2_959_dt hs where hs.ID=:_pId");
                    query.SetInt32("_pId", idListId);
                    query.ExecuteUpdate();
                }
                // end delete list error


                // begin add update list 
                foreach (hs_C70B_HD_PB_Muc2_959_dt hs_C70B_Pb_Muc2 in list)
                {
                    // An ID greater than zero is updated as an existing row, while zero or below
                    // is saved as new. E.g. ID 7 leads to Update, and ID 0 leads to Save.
                    if (hs_C70B_Pb_Muc2.ID > 0)
                        _mySession.Update(hs_C70B_Pb_Muc2);
                    else
                        _mySession.Save(hs_C70B_Pb_Muc2);

                }

                //end add update list


                // commit session
                CommitChanges();
                _mySession.Flush();
                // Commit flushes what remains and commits the whole batch at once.
                tx.Commit();
            }
            // The method returns true only when Commit succeeds, because any failure throws
            // instead.
            return true;
        }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public void DeleteAll(int idRef)
      {
          using (_mySession = NHibernateSession.SessionFactory.OpenSession())
          {
              var query = _mySession.CreateQuery("Delete from hs_C70B_HD_PB_Muc2_959_dt hs where hs.IdRef=:_pId");
              // Performs the same IdRef filter as DeleteAll_hs_C70B_HD_PB_Muc2_959_dt, with the
              // value bound through SetParameter.
              query.SetParameter("_pId", idRef);
              query.ExecuteUpdate();
              CommitChanges();
              _mySession.Flush();
          }
      }




        #endregion
    }
}
