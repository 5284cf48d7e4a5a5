/*
 * Extends IBaseService for hs_XNDT_636 with int keys, adding an idref read, an idref delete and a
 * combined write-and-remove call.
 */
using System.Collections.Generic;
using nhibernateDa;
using nhibernateCor.Domain;
namespace nhibernateCor.IService
{
    public interface Ihs_XNDT_636Service : IBaseService<hs_XNDT_636, int>
    {
        int DeleteByIdRef(int idref);
        bool AddUpdateDelete(IEnumerable<hs_XNDT_636> list, IEnumerable<int> listId);
        IList<hs_XNDT_636> GetAll_ByIDRef(int idref);
    }
}
