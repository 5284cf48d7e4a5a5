/*
 * Reads, deactivates, saves and removes hs_GCN2_636 rows on top of BaseService, grouped by IdRef.
 * GetAll_ByIDRef filters the base Query. DeleteByIdRef removes rows outright through a regular
 * session. AddUpdateDelete runs deactivations, then updates and inserts, inside one
 * stateless-session transaction.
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
    public class hs_GCN2_636Service : BaseService<hs_GCN2_636, int>, Ihs_GCN2_636Service
    {
        ISession _mySession;
        public hs_GCN2_636Service(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }
        /// <summary>
        /// Hàm lấy danh sách theo id ref
        /// </summary>
        public IList<hs_GCN2_636> GetAll_ByIDRef(int idref)
        {
            try
            {
                
                
                // ToList runs the query immediately, so an IdRef with no rows gives an empty list
                // and any database error is rethrown here.
                return Query.Where(x => x.IdRef == idref).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Hàm xóa
        /// </summary>
        public int DeleteByIdRef(int idref)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // This bulk HQL delete goes straight to the table and returns the removed row
                // count, for example 0 when nothing has this IdRef.
                int rowEffect = _mySession.CreateQuery("Delete from hs_GCN2_636 where IdRef = :idref")
                    .SetParameter<int>("idref", idref)
                    .ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
                return rowEffect;
            }
        }

        /// <summary>
        /// Hàm thêm, sửa, xóa
        /// </summary>
        public bool AddUpdateDelete(IEnumerable<hs_GCN2_636> list, IEnumerable<int> listId)
        {
            bool bRes = true;
            using (var ss = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                try
                {
                    ss.BeginTransaction();
                    // Each listId value is matched against IdRef, not ID. For listId {3, 7}, two
                    // updates set _Active to false on every row with IdRef 3 or 7, and those rows
                    // stay in the table.
                    foreach (var item in listId)
                    {
                        var delQ = ss.CreateQuery("Update hs_GCN2_636 set _Active = false where IdRef = :id");
                        delQ.SetInt32("id", item);
                        delQ.ExecuteUpdate();
                    }
                    if (list.Count() > 0)
                    {
                        // Saves run after the deactivations in the same transaction, so an item
                        // whose row was just deactivated is written afterwards.
                        foreach (var item in list)
                        {
                            // An ID above zero updates that row, so ID 12 is updated while ID 0 is
                            // inserted.
                            if (item.ID > 0)
                            {
                                ss.Update(item);
                            } else
                            {
                                ss.Insert(item);
                            }

                        }
                    }
                    

                    ss.Transaction.Commit();
                }
                catch (Exception ex)
                {
                    bRes = false;
                    // A failure in any deactivation or save rolls back the whole batch before the
                    // exception reaches the caller.
                    ss.Transaction.Rollback();
                    throw ex;
                }
            }
            return bRes;
        }
    }
}
