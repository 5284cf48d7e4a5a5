/*
 * Reads and replaces the whole contents of the danhmuc_tempbaocao table. Reads either delegate to
 * the base class's GetAll or run an HQL query on a session of their own. The replacement uses a
 * stateless session, which keeps no first-level cache and writes each insert straight through. It
 * runs inside one transaction that first clears the table and then inserts the given list.
 */
using NHibernate;
using System;
using System.Collections.Generic;
using System.Linq;
using nhibernateCor.IService;
using nhibernateCor.Domain;
using nhibernateDa;
using NHibernate.Criterion;
using System.Xml.Serialization;

namespace nhibernateCor.ServiceImp
{
    /// <summary>
    /// Lớp thực hiện danhmuc_tempbaocaoService
    /// </summary>
    public class danhmuc_tempbaocaoService : BaseService<danhmuc_tempbaocao, int> ,Idanhmuc_tempbaocaoService
    {
        /// <summary>
        /// GetList's using block sets this field and disposes the session when the block ends.
        /// </summary>
        private ISession mySession;
        public danhmuc_tempbaocaoService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }
        /// <summary>
        /// Get All from danhmuc_tempbaocao
        /// </summary>
        /// <returns></returns>
        public IList<danhmuc_tempbaocao> GetAll_danhmuc_tempbaocao()
        {
            // Delegates to the base class's GetAll.
            var list = GetAll();
            return list;
        }
        /// <summary>
        /// GetList
        /// </summary>
        /// <returns></returns>
        public List<danhmuc_tempbaocao> GetList()
        {
            using (mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                var list = mySession.CreateQuery("from danhmuc_tempbaocao").List<danhmuc_tempbaocao>();
                if (list.Count > 0)
                {
                   return list.ToList();
                }
                // When there are no rows the method returns an empty list, never null.
                return new List<danhmuc_tempbaocao>();
            }
        }
        /// <summary>
        /// InsertDB
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public bool InsertDB(List<danhmuc_tempbaocao> list)
        {
            using (IStatelessSession sessionSe = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                try
                {
                    sessionSe.BeginTransaction();
                    // The table is emptied first, so after a successful call it holds exactly the
                    // rows of the given list; an empty list leaves it empty.
                    string hehe = string.Format("delete from danhmuc_tempbaocao");

                    IQuery query = sessionSe.CreateQuery(hehe);
                    query.ExecuteUpdate();

                    foreach (var item in list)
                    {
                        sessionSe.Insert(item);
                    }
                    // The delete and inserts take effect only if every item inserts; a failure
                    // rolls them back and the method returns false.
                    sessionSe.Transaction.Commit();

                    return true;
                }
                catch (Exception)
                {
                    // Rollback is attempted only while the transaction is still active, and the
                    // exception is swallowed, so callers see only false.
                    if (sessionSe.Transaction.IsActive)
                        sessionSe.Transaction.Rollback();
                    return false;
                }
            }
        }
    }
}
