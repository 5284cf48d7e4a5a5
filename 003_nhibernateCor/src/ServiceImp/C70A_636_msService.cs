/*
 * Handles the C70A_636_ms row tied to an IdRef: reading it, reading the highest IdC70A, deleting
 * by IdRef, and saving it. AddUpdateDelete chooses insert or update by ID inside one transaction
 * of a stateless session. On failure it rolls back before rethrowing.
 */
using System;
using System.Linq;
using nhibernateDa;
using NHibernate;
using NHibernate.Linq;
using System.Linq.Expressions;
using System.Data.Common;
using nhibernateCor.Domain;
using nhibernateCor.IService;
namespace nhibernateCor.ServiceImp
{
    public class C70A_636_msService:BaseService<C70A_636_ms, int>,IC70A_636_msService
    {
        private ISession _mySession;
        //Hàm khởi tạo
        public C70A_636_msService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }
        #region cac phuong thuc them sua xoa luu du lieu
        public nhibernateCor.Domain.C70A_636_ms GetByIDRef(int idref)
        {
            try
            {
                // FirstOrDefault yields null when no row has this IdRef, and the first match when
                // several do.
                return this.Query.Where(_ => _.IdRef == idref).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public int GetMaxIdC70a()
        {
            try
            {
                // Any exception from the Max query becomes 0; with IdC70A values 4, 9 and 12
                // stored, the result is 12.
                int max = this.Query.Max(s => s.IdC70A);
                return max;
            }
            catch (Exception)
            {
                return 0;
            }
        }
        public int DeleteByIdRef(int idref)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // The returned count is how many rows shared the IdRef.
                IQuery querry = _mySession.CreateQuery(@" DELETE FROM C70A_636_ms WHERE IdRef = :idref");
                querry.SetParameter("idref", idref);
                int result = querry.ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();

                return result;
            }
        }
        public bool AddUpdateDelete(nhibernateCor.Domain.C70A_636_ms hs)
        {
            bool result = true;
            using (IStatelessSession session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                try
                {
                    session.BeginTransaction();
                    // An ID above zero, e.g. 3, means an existing row to update; an ID of 0 or
                    // below is inserted.
                    if (hs.ID > 0)
                    {
                        session.Update(hs);
                    }
                    else
                    {
                        session.Insert(hs);
                    }
                    session.Transaction.Commit();

                }
                catch (Exception ex)
                {
                    result = false;
                    session.Transaction.Rollback();
                    throw ex;
                }
            }
            return result;
        }
        #endregion
    }
}
