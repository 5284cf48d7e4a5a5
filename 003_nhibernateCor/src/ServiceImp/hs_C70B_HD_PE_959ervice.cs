/*
 * Stores hs_C70B_HD_PE_959_dt rows that belong to a parent through IdRef, and each method opens
 * its own NHibernate session from the shared factory and disposes it at the end. Inserts and
 * updates go through Session.Save and Session.Update. Deletes run as bulk HQL through
 * ExecuteUpdate. Every write calls the base CommitChanges before flushing the local session.
 * Update_hs_C70B_HD_PE_959_dt and Get both treat the first row returned for an IdRef as that
 * parent's single record.
 */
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
        public class hs_C70B_HD_PE_959ervice : BaseService<hs_C70B_HD_PE_959_dt, int>, Ihs_C70B_HD_PE_959_dtService
        {
            /// <summary>
            /// Each method overwrites this field with its new session; it carries nothing from one
            /// call to the next.
            /// </summary>
            private ISession _mySession;
           
            public hs_C70B_HD_PE_959ervice(string sessionFactoryConfigPath)
                : base(sessionFactoryConfigPath)
            {
            }

            /// <summary>
            /// Passes straight through to the base GetAll and opens no session of its own.
            /// </summary>
            public IList<hs_C70B_HD_PE_959_dt> GetAll_hs_C70B_HD_PE_959_dt()
            {
                var query = GetAll();
                return query;
            }

            public IList<hs_C70B_HD_PE_959_dt> GetAll_hs_C70B_HD_PE_959_dt_ByIDRef(int idref)
            {
                using (_mySession = NHibernateSession.SessionFactory.OpenSession())
                {

                    // Returns every row under idref, or an empty list when none match.
                    IList<hs_C70B_HD_PE_959_dt> HS = _mySession.CreateQuery("From hs_C70B_HD_PE_959_dt V where IdRef=:a ").SetParameter("a", idref).List<hs_C70B_HD_PE_959_dt>();
                    return HS;
                }

            }

            /// <summary>
            /// Replaces rather than updates: the first row returned for hs.IdRef is deleted and hs
            /// is saved as a new row. Any other rows with that IdRef stay. Example: rows 3 and 4
            /// under IdRef 10, with row 3 returned first, leave row 4 plus the newly inserted hs.
            /// </summary>
            public void Update_hs_C70B_HD_PE_959_dt(hs_C70B_HD_PE_959_dt hs)
            {
                using (_mySession = NHibernateSession.SessionFactory.OpenSession())
                {
                    // The empty list created here is discarded when the query result is assigned
                    // on the next line.
                    IList<hs_C70B_HD_PE_959_dt> lis = new List<hs_C70B_HD_PE_959_dt>();
                    lis = _mySession.CreateQuery("From hs_C70B_HD_PE_959_dt where IdRef=:Idref").SetParameter("Idref", hs.IdRef).List<hs_C70B_HD_PE_959_dt>();
                    if (lis.Count > 0)
                        _mySession.Delete(lis[0]);
                    _mySession.Save(hs);

                    CommitChanges();
                    _mySession.Flush();
                }
            }

            /// <summary>
            /// Single-entity form of Add below; Save queues the insert, and the Flush writes it.
            /// </summary>
            public void Add_hs_C70B_HD_PE_959_dt(hs_C70B_HD_PE_959_dt hs)
            {
                using (_mySession = NHibernateSession.SessionFactory.OpenSession())
                {
                   
                       
                        _mySession.Save(hs);
                    

                    CommitChanges();
                    _mySession.Flush();
                }
            }

            /// <summary>
            /// Saves each item and returns true after flushing; an empty sequence also returns
            /// true.
            /// </summary>
            public bool Add(IEnumerable<hs_C70B_HD_PE_959_dt> list)
            {
                using (_mySession = NHibernateSession.SessionFactory.OpenSession())
                {
                    foreach (var item in list)
                    {
                        _mySession.Save(item);
                    }
                    CommitChanges();
                    _mySession.Flush();
                }
                return true;
            }

            /// <summary>
            /// Reattaches each item with Session.Update and returns true once the flush completes
            /// without throwing.
            /// </summary>
            public bool Update(IEnumerable<hs_C70B_HD_PE_959_dt> list)
            {
                using (_mySession = NHibernateSession.SessionFactory.OpenSession())
                {
                    foreach (var item in list)
                    {
                        _mySession.Update(item);
                    }
                    CommitChanges();
                    _mySession.Flush();
                }
                return true;
            }

            /// <summary>
            /// Returns the ExecuteUpdate row count, which is 0 when no row has that ID, so callers
            /// can tell a miss from a hit. The commit and flush happen before the return.
            /// </summary>
            public int DeleteById(int id)
            {
                using (_mySession = NHibernateSession.SessionFactory.OpenSession())
                {

                    var n = _mySession.CreateQuery("delete from hs_C70B_HD_PE_959_dt as s where s.ID =:a")
                    .SetParameter("a", id).ExecuteUpdate();

                    CommitChanges();
                    _mySession.Flush();
                    return n;
                }
            }

            /// <summary>
            /// Same as DeleteById but filtered on IdRef, so the count can exceed 1 when a parent
            /// has several rows.
            /// </summary>
            public int DeleteByIdRef(int idref)
            {
                using (_mySession = NHibernateSession.SessionFactory.OpenSession())
                {

                    var n = _mySession.CreateQuery("delete from hs_C70B_HD_PE_959_dt as s where s.IdRef =:idref")
                    .SetParameter("idref", idref).ExecuteUpdate();

                    CommitChanges();
                    _mySession.Flush();
                    return n;
                }
            }

            /// <summary>
            /// Runs one DELETE per id. Unlike DeleteById, it drops the counts and returns true.
            /// </summary>
            public bool Delete(IEnumerable<int> listId)
            {
                using (_mySession = NHibernateSession.SessionFactory.OpenSession())
                {
                    foreach (var item in listId)
                    {
                        var sale = _mySession.CreateQuery("delete from hs_C70B_HD_PE_959_dt as h where h.ID = :a");
                        sale.SetInt32("a", item);
                        sale.ExecuteUpdate();
                    }

                    CommitChanges();
                    _mySession.Flush();
                }
                return true;
            }

            /// <summary>
            /// Starts from a new empty entity and swaps in the first row whose IdRef matches, so a
            /// miss returns that empty entity rather than null. The parameter is matched against
            /// IdRef, not ID.
            /// </summary>
            public hs_C70B_HD_PE_959_dt Get(int idRef)
            {
                using (_mySession = NHibernateSession.SessionFactory.OpenSession())
                {
                    hs_C70B_HD_PE_959_dt h = new hs_C70B_HD_PE_959_dt();
                    IList<hs_C70B_HD_PE_959_dt> list = _mySession.CreateQuery("from hs_C70B_HD_PE_959_dt as h where h.IdRef = :idref").SetParameter("idref", idRef).List<hs_C70B_HD_PE_959_dt>();
                    if (list.Count > 0)
                    {
                        h = list[0];
                    }
                    return h;
                }
            }
        }
}
