/*
 * Manages hs_C15aTS_ms rows through NHibernate: reads by reference key, batch saves and updates,
 * and bulk deletes by code, by ID list or by reference key. Apart from GetAll_hs_c15atsms, each
 * method opens a new session from NHibernateSession.SessionFactory into the shared mySession
 * field. The using block disposes that session when the method leaves, so between calls the field
 * points to a disposed session. Write paths do their session work, call the inherited
 * CommitChanges, and then flush.
 */
using NHibernate.Criterion;
using System.Collections.Generic;
using System.Linq;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using NHibernate;

namespace nhibernateCor.ServiceImp
{
    /// <summary>
    /// Data access for hs_C15aTS_ms rows, looked up by parent IDref.
    /// </summary>
    public class hs_C15aTS_msService : BaseService<hs_C15aTS_ms, int>, Ihs_C15aTS_msService
    {
        NHibernate.ISession mySession;
        public hs_C15aTS_msService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }

        /// <summary>
        /// The key arrives as a string and is bound unchanged to IdRef. GetAll_hs_C15aTS_ms_ByIDRef
        /// below takes an int instead.
        /// </summary>
        public List<hs_C15aTS_ms> GetList(string idRef)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            using (mySession)
            {
                var getall = mySession.CreateQuery("from hs_C15aTS_ms b where b.IdRef=:Ma").SetParameter("Ma", idRef).List<hs_C15aTS_ms>();
                if (getall.Count > 0)
                {
                    return getall.ToList();
                }
                else
                {
                    // Callers get null rather than an empty list when nothing matches, so they
                    // must check for null before iterating.
                    return null;
                }
            }
        }

        public IList<hs_C15aTS_ms> GetAll_hs_c15atsms()
        {
            List<hs_C15aTS_ms> entries = base.GetAll();
            return entries;
        }
        public IList<hs_C15aTS_ms> GetAll_hs_C15aTS_ms_ByIDRef(int Idref)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            using (mySession)
            {
                var getall = mySession.CreateQuery("from hs_C15aTS_ms b where b.IdRef=:idref").SetParameter("idref", Idref).List<hs_C15aTS_ms>();
                // Unlike GetList, this returns the NHibernate list as is, which is empty when no
                // row matches.
                return getall;
            }
        }

        /// <summary>
        /// All items are saved in one session before a single CommitChanges. An empty sequence
        /// still commits and returns true. A null sequence throws NullReferenceException at the
        /// foreach. The method returns true whenever no exception escapes.
        /// </summary>
        public bool Add(IEnumerable<hs_C15aTS_ms> list)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            using (mySession)
            {
                foreach (var i in list)
                {
                    mySession.Save(i);
                }
                CommitChanges();
                mySession.Flush();
            }
            return true;
        }

        /// <summary>
        /// Works the same way as Add, but with Update. Each item must carry the identifier of an
        /// existing row.
        /// </summary>
        public bool Update(IEnumerable<hs_C15aTS_ms> list)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            using (mySession)
            {
                foreach (var i in list)
                {
                    mySession.Update(i);
                }
                CommitChanges();
                mySession.Flush();
            }
            return true;
        }


        /// <summary>
        /// Bulk delete of all rows whose HoTen holds this code; returns true even when none matched.
        /// </summary>
        public bool DeleteByMa(string ma)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            using (mySession)
            {
                IQuery query = mySession.CreateQuery("delete from hs_C15aTS_ms where HoTen=:Ma");
                query.SetParameter("Ma", ma);
                // The affected-row count is discarded, which is why the method reports true even
                // when no row had this HoTen.
                query.ExecuteUpdate();
                CommitChanges();
                mySession.Flush();
            }
            return true;
        }

        /// <summary>
        /// Runs one bulk delete per ID. A duplicate or unknown ID just deletes nothing, and the
        /// method still returns true.
        /// </summary>
        public bool Delete(IEnumerable<int> listId)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            using (mySession)
            {
                foreach (var i in listId)
                {
                    // The query is built again on every pass of the loop. For IDs 3, 3, 7 this
                    // issues three statements, and the second one removes nothing.
                    IQuery query = mySession.CreateQuery("delete from hs_C15aTS_ms where ID=:ID");
                    query.SetInt32("ID", i);
                    query.ExecuteUpdate();
                }
                CommitChanges();
                mySession.Flush();
            }
            return true;
        }

        public void Delete_IDref(int IDref)
        {
            mySession = NHibernateSession.SessionFactory.OpenSession();
            using (mySession)
            {
                // Removes every row whose IdRef equals the argument, all in one statement.
                var a = mySession.CreateQuery("delete   from  hs_C15aTS_ms  b where b.IdRef=:ID ").SetParameter("ID", IDref).ExecuteUpdate();
                CommitChanges();
                mySession.Flush();
            }

        }
    }
}
