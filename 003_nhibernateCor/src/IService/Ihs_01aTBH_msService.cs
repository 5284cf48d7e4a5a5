/*
 * Fetches one hs_01aTBH_ms by string reference and deletes by an Int32 reference, on top of
 * IBaseService.
 */
using nhibernateCor.Domain;
using nhibernateDa;
using System;

namespace nhibernateCor.IService
{
    public interface Ihs_01aTBH_msService :IBaseService<hs_01aTBH_ms, int>
    {
        hs_01aTBH_ms Get(string idRef);
        bool DeleteAll(Int32 idRef);
    }
}
