/*
 * Handles hs_D05TS_959_ms header records: listing an IdRef's headers newest-first by NgayQD,
 * fetching one by IdRef, inserting, updating and deleting. Each method opens its own NHibernate
 * session into the mySession field and disposes it on return. Writes end with the inherited
 * CommitChanges followed by a Flush of that session.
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
    public  class hs_D05TS_959_msService : BaseService<Domain.hs_D05TS_959_ms,int>, Ihs_D05TS_959_msService
    {
        /// <summary>
        /// Replaced on every call, so it carries no session from one method to the next.
        /// </summary>
        private ISession mySession;
        public hs_D05TS_959_msService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath)
        {
        }

        #region CustomService
        /// <summary>
        /// Returns the NHibernate result list as is, which is empty when nothing matches. It is
        /// sorted by NgayQD descending, so the newest decision date comes first.
        /// </summary>
        public IList<Domain.hs_D05TS_959_ms> GetAll_D05TS_959_ByIDRef(int Idref)
        {
            using(mySession  = NHibernateSession.SessionFactory.OpenSession())
            {
                var list = mySession.CreateQuery(@"from hs_D05TS_959_ms a where a.IdRef=:idref order by a.NgayQD desc").SetParameter<int>("idref",Idref).List<Domain.hs_D05TS_959_ms>();
                return list;

            }

        }
        public void Add_D05TS_959(Domain.hs_D05TS_959_ms hs)
        {
            using(mySession  = NHibernateSession.SessionFactory.OpenSession())
            {
                var hs1 = CreateNew(hs);

                this.CommitChanges();
                        mySession.Flush();

            }



        }
        public void Update_D05TS_959(Domain.hs_D05TS_959_ms hs)
        {
            using(mySession  = NHibernateSession.SessionFactory.OpenSession())
            {
                mySession.Update(hs);
                this.CommitChanges();
                        mySession.Flush();
            }
        }
        /// <summary>
        /// The value passed as Idref is matched against the row ID, so this removes at most the one
        /// header with that ID.
        /// </summary>
        public void Delete_D05TS_959(int Idref)
        {
            using(mySession  = NHibernateSession.SessionFactory.OpenSession())
            {
                var n = mySession.CreateQuery(@"delete from hs_D05TS_959_ms a where a.ID=:id").SetParameter<int>("id", Idref).ExecuteUpdate();
                this.CommitChanges();
                        mySession.Flush();
            }

        }
        /// <summary>
        /// Binds idRef as a string. With no match it returns a new default header rather than null;
        /// with several matches it returns the first row of the unordered result.
        /// </summary>
        public Domain.hs_D05TS_959_ms Get(string idRef)
        {
            using(mySession  = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<Domain.hs_D05TS_959_ms> query = mySession.CreateQuery(@"from hs_D05TS_959_ms a where a.IdRef=:id")
                    .SetParameter<string>("id", idRef).List<Domain.hs_D05TS_959_ms>();
                if(query.Count >0)
                {
                    return query[0];

                }
                return new Domain.hs_D05TS_959_ms();
            }
        }
        /// <summary>
        /// Overrides the base Update so the entity is reattached in a freshly opened session before
        /// CommitChanges and Flush. Returns the same instance that was passed in.
        /// </summary>
        public override Domain.hs_D05TS_959_ms Update(Domain.hs_D05TS_959_ms entity)
        {
            using(mySession  = NHibernateSession.SessionFactory.OpenSession())
            {
                mySession.Update(entity);
                this.CommitChanges();
                        mySession.Flush();
            }

            return entity;
        }
        /// <summary>
        /// Deletes every header under the IDRef. Always returns true.
        /// </summary>
        public bool DeleteAll(int idRef)
        {
            using(mySession  = NHibernateSession.SessionFactory.OpenSession())
            {
                var n = mySession.CreateQuery(@"delete from hs_D05TS_959_ms a where a.IdRef=:id").SetParameter<int>("id", idRef).ExecuteUpdate();
                this.CommitChanges();
                        mySession.Flush();
            }

            return true;
        }

        #endregion


    }

}
