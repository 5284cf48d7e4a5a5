/*
 * Declares reads, AddOrUpdate and deletes by reference id for hs_D01TS_595_ms.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateDa;


namespace nhibernateCor.IService
{
    public interface Ihs_D01TS_595_msService : IBaseService<hs_D01TS_595_ms, int>
    {
        IList<hs_D01TS_595_ms> GetAllByIDRef(int IdRef);
        void AddOrUpdate(hs_D01TS_595_ms hs);
        /// <summary>
        /// DeleteByIdRef is void, while DeleteAll on the same kind of int returns bool.
        /// </summary>
        void DeleteByIdRef(int IdRef);
        hs_D01TS_595_ms Get(string idRef);
        bool DeleteAll(int idRef);
    }
}
