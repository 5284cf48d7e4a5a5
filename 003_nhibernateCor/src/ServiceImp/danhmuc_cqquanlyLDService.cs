using System.Linq;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using NHibernate;
using NHibernate.Linq;

namespace nhibernateCor.ServiceImp
{
    /// <summary>
    /// Service for danhmuc_cqquanlyLD, the labour authorities; it keeps no session field and every
    /// method opens its own session.
    /// </summary>
    public class danhmuc_cqquanlyLDService : nhibernateDa.BaseService<danhmuc_cqquanlyLD, int>, Idanhmuc_cqquanlyLDService
    {
        public danhmuc_cqquanlyLDService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {

        }

        /// <summary>
        /// Filters on ThanhPhoId; an unknown city code yields an empty list.
        /// </summary>
        public System.Collections.Generic.IList<danhmuc_cqquanlyLD> GetQuanLyLDByThanhPho(string ThanhPhoId)
        {
            using (ISession session = NHibernateSession.SessionFactory.OpenSession())
            {
                var list = session.CreateQuery("from danhmuc_cqquanlyLD p where p.ThanhPhoId=:ThanhPhoId")
                    .SetParameter("ThanhPhoId", ThanhPhoId).List<danhmuc_cqquanlyLD>();
                return list.ToList();
            }
        }

        /// <summary>
        /// Returns the first row whose Ma matches, or null when the code is null, empty or not
        /// found; duplicate codes are not reported.
        /// </summary>
        public danhmuc_cqquanlyLD laycoquanLD_TheoMa(string Ma)
        {
            using (ISession session = NHibernateSession.SessionFactory.OpenSession())
            {
                if (!string.IsNullOrEmpty(Ma))
                {
                    var listRecords = session.CreateQuery("from danhmuc_cqquanlyLD p where p.Ma=:ma_so")
                        .SetParameter("ma_so", Ma).List<danhmuc_cqquanlyLD>();
                    if (listRecords.Count > 0)
                    {
                        return listRecords[0];
                    }
                    else
                    {
                        return null;
                    }
                }
                return null;
            }
        }
    }
}
