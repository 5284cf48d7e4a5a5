/*
 * Service contract for hs_01DCNT_ms: Get by a string idRef, and DeleteAll by an int idRef.
 */
using nhibernateCor.Domain;
using nhibernateDa;

namespace nhibernateCor.IService
{
    public interface Ihs_01DCNT_msService : IBaseService<hs_01DCNT_ms, int>
    {
        hs_01DCNT_ms Get(string idRef);
        bool DeleteAll(int idRef);
    }
}
