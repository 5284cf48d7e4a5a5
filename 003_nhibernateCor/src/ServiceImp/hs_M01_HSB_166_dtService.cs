/*
 * Stores and removes hs_M01_HSB_166_dt rows grouped under a shared IdRef, on top of BaseService.
 * Reads go through the inherited Query. AddUpdateDelete opens its own stateless session and
 * transaction from the factory behind NHibernateSession, and DeleteByIdRef opens a regular
 * session. DeleteByMa instead works on a stateless session that the caller supplies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using nhibernateCor.IService;
using nhibernateDa;
using NHibernate;
using nhibernateCor.Domain;
using System.Collections;
namespace nhibernateCor.ServiceImp
{
    public class hs_M01_HSB_166_dtService : BaseService<hs_M01_HSB_166_dt, int>, Ihs_M01_HSB_166_dtService
    {
        #region Variable
        ISession _mySession = null;
        #endregion

        #region Constructors
        public hs_M01_HSB_166_dtService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }
        #endregion

        #region Methods
        public IList<hs_M01_HSB_166_dt> GetAll_ByIDRef(int idref)
        {
            try
            {
                // ToList runs the query at once, so the caller gets a filled list, which is empty
                // when no row has this IdRef.
                return Query.Where(c => c.IdRef == idref).ToList();
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        public void DeleteByMa(IStatelessSession session, string ma)
        {
            // Matches on the HoTen property and binds ma as a parameter. It runs under whatever
            // transaction the caller has begun on session, if any, because none is started or
            // committed here.
            string query = "DELETE FROM hs_M01_HSB_166_dt WHERE HoTen=:ma_bn";
            IQuery iQuery = session.CreateQuery(query);
            iQuery.SetParameter("ma_bn", ma);
            iQuery.ExecuteUpdate();
        }

        public bool AddUpdateDelete(IEnumerable<hs_M01_HSB_166_dt> list, IEnumerable<int> listId)
        {
            bool ok = true;
            using (var session = this.NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                try
                {
                    session.BeginTransaction();
                    // Deletes run first, one HQL bulk delete per id. With listId {5} and a list
                    // holding ID 7 and ID 0, row 5 is removed, then 7 is updated and a new row is
                    // inserted.
                    foreach (int id in listId)
                    {
                        IQuery query = session.CreateQuery("delete hs_M01_HSB_166_dt as a where a.ID=:id");
                        query.SetInt32("id", id);
                        query.ExecuteUpdate();
                    }

                    if (list.Count() > 0)
                    {
                        foreach (hs_M01_HSB_166_dt obj in list)
                        {
                            // A positive ID marks an existing row; zero or less is treated as new
                            // and inserted.
                            if (obj.ID > 0)
                            {
                                session.Update(obj);
                            }
                            else
                            {
                                session.Insert(obj);
                            }
                        }
                    }
                    session.Transaction.Commit();
                }
                catch (Exception ex)
                {
                    ok = false;
                    // Any failure undoes every delete and write of this call before the exception
                    // reaches the caller.
                    session.Transaction.Rollback();
                    throw ex;
                }

            }
            return ok;
        }

        public int DeleteByIdRef(int idref)
        {
            using (_mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                // ExecuteUpdate returns the affected row count, for example 4 when four rows carry
                // this IdRef and 0 when none do.
                int rowAffected = _mySession.CreateQuery("delete from hs_M01_HSB_166_dt where IdRef =:idref").SetParameter("idref", idref).ExecuteUpdate();
                base.CommitChanges();
                _mySession.Flush();
                return rowAffected;
            }
        }
        #endregion
    }
}
