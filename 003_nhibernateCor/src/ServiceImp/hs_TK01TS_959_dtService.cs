/*
 * Reads and writes hs_TK01TS_959_dt rows. Add, Delete, DeleteByMa and Update_hs_TK01TS_959_dt run
 * in a stateless session the caller opened. Update opens its own stateless session and
 * transaction. DeleteByIdRef and DeleteById each open an ordinary session, and reads use the base
 * class's Query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;

namespace nhibernateCor.ServiceImp
{
    /// <summary>
    /// Rows of the TK1-TS (959) declaration. Ma is the staff code, which the rows keep in HoTen.
    /// </summary>
    public class hs_TK01TS_959_dtService : BaseService<hs_TK01TS_959_dt, int>, Ihs_TK01TS_959_dtService
    {
        ISession _mySession;
        public hs_TK01TS_959_dtService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath)
        {
        }

        public List<hs_TK01TS_959_dt> GetList(string idRef)
        {
            // int.Parse makes a non-numeric idRef throw FormatException before the query runs.
            int id = int.Parse(idRef);
            return Query.Where(x => x.IdRef == id).ToList();
        }

        public void Add(IStatelessSession session, hs_TK01TS_959_dt hs)
        {
            session.Insert(hs);
        }

        public bool Update(IEnumerable<hs_TK01TS_959_dt> list)
        {
            using (var session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                session.BeginTransaction();
                try
                {
                    // Every row is updated, never inserted, so each one must already exist. A
                    // failure on any row rolls back all the updates made so far and is rethrown.
                    foreach (hs_TK01TS_959_dt item in list) session.Update(item);
                    session.Transaction.Commit();
                }
                catch (Exception)
                {
                    session.Transaction.Rollback();
                    throw;
                }
            }
            return true;
        }

        public void Delete(IStatelessSession session, IEnumerable<int> listId)
        {
            foreach (int item in listId)
            {
                // One bulk delete per id, in the caller's session; ids that match nothing are
                // ignored.
                session.CreateQuery("delete hs_TK01TS_959_dt where ID=:ID").SetInt32("ID", item).ExecuteUpdate();
            }
        }

        public void DeleteByMa(IStatelessSession session, string ma)
        {
            // Deletes by HoTen across every declaration, because there is no IdRef condition.
            session.CreateQuery("delete hs_TK01TS_959_dt where HoTen=:Ma").SetParameter("Ma", ma).ExecuteUpdate();
        }

        public bool DeleteAll(int idRef)
        {
            // The count of deleted rows is dropped, so the method returns true even when the count
            // is zero.
            DeleteByIdRef(idRef);
            return true;
        }

        public void Update_hs_TK01TS_959_dt(IStatelessSession session, hs_TK01TS_959_dt hs)
        {
            // Writes to the caller's session, so the change commits or rolls back with the
            // caller's transaction.
            session.Update(hs);
        }

        public IList<hs_TK01TS_959_dt> GetAll_hs_TK01TS_959_dt_ByIDRef(int idref)
        {
            return Query.Where(x => x.IdRef == idref).ToList();
        }

        public int DeleteByIdRef(int idref)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Returns how many rows of declaration idref were deleted.
                int k = _mySession.CreateQuery("delete from hs_TK01TS_959_dt where IdRef=:idref")
                    .SetParameter("idref", idref).ExecuteUpdate();
                _mySession.Flush();
                return k;
            }
        }

        public int DeleteById(string id)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // id is parsed with int.Parse, so text that is not a number throws
                // FormatException; the method returns the count deleted, 0 or 1.
                int k = _mySession.CreateQuery("delete from hs_TK01TS_959_dt where ID=:ID")
                    .SetParameter("ID", int.Parse(id)).ExecuteUpdate();
                _mySession.Flush();
                return k;
            }
        }
    }
}
