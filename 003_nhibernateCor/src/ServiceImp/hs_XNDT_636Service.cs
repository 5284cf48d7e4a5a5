/*
 * Reads and writes hs_XNDT_636 rows that share an IdRef, using BaseService keyed by int.
 * GetAll_ByIDRef reads through the inherited Query, while DeleteByIdRef and AddUpdateDelete open
 * their own sessions from NHibernateSession.SessionFactory. AddUpdateDelete runs its deletions
 * before its inserts and updates inside a single transaction, so the whole batch commits or rolls
 * back together.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;
using NHibernate;
using sdenum;
using nhibernateHlp;
using nhibernateDa;
using nhibernateCor.Domain;
using nhibernateCor.IService;


namespace nhibernateCor.ServiceImp
{
    ///<summary>
    ///hs_XNDT_636Service
    ///</summary>
    public class hs_XNDT_636Service : BaseService<hs_XNDT_636, int>, Ihs_XNDT_636Service
    {
        /// <summary>
        /// Reassigned whenever a method opens a session in its using statement; that session is
        /// disposed as the block exits.
        /// </summary>
        private ISession _mySession;
        public hs_XNDT_636Service(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath) { }
        /// <summary>
        /// Lấy theo IDRef
        /// </summary>
        /// <param name="idref"></param>
        /// <returns></returns>
        public IList<hs_XNDT_636> GetAll_ByIDRef(int idref)
        {
            try
            {
                IQueryable<hs_XNDT_636> query = this.Query;
                // Every row whose IdRef equals the argument is loaded by ToList; no match yields
                // an empty list.
                return query.Where(p => p.IdRef == idref).ToList();
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Xóa bảng ghi theo idref
        /// </summary>
        /// <param name="idref"></param>
        /// <returns></returns>
        public int DeleteByIdRef(int idref)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // The bulk delete's row count is returned, e.g. 2 when two rows carry this IdRef.
                int i = _mySession.CreateQuery("delete hs_XNDT_636 where IdRef = :idRef").SetParameter("idRef", idref).ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
                return i;
            }
        }
        /// <summary>
        /// Returns true on success; on failure the transaction is rolled back and the exception is
        /// rethrown, so callers never see false.
        /// </summary>
        public bool AddUpdateDelete(IEnumerable<hs_XNDT_636> list, IEnumerable<int> listId)
        {
            bool ret = true;
            // A stateless session executes each Insert and Update immediately without caching, so
            // Commit alone finishes the batch.
            using (IStatelessSession session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                try
                {
                    session.BeginTransaction();
                    //Xóa các dòng có ID trong listId
                    foreach (int id in listId)
                    {
                        // Deletes run per ID before any save; an unknown or repeated ID simply
                        // matches no row.
                        IQuery iQuery = session.CreateQuery("delete hs_XNDT_636 where ID = :id");
                        iQuery.SetInt32("id", id);
                        iQuery.ExecuteUpdate();
                    }
                    if (list.Count() > 0)
                    {
                        //Thêm hoặc Update các dòng trong list
                        foreach (hs_XNDT_636 gd in list)
                        {
                            // An ID above zero selects Update, e.g. ID 7; an ID of 0 selects
                            // Insert for a new row.
                            if (gd.ID > 0)
                            {
                                session.Update(gd);
                            }
                            else
                            {
                                session.Insert(gd);
                            }
                        }
                    }
                    session.Transaction.Commit();
                }
                catch (Exception e)
                {
                    ret = false;
                    session.Transaction.Rollback();
                    throw e;
                }
            }
            return ret;
        }
    }
}
