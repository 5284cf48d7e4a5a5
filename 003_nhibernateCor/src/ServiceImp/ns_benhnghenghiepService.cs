/*
 * Reads ns_benhnghenghiep entities through NHibernate, each method opening its own session from
 * the shared factory and disposing it on return. Only reads are offered, and the two differ on no
 * match: Get_All yields an empty list, while Get_ByID yields null.
 */
using System.Collections.Generic;
using System.Linq;

using nhibernateCor.Domain;

using nhibernateDa;

using NHibernate;


namespace nhibernateCor.ServiceImp
{
	public class ns_benhnghenghiepService : BaseService<ns_benhnghenghiep, int>, IService.Ins_benhnghenghiepService
	{
		private ISession _mySession;
        public ns_benhnghenghiepService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath) { }
		
		/// <summary>
		/// Returns an empty list when the table is empty.
		/// </summary>
		public IList<ns_benhnghenghiep> Get_All()
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var data = _mySession.CreateQuery("from ns_benhnghenghiep").List<ns_benhnghenghiep>();
                if (data.Count > 0)
                {
                    return data.ToList<ns_benhnghenghiep>();
                }
                return new List<ns_benhnghenghiep>();
            }
        }
		/// <summary>
		/// The string argument is compared with the Ma property, not with an ID column, and the
		/// match is bound as a named HQL parameter.
		/// </summary>
		public List<ns_benhnghenghiep> Get_ByID(string ID)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Several rows can share a Ma value, so all matches come back as a list.
                var data = _mySession.CreateQuery("from ns_benhnghenghiep where Ma=:ma").SetParameter("ma", ID).List<ns_benhnghenghiep>();
                if (data.Count > 0)
                {
                    return data.ToList<ns_benhnghenghiep>();
                }
                return null;
            }
        }
	}
}
