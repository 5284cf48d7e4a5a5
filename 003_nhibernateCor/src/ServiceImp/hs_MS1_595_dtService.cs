/*
 * Maintains hs_MS1_595_dt rows through NHibernate in two ways. Add, DeleteByMa and Delete run
 * inside a stateless session the caller supplies, so they can join a larger transaction that the
 * caller commits. AddUpdateDelete opens its own stateless transaction, and DeleteByIdRef opens an
 * ordinary session stored in _mySession. The reads go through the base class's Query, filtering by
 * IdRef.
 */
using NHibernate;
using NHibernate.Linq;
using NHibernate.Tool.hbm2ddl;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace nhibernateCor.ServiceImp
{
    public class hs_MS1_595_dtService : nhibernateDa.BaseService<nhibernateCor.Domain.hs_MS1_595_dt, int>, nhibernateCor.IService.Ihs_MS1_595_dtService
    {
        private ISession _mySession;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
public hs_MS1_595_dtService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath)
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
public void Add(IStatelessSession session, hs_MS1_595_dt hs)
        {
            try
            {
                // Insert on a stateless session writes the row at once. Whether it stays depends
                // on the caller's transaction, and any failure is rethrown to that caller.
                session.Insert(hs);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public void DeleteByMa(IStatelessSession session, string ma)
        {
            // Matches HoTen against ma and leaves commit or rollback to the session's owner.
            string hql = "delete hs_MS1_595_dt where HoTen=:Ma";
            var query = session.CreateQuery(hql);
            query.SetParameter("Ma", ma);
            query.ExecuteUpdate();
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
public void Delete(IStatelessSession session, IEnumerable<int> listId)
        {
            // Each id is deleted by its own statement. An empty listId does nothing.
            foreach (int item in listId)
            {
                string hql = "delete hs_MS1_595_dt where Id=:ID";
                var queryDelete = session.CreateQuery(hql);
                queryDelete.SetInt32("ID", item);
                queryDelete.ExecuteUpdate();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public IList<hs_MS1_595_dt> GetAll_hs_MS1_595_dt_ByIDRef(int idref)
        {
            try
            {
                // ToList runs the filter immediately and returns the matching rows, which is an
                // empty list when none match.
                return Query.Where(x => x.IdRef == idref).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
public bool AddUpdateDelete(IEnumerable<hs_MS1_595_dt> list, IEnumerable<int> listId)
        {
            bool result = true;
            using (var session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                try
                {
                    session.BeginTransaction();

                    // All deletes run before any insert or update, and both happen in one
                    // transaction.
                    foreach (int item in listId)
                    {
                        string hql = "delete hs_MS1_595_dt where Id=:ID";
                        var queryDelete = session.CreateQuery(hql);
                        queryDelete.SetInt32("ID", item);
                        queryDelete.ExecuteUpdate();
                    }
                    foreach (hs_MS1_595_dt item in list)
                    {
                        // An Id above zero is updated as an existing row. Zero or below, for
                        // example a new entity with Id 0, is inserted.
                        if (item.Id > 0)
                        {
                            session.Update(item);
                        }
                        else
                        {
                            session.Insert(item);                           
                        }
                    }
                    session.Transaction.Commit();
                }
                catch (Exception ex)
                {
                    // After the rollback the exception is rethrown, so callers see either true or
                    // an exception, never false.
                    result = false;
                    session.Transaction.Rollback();
                    throw ex;
                }
            }
            return result;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
public int DeleteByIdRef(int idref)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                string hql = string.Empty;
                hql = "delete from hs_MS1_595_dt where IdRef=:idref";
                // Returns the number of rows removed for this IdRef, which is 0 when none exist.
                int k = _mySession.CreateQuery(hql)
                     .SetParameter<int>("idref", idref)
                    .ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
                return k;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public bool IsHasData(int idRef)
        {
            // Returns true if at least one row has this IdRef and false otherwise, without loading
            // any entities.
            return Query.Any(x => x.IdRef == idRef);
        }
    }
}
