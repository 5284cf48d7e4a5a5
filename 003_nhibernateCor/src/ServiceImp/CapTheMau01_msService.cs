/*
 * Reads and deletes CapTheMau01_ms records by their ID through short-lived NHibernate sessions,
 * each opened and disposed inside a single method.
 */
using System;
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using NHibernate;
using nhibernateDa;

namespace nhibernateCor.ServiceImp
{
	public class CapTheMau01_msService : BaseService<CapTheMau01_ms, int> , ICapTheMau01_msService
	{
        private ISession _mySession;
		public CapTheMau01_msService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath)
		{}

        public CapTheMau01_ms GetAllByIdRef(Int32 IdRef)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // The argument is compared with ID, not IdRef. The first match is returned, or
                // null when no record has that ID.
                IList<CapTheMau01_ms> lstspe = _mySession.CreateQuery("from CapTheMau01_ms where ID=:id")
                     .SetParameter("id", IdRef)
                     .List<CapTheMau01_ms>();
                if (lstspe.Count > 0)
                {
                    return lstspe[0];
                }
                return null;
            }
        }

        /// <summary>
        /// Xóa phiếu xuất cấp
        /// </summary>
        /// <param name="IdRef"></param>
        /// <returns></returns>
        public bool DeleteAll(Int32 IdRef)
        {
            bool rs = true;
            using(_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Removes records whose ID equals the argument, then calls the base CommitChanges
                // and flushes. The result is true no matter how many rows were deleted.
                int kq = _mySession.CreateQuery("delete from CapTheMau01_ms where ID=:id")
                           .SetParameter("id", IdRef)
                           .ExecuteUpdate();
                this.CommitChanges();
                _mySession.Flush();
            }
            return rs;
        }
    }
}
