/*
 * Loads, deletes and batch-saves hs_TDGDT_636 rows grouped by IdRef. Reads go through the base
 * class Query, and deletes by IdRef use a regular session followed by the base CommitChanges.
 * AddUpdateDelete runs its deletes and saves inside one transaction on a stateless session, so
 * either all of them commit or the transaction is rolled back.
 */
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using NHibernate.Linq;
using nhibernateCor.Domain;
using nhibernateDa;
using nhibernateCor.IService;
using System;


namespace nhibernateCor.ServiceImp
{
    public class hs_TDGDT_636Service : BaseService<hs_TDGDT_636, int>, Ihs_TDGDT_636Service
    {
        private ISession _mySession;
        public hs_TDGDT_636Service(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }
        public IList<hs_TDGDT_636> GetAll_ByIDRef(int idref)
        {
            try
            {
                // ToList runs the filter at once; no match yields an empty list, and any exception
                // is rethrown to the caller.
                var listStates = Query.Where(x => x.IdRef == idref).ToList();                
                return listStates;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public int DeleteByIdRef(int idref)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Returns the number of rows removed, 0 when the IdRef has none.
                var item = _mySession.CreateQuery("delete from hs_TDGDT_636 where IdRef= :idref").SetParameter("idref", idref).ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
                return item;
            }
        }

        public bool AddUpdateDelete(IEnumerable<hs_TDGDT_636> list, IEnumerable<int> listId)
        {
            bool kq = true;
            // A stateless session sends each Update or Insert straight away, with no first-level
            // cache, so no Flush is needed here.
            using (var session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                try
                {
                    session.BeginTransaction();
                    // Deletes run before the saves within the same transaction.
                    foreach (int item in listId)
                    {
                        // The deletes match on ID.
                        var quertUpdate = session.CreateQuery("delete from hs_TDGDT_636 where ID= :id");
                        quertUpdate.SetInt32("id", item);

                        quertUpdate.ExecuteUpdate();
                    }
                    if (list.Count() > 0)
                    {
                        foreach (var hv in list)
                        {
                            // ID picks the operation: a positive ID updates that row and anything
                            // else inserts, e.g. ID 12 updates row 12 while ID 0 becomes a new
                            // row.
                            if (hv.ID > 0)
                            {
                                session.Update(hv);
                            }
                            else
                            {
                                session.Insert(hv);
                            }
                        }

                    }
                    session.Transaction.Commit();
                }
                catch (Exception ex)
                {
                    kq = false;
                    // Undoes every delete and save of this call before the exception is rethrown.
                    session.Transaction.Rollback();
                    throw ex;
                }
            }
            return kq;
        }

    }
}
