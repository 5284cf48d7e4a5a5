/*
 * Reads and rewrites hsg_16HSB_dt detail rows that belong to an IdRef. Reads go through the base
 * Query LINQ source. The single-call delete uses a regular session with the base CommitChanges.
 * AddUpdateDelete uses a stateless session with its own transaction, so its deletes, updates and
 * inserts commit or roll back together. The two readers differ only in error handling: GetByIdRef
 * hides failures behind an empty list, while GetAll_ByIDRef lets them propagate.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using nhibernateCor.Domain;
using NHibernate;
using NHibernate.Cfg;
using nhibernateDa;
using nhibernateCor.IService;

namespace nhibernateCor.ServiceImp
{
    public class hsg_16HSB_dtService : BaseService<hsg_16HSB_dt, int>, Ihsg_16HSB_dtService
    {
        private ISession _mySession;

        public hsg_16HSB_dtService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }

        public List<hsg_16HSB_dt> GetByIdRef(int idref)
        {
            try
            {
                return Query.Where(item => item.IdRef == idref).ToList();
            }
            catch (Exception)
            {
                // Any failure gives an empty list, the same result as no rows, so callers cannot
                // tell the two apart.
                return new List<hsg_16HSB_dt>();
            }
        }

        public bool DeleteByIdRef(int idref)
        {
            try
            {
                using (_mySession = NHibernateSession.SessionFactory.OpenSession())
                {
                    var x = _mySession.CreateQuery("delete from hsg_16HSB_dt where IdRef=:idref").SetParameter("idref", idref).ExecuteUpdate();
                    CommitChanges();
                    _mySession.Flush();
                }
                return true;
            }
            catch (Exception)
            {
                // Any exception, from the delete, the commit or the flush, is reported as false
                // instead of being thrown.
                return false;
            }
        }
        /// <summary>
        /// Deletes the rows whose Id is in listId, then saves the rows in list, all in one
        /// stateless transaction.
        /// </summary>
        public bool AddUpdateDelete(IEnumerable<hsg_16HSB_dt> list, IEnumerable<int> listId)
        {
            var isSucess = true;
            // A stateless session keeps no cache, so Insert, Update and ExecuteUpdate go to the
            // database at once inside the transaction.
            using (var sessionStateless = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                try
                {
                    sessionStateless.BeginTransaction();
                    // The queued rows are deleted before the saves.
                    foreach (var id in listId)
                    {
                        string sql = @"delete from hsg_16HSB_dt where Id =:Id";
                        var result = sessionStateless.CreateQuery(sql);
                        result.SetInt32("Id", id);
                        result.ExecuteUpdate();
                    }
                    foreach (var t in list)
                    {
                        // An Id above zero means the row exists, unless deleted just above; zero,
                        // negative or deleted means it gets inserted.
                        if (t.Id > 0 && !listId.Contains(t.Id))
                            sessionStateless.Update(t);
                        else
                            sessionStateless.Insert(t);
                    }
                    // Example: with listId {5} and rows with Ids 5, 0 and 7, row 5 is deleted,
                    // then 5 and 0 are inserted and 7 is updated, all committed here together.
                    sessionStateless.Transaction.Commit();
                }
                catch (Exception ex)
                {
                    isSucess = false;
                    sessionStateless.Transaction.Rollback();
                    // The rollback undoes the deletes and saves made so far before the exception
                    // reaches the caller, so the method returns true whenever it returns.
                    throw ex;
                }
            }
            return isSucess;
        }
        public IList<hsg_16HSB_dt> GetAll_ByIDRef(int idref)
        {
            // Uses the same filter as GetByIdRef but without the catch, so query errors propagate.
            return Query.Where(x => x.IdRef == idref).ToList();
        }
    }
}
