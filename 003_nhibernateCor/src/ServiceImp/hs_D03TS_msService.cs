/*
 * Reads, inserts, updates and deletes hs_D03TS_ms records through NHibernate. Each public method
 * opens its own session from NHibernateSession.SessionFactory in a using block, which disposes the
 * session when the method returns. Lookups run HQL filtered on IdRef, and in one case also on
 * DoiTuong, and fall back to a fresh empty entity instead of null. Writes go through the inherited
 * CreateNew or ISession.Update, then the inherited CommitChanges and a Flush of the method's own
 * session. The _mySession field is the only state the methods share, and every call overwrites it.
 */
using System;
using System.Collections.Generic;
using NHibernate;
namespace nhibernateCor.ServiceImp
{
using nhibernateCor;
    using nhibernateCor.IService;
    using System.Linq.Expressions;
    using nhibernateDa;
    using System.Linq;
    public  class hs_D03TS_msService : BaseService<Domain.hs_D03TS_ms,int>, Ihs_D03TS_msService
    {
        /// <summary>
        /// Reassigned at the start of every method and disposed at the end of its using block, so
        /// between calls it refers to a closed session.
        /// </summary>
        private ISession _mySession;
        public hs_D03TS_msService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath)
        {
        }

    #region CustomService
        /// <summary>
        /// Matches on both IdRef and DoiTuong. With no match the caller gets a new default entity,
        /// never null, so a null check cannot detect a miss. With several matches, the first row of
        /// the unordered result is returned.
        /// </summary>
        public Domain.hs_D03TS_ms Load_hs_d03ts_ms(string idRef, int doiTuong)
        {
            using(_mySession  = NHibernateSession.SessionFactory.OpenSession())
            {
                var _resuft = new Domain.hs_D03TS_ms();
                var results =  _mySession.CreateQuery(@"from hs_D03TS_ms t where t.IdRef=:idref and t.DoiTuong=:doituong ")
                .SetParameter<string>("idref", idRef)
                .SetInt32("doituong", doiTuong).List<Domain.hs_D03TS_ms>();
                if(results.Count()>0)
                {
                    _resuft = results[0];

                }

                return _resuft;
            }

        }

        /// <summary>
        /// Has the same empty-entity fallback but filters on IdRef alone. For example, two rows
        /// sharing an IdRef but differing in DoiTuong yield only one of them.
        /// </summary>
        public Domain.hs_D03TS_ms Get(string idRef)
        {
            using(_mySession  = NHibernateSession.SessionFactory.OpenSession())
            {

                var _resuft = new Domain.hs_D03TS_ms();
                var results = _mySession.CreateQuery(@"from hs_D03TS_ms a where a.IdRef=:idRef").SetParameter<string>("idRef",idRef).List<Domain.hs_D03TS_ms>();
                if(results.Count() >0)
                {
                    _resuft =  results[0];
                }

                return _resuft;

            }



        }

        


        public void Add_hs_d03ts_ms(Domain.hs_D03TS_ms hsD03TsMs)
        {
            using(_mySession  = NHibernateSession.SessionFactory.OpenSession())
            {
             
                    CreateNew(hsD03TsMs);
                    this.CommitChanges();
                        _mySession.Flush();


            }


        }

        public void Update_hs_d03ts_ms(Domain.hs_D03TS_ms hsD03TsMs)
        {
            using(_mySession  = NHibernateSession.SessionFactory.OpenSession())
            {
                _mySession.Update(hsD03TsMs);
                    this.CommitChanges();
                        _mySession.Flush();
           
            }
        }

        /// <summary>
        /// Binds idRef as an int, while the lookups bind it as a string. The bulk delete runs in
        /// the database at ExecuteUpdate and removes every row matching both values; zero matches
        /// is not an error.
        /// </summary>
        public void Delete_hs_d03ts_ms(int idRef, int doiTuong)
        {
            using(_mySession  = NHibernateSession.SessionFactory.OpenSession())
            {

                var query = _mySession.CreateQuery(@"delete from hs_D03TS_ms t where t.IdRef=:idref and t.DoiTuong=:doituong");
                query.SetInt32("idref",idRef);
                query.SetInt32("doituong",doiTuong);
                query.ExecuteUpdate();
                 this.CommitChanges();
                        _mySession.Flush();
            }
        }

        public void DeleteAll(int idRef)
        {
            using(_mySession  = NHibernateSession.SessionFactory.OpenSession())
            {

                var query = _mySession.CreateQuery(@"delete from hs_D03TS_ms t where t.IdRef=:idref");
                query.SetInt32("idref",idRef);
                query.ExecuteUpdate();
                 this.CommitChanges();
                        _mySession.Flush();
            }




        }
    #endregion

    }

}
