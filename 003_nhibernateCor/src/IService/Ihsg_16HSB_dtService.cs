/*
 * Extends IBaseService for hsg_16HSB_dt with int keys: two idref list reads, one returning List
 * and one IList, a bool idref delete and a combined write-and-remove call.
 */
using nhibernateDa;
using nhibernateCor.Domain;
using System.Collections.Generic;
namespace nhibernateCor.IService
{
    public interface Ihsg_16HSB_dtService : IBaseService<hsg_16HSB_dt, int>
    {
        List<hsg_16HSB_dt> GetByIdRef(int idref);
        bool DeleteByIdRef(int idref);
        bool AddUpdateDelete(IEnumerable<hsg_16HSB_dt> list, IEnumerable<int> listId);
        IList<hsg_16HSB_dt> GetAll_ByIDRef(int idref);
    }
}
