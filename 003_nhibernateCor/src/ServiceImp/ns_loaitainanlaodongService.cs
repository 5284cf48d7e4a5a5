/*
 * Reads ns_loaitainanlaodong records through NHibernate with two queries and no write methods.
 * Each query opens a session from NHibernateSession.SessionFactory into _mySession, disposes it
 * through the using block, and returns null when nothing matches.
 */
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using System.Collections.Generic;
using System.Linq;

namespace nhibernateCor.ServiceImp
{
    public class ns_loaitainanlaodongService : BaseService<ns_loaitainanlaodong, int>, Ins_loaitainanlaodongService
    {
        /// <summary>
        /// Reassigned by each query and disposed when that query's using block ends.
        /// </summary>
        private NHibernate.ISession _mySession;

        public ns_loaitainanlaodongService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }

        /// <summary>
        /// Declared as IList but returns a List copy of the results, or null when the table has no
        /// rows.
        /// </summary>
        public IList<ns_loaitainanlaodong> Get_All()
        {
            using (var session = _mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                string queryStringGet_All = @"from NsLoaitainanlaodong";
                var queryGet_All = _mySession.CreateQuery(queryStringGet_All);
                IList<ns_loaitainanlaodong> list = queryGet_All.List<ns_loaitainanlaodong>();
                if (list.Count > 0)
                {
                    return list.ToList();
                }
                return null;
            }
        }

        /// <summary>
        /// The key is a string here, bound with SetParameter&lt;string&gt;, so ID must be passed in
        /// the same string form as stored.
        /// </summary>
        public List<ns_loaitainanlaodong> Get_ByID(string ID)
        {
            using (var session = _mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                string queryStringGet_ByID = @"from NsLoaitainanlaodong where ID = :Id";
                var queryGet_ByID = _mySession.CreateQuery(queryStringGet_ByID);
                queryGet_ByID.SetParameter<string>("Id", ID);
                IList<ns_loaitainanlaodong> list = queryGet_ByID.List<ns_loaitainanlaodong>();
                // A string ID that matches no row gives null, not an empty list.
                if (list.Count > 0)
                {
                    return list.ToList();
                }
                return null;
            }
        }
    }
}
