/*
 * Writes hs_TK01TS_595_dt rows. Add, Delete and DeleteByMa run inside a stateless session the
 * caller opened, so they take part in the caller's transaction. AddUpdateDelete opens its own
 * stateless session and transaction. DeleteByIdRef uses an ordinary session, and reads go through
 * the base class's Query.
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
    /// Rows of the TK1-TS (595) declaration. Ma is the staff code, which the rows keep in HoTen.
    /// </summary>
    public class hs_TK01TS_595_dtService : BaseService<hs_TK01TS_595_dt, int>, Ihs_TK01TS_595_dtService
    {
        ISession _mySession;
        public hs_TK01TS_595_dtService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath)
        {
        }

        public void Add(IStatelessSession session, hs_TK01TS_595_dt hs)
        {
            session.Insert(hs);
        }

        public void Delete(IStatelessSession session, IEnumerable<int> listId)
        {
            foreach (int item in listId)
            {
                // One HQL bulk delete per id. An id that matches no row deletes nothing and raises
                // no error.
                session.CreateQuery("delete hs_TK01TS_595_dt where Id=:ID").SetInt32("ID", item).ExecuteUpdate();
            }
        }

        public void DeleteByMa(IStatelessSession session, string ma)
        {
            // Matches on HoTen alone, with no IdRef filter, so rows of that staff code are deleted
            // from every declaration.
            session.CreateQuery("delete hs_TK01TS_595_dt where HoTen=:Ma").SetParameter("Ma", ma).ExecuteUpdate();
        }

        public bool AddUpdateDelete(IEnumerable<hs_TK01TS_595_dt> list, IEnumerable<int> listId)
        {
            using (var session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                session.BeginTransaction();
                try
                {
                    // The deletes run before the saves, and both happen in one transaction. Any
                    // exception rolls back everything and is rethrown, so the method either
                    // returns true or throws.
                    Delete(session, listId);
                    foreach (hs_TK01TS_595_dt item in list)
                    {
                        // An Id above zero means the row already exists and is updated; an Id of
                        // zero or less is inserted.
                        if (item.Id > 0) session.Update(item);
                        else session.Insert(item);
                    }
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

        public IList<hs_TK01TS_595_dt> GetAll_hs_TK01TS_595_dt_ByIDRef(int idref)
        {
            // Reads every row of the declaration idref; an unknown idref gives an empty list.
            return Query.Where(x => x.IdRef == idref).ToList();
        }

        public int DeleteByIdRef(int idref)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Returns the number of rows the bulk delete removed, which is 0 when the
                // declaration has none.
                int k = _mySession.CreateQuery("delete from hs_TK01TS_595_dt where IdRef=:idref")
                    .SetParameter("idref", idref).ExecuteUpdate();
                _mySession.Flush();
                return k;
            }
        }
    }
}
