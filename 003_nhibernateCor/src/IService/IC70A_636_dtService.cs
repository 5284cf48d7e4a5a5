/*
 * Service contract for C70A_636_dt, extending IBaseService<C70A_636_dt, int>.
 */
using NHibernate;
using nhibernateCor.Domain;
using nhibernateDa;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    public interface IC70A_636_dtService : IBaseService<C70A_636_dt, int>
    {
        /// <summary>
        /// Unlike the other members, this one works inside an NHibernate IStatelessSession that the
        /// caller passes in.
        /// </summary>
        void DeleteByMa(IStatelessSession session, string ma);
        IList<C70A_636_dt> GetAll_ByIDRef(int idref);
        bool AddUpdateDelete(IEnumerable<C70A_636_dt> list, IEnumerable<int> listId);
        int DeleteByIdRef(int idref);
    }
}
