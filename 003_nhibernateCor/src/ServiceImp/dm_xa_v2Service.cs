/*
 * Reads and replaces the dm_xa_v2 rows through NHibernate. The read methods filter the inherited
 * Query by ma_tinh or ma_xa and turn the result into a list. InsertBD replaces the whole table
 * contents inside one transaction on a stateless session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using NHibernate.Linq;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using NHibernate.Criterion;
using System.Data;

namespace nhibernateCor.ServiceImp
{
    /// <!-- Service -->
    /// Quản lý session và transaction cho đối tượng dm_xa_v2.
    /// </summary>
    public class dm_xa_v2Service : BaseService<dm_xa_v2, int>, Idm_xa_v2Service
    {
        private ISession mySession;
        #region Override constructor

        /// <summary>
        /// Khởi tạo một instance mới của lớp <see cref="dm_xa_v2Service"/> với sessionFactoryConfigPath.
        /// </summary>
        public dm_xa_v2Service(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }

        #endregion
        public List<dm_xa_v2> Get_All()
        {
            return Query.ToList();
        }
        public List<dm_xa_v2> GetListXaByMaTinh(string maTinh)
        {
            // Matching is exact equality on the code, so an unknown code gives an empty list
            // rather than null.
            return Query.Where(x => x.ma_tinh == maTinh).ToList();
        }
        public List<dm_xa_v2> GetListXaByMaXa(string maXa)
        {
            return Query.Where(x => x.ma_xa == maXa).ToList();

        }

        public bool InsertBD(List<dm_xa_v2> listXa)
        {

            // A stateless session has no first-level cache, so each Insert goes straight to the
            // database without change tracking, which suits a bulk reload.
            using (IStatelessSession mySession = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                ITransaction transaction = null;

                try
                {
                    transaction = mySession.BeginTransaction();
                    // The bulk HQL delete removes every dm_xa_v2 row before the inserts. Both run
                    // in the same transaction, so a failure leaves the old rows in place. An empty
                    // listXa therefore empties the table and still returns true.
                    mySession.CreateQuery("Delete dm_xa_v2").ExecuteUpdate();


                    foreach (dm_xa_v2 iden in listXa)
                        mySession.Insert(iden);

                    transaction.Commit();
                    return true;

                }

                catch (Exception)
                {
                    // transaction is still null if BeginTransaction failed.
                    if (transaction != null && transaction.IsActive)
                        // nếu có lỗi thì Rollback lại cái insert nãy
                        transaction.Rollback();
                    // Any exception is swallowed and reported only as false, so callers get no
                    // detail about the cause.
                    return false;
                }
            }
        }


    }
}
