/*
 * Extends IBaseService for hsg_09A_HSB_ms with int keys; Get takes idRef as a string, while
 * DeleteByIdRef and GetAll_ByIDRef take ints.
 */
using nhibernateCor.Domain;
using System.Collections.Generic;
using nhibernateDa;
namespace nhibernateCor.IService
{
    public interface Ihsg_09A_HSB_msService : IBaseService<hsg_09A_HSB_ms, int>
    {
        hsg_09A_HSB_ms Get(string idRef);
        void DeleteByIdRef(int IdRef);
        bool AddOrUpdate(hsg_09A_HSB_ms hs);
        IList<hsg_09A_HSB_ms> GetAll_ByIDRef(int idref);
    }
}
