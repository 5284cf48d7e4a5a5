/*
 * Persists C70A_636_dt detail rows: one method reads them by IdRef through the base Query, and the
 * others delete by Ma, ID or IdRef or apply a batch of inserts and updates. AddUpdateDelete works
 * in a stateless session under one transaction, so its deletes and upserts commit or roll back
 * together. DeleteByIdRef instead uses a regular session followed by the base CommitChanges.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using NHibernate.Linq;
using System.Linq.Expressions;
using System.Data.Common;
using nhibernateDa;
using nhibernateCor.Domain;
using nhibernateCor.IService;
namespace nhibernateCor.ServiceImp
{
    public class C70A_636_dtService:BaseService<C70A_636_dt, int>,IC70A_636_dtService
    {
        private ISession _mySession;
        //Hàm khởi tạo
        public C70A_636_dtService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }
        #region cac phuong thuc them sua xoa luu du lieu
        public IList<C70A_636_dt> GetAll_ByIDRef(int idref)
        {
            try
            {
                return this.Query.Where(_ => _.IdRef == idref).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Runs on the caller's stateless session and opens no transaction of its own, so whether
        /// the delete is committed depends on the caller.
        /// </summary>
        public void DeleteByMa(NHibernate.IStatelessSession session, string ma)
        {
            string hql = "delete FROM C70A_636_dt WHERE Ma=:ma";
            IQuery query = session.CreateQuery(hql);
            query.SetParameter("ma", ma);
            query.ExecuteUpdate();
        }
        public bool AddUpdateDelete(IEnumerable<C70A_636_dt> list, IEnumerable<int> listId)
        {
            bool result = true;
            using (IStatelessSession session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                try
                {
                    session.BeginTransaction();
                    // The deletes for listId run before any upsert, all inside the same
                    // transaction.
                    foreach (int id in listId)
                    {
                        var query = session.CreateQuery(@"DELETE FROM C70A_636_dt WHERE ID=:id");
                        query.SetInt32("id", id);
                        query.ExecuteUpdate();
                    }
                    if (list.Count() > 0)
                    {
                        foreach (C70A_636_dt obj in list)
                        {
                            // The ID decides the operation: an object with ID 15 is updated in
                            // place, and one with ID 0 is inserted as a new row.
                            if (obj.ID > 0)
                            {
                                session.Update(obj);
                            }
                            else
                            {
                                session.Insert(obj);
                            }
                        }
                    }
                    session.Transaction.Commit();

                }
                catch (Exception ex)
                {
                    result = false;
                    // On any failure the transaction is rolled back and the exception rethrown, so
                    // callers get an exception rather than a false result.
                    session.Transaction.Rollback();
                    throw ex;
                }
            }
            return result;
        }
        public int DeleteByIdRef(int idref)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IQuery querry = _mySession.CreateQuery(@"DELETE FROM C70A_636_dt WHERE IdRef = :idref ");
                querry.SetParameter("idref", idref);
                int result = querry.ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();

                return result;
            }
        }
        #endregion
    }
}
