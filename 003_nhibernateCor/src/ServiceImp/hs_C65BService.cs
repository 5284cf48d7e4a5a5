/*
 * Manages hs_C65B lines grouped by IdRef: it lists them in Ngay order, saves or updates one or
 * many, chooses insert or update by ID, and deletes by ID or by IdRef. Each method opens a session
 * into _mySession inside a using block and does its work there. It then calls the base
 * CommitChanges and flushes before disposal. AddOrUpdate alone mixes the base CreateNew with the
 * opened session.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace nhibernateCor.ServiceImp
{
    using nhibernateDa;
    using nhibernateCor.Domain;
    using nhibernateCor.IService;
    using System.Collections.Generic;
    using System.Linq;
    using NHibernate;
    using NHibernate.SqlCommand;
    using NHibernate.Criterion;

    public class hs_C65BService : BaseService<hs_C65B, Int32>, Ihs_C65BService
    {
        /// <summary>
        /// Each method reassigns this to the session it opens, and that session is disposed when
        /// the method's using block ends.
        /// </summary>
        private ISession _mySession;
        public hs_C65BService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {

        }

        /// <summary>
        /// Returns null, not an empty list, when no lines match, so callers must check for null;
        /// otherwise lines come in Ngay order.
        /// </summary>
        public List<hs_C65B> GetList(string idRef)
        {
            using (this._mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                IList<hs_C65B> List =
                      this._mySession.CreateQuery("from hs_C65B where IdRef = :id order by Ngay").SetParameter("id", idRef).List<hs_C65B>();
                if (List.Count > 0)
                {
                    return List.ToList();
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// All items are saved in one session; true comes back whenever no exception is thrown,
        /// including for an empty sequence.
        /// </summary>
        public bool Add(IEnumerable<hs_C65B> list)
        {
            using (this._mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (hs_C65B item in list)
                {
                    this._mySession.Save(item);
                }
                this.CommitChanges();
                this._mySession.Flush();
            }
            return true;
        }

        /// <summary>
        /// Save returns the generated identifier as an object, unboxed to int here. For example, a
        /// new row given ID 57 returns 57. The cast throws if the mapped identifier is not an int.
        /// </summary>
        public int Add(hs_C65B hs)
        {
            using (this._mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                int id = (int)this._mySession.Save(hs);
                this.CommitChanges();
                this._mySession.Flush();
                return id;
            }
        }

        /// <summary>
        /// Each item must match an existing row; true is returned whenever no exception occurs.
        /// </summary>
        public bool Update(IEnumerable<hs_C65B> list)
        {
            using (this._mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (hs_C65B item in list)
                {
                    this._mySession.Update(item);
                }
                this.CommitChanges();
                this._mySession.Flush();
            }
            return true;
        }

        /// <summary>
        /// An ID greater than zero selects an update of the existing row, and zero or negative
        /// sends the object to the base CreateNew. For example, ID 0 inserts and ID 12 updates row
        /// 12.
        /// </summary>
        public void AddOrUpdate(hs_C65B hs)
        {
            using (this._mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {

                if (hs.ID > 0)
                    this._mySession.Update(hs);
                else
                    this.CreateNew(hs);
                this.CommitChanges();
                this._mySession.Flush();
            }

        }

        /// <summary>
        /// Runs one bulk delete statement per id; missing ids delete nothing and raise no error.
        /// </summary>
        public bool Delete(IEnumerable<int> listId)
        {

            using (this._mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (int item in listId)
                {
                    IQuery iq = this._mySession.CreateQuery("delete from hs_C65B as a where a.ID = :id");
                    iq.SetInt32("id", item);
                    iq.ExecuteUpdate();
                }
                this.CommitChanges();
                this._mySession.Flush();
            }

            return true;
        }

        /// <summary>
        /// Removes every line of one parent in a single statement and returns true whether or not
        /// any line matched.
        /// </summary>
        public bool DeleteAll(int idRef)
        {
            using (this._mySession = this.NHibernateSession.SessionFactory.OpenSession())
            {
                this._mySession.CreateQuery("Delete from hs_C65B where IdRef = :id")
                   .SetParameter("id", idRef).ExecuteUpdate();
                this.CommitChanges();
                this._mySession.Flush();
            }

            return true;
        }
    }
}
