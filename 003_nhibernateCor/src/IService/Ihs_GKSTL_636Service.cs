/*
 * Contract for hs_GKSTL_636 rows on IBaseService with int keys: read and delete by reference id,
 * plus AddUpdateDelete taking rows and int ids together.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;

namespace nhibernateCor.IService
{
    public interface Ihs_GKSTL_636Service : IBaseService<hs_GKSTL_636, int>
    {
        int DeleteByIdRef(int idref);
        bool AddUpdateDelete(IEnumerable<hs_GKSTL_636> list, IEnumerable<int> listId);
        IList<hs_GKSTL_636> GetAll_ByIDRef(int idref);
    }
}
