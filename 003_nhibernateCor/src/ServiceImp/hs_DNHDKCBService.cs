/*
 * Reads, saves and bulk-removes hs_DNHDKCB rows on top of BaseService, grouped by IdRef. Lookups
 * filter the base Query. Saves use a stateless session with its own transaction. Removal opens a
 * regular session for an HQL bulk delete.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using NHibernate.Criterion;

namespace nhibernateCor.ServiceImp
{
    public class hs_DNHDKCBService : BaseService<hs_DNHDKCB, int>, Ihs_DNHDKCBService
    {
        ISession _mySession;
        public hs_DNHDKCBService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }
        /// <summary>
        /// Hàm lấy danh sách theo id ref
        /// </summary>
        public IList<hs_DNHDKCB> GetAll_ByIDRef(int idref)
        {
            try
            {
                
                
                // ToList runs the query at once and returns an empty list when no row has this
                // IdRef; a database error is caught and rethrown.
                return Query.Where(x => x.IdRef == idref).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Hàm thêm hoặc sửa
        /// </summary>
        public bool AddOrUpdate(hs_DNHDKCB data)
        {
            bool bRes = true;
            // A stateless session sends Insert or Update straight to the database with no entity
            // cache, so the explicit transaction is what groups the write.
            using (var ss = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                try
                {
                    ss.BeginTransaction();
                    // An Id above zero marks an existing row, so Id 5 becomes an UPDATE while Id 0
                    // or a negative value becomes an INSERT.
                    if (data.Id > 0)
                    {
                        ss.Update(data);
                    }
                    else
                    {
                        ss.Insert(data);
                    }
                    ss.Transaction.Commit();
                }
                catch (Exception ex)
                {
                    bRes = false;
                    // Rollback undoes the partial write before the exception reaches the caller.
                    ss.Transaction.Rollback();
                    throw ex;
                }
            }
            return bRes;
        }

        /// <summary>
        /// Hàm xóa theo id ref
        /// </summary>
        public int DeleteByIdRef(int idref)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // The HQL bulk delete runs against the table and returns the number of rows
                // removed, 0 when none match.
                int rowEffect = _mySession.CreateQuery("Delete from hs_DNHDKCB where IdRef = :idref")
                    .SetParameter<int>("idref", idref)
                    .ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
                return rowEffect;
            }
        }
    }
}
