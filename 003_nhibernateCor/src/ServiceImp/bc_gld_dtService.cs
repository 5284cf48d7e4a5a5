/*
 * Reads, inserts, updates and deletes bc_gld_dt rows through NHibernate. Every method opens its
 * own session from NHibernateSession.SessionFactory inside a using block and stores it in
 * _mySession before use. Writes follow one order: queue or run the statements, call the inherited
 * CommitChanges, then Flush the local session. Only Add also wraps this work in a transaction.
 * Rows are grouped by IdRef, so GetList and DeleteAll act on one group while Delete works on
 * single IDs.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.SqlCommand;
using nhibernateCor.Domain;
using nhibernateDa;
using System.Runtime.CompilerServices;
using nhibernateCor.IService;

namespace nhibernateCor.ServiceImp
{
    public class bc_gld_dtService : BaseService<bc_gld_dt, int>, Ibc_gld_dtService
    {
        /// <summary>
        /// Each method's using block reassigns this field, so it holds the session of the most
        /// recent call, and that session is disposed once the block ends.
        /// </summary>
        ISession _mySession;
        public bc_gld_dtService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<bc_gld_dt> GetList(string idRef)
        {
            // Both branches return a new List, so callers get an empty list rather than null when
            // no row has the given IdRef.
            using (this._mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<bc_gld_dt> result = _mySession.CreateQuery("FROM bc_gld_dt WHERE IdRef = :IDref")
                    .SetParameter("IDref", idRef).List<bc_gld_dt>();

                if (result.Count > 0)
                {
                    return result.ToList();
                }
                else
                {
                    return new List<bc_gld_dt>();
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Boolean Add(IEnumerable<bc_gld_dt> list)
        {
            // If Save, CommitChanges or Flush throws, tx.Commit is skipped and the transaction is
            // disposed uncommitted along with the session.
            using (this._mySession = NHibernateSession.SessionFactory.OpenSession())
            using (ITransaction tx = this._mySession.BeginTransaction())
            {
                foreach (var item in list)
                {
                    _mySession.Save(item);
                }
                this.CommitChanges();
                this._mySession.Flush();
                tx.Commit();
            }
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Boolean Update(IEnumerable<bc_gld_dt> list)
        {
            using (this._mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var item in list)
                {
                    _mySession.Update(item);
                }
                this.CommitChanges();
                this._mySession.Flush();
            }
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Boolean Delete(IEnumerable<int> listId)
        {
            using (this._mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var item in listId)
                {
                    // Each ID runs its own HQL bulk delete at once. An empty listId runs none, and
                    // the method still returns true.
                    IQuery qry = _mySession.CreateQuery("delete bc_gld_dt where ID = :id");
                    qry.SetInt32("id", item);
                    qry.ExecuteUpdate();
                }
                this.CommitChanges();
                this._mySession.Flush();
            }
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Boolean DeleteAll(int idRef)
        {
            using (this._mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                _mySession.CreateQuery("delete bc_gld_dt where IdRef = :id")
                .SetParameter("id", idRef).ExecuteUpdate();
                this.CommitChanges();
                this._mySession.Flush();
            }
            return true;
        }
    }
}
