/*
 * Extends IBaseService for hsg_02A_ms with int keys: single and list reads by idref, a void delete
 * by IdRef and a void add-or-update.
 */
using nhibernateCor.Domain;
using System.Collections.Generic;
using nhibernateDa;
namespace nhibernateCor.IService
{
    public interface Ihsg_02A_msService : IBaseService<hsg_02A_ms, int>
    {
        hsg_02A_ms GetByIdref(int idRef);
        void DeleteByIdRef(int IdRef);
        void AddOrUpdate(hsg_02A_ms hs);
        IList<hsg_02A_ms> GetAll_ByIDRef(int idref);
    }
}
