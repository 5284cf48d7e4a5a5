/*
 * Service contract for hs_DSK_HSSV_959_ms records: a per-idref list, single add and update, and
 * lookup by a string IdRef.
 */
using nhibernateCor.Domain;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    public interface Ihs_DSK_HSSV_959_msService : nhibernateDa.IBaseService<hs_DSK_HSSV_959_ms, int>
    {
        IList<hs_DSK_HSSV_959_ms> GetAllByIDRef(int idref);
        void Add(hs_DSK_HSSV_959_ms hs);
        void Update_hs_DSK_HSSV_959_ms(hs_DSK_HSSV_959_ms hsDSKHSSV);
        hs_DSK_HSSV_959_ms Get(string IdRef);
    }
}
