/*
 * Extends IBaseService for hs_TDGDT_636 with int keys, adding an idref read, an idref delete and
 * one call that both writes records and removes ids.
 */
using System.Collections.Generic;
using nhibernateDa;
using nhibernateCor.Domain;
namespace nhibernateCor.IService
{
    public interface Ihs_TDGDT_636Service : IBaseService<hs_TDGDT_636, int>
    {
        int DeleteByIdRef(int idref);
        bool AddUpdateDelete(IEnumerable<hs_TDGDT_636> list, IEnumerable<int> listId);
        IList<hs_TDGDT_636> GetAll_ByIDRef(int idref);
    }
}
