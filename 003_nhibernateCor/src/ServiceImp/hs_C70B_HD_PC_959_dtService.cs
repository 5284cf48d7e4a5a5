/*
 * Reads and writes the hs_C70B_HD_PC_959_dt detail rows that belong to a parent through IdRef, and
 * each method opens a fresh NHibernate session from the shared factory. Bulk HQL deletes run
 * straight against the database through ExecuteUpdate. Inserts go through the base CreateNew, and
 * updates reattach entities with Session.Update. Every writing method calls the base CommitChanges
 * and then flushes its own session before the using block disposes it. AddUpdateDelete is the only
 * method that wraps its work in an explicit transaction, so its deletions, updates and inserts
 * commit together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using NHibernate.Cfg;
using nhibernateDa;
using NHibernate.Criterion;
using NHibernate.SqlCommand;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using System.Data.SqlClient;

namespace nhibernateCor.ServiceImp
{
        public class hs_C70B_HD_PC_959_dtService : BaseService<hs_C70B_HD_PC_959_dt, int>, Ihs_C70B_HD_PC_959_dtService
        {
            /// <summary>
            /// Each method overwrites this field with the session it opens. After a call returns,
            /// the field still points at that session, which the using block has already disposed,
            /// so it carries no usable state from one call to the next.
            /// </summary>
            private ISession _mySession;

            public hs_C70B_HD_PC_959_dtService(string sessionFactoryConfigPath)
                : base(sessionFactoryConfigPath)
            {
            }

            /// <summary>
            /// Returns every row whose IdRef equals idRef as a List, and gives an empty List rather
            /// than null when nothing matches.
            /// </summary>
            public List<hs_C70B_HD_PC_959_dt> Load_hs_C70B_HD_PC_959_dt(int idRef)
            {
                using (_mySession = NHibernateSession.SessionFactory.OpenSession())
                {
                    var q = _mySession.CreateQuery("from hs_C70B_HD_PC_959_dt as c where c.IdRef =:a").SetInt32("a", idRef);
                    IList<hs_C70B_HD_PC_959_dt> list = q.List<hs_C70B_HD_PC_959_dt>();
                    // Both branches yield a concrete List: ToList copies the IList that NHibernate
                    // returns.
                    if (list.Count > 0)
                    {
                        return list.ToList<hs_C70B_HD_PC_959_dt>();
                    }

                    return new List<hs_C70B_HD_PC_959_dt>();
                }
            }
            /// <summary>
            /// Removes every line whose HoTen carries the given code and returns true
            /// whether or not any rows matched.
            /// </summary>
            public bool DeleteByMa(String ma)
            {
                using (_mySession = NHibernateSession.SessionFactory.OpenSession())
                {
                    // A bulk HQL delete executes at once in the database and bypasses the session
                    // cache, so entities already loaded in other sessions are not marked deleted.
                    var q = _mySession.CreateQuery("delete from hs_C70B_HD_PC_959_dt as c where  c.HoTen =:code");
                    q.SetParameter("code", ma);
                    q.ExecuteUpdate();
                    // Every writing method here keeps the same order: the base CommitChanges
                    // first, then a Flush of the local session.
                    CommitChanges();
                    _mySession.Flush();

                }
                return true;
            }
            /// <summary>
            /// Each item is passed to the base CreateNew rather than to the session opened here. An
            /// empty sequence still commits and flushes with nothing added.
            /// </summary>
            public void Add_hs_C70B_HD_PC_959_dt(IEnumerable<hs_C70B_HD_PC_959_dt> listHsC70b_Pc_959_dt)
            {
                using (_mySession = NHibernateSession.SessionFactory.OpenSession())
                {
                    foreach (var item in listHsC70b_Pc_959_dt)
                    {
                        CreateNew(item);
                    }
                    CommitChanges();
                    _mySession.Flush();
                }
            }
            public void Update_hs_C70B_HD_PC_959_dt(IEnumerable<hs_C70B_HD_PC_959_dt> listHsC70b_Pc_959_dt)
            {
                using (_mySession = NHibernateSession.SessionFactory.OpenSession())
                {

                    foreach (var item in listHsC70b_Pc_959_dt)
                    {
                        // Session.Update reattaches each detached item and schedules an UPDATE
                        // keyed by its identifier, which the Flush below writes.
                        _mySession.Update(item);
                    }
                    CommitChanges();
                    _mySession.Flush();
                }
            }

            /// <summary>
            /// Issues one DELETE per id, so N ids cost N statements. Ids with no row are passed
            /// over, because ExecuteUpdate just affects 0 rows.
            /// </summary>
            public void Delete_hs_C70B_HD_PC_959_dt(IEnumerable<int> listId)
            {
                using (_mySession = NHibernateSession.SessionFactory.OpenSession())
                {
                    foreach (var item in listId)
                    {
                        var sale = _mySession.CreateQuery("delete from hs_C70B_HD_PC_959_dt as h where h.ID = :a");
                        sale.SetInt32("a", item);
                        sale.ExecuteUpdate();

                    }

                    CommitChanges();
                    _mySession.Flush();
                }
            }
            /// <summary>
            /// Removes every detail row under one parent IdRef in a single statement. It has the
            /// same effect as DeleteAll below, which binds the value through SetParameter instead
            /// of SetInt32.
            /// </summary>
            public void DeleteAll_hs_C70B_HD_PC_959_dt(int idRef)
            {
                using (_mySession = NHibernateSession.SessionFactory.OpenSession())
                {
                    var sale = _mySession.CreateQuery("delete from hs_C70B_HD_PC_959_dt as h where h.IdRef = :a");
                    sale.SetInt32("a", idRef);
                    sale.ExecuteUpdate();
                    CommitChanges();
                    _mySession.Flush();
                }
            }

            /// <summary>
            /// Same query and empty-list behaviour as Load_hs_C70B_HD_PC_959_dt, with only a
            /// differently named parameter.
            /// </summary>
            public List<hs_C70B_HD_PC_959_dt> GetAll_hs_C70B_HD_PC_959_dt_ByIDRef(int idRef)
            {
                using (_mySession = NHibernateSession.SessionFactory.OpenSession())
                {
                    var q = _mySession.CreateQuery("from hs_C70B_HD_PC_959_dt as c where c.IdRef =:idRef");
                    q.SetInt32("idRef", idRef);
                    IList<hs_C70B_HD_PC_959_dt> list = q.List<hs_C70B_HD_PC_959_dt>();
                    if (list.Count > 0)
                    {
                        return list.ToList<hs_C70B_HD_PC_959_dt>();
                    }

                    return new List<hs_C70B_HD_PC_959_dt>();
                }
            }

            /// <summary>
            /// Applies a whole edit in one transaction: deletions by ID first, then each item is
            /// updated or inserted. Example: with listId {5} and a list holding IDs 0 and 8, row 5
            /// is deleted, the ID 0 item is inserted and row 8 is updated. If anything throws
            /// before Commit, the transaction is disposed uncommitted. On success the method
            /// returns true.
            /// </summary>
            public bool AddUpdateDelete(IEnumerable<hs_C70B_HD_PC_959_dt> list, IEnumerable<int> listId)
            {
                using (_mySession = NHibernateSession.SessionFactory.OpenSession())
                using (var tx = _mySession.BeginTransaction())
                {
                    foreach (var item in listId)
                    {
                        var sale = _mySession.CreateQuery("delete from hs_C70B_HD_PC_959_dt as h where h.ID = :a");
                        sale.SetInt32("a", item);
                        sale.ExecuteUpdate();

                    }

                    foreach (var item in list)
                    {
                        // An ID of 0 or below marks an item that has not been stored yet, so it
                        // goes to Save.
                        if (item.ID > 0)
                        {
                            _mySession.Update(item);
                        }
                        else
                        {
                            _mySession.Save(item);
                        }
                    }
                    CommitChanges();
                    _mySession.Flush();
                    // The Flush just before sends the queued updates and inserts inside the
                    // transaction, and Commit then closes it together with the earlier deletes.
                    tx.Commit();


                }
                return true;
            }

            /// <summary>
            /// Bulk delete of every row under idRef; the affected-row count from ExecuteUpdate is
            /// not returned.
            /// </summary>
            public void DeleteAll(int idRef)
            {
                using (_mySession = NHibernateSession.SessionFactory.OpenSession())
                {
                    var sale = _mySession.CreateQuery("delete from hs_C70B_HD_PC_959_dt as h where h.IdRef = :IdRef");
                    sale.SetParameter("IdRef", idRef);
                    sale.ExecuteUpdate();
                    CommitChanges();
                    _mySession.Flush();
                }
            }
        }
}
