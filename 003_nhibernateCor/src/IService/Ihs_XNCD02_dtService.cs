/*
 * Extends IBaseService for hs_XNCD02_dt with int keys: a list read by string idRef, batch add,
 * update and delete, and DeleteAll by int idRef.
 */
using nhibernateDa;
using nhibernateCor.Domain;
using System.Collections.Generic;
namespace nhibernateCor.IService
{
    public interface Ihs_XNCD02_dtService : IBaseService<hs_XNCD02_dt, int>
    {
        List<hs_XNCD02_dt> GetList(string idRef);
        bool Add(IEnumerable<hs_XNCD02_dt> list);
        bool Update(IEnumerable<hs_XNCD02_dt> list);
        bool Delete(IEnumerable<int> listId);
        bool DeleteAll(int idRef);
    }
}
