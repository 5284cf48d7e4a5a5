/*
 * Contract for hs_D06BSBH_ms records on IBaseService with int keys. Batch add, update and delete
 * return bool, while the single-record Add returns an int.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;

namespace nhibernateCor.IService
{
    public interface Ihs_D06BSBH_msService : IBaseService<hs_D06BSBH_ms, int>
    {
        List<hs_D06BSBH_ms> GetList(int idRef);

        bool Add(IEnumerable<hs_D06BSBH_ms> list);
        int Add(hs_D06BSBH_ms hs);

        bool Update(IEnumerable<hs_D06BSBH_ms> list);

        bool Delete(IEnumerable<int> listId);
        bool DeleteAll(int idRef);
    }
}
