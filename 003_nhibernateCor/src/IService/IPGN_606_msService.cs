/*
 * Service contract for PGN_606_ms, laid out like IHSB_12_msService: a single-record read and a
 * list read by int reference, plus AddOrUpdate and DeleteAll.
 */
using nhibernateCor.Domain;
using System.Collections.Generic;
using nhibernateDa;

namespace nhibernateCor.IService
{
    public interface IPGN_606_msService : IBaseService<PGN_606_ms, int>
    {
        PGN_606_ms GetAll_PGN_606_ms_ByIdRef(int IdRef);
        bool AddOrUpdate(PGN_606_ms hs);
        bool DeleteAll(int idRef);
        IList<PGN_606_ms> GetAll_ByIDRef(int idref);
    }
}
