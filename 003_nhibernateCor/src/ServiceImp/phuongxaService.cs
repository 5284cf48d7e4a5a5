/*
 * Looks up phuongxa rows by their ID or Ma string, returning the first match or null, and lists
 * the rows of one QuanHuyenId. The two single lookups open and dispose their own NHibernate
 * session, kept in mySession. The list method uses the inherited Query.
 */
using System.Collections.Generic;
using System.Linq;
using nhibernateDa;
using nhibernateCor.Domain;
using nhibernateCor.IService;

namespace nhibernateCor.ServiceImp
{
    public class phuongxaService: BaseService<phuongxa, int>, IphuongxaService
    {
        #region variables
        /// <summary>
        /// Overwritten by each lookup and disposed when that lookup returns.
        /// </summary>
        private NHibernate.ISession mySession;
        #endregion variables
        public phuongxaService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {

        }
        public phuongxa layPhuongXa_TheoID(string ID)
            {
                using (mySession = NHibernateSession.SessionFactory.OpenSession())
                {
                    // A null or empty ID skips the query and returns null, though a session is
                    // still opened and disposed.
                    if (!string.IsNullOrEmpty(ID))
                    {
                        // Binds the ID as a string; with no order by, the first of several matches
                        // is whichever the database returns first.
                        var list = mySession.CreateQuery(" from phuongxa ns where ns.ID =:id").SetParameter("id", ID.ToString()).List<phuongxa>();
                        if (list.Count > 0)
                        {
                            return list[0];
                        }
                    }
                    return null;
                }
            }
        public phuongxa layPhuongXa_TheoMa(string Ma)
            {
                using (mySession = NHibernateSession.SessionFactory.OpenSession())
                {
                    // Null or empty Ma returns null without querying.
                    if (!string.IsNullOrEmpty(Ma))
                    {
                        var list = mySession.CreateQuery(" from phuongxa o where o.Ma =:ma").SetParameter("ma", Ma.ToString()).List<phuongxa>();
                        if (list.Count > 0)
                        {
                            return list[0];
                        }
                    }
                    return null;
                }
            }


        /// <summary>
        /// Filters on QuanHuyenId, not on the phuongxa ID, and returns an empty list when nothing
        /// matches.
        /// </summary>
        public IList<phuongxa> GetPhuongXaByID(string QuanHuyenId)
        {

            return this.Query.Where(ph => ph.QuanHuyenId == QuanHuyenId).ToList();
        }


        #region methods
        #endregion methods



    }
}
