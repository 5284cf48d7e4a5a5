/*
 * Deletes, reads and saves hs_D03TS_595_dt rows on top of the int-keyed BaseService. The three
 * delete methods each open a fresh session into the shared mySession field and run an HQL bulk
 * delete. They then call base.CommitChanges and flush that session before the using block disposes
 * it. Reads go through the base Query property. The two AddOrUpdate overloads choose insert or
 * update from the ID, one object in a normal session and a list in a stateless session, each
 * inside its own transaction.
 */
using NHibernate;

using nhibernateCor.Domain;
using nhibernateCor.IService;


using nhibernateDa;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace nhibernateCor.ServiceImp
{
    public class hs_D03TS_595_dtService : BaseService<hs_D03TS_595_dt, int>, Ihs_D03TS_595_dtService
    {
        /// <summary>
        /// Reassigned by each delete method to the session it opens; it refers to a live session
        /// only inside that method's using block.
        /// </summary>
        private ISession mySession = null;

        public hs_D03TS_595_dtService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath)
        {
        }

        /// <summary>
        /// The id arrives as text and is parsed with int.Parse before any query runs, so null,
        /// "12a" or a value beyond int range throws and nothing is deleted. Otherwise it returns
        /// the number of rows the delete affected, which is 0 when no row has that ID.
        /// </summary>
        public int DeleteById(string id)
        {

            using (mySession = base.NHibernateSession.SessionFactory.OpenSession())
            {
                var result = mySession
                    .CreateQuery("delete from hs_D03TS_595_dt where ID=:keytype")
                    .SetParameter("keytype", int.Parse(id))
                    .ExecuteUpdate();

                base.CommitChanges();
                mySession.Flush();

                return result;
            }
        }
        /// <summary>
        /// Removes every row whose IdRef matches and returns how many were removed.
        /// </summary>
        public int DeleteByIdRef(int idref)
        {

            using (mySession = base.NHibernateSession.SessionFactory.OpenSession())
            {
                var result = mySession
                    .CreateQuery("delete from hs_D03TS_595_dt where IdRef=:keyidref")
                    .SetParameter("keyidref", idref)
                    .ExecuteUpdate();

                base.CommitChanges();
                mySession.Flush();

                return result;
            }
        }
        /// <summary>
        /// Issues one delete statement per id, so [3, 7] runs two statements and an empty sequence
        /// runs none. The result is true whenever no exception escapes, regardless of how many rows
        /// matched.
        /// </summary>
        public bool Delete(IEnumerable<int> listId)
        {
            using (mySession = base.NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var item in listId)
                {
                    var queryDelete = mySession.CreateQuery("delete from hs_D03TS_595_dt where ID=:keytype");
                    queryDelete.SetInt32("keytype", item);
                    queryDelete.ExecuteUpdate();

                }



                base.CommitChanges();
                mySession.Flush();
            }

            return true;
        }

        /// <summary>
        /// Any query failure passes on to the caller; an empty list means no matches.
        /// </summary>
        public IList<hs_D03TS_595_dt> GetAllByIDRef(int idref)
        {
            try
            {
                return Query.Where(x => x.IdRef == idref).ToList();
            }
            catch (Exception ex)
            {
                throw;
            }

        }

        /// <summary>
        /// ID 0 inserts and any other ID updates; failures roll back and the exception propagates.
        /// </summary>
        public void AddOrUpdate(hs_D03TS_595_dt hs)
        {
            using (var session = NHibernateSession.SessionFactory.OpenSession())
            {
                using (var trans = session.BeginTransaction())
                {
                    try
                    {
                        if (hs.ID != 0)
                        {
                            session.Update(hs);

                        }
                        else
                        {
                            session.Save(hs);
                        }

                        trans.Commit();

                    }
                    catch (Exception ex)
                    {

                        trans.Rollback();
                        throw;
                    }
                }
            }
        }

        public bool AddOrUpdate(IEnumerable<hs_D03TS_595_dt> list)
        {
            // A stateless session tracks no loaded objects, so each Insert or Update is issued
            // directly for its item. An empty list commits an empty transaction and returns true.
            using (var session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                using (var trans = session.BeginTransaction())
                {
                    try
                    {
                        // All items share one transaction, so a single failing item rolls back the
                        // whole batch and the error passes on.
                        foreach (var item in list)
                        {
                            if (item.ID != 0)
                            {
                                session.Update(item);

                            }
                            else
                            {
                                session.Insert(item);
                            }
                        }
                        trans.Commit();

                        return true;

                    }
                    catch (Exception ex)
                    {

                        trans.Rollback();
                        throw;
                    }
                }
            }
        }

    }
}
