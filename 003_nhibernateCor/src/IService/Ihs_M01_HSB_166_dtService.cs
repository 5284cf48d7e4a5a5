/*
 * Contract for hs_M01_HSB_166_dt rows on IBaseService with int keys. DeleteByMa runs on an
 * IStatelessSession the caller supplies, and the other calls are scoped by reference id.
 */
using System.Collections.Generic;
using NHibernate;
using nhibernateCor.Domain;
using nhibernateDa;

namespace nhibernateCor.IService
{
    public interface Ihs_M01_HSB_166_dtService : IBaseService<hs_M01_HSB_166_dt, int>
    {
        void DeleteByMa(IStatelessSession session, string ma);
        IList<hs_M01_HSB_166_dt> GetAll_ByIDRef(int idref);
        bool AddUpdateDelete(IEnumerable<hs_M01_HSB_166_dt> list, IEnumerable<int> listId);
        int DeleteByIdRef(int idref);
    }
}
