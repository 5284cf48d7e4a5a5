/*
 * Data access for ThanhVien_595 rows: two LINQ filters over the base class's Query and three write
 * paths, each opening its own session from NHibernateSession.SessionFactory. DeleteAll and
 * AddUpdateDelete use a stateless session with an explicit transaction that commits on success and
 * rolls back and rethrows on failure. DeleteById instead keeps its session in the _mySession field
 * and calls the base CommitChanges. AddUpdateDelete runs its deletions before its inserts and
 * updates, all inside one transaction, so a batch is either fully applied or fully rolled back.
 */
namespace nhibernateCor.ServiceImp
{
    using System;
    using System.Collections.Generic;
    using NHibernate;
    using System.Linq;
    using nhibernateDa;
    using nhibernateCor.Domain;
    using nhibernateCor.IService;
    using nhibernateHlp;
    using System.Security.Cryptography;

    public class ThanhVien_595Service : BaseService<ThanhVien_595, int>, IThanhVien_595Service
    {
        private ISession _mySession;
        public ThanhVien_595Service(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath)
        {
        }

        /// <summary>
        /// ToList executes the base Query filter, so any database error is raised inside the try
        /// and rethrown. An idRef with no matching rows gives an empty list, not null.
        /// </summary>
        public List<ThanhVien_595> GetListByIdRef(int idRef)
        {
            try
            {
                var listThanhVien = Query.Where(c => c.IdRef == idRef);
                return listThanhVien.ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same pattern as GetListByIdRef, but the filter compares the string Id_TK01.
        /// </summary>
        public List<ThanhVien_595> GetListByID(string id_tk01)
        {
            try
            {
                var listThanhVien = Query.Where(c => c.Id_TK01 == id_tk01);
                return listThanhVien.ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void DeleteAll(int idref)
        {
            // The stateless session sends the HQL bulk delete straight to the database without
            // loading any entities. If no row has this IdRef, zero rows are affected and the
            // transaction still commits.
            using (var session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                session.BeginTransaction();
                try
                {
                    
                    var quey = session.CreateQuery("DELETE FROM ThanhVien_595 WHERE IdRef = :id").
                                       SetParameter("id", idref).
                                       ExecuteUpdate();
                    session.Transaction.Commit();
                }
                catch (Exception ex)
                {
                    session.Transaction.Rollback();
                    throw ex;
                }
            }
        }
        /// <summary>
        /// Removes the member row with this ID.
        /// </summary>
        public void DeleteById(int id)
        {
            // The session sits in the _mySession field only for this call and is disposed when the
            // using block ends. The delete runs as an HQL bulk statement, then the base
            // CommitChanges is called, then Flush.
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var query = _mySession.CreateQuery(" Delete from ThanhVien_595 where ID = :id").SetParameter("id", id);
                query.ExecuteUpdate();
                this.CommitChanges();
                _mySession.Flush();
            }
        }
        public bool AddUpdateDelete(IEnumerable<ThanhVien_595> list, IEnumerable<int> listId)
        {
            var result = true;
            // Deletes by ID run first, then each item is routed by its ID: above zero it is
            // updated, exactly zero it is inserted, below zero it is skipped. For example, listId
            // {7} with items of ID 3, 0 and -1 deletes row 7, updates row 3, inserts the new item
            // and ignores the last one.
            using (var session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                try
                {
                    session.BeginTransaction();

                    foreach (var item in listId)
                    {
                        var sql = session.CreateQuery("DELETE FROM ThanhVien_595 WHERE ID = :id");
                        sql.SetInt32("id", item);
                        sql.ExecuteUpdate();
                    }
                    // Count() walks the sequence once before the loop walks it again. An empty
                    // list goes straight to commit, so a call that passes only IDs just deletes.
                    if (list.Count() > 0)
                    {
                        foreach (var item in list)
                        {
                            if (item.ID > 0)
                            {
                                session.Update(item);
                            }
                            else if (item.ID == 0)
                            {
                                session.Insert(item);
                            }
                        }
                    }

                    session.Transaction.Commit();
                }
                catch (Exception ex)
                {
                    // result is set to false only here, and the exception is rethrown after the
                    // rollback, so callers get either true or an exception, never false.
                    result = false;
                    session.Transaction.Rollback();
                    throw ex;
                }
            }
            return result;
        }
    }
}
