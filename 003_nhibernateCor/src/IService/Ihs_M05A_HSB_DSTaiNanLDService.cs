/*
 * Contract for hs_M05A_HSB_DSTaiNanLD rows on IBaseService with int keys: read and delete by
 * reference id, plus AddUpdateDelete taking rows and ids.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;

namespace nhibernateCor.IService
{
    public interface Ihs_M05A_HSB_DSTaiNanLDService : IBaseService<hs_M05A_HSB_DSTaiNanLD, int>
    {
        IList<hs_M05A_HSB_DSTaiNanLD> GetAll_ByIDRef(int idref);
        bool AddUpdateDelete(IEnumerable<hs_M05A_HSB_DSTaiNanLD> list, IEnumerable<int> listId);
        int DeleteByIdRef(int idref);
    }
}
