/*
 * Reads and writes hs_M01_HSB_166_ms records linked by IdRef through BaseService. GetByIDRef and
 * GetAll_ByIDRef read through the inherited Query. AddUpdateDelete saves one record in its own
 * stateless session and transaction. DeleteByIdRef removes every record for an IdRef in a fresh
 * regular session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using nhibernateCor.IService;
using nhibernateDa;
using NHibernate;
using nhibernateCor.Domain;

namespace nhibernateCor.ServiceImp
{
    public class hs_M01_HSB_166_msService : BaseService<hs_M01_HSB_166_ms, int>, Ihs_M01_HSB_166_msService
    {
        #region Variable
        ISession _mySession = null;
        #endregion

        #region Constructors
        public hs_M01_HSB_166_msService(string sessionFactoryConfigPath):base(sessionFactoryConfigPath)
        {
        }
        #endregion

        #region Methods
        public hs_M01_HSB_166_ms GetByIDRef(int idref)
        {
            try
            {
                // Returns null when nothing matches. With no ordering, which of several matches
                // comes back is up to the database.
                return Query.Where(c => c.IdRef == idref).FirstOrDefault();
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        public int DeleteByIdRef(int idref)
        {
            using (_mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                // Bulk HQL delete; the returned count is the number of rows removed, 0 when none
                // carry idref.
                int rowAffected = _mySession.CreateQuery("delete from hs_M01_HSB_166_ms where IdRef =:idref").SetParameter("idref", idref).ExecuteUpdate();
                base.CommitChanges();
                _mySession.Flush();
                return rowAffected;
            }
        }
        public bool AddUpdateDelete(hs_M01_HSB_166_ms hs)
        {
            bool ok = true;
            using (var session = this.NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                try
                {
                    session.BeginTransaction();
                    // An ID above zero means the record already exists and is updated; otherwise
                    // it is inserted. Nothing is deleted here.
                    if (hs.ID>0)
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
                    ok = false;
                    // Undoes the write before rethrowing.
                    session.Transaction.Rollback();
                    throw ex;
                }

            }
            return ok;
        }
        #endregion
        public IList<hs_M01_HSB_166_ms> GetAll_ByIDRef(int idref)
        {
            return Query.Where(x => x.IdRef == idref).ToList();
        }
    }
}
