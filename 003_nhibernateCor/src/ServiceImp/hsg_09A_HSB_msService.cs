/*
 * Handles hsg_09A_HSB_ms header rows keyed by IdRef: saving one record, deleting by IdRef, and
 * reading one or all rows for an IdRef. Each write opens and closes its own session and
 * transaction. Unlike the delete, which rethrows, the save reports failure through its return
 * value.
 */
namespace nhibernateCor.ServiceImp
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using nhibernateCor.Domain;
    using nhibernateCor.IService;
    using NHibernate;
    using nhibernateDa;

    public class hsg_09A_HSB_msService : BaseService<hsg_09A_HSB_ms, int>, Ihsg_09A_HSB_msService
    {
        private ISession _mySession;

        public hsg_09A_HSB_msService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }

        /// <summary>
        /// Id 0 is saved as a new row, and any other Id updates. Returns true after commit; any
        /// exception rolls back and returns false, so callers learn of a failure only by checking
        /// the result.
        /// </summary>
        public bool AddOrUpdate(hsg_09A_HSB_ms hs)
        {
            using (var s = NHibernateSession.SessionFactory.OpenSession())
            {
                using (var t = s.BeginTransaction())
                {
                    try
                    {
                        if (hs.Id != 0)
                        {
                            s.Update(hs);
                        }
                        else
                        {
                            s.Save(hs);
                        }
                        t.Commit();
                        return true;

                    }
                    catch (Exception)
                    {
                        t.Rollback();
                        return false;

                    }
                }
            }
        }


        /// <summary>
        /// Bulk delete by reference; errors are rolled back and rethrown.
        /// </summary>
        public void DeleteByIdRef(int IdRef)
        {
            using (var s = NHibernateSession.SessionFactory.OpenSession())
            {
                using (var t = s.BeginTransaction())
                {
                    try
                    {
                        // Every row with the given IdRef is removed in one statement, with no
                        // entity loaded first.
                        s.CreateQuery("DELETE FROM hsg_09A_HSB_ms where IdRef=:idref").SetParameter("idref", IdRef).ExecuteUpdate();
                        t.Commit();
                    }
                    catch (Exception)
                    {
                        t.Rollback();
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// IdRef arrives as text; a non-numeric value throws inside the query, and that error is
        /// passed on to the caller.
        /// </summary>
        public hsg_09A_HSB_ms Get(string idRef) {
            try {
                // With no match, a fresh instance with Id 0 comes back instead of null, so passing
                // it to AddOrUpdate inserts a new row.
                return Query.FirstOrDefault(x => x.IdRef == int.Parse(idRef)) ?? new hsg_09A_HSB_ms();
            }
            catch (Exception) {
                throw;
            }
        }
        /// <summary>
        /// Applies the same IdRef filter as Get but returns all matches, or an empty list when none
        /// exist.
        /// </summary>
        public IList<hsg_09A_HSB_ms> GetAll_ByIDRef(int idref)
        {
            return Query.Where(x => x.IdRef == idref).ToList();
        }
    }
}
