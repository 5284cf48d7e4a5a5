/*
 * Reads, saves and soft-deletes hs_D07TS_595 rows, either alone or grouped by a parent IdRef.
 * Deletes set IsDel to 1 with HQL bulk UPDATEs instead of removing rows, and the read by IdRef
 * skips those flagged rows. The single-row methods open a new session into the shared mySession
 * field, do their work, call the base CommitChanges and flush. AddUpdateDelete instead does its
 * deletes and upserts together in one stateless-session transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using nhibernateDa;
using NHibernate.Criterion;
using NHibernate.Linq;
using nhibernateCor.IService;
using nhibernateCor.Domain;
namespace nhibernateCor.ServiceImp
{
    public class hs_D07TS_595Service : BaseService<hs_D07TS_595, int>, Ihs_D07TS_595Service
    {
        private ISession mySession;
        public hs_D07TS_595Service(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }
        /// <summary>
        /// Returns the base GetAll result unchanged, with no filter on IsDel.
        /// </summary>
        public IList<hs_D07TS_595> GetAll_hs_d07tsdt()
        {
            var result1 = GetAll();
            return result1;
        }

        public IList<hs_D07TS_595> GetAll_hs_D07TS_595_ByIDRef(int idref)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // The test IsDel <> 1 keeps rows flagged 0. Under SQL comparison rules it also
                // drops rows whose IsDel is null.
                IList<hs_D07TS_595> list = mySession.CreateQuery("SELECT a FROM hs_D07TS_595 a where a.IdRef =:idref and a.IsDel <> 1").SetParameter<int>("idref", idref).List<hs_D07TS_595>();

                // ToList copies the loaded rows into a new List before the session is disposed.
                return list.ToList();
            }
        }

        public void Update_hs_d07tsdt(hs_D07TS_595 hs)
        {
            hs_D07TS_595 hs1 = new hs_D07TS_595();
            hs1 = hs;
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Update attaches the caller's object to this new session so that its state is
                // written under its existing key.
                mySession.Update(hs1);
                this.CommitChanges();
                mySession.Flush();
            }
        }

        public void Add_hs_d07tsdt(hs_D07TS_595 hs)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                mySession.Save(hs);
                this.CommitChanges();
                mySession.Flush();
            }
        }

        public bool DeleteByMa(string ma)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // ma is the staff code the row keeps in HoTen; always returns true, even when no
                // row matched.
                IQuery query = mySession.CreateQuery("UPDATE hs_D07TS_595 SET IsDel = 1 WHERE HoTen = :ma");
                query.SetParameter<string>("ma", ma);
                query.ExecuteUpdate();
                this.CommitChanges();
                mySession.Flush();
            }
            return true;
        }

        /// <summary>
        /// The text id is parsed with int.Parse, so non-numeric input throws. The return counts the
        /// rows flagged, which is 0 when the key is unknown.
        /// </summary>
        public int DeleteById(string id)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var result2 = mySession.CreateQuery("UPDATE hs_D07TS_595 d set d.IsDel = 1 WHERE d.ID = :id")
                      .SetParameter<int>("id", int.Parse(id))
                      .ExecuteUpdate();
                this.CommitChanges();
                mySession.Flush();
                return result2;
            }
        }

        /// <summary>
        /// Applies a whole edit in one transaction. First every id in listId is soft-deleted, then
        /// each entity in list is updated if its ID is above 0 or inserted otherwise. For example,
        /// listId {3} and entities with IDs 5 and 0 flag row 3, update row 5 and insert one new
        /// row. Any exception rolls all of it back and is rethrown, so a normal return is always
        /// true.
        /// </summary>
        public bool AddUpdateDelete(IEnumerable<hs_D07TS_595> list, IEnumerable<int> listId)
        {
            bool result = true;
            using (var session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                try
                {
                    session.BeginTransaction();
                    foreach (int id in listId)
                    {
                        string sql = "UPDATE hs_D07TS_595 d set d.IsDel = 1 WHERE d.ID = :id";
                        IQuery query = session.CreateQuery(sql);
                        query.SetInt32("id", id);
                        query.ExecuteUpdate();
                    }
                    foreach (hs_D07TS_595 hs in list)
                    {
                        // The test is ID > 0 rather than != 0, so an entity with a negative ID is
                        // inserted as new.
                        if (hs.ID > 0)
                        {
                            session.Update(hs);
                        }
                        else
                        {
                            session.Insert(hs);
                        }
                    }
                    session.Transaction.Commit();
                }
                catch (Exception ex)
                {
                    result = false;
                    session.Transaction.Rollback();
                    throw ex;
                }
            }
            return result;
        }

        /// <summary>
        /// Flags all children of parent idref in one statement and returns the number of rows
        /// changed.
        /// </summary>
        public int DeleteByIdRef(int idref)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var result1 = mySession.CreateQuery("UPDATE hs_D07TS_595 SET IsDel = 1 WHERE IdRef = :idref")
                       .SetParameter<int>("idref", idref).ExecuteUpdate();
                this.CommitChanges();
                mySession.Flush();
                return result1;
            }
        }

        public bool Delete_hs_D07TS_595(IEnumerable<Int32> listID)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Each id gets its own UPDATE in the shared session. The per-id counts are
                // discarded, and true is returned even if nothing matched.
                foreach (int id in listID)
                {
                    var result1 = mySession.CreateQuery("UPDATE hs_D07TS_595 d set d.IsDel = 1 WHERE d.ID = :id")
                       .SetParameter<int>("id", id).ExecuteUpdate();
                }

                this.CommitChanges();
                mySession.Flush();
            }
            return true;
        }
    }
}
