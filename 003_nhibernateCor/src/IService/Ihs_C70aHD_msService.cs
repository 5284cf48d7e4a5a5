/*
 * Adds a string-keyed Get and an int-keyed DeleteAll for hs_C70aHD_ms.
 */
using nhibernateCor.Domain;
using nhibernateDa;

namespace nhibernateCor.IService
{
    public interface Ihs_C70aHD_msService : IBaseService<hs_C70aHD_ms, int>
    {
        hs_C70aHD_ms Get(string idRef);
        bool DeleteAll(int idRef);
    }
}
