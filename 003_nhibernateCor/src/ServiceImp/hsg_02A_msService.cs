/*
 * Reads, saves and bulk-deletes hsg_02A_ms rows, using the Query inherited from BaseService for
 * reads. Each write opens its own short-lived session and transaction, so every call commits or
 * rolls back on its own and no session outlives a call.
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

    public class hsg_02A_msService : BaseService<hsg_02A_ms, int>, Ihsg_02A_msService
    {
        private ISession _mySession;

        public hsg_02A_msService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }



        /// <summary>
        /// The Id chooses the path: 0 goes to Save as a new row, and any other value updates the
        /// row with that key (for example, Id 12 updates row 12). Any exception rolls the
        /// transaction back, and the same exception is rethrown to the caller.
        /// </summary>
        public void AddOrUpdate(hsg_02A_ms hs)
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
                    }
                    catch (Exception)
                    {
                        t.Rollback();
                        throw;
                    }
                }
            }
        }

        public void DeleteByIdRef(int IdRef)
        {
            using (var s = NHibernateSession.SessionFactory.OpenSession())
            {
                using (var t = s.BeginTransaction())
                {
                    try
                    {
                        // This HQL bulk delete runs directly in the database without loading
                        // entities. Every row whose IdRef matches is removed, and matching no rows
                        // is not an error.
                        s.CreateQuery("DELETE FROM hsg_02A_ms where IdRef=:idref").SetParameter("idref", IdRef).ExecuteUpdate();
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
        /// Never returns null: no match yields a fresh empty record with Id 0, which passed to
        /// AddOrUpdate would insert. A failed query is passed on to the caller.
        /// </summary>
        public hsg_02A_ms GetByIdref(int idRef)
        {
          
            try
            {
                return Query.FirstOrDefault(x => x.IdRef == idRef) ?? new hsg_02A_ms();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Returns every row carrying this IdRef, or an empty list when none match.
        /// </summary>
        public IList<hsg_02A_ms> GetAll_ByIDRef(int idref)
        {
            return Query.Where(x => x.IdRef == idref).ToList();
        }
    }
}
