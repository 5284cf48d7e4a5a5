/*
 * Replaces the whole dm_BenhDaiNgay table with a given list in one transaction of a stateless
 * session. Every existing row is deleted by HQL, each list item is inserted, and the transaction
 * then commits.
 */
using System;
using System.Collections.Generic;

using nhibernateDa;
using NHibernate;
using nhibernateCor.Domain;
using nhibernateCor.IService;

namespace nhibernateCor.ServiceImp
{
    public class dm_BenhDaiNgayService : BaseService<dm_BenhDaiNgay, int>, Idm_BenhDaiNgayService
    {
        private ISession mySession;

        //Hàm khởi tạo    
        public dm_BenhDaiNgayService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }
        /// <summary>
        /// Hàm chuyên xoa Table và insert luôn
        /// </summary>
        /// <param name="list"></param>
        /// <returns>True: đã insert xong, False: Đã insert không thành công</returns>
        #region InsertDB
        //Insert DB
        public bool InsertDB(List<dm_BenhDaiNgay> list)
        {
            using (NHibernate.IStatelessSession session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                try
                {
                    session.BeginTransaction();
                    // The bulk delete runs inside the transaction, so if any insert fails the
                    // rollback restores the old rows; an empty list leaves the table empty and
                    // returns true.
                    string Querydelete = "DELETE FROM dm_BenhDaiNgay";
                    IQuery queryD = session.CreateQuery(Querydelete);
                    queryD.ExecuteUpdate();

                    foreach (dm_BenhDaiNgay objDm in list)
                    {
                        session.Insert(objDm);
                    }
                    session.Transaction.Commit();
                    return true;
                   
                }
                catch (Exception)
                {
                    // Any exception is swallowed after the rollback and reported only as false.
                    session.Transaction.Rollback();
                   return false;
                }
            }
        }
        #endregion InsertDB
    }
}
