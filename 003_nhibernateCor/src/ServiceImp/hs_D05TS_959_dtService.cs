/*
 * Manages hs_D05TS_959_dt detail rows that belong to a parent IdRef. It loads them, adds or
 * updates them in batches, and deletes them by row ID, by MaCN or by IdRef. Every method opens its
 * own NHibernate session into the shared _mySession field and disposes it on return. Writes end
 * with the inherited CommitChanges and then a Flush. AddUpdateDelete also wraps its work in an
 * explicit transaction: it handles deletions first, then saves or updates each remaining item
 * according to its ID.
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
    public  class hs_D05TS_959_dtService : BaseService<Domain.hs_D05TS_959_dt,int>, Ihs_D05TS_959_dtService
    {
        /// <summary>
        /// Overwritten by each method call; once that method returns, it holds a disposed session.
        /// </summary>
        private ISession _mySession;
        public hs_D05TS_959_dtService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath)
        {
        }

        #region CustomService

        /// <summary>
        /// Returns an empty list, never null, when the IdRef has no rows.
        /// </summary>
        public List<Domain.hs_D05TS_959_dt> Load_hs_d05ts_959_dt(int idRef)
        {
            using(_mySession  = NHibernateSession.SessionFactory.OpenSession())
            {
                var list = _mySession.CreateQuery(@"from hs_D05TS_959_dt a where a.IdRef=:idRef").SetInt32("idRef",idRef).List<Domain.hs_D05TS_959_dt>();
                if(list.Count >0)
                {
                    return list.ToList();

                }

                return new List<Domain.hs_D05TS_959_dt>();

            }

        }

        /// <summary>
        /// Deletes every row whose MaCN equals ma. Returns true whenever no exception is thrown,
        /// including when nothing matched.
        /// </summary>
        public bool DeleteByMa(string ma)
        {
            using(_mySession  = NHibernateSession.SessionFactory.OpenSession())
            {
                var query = _mySession.CreateQuery(@"delete from hs_D05TS_959_dt a where a.MaCN=:ma");
                query.SetParameter<string>("ma",ma);
                query.ExecuteUpdate();
                 this.CommitChanges();
                        _mySession.Flush();

            }
            return true;
        }

        /// <summary>
        /// Each item passes through the inherited CreateNew in enumeration order. CommitChanges and
        /// Flush run once after the loop, so an empty sequence still reaches them.
        /// </summary>
        public void Add_hs_d05ts_959_dt(IEnumerable<Domain.hs_D05TS_959_dt> listHsD05Ts959Dt)
        {
            using(_mySession  = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach(var item in listHsD05Ts959Dt)
                {

                    CreateNew(item);
                }

                  this.CommitChanges();
                        _mySession.Flush();


            }

        }

        public void Update_hs_d05ts_959_dt(IEnumerable<Domain.hs_D05TS_959_dt> listHsD05Ts959Dt)
        {

            using(_mySession  = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach(var item in listHsD05Ts959Dt)
                {
                    _mySession.Update(item);

                }

                this.CommitChanges();
                        _mySession.Flush();

            }
        }

        /// <summary>
        /// Issues one HQL bulk delete per ID, and each runs in the database as soon as
        /// ExecuteUpdate is called. An ID with no matching row deletes nothing and raises no error.
        /// </summary>
        public void Delete_hs_d05ts_959_dt(IEnumerable<int> listId)
        {

            using(_mySession  = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach(var item in listId)
                {
                    var query = _mySession.CreateQuery(@"delete from hs_D05TS_959_dt a where a.ID=:id");
                    query.SetInt32("id",item);
                    query.ExecuteUpdate();

                }

                this.CommitChanges();
                        _mySession.Flush();

            }
        }
        public void DeleteAll_hs_d05ts_959_dt(int idRef)
        {
            using(_mySession  = NHibernateSession.SessionFactory.OpenSession())
            {
                    var query = _mySession.CreateQuery(@"delete from hs_D05TS_959_dt a where a.IdRef=:id");
                    query.SetInt32("id",idRef);
                    query.ExecuteUpdate();

               

                this.CommitChanges();
                        _mySession.Flush();
            }
        }

        /// <summary>
        /// Load_hs_d05ts_959_dt runs the same filter but returns an empty list on no match; this
        /// method returns null instead, so callers must check for null.
        /// </summary>
        public List<Domain.hs_D05TS_959_dt> GetAll_hs_D05TS959dt_ByIDRef(int idRef)
        {
            using(_mySession  = NHibernateSession.SessionFactory.OpenSession())
            {
                var list = _mySession.CreateQuery(@"from hs_D05TS_959_dt a where a.IdRef=:Id").SetInt32("Id",idRef).List<Domain.hs_D05TS_959_dt>();
                if(list.Count>0)
                {
                    return list.ToList();

                }

                return null;

            }



        }

        /// <summary>
        /// Deletes run before saves, so the rows named in listId are gone before list is processed.
        /// Items with ID greater than zero are reattached with Update; an ID of zero or less goes
        /// through Save as a new row. For example, items with IDs 0 and 12 produce one insert and
        /// one update. If anything throws before tx.Commit, disposing the uncommitted transaction
        /// rolls back its work; otherwise the method returns true.
        /// </summary>
        public bool AddUpdateDelete(IEnumerable<Domain.hs_D05TS_959_dt> list, IEnumerable<int> listId)
        {
            using(_mySession  = NHibernateSession.SessionFactory.OpenSession())
            using(ITransaction tx = _mySession.BeginTransaction())
            {
                foreach(var item in listId)
                {
                    var query = _mySession.CreateQuery(@"delete from hs_D05TS_959_dt a where a.ID=:id");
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

        /// <summary>
        /// Has the same effect as DeleteAll_hs_d05ts_959_dt, but binds the parameter through
        /// SetParameter&lt;int&gt; instead of SetInt32.
        /// </summary>
        public void DeleteAll(int idRef)
        {
            using(_mySession  = NHibernateSession.SessionFactory.OpenSession())
            {
                var query = _mySession.CreateQuery(@"delete from hs_D05TS_959_dt a where a.IdRef=:idref");

                query.SetParameter<int>("idref",idRef);

                    query.ExecuteUpdate();

               

                this.CommitChanges();
                        _mySession.Flush();
            }
        }
        #endregion


    }

}
