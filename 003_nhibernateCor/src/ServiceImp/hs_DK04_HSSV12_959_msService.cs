/*
 * Reads, writes and deletes hs_DK04_HSSV12_959_ms rows through NHibernate, finding them by IdRef
 * alone, by IdRef with DoiTuongThamGia, or by IdRef with Thang and Nam. Each method opens its own
 * session in a using block. Writes go through the inherited CreateNew or the session's Update,
 * then the inherited CommitChanges, then a flush. Lookups return only the first match but differ
 * on a miss: Load and Get return an empty new instance, while GetDot returns null.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using NHibernate;
using NHibernate.Criterion;

namespace nhibernateCor.ServiceImp
{
    class hs_DK04_HSSV12_959_msService : BaseService<hs_DK04_HSSV12_959_ms, int>, Ihs_DK04_HSSV12_959_msService
    {
        /// <summary>
        /// Overwritten by each method that opens a regular session; it holds no usable session
        /// between calls.
        /// </summary>
        private ISession _mySession;

        #region Constructors

        public hs_DK04_HSSV12_959_msService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath) { }

        #endregion
        
        /// <summary>
        /// Uses a stateless session, so the returned entity is not tracked by any session. For
        /// idRef "7" and doiTuong 2 it yields the first row with IdRef 7 and DoiTuongThamGia 2, or
        /// a blank instance when none exists.
        /// </summary>
        public hs_DK04_HSSV12_959_ms Load_hs_DK04_HSSV12_959_ms(string idRef,int doiTuong)
        {
            using (var session = this.NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                var item = new hs_DK04_HSSV12_959_ms();
                var list = session.CreateQuery("SELECT prod FROM hs_DK04_HSSV12_959_ms prod WHERE prod.IdRef=:ma and DoiTuongThamGia=:doi")
                                      .SetParameter("ma", idRef).SetInt32("doi",doiTuong)
                                      .List<hs_DK04_HSSV12_959_ms>();
                if (list.Count > 0)
                {
                    item = list[0];
                }

                return item;
            }
        }

        public hs_DK04_HSSV12_959_ms Get(string idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var item = new hs_DK04_HSSV12_959_ms();
                var list = _mySession.CreateQuery("SELECT prod FROM hs_DK04_HSSV12_959_ms prod WHERE prod.IdRef=:ma")
                                      .SetParameter("ma", idRef)
                                      .List<hs_DK04_HSSV12_959_ms>();
                if (list.Count > 0)
                {
                    item = list[0];
                }

                return item; ;
            }
        }


        public void Add_hs_DK04_HSSV12_959_ms(hs_DK04_HSSV12_959_ms hsDK04Ms)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Inserts through the inherited CreateNew; the session opened above is not passed
                // to it and is only flushed afterwards.
                CreateNew(hsDK04Ms);
                CommitChanges();
                _mySession.Flush();
            }
        }

        public void Update_hs_DK04_HSSV12_959_ms(hs_DK04_HSSV12_959_ms hsDK04Ms)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                _mySession.Update(hsDK04Ms);
                CommitChanges();
                _mySession.Flush();
            }
        }

        public void Delete_hs_DK04_HSSV12_959_ms(int idRef,int doiTuong)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Removes only the rows for one DoiTuongThamGia value under the parent, while
                // DeleteAll below clears every row of that IdRef.
                var query = _mySession.CreateQuery("DELETE FROM hs_DK04_HSSV12_959_ms  WHERE IdRef = :p_id and DoiTuongThamGia = :p_doi");
                query.SetInt32("p_id", idRef);
                query.SetInt32("p_doi", doiTuong);
                query.ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
        }

        public void DeleteAll(int idRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var query = _mySession.CreateQuery("DELETE FROM hs_DK04_HSSV12_959_ms  WHERE IdRef = :p_id");
                query.SetInt32("p_id", idRef);
                query.ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
        }

        public hs_DK04_HSSV12_959_ms GetDot(string thang,string nam,int Idref)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // All three conditions must match, and only the first of several matching rows is
                // returned.
                var dandoeit = _mySession.CreateQuery("SELECT prod FROM hs_DK04_HSSV12_959_ms prod WHERE prod.Thang=:thang and prod.Nam=:nam and prod.IdRef=:id")
                                      .SetParameter("thang", thang)
                                      .SetParameter("nam", nam)
                                      .SetParameter("id", Idref)
                                      .List<hs_DK04_HSSV12_959_ms>();
                if (dandoeit.Count > 0)
                {
                    return dandoeit[0];
                }
            }

            // Reached only when nothing matched; unlike Get, a miss here yields null, so callers
            // must check before use.
            return null;
        }

     
    }
}
