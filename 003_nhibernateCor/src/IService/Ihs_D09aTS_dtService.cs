/*
 * Contract for hs_D09aTS_dt rows on IBaseService with int keys. GetList takes the reference as a
 * string, while DeleteAll takes it as an int.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;

namespace nhibernateCor.IService
{
    public interface Ihs_D09aTS_dtService : IBaseService<hs_D09aTS_dt, int>
    {
        List<hs_D09aTS_dt> GetList(string idRef);
        bool Add(IEnumerable<hs_D09aTS_dt> list);
        bool Update(IEnumerable<hs_D09aTS_dt> list);
        bool Delete(IEnumerable<int> listId);
        bool DeleteAll(int idRef);
    }
}
