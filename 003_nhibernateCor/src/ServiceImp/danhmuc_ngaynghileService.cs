/*
 * Reads, saves and deletes danhmuc_ngaynghile rows, and each method opens its own NHibernate
 * session from the base class's session factory and disposes it before returning. The two writes
 * run inside a transaction and report the outcome as a bool, rolling back and returning false on
 * any exception. The company lookup lets exceptions propagate to the caller.
 */
using NHibernate;
using nhibernateDa;
using nhibernateCor.Domain;
using System;
using System.Collections.Generic;
using System.Linq;
using nhibernateCor.IService;
using sdenum;

namespace nhibernateCor.ServiceImp
{
    public class danhmuc_ngaynghileService : BaseService<danhmuc_ngaynghile, int>, Idanhmuc_ngaynghileService
    {
        ISession mySession;
        public danhmuc_ngaynghileService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath) { }

        /// <summary>
        /// An ID above zero is treated as an existing row and updated, while zero or a negative ID
        /// is saved as new. For example, ID 0 inserts and ID 7 updates.
        /// </summary>
        public bool AddOrUpdateNNL(danhmuc_ngaynghile nnl)
        {
            using (var session = this.NHibernateSession.SessionFactory.OpenSession())
            {
                using (var transaction = session.BeginTransaction())
                {
                    try
                    {
                        if (nnl.ID > 0)
                        {
                            session.Update(nnl);
                        }
                        else
                        {
                            session.Save(nnl);
                        }
                        transaction.Commit();
                        return true;
                    }
                    catch (Exception)
                    {
                        transaction.Rollback();
                        return false;
                    }
                }
            }
        }

        public bool DeleteNNLByID(int id)
        {
            using (var session = this.NHibernateSession.SessionFactory.OpenSession())
            {
                using (var transaction = session.BeginTransaction())
                {
                    try
                    {
                        // This HQL bulk delete by primary key goes straight to the database and
                        // returns the number of rows affected.
                        IQuery query = session.CreateQuery("DELETE danhmuc_ngaynghile b where b.ID=:doituongId");
                        query.SetParameter("doituongId", id);
                        int k = query.ExecuteUpdate();
                        // The delete is committed only when a row matched. When k is 0 the method
                        // returns false and the transaction is disposed without a commit.
                        if (k > 0)
                        {
                            transaction.Commit();
                            return true;
                        }
                        else
                            return false;

                    }
                    catch (Exception)
                    {
                        transaction.Rollback();
                        return false;
                    }
                }
            }
        }

        public List<danhmuc_ngaynghile> GetNNLByCongTyId(string congtyid)
        {
            try
            {
                using (var session = this.NHibernateSession.SessionFactory.OpenSession())
                {
                    IList<danhmuc_ngaynghile> resultlst = session.CreateQuery("from danhmuc_ngaynghile b where b.CongTyId=:doituongId").SetParameter("doituongId", congtyid).List<danhmuc_ngaynghile>();

                    // A null result and an empty result both become a new empty list, so callers
                    // never receive null.
                    if (resultlst != null && resultlst.Count > 0)
                    {
                        return resultlst.ToList();
                    }
                    return new List<danhmuc_ngaynghile>();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
