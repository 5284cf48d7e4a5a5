/*
 * Manages hs_D05TS_dt detail rows grouped by IdRef. It loads them by IdRef, adds and updates them
 * in batches, deletes them by row ID or by IdRef, and offers a combined AddUpdateDelete inside an
 * explicit transaction. Each method opens a session into the shared _mySession field and disposes
 * it on return. Most writes end with the inherited CommitChanges followed by a Flush.
 */
using System.Collections.Generic;
using NHibernate;
namespace nhibernateCor.ServiceImp
{
using nhibernateCor;
    using nhibernateCor.IService;
    using System.Linq.Expressions;
    using nhibernateDa;
    using System.Linq;
    public  class hs_D05TS_dtService : BaseService<Domain.hs_D05TS_dt,int>, Ihs_D05TS_dtService
    {
        /// <summary>
        /// Reassigned by every method, so after any call it refers to a disposed session.
        /// </summary>
        private ISession _mySession;
        public hs_D05TS_dtService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath)
        {
        }

        #region CustomService
        /// <summary>
        /// Returns an empty list when the IdRef has no rows. GetAll_hs_D05TSdt_ByIDRef runs the
        /// same query with the same empty-list fallback.
        /// </summary>
        public List<Domain.hs_D05TS_dt> Load_hs_d05ts_dt(int idRef)
        {
            using(_mySession  = NHibernateSession.SessionFactory.OpenSession())
            {
                var list = _mySession.CreateQuery(@"from hs_D05TS_dt a where a.IdRef=:idRef").SetInt32("idRef",idRef).List<Domain.hs_D05TS_dt>();
                if(list.Count > 0)
                {
                    return list.ToList();

                }

                return new List<Domain.hs_D05TS_dt>();
            }

        }

        /// <summary>
        /// Items go through CreateNew one by one; the commit and flush happen once, after all of
        /// them.
        /// </summary>
        public void Add_hs_d05ts_dt(IEnumerable<Domain.hs_D05TS_dt> listHsD05TsDt)
        {
            using(_mySession  = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach(var item in listHsD05TsDt)
                {

                    CreateNew(item);
                }

                 this.CommitChanges();
                        _mySession.Flush();

            }

        }

        public void Update_hs_d05ts_dt(IEnumerable<Domain.hs_D05TS_dt> listHsD05TsDt)
        {
            using(_mySession  = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach(var item in listHsD05TsDt)
                {
                    _mySession.Update(item);

                }

                this.CommitChanges();
                        _mySession.Flush();

            }
        }

        /// <summary>
        /// Runs one bulk delete per ID, executed immediately in the database. Unknown IDs delete
        /// nothing and raise no error.
        /// </summary>
        public void Delete_hs_d05ts_dt(IEnumerable<int> listId)
        {
            using(_mySession  = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach(var item in listId)
                {
                    var query = _mySession.CreateQuery(@"delete from hs_D05TS_dt a where a.ID=:id");

                    query.SetInt32("id",item);
                    query.ExecuteUpdate();

                }

                this.CommitChanges();
                        _mySession.Flush();
            }
        }
        /// <summary>
        /// Deletes every hs_D05TS_dt row of the IdRef, the same effect DeleteAll has.
        /// </summary>
        public void DeleteAll_hs_d03ts_dt(int idRef)
        {
            using(_mySession  = NHibernateSession.SessionFactory.OpenSession())
            {
                var query = _mySession.CreateQuery(@"delete from hs_D05TS_dt a where a.IdRef=:idref");

                query.SetInt32("idref",idRef);
                query.ExecuteUpdate();

                this.CommitChanges();
                        _mySession.Flush();
            }
        }

        public List<Domain.hs_D05TS_dt> GetAll_hs_D05TSdt_ByIDRef(int idRef)
        {
            using(_mySession  = NHibernateSession.SessionFactory.OpenSession())
            {
               
                var list = _mySession.CreateQuery(@"from hs_D05TS_dt a where a.IdRef=:idRef").SetInt32("idRef",idRef).List<Domain.hs_D05TS_dt>();
                if(list.Count > 0)
                {
                    return list.ToList();

                }

                return new List<Domain.hs_D05TS_dt>();

            }



        }

        /// <summary>
        /// Deletions from listId run first. Then each item with an ID above zero is updated and any
        /// other is saved as new; for example, IDs 5 and 0 give one update and one insert. An
        /// exception before tx.Commit leaves the transaction uncommitted, and disposing it rolls
        /// back. On success the method always returns true.
        /// </summary>
        public bool AddUpdateDelete(IEnumerable<Domain.hs_D05TS_dt> list, IEnumerable<int> listId)
        {
            using(_mySession  = NHibernateSession.SessionFactory.OpenSession())
            using (var tx = _mySession.BeginTransaction())
            {
                foreach(var item in listId)
                {
                    var query = _mySession.CreateQuery(@"delete from hs_D05TS_dt a where a.ID=:id");

                    query.SetInt32("id",item);
                    query.ExecuteUpdate();

                }
                foreach(var item in list)
                {

                    if(item.ID >0)
                    {

                        _mySession.Update(item);

                    }
                    else{
                        _mySession.Save(item);
                    }
                    
                }
                 this.CommitChanges();
                        _mySession.Flush();
                        tx.Commit();

            }
            return true;
        }

        public void DeleteAll(int idRef)
        {
            using(_mySession  = NHibernateSession.SessionFactory.OpenSession())
            {
                _mySession.CreateQuery(@"delete from hs_D05TS_dt a where a.IdRef=:idref")
                .SetParameter<int>("idref",idRef).ExecuteUpdate();

                this.CommitChanges();
                        _mySession.Flush();

            }
        }


        #endregion



    }

}
