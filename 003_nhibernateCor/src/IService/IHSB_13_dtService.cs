/*
 * Service contract for HSB_13_dt. It has the same three members as IHSB_12_dtService, typed for
 * HSB_13_dt.
 */
using nhibernateCor.Domain;
using nhibernateDa;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    public interface IHSB_13_dtService : IBaseService<HSB_13_dt, int>
    {
        List<HSB_13_dt> GetAll_Hsb13_ByIdRef(int IdRef);
        bool SaveDetail(List<HSB_13_dt> listAdd, IEnumerable<int> listId);
        bool DeleteAll(int idRef);
    }
}
