/*
 * Reads, saves and soft-deletes hs_D60TS_595 rows. Reads by parent IdRef leave out rows flagged
 * with IsDel 1, and every delete is an HQL bulk UPDATE that sets IsDel to 1. Each method opens a
 * new session into the shared mySession field and runs its query or save. It then calls the base
 * CommitChanges and flushes before the session is disposed.
 */
using System;
using System.Collections.Generic;
using NHibernate;
using nhibernateDa;
using NHibernate.Criterion;
using NHibernate.Linq;
using nhibernateCor.IService;
using nhibernateCor.Domain;
namespace nhibernateCor.ServiceImp
{
  public  class hs_D60TS_595Service : BaseService<hs_D60TS_595, int>, Ihs_D60TS_595Service
    { 
        private ISession mySession;
        public hs_D60TS_595Service(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }
  
        /// <summary>
        /// List runs the query at once, so the rows are already loaded when the session closes.
        /// Rows whose IsDel is null also fail the &lt;&gt; 1 test.
        /// </summary>
        public IList<hs_D60TS_595> GetAll_ByIDRef(int idref)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<hs_D60TS_595> list = mySession.CreateQuery("SELECT a FROM hs_D60TS_595 a where a.IdRef =:idref and a.IsDel <> 1").SetParameter<int>("idref", idref).List<hs_D60TS_595>();
                return list;
            }
        }
        /// <summary>
        /// Expects hs to carry the key of an existing row; new rows go through Add.
        /// </summary>
        public void Update(hs_D60TS_595 hs)
        {
            hs_D60TS_595 hs1 = new hs_D60TS_595();
            hs1 = hs;
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                mySession.Update(hs1);
                this.CommitChanges();
                mySession.Flush();
            }

        }

        /// <summary>
        /// Save treats hs as a new entity and inserts it.
        /// </summary>
        public void Add(hs_D60TS_595 hs)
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
                // ma is the staff code the row keeps in HoTen; returns true regardless of how many
                // rows changed.
                IQuery query = mySession.CreateQuery("UPDATE hs_D60TS_595 SET IsDel = 1 WHERE HoTen = :ma");
                query.SetParameter<string>("ma", ma);
                query.ExecuteUpdate();
                this.CommitChanges();
                mySession.Flush();
            }
            return true;
        }

        /// <summary>
        /// int.Parse turns text such as "42" into the key, and non-numeric text throws a
        /// FormatException. The method returns the number of rows flagged.
        /// </summary>
        public int DeleteById(string id)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var result = mySession.CreateQuery("UPDATE hs_D60TS_595 SET IsDel = 1 WHERE ID = :id")
                      .SetParameter<int>("id", int.Parse(id)).ExecuteUpdate();
                this.CommitChanges();
                mySession.Flush();
                return result;
            }
        }

        /// <summary>
        /// Flags every child of parent idref in one statement and returns the count, which is 0 if
        /// there are none.
        /// </summary>
        public int DeleteByIdRef(int idref)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var result = mySession.CreateQuery("UPDATE hs_D60TS_595 set IsDel = 1 WHERE IdRef = :idref")
                      .SetParameter<int>("idref", idref).ExecuteUpdate();
                this.CommitChanges();
                mySession.Flush();
                return result; 
            }
        }

        public bool Delete(IEnumerable<Int32> listID)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Runs one UPDATE per id in the same session. Unmatched ids change nothing, and
                // true is returned regardless.
                foreach (int id in listID)
                {
                    var result = mySession.CreateQuery("UPDATE hs_D60TS_595 SET IsDel = 1 WHERE ID = :id")
                      .SetParameter<int>("id", id).ExecuteUpdate();
                }

                this.CommitChanges();
                mySession.Flush();
                
            }
            return true;
        }
    }
}
