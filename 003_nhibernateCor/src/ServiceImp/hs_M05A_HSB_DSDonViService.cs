/*
 * Persists the hs_M05A_HSB_DSDonVi entries that belong to an IdRef, on top of BaseService. Reading
 * uses the inherited Query. AddUpdateDelete opens a stateless session with one transaction,
 * deletes the listed ids and then saves each remaining entity. DeleteByIdRef removes all entries
 * of an IdRef through a regular session and reports how many were removed.
 */
using nhibernateCor.IService;
using nhibernateCor.Domain;
using nhibernateDa;
using NHibernate;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;

namespace nhibernateCor.ServiceImp
{
    public class hs_M05A_HSB_DSDonViService : BaseService<hs_M05A_HSB_DSDonVi, int>, Ihs_M05A_HSB_DSDonViService
    {
        #region Variable
        /// <summary>
        /// Set by DeleteByIdRef to the session it opens and then disposes.
        /// </summary>
        ISession _mySession = null;
        #endregion

        #region Constructors
        public hs_M05A_HSB_DSDonViService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath)
        {
        }
        #endregion

        #region Methods
        public IList<hs_M05A_HSB_DSDonVi> GetAll_ByIDRef(int idref)
        {
            try
            {
                // Returns a materialized list, which is empty when no entry has this IdRef.
                return Query.Where(c => c.IdRef == idref).ToList();
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
        public bool AddUpdateDelete(IEnumerable<hs_M05A_HSB_DSDonVi> list, IEnumerable<int> listId)
        {
            bool ok = true;
            using (var session = this.NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                try
                {
                    session.BeginTransaction();
                    // One bulk delete per id; an id with no matching row removes nothing and
                    // raises no error.
                    foreach (int id in listId)
                    {
                        IQuery query = session.CreateQuery("delete hs_M05A_HSB_DSDonVi as a where a.Id=:id");
                        query.SetInt32("id", id);
                        query.ExecuteUpdate();
                    }

                    if (list.Count() > 0)
                    {
                        foreach (hs_M05A_HSB_DSDonVi obj in list)
                        {
                            // A positive Id updates the stored entry; a zero or negative Id
                            // inserts it as new.
                            if (obj.Id > 0)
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
                    // Reverts every change of this call, then passes the exception on.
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
                // For example, three entries under idref 8 give a return value of 3.
                int rowAffected = _mySession.CreateQuery("delete from hs_M05A_HSB_DSDonVi where IdRef =:idref").SetParameter("idref", idref).ExecuteUpdate();
                base.CommitChanges();
                _mySession.Flush();
                return rowAffected;
            }
        }
        #endregion
    }
}
