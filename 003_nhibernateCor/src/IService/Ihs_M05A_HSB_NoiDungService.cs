/*
 * Contract for hs_M05A_HSB_NoiDung records on IBaseService with int keys: read and delete by
 * reference id, plus a bool-returning add-or-update.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;

namespace nhibernateCor.IService
{
    public interface Ihs_M05A_HSB_NoiDungService : IBaseService<hs_M05A_HSB_NoiDung, int>
    {
        IList<hs_M05A_HSB_NoiDung> GetAll_ByIDRef(int idref);
        bool AddOrUpdate(hs_M05A_HSB_NoiDung data);
        int DeleteByIdRef(int idref);
    }
}
