/*
 * Serves bc_sdld_dt rows grouped by IdRef, further split by frmType in GetList and by
 * ThangTinhThue and NamTinhThue in Get_bc_sdld_SoHSBS. Every method opens its own session from
 * NHibernateSession.SessionFactory inside a using block and keeps it in _mySession while it runs.
 * Writes queue or execute their statements, call the inherited CommitChanges, then Flush the local
 * session. Only Add also wraps the work in a transaction, which it commits last.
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
    public class bc_sdld_dtService : BaseService<bc_sdld_dt, int>, Ibc_sdld_dtService
    {
        /// <summary>
        /// Every method call overwrites this field, so it refers to the latest session opened, and
        /// that session is disposed when the call's using block ends.
        /// </summary>
        ISession _mySession;

        public bc_sdld_dtService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<bc_sdld_dt> GetList(string idRef, string frmtype)
        {
            // Both IdRef and frmType must match. Either branch returns a fresh List, so an empty
            // result comes back as an empty list, not null.
            using (this._mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<bc_sdld_dt> result = _mySession.CreateQuery("FROM bc_sdld_dt WHERE IdRef = :IDref and frmType = :frm")
                    .SetParameter("IDref", idRef).SetParameter("frm", frmtype).List<bc_sdld_dt>();

                if (result.Count > 0)
                {
                    return result.ToList();
                }
                else
                {
                    return new List<bc_sdld_dt>();
                }
            }
        }
         [MethodImpl(MethodImplOptions.NoInlining)]
        public bc_sdld_dt Get_bc_sdld_dt_MS(string IDref)
        {
            using (this._mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Looks a row up by IdRef; only the
                // first match is used, and a new empty object is returned when nothing matches.
                IList<bc_sdld_dt> result = _mySession.CreateQuery("select hs from bc_sdld_dt hs where hs.IdRef = :IDref")
                    .SetParameter("IDref", IDref).List<bc_sdld_dt>();

                if (result.Count > 0)
                {
                    return result[0];
                }
                else
                {
                    return new bc_sdld_dt();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IList<bc_sdld_dt> Get_bc_sdld_SoHSBS(string thang, string nam, string idref)
        {
            using (this._mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // idref is parsed to int before the query, so "7" matches IdRef 7 and a
                // non-numeric value throws FormatException. thang and nam are bound as strings.
                var x = _mySession.CreateQuery("FROM bc_sdld_dt hs where hs.ThangTinhThue=:thang and hs.NamTinhThue=:nam and hs.IdRef=:iddd ")
                    .SetParameter("thang", thang).SetParameter("nam", nam).SetParameter("iddd", int.Parse(idref)).List<bc_sdld_dt>();

                return x.ToList();

            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Boolean Add(IEnumerable<bc_sdld_dt> list)
        {
            // Each item is saved in the same transaction. If any step throws, tx.Commit is not
            // reached and the transaction is disposed without committing.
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
        public Boolean Update(IEnumerable<bc_sdld_dt> list)
        {
            // Update attaches each detached item to this session, and the explicit Flush sends the
            // resulting UPDATE statements.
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
                    // One HQL bulk delete runs per ID at ExecuteUpdate, bypassing the session
                    // cache. An empty listId issues no statements.
                    IQuery qry = _mySession.CreateQuery("delete bc_sdld_dt where ID = :id");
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
                // Removes every row sharing idRef in a single statement.
                _mySession.CreateQuery("delete bc_sdld_dt where IdRef = :id").SetParameter("id", idRef).ExecuteUpdate();
                this.CommitChanges();
                this._mySession.Flush();
            }
            return true;
        }
    }
}
