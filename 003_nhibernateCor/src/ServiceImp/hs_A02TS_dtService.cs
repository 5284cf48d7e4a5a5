/*
 * Reads and writes hs_A02TS_dt rows, one entity at a time or in batches, mostly selected or
 * removed by IdRef or ID. GetAll_hs_A02TS_dt hands off to the base class GetAll. Every other
 * method opens a new session from NHibernateSession.SessionFactory, stores it in mySession and
 * disposes it at the end of its using block. Writes follow one order: queue or execute the work on
 * the session, call the base CommitChanges, then Flush. Single-entity and batch forms of add,
 * update and delete exist side by side and share this sequence.
 */
using System.Collections.Generic;
using NHibernate;
using NHibernate.Linq;
using nhibernateCor.Domain;
using nhibernateDa;
using nhibernateCor.IService;

namespace nhibernateCor.ServiceImp
{
    public class hs_A02TS_dtService : BaseService<hs_A02TS_dt, int>, Ihs_A02TS_dtService
    {
        /// <summary>
        /// Overwritten on every call, so it only ever holds the session of the latest call, which
        /// is disposed once that call ends.
        /// </summary>
        private ISession mySession;
        public hs_A02TS_dtService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath) { }

        public IList<hs_A02TS_dt> GetAll_hs_A02TS_dt()
        {
            var list = GetAll();
            return list;
        }

        public IList<hs_A02TS_dt> GetAll_hs_A02TS_dt_ByIDRef(int Idref)
        {
            using (var session = this.mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // The list from NHibernate is returned as is, and no match gives an empty list.
                IList<hs_A02TS_dt> Lisths_A02TS_dt = mySession.CreateQuery("FROM hs_A02TS_dt t where t.IdRef = :idref")
                                                              .SetParameter("idref", Idref).List<hs_A02TS_dt>();
                return Lisths_A02TS_dt;
            }
        }

        public void Update_hs_A02TS_dt(hs_A02TS_dt hs)
        {
            hs_A02TS_dt _hs = new hs_A02TS_dt();
            _hs = hs;
            using (var session = this.mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                mySession.Update(hs);
                CommitChanges();
                mySession.Flush();
            }

        }

        public void Add_hs_A02TS_dt(hs_A02TS_dt hs)
        {
            using (var session = this.mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                mySession.Save(hs);
                CommitChanges();
                mySession.Flush();
            }
        }

        public int Delete_hs_A02TS_dt(string ID)
        {
            using (var session = this.mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // int.Parse turns "12" into 12, while text that is not an integer throws
                // FormatException before any delete runs; the result is how many rows
                // ExecuteUpdate removed, 0 for an unknown ID.
                int intResult = mySession.CreateQuery("Delete FROM hs_A02TS_dt t where t.ID = :id")
                         .SetParameter("id", int.Parse(ID)).ExecuteUpdate();
                CommitChanges();
                mySession.Flush();
                return intResult;


            }

        }

        public void Delete_IDref(int IDref)
        {
            using (var session = this.mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Same bulk delete keyed on IdRef; unlike Delete_hs_A02TS_dt, the method returns
                // nothing, so callers cannot see the row count.
                int intResult = mySession.CreateQuery("Delete FROM hs_A02TS_dt t where t.IdRef = :id")
                         .SetParameter("id", IDref).ExecuteUpdate();
                CommitChanges();
                mySession.Flush();
            }

        }

        public bool Add(IEnumerable<hs_A02TS_dt> list)
        {
            using (var session = this.mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var item in list)
                {
                    // Save is called per item and CommitChanges plus Flush run once after the
                    // loop, so an empty list performs only those two calls.
                    mySession.Save(item);
                }
                CommitChanges();
                mySession.Flush();
            }
            return true;
        }

        public bool Update(IEnumerable<hs_A02TS_dt> list)
        {
            using (var session = this.mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var item in list)
                {
                    mySession.Update(item);
                }
                CommitChanges();
                mySession.Flush();
            }
            return true;

        }

        public bool Delete(IEnumerable<int> listId)
        {
            using (var session = this.mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var item in listId)
                {
                    // One bulk HQL DELETE per id, executed directly against the database; the
                    // per-id row counts are not kept.
                    var query = mySession.CreateQuery("DELETE FROM hs_A02TS_dt t WHERE t.ID = :id");
                    query.SetInt32("id", item);
                    query.ExecuteUpdate();
                }
                CommitChanges();
                mySession.Flush();
            }
            return true;
        }
    }
}
