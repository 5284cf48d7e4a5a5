/*
 * Saves, updates and lists lichsugiaodich rows, with each method opening its own NHibernate
 * session and finishing writes with the base class CommitChanges followed by Flush.
 */
using System.Collections.Generic;
using nhibernateCor.IService;
using nhibernateCor.Domain;
using System.Linq;
using NHibernate;

namespace nhibernateCor.ServiceImp
{
    public class lichsugiaodichService : nhibernateDa.BaseService<lichsugiaodich, int>, IlichsugiaodichService
    {
        private ISession _mySession;
        public lichsugiaodichService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath)
        {
        }
        /// <summary>
        /// Saves every item in one session, so an empty sequence saves nothing. It returns true
        /// whenever no exception escapes.
        /// </summary>
        public bool Add(IEnumerable<lichsugiaodich> list)
        {
            using (ISession session = _mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var ls in list)
                {
                    _mySession.Save(ls);
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }

        /// <summary>
        /// Same flow as Add but calls Update, so each item must already exist in the table.
        /// </summary>
        public bool Update(IEnumerable<lichsugiaodich> list)
        {
            using (ISession session = _mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var ls in list)
                {
                    _mySession.Update(ls);
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
        /// <summary>
        /// get tat ca
        /// </summary>
        /// <returns></returns>
        public List<lichsugiaodich> Get_All()
        {
            // Loads the whole table with no filter or ordering and returns it as a List, which is
            // empty when the table has no rows.
            using (ISession session = _mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var list = _mySession.CreateQuery("SELECT dt FROM lichsugiaodich as dt").List<lichsugiaodich>();
                return list.ToList();
            }
        }
    }
}
