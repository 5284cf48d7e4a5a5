/*
 * Reads, replaces and deletes ThamGiaBHYTLienTuc rows through NHibernate, opening a new session
 * from NHibernateSession.SessionFactory for each call. GetAllByIdRef and DeleteAll use an ordinary
 * session held in _mySession. SaveOrDelete applies a batch of deletes and upserts inside one
 * stateless-session transaction. DeleteByMa runs in a stateless session the caller passes in, so
 * it shares that caller's transaction.
 */
using NHibernate;
using NHibernate.Tool.hbm2ddl;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace nhibernateCor.ServiceImp
{
    public class ThamGiaBHYTLienTucService : nhibernateDa.BaseService<nhibernateCor.Domain.ThamGiaBHYTLienTuc, int>, nhibernateCor.IService.IThamGiaBHYTLienTucService
    {
        /// <summary>
        /// Each using block reassigns this field, so it holds only the latest call's session, and
        /// that session is disposed by the time the call returns.
        /// </summary>
        private ISession _mySession;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
public ThamGiaBHYTLienTucService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public List<ThamGiaBHYTLienTuc> GetAllByIdRef(int IdRef)
        {
            // List runs the query and loads the rows before the using block disposes the session.
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<nhibernateCor.Domain.ThamGiaBHYTLienTuc> lst = _mySession
                    .CreateQuery("from ThamGiaBHYTLienTuc where IdRef=:ID")
                    .SetParameter("ID", IdRef)
                    .List<nhibernateCor.Domain.ThamGiaBHYTLienTuc>();
                return lst.ToList<nhibernateCor.Domain.ThamGiaBHYTLienTuc>();

            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
public bool SaveOrDelete(IEnumerable<ThamGiaBHYTLienTuc> ListAdd, List<int> ListDelete)
        {
            bool result = true;
            // A stateless session keeps no first-level cache, so each delete, Insert and Update is
            // sent to the database as it runs, inside the single transaction opened below.
            using (var session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                try
                {
                    session.BeginTransaction();
                    // The deletes run before the upserts, and both share one transaction, so
                    // either every listed change is committed or the rollback undoes them all.
                    foreach (int item in ListDelete)
                    {
                        string hql = "delete ThamGiaBHYTLienTuc where ID=:ID";
                        var queryDelete = session.CreateQuery(hql);
                        queryDelete.SetInt32("ID", item);
                        queryDelete.ExecuteUpdate();
                    }
                    foreach (ThamGiaBHYTLienTuc item in ListAdd)
                    {
                        // An ID above zero is taken to be an existing row and is updated. Zero or
                        // below, for example a newly built entity with ID 0, is inserted.
                        if (item.ID > 0)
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
                catch (Exception)
                {
                    // The exception is not rethrown, so after the rollback the false result is the
                    // only sign of failure.
                    result = false;
                    session.Transaction.Rollback();
                }
            }
            return result;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
public void DeleteByMa(IStatelessSession session, string ma)
        {
            // Matches the HoTen column against ma. Commit and rollback are left to whoever owns
            // the session.
            string hql = "delete ThamGiaBHYTLienTuc where HoTen=:Ma";
            var query = session.CreateQuery(hql);
            query.SetParameter("Ma", ma);
            query.ExecuteUpdate();
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
public bool DeleteAll(int IdRef)
        {
            bool result = true;
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // numResult gets the affected-row count, but the method returns true whether it is
                // 0 or more.
                int numResult = _mySession
                        .CreateQuery("delete ThamGiaBHYTLienTuc where IdRef=:idref")
                        .SetParameter<int>("idref", IdRef)
                        .ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
            return result;
        }
    }
}
