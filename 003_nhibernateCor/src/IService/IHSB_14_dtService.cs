/*
 * Service contract for HSB_14_dt. It has the same three members as IHSB_12_dtService, typed for
 * HSB_14_dt.
 */
using nhibernateCor.Domain;
using nhibernateDa;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    public interface IHSB_14_dtService : IBaseService<HSB_14_dt, int>
    {
        List<HSB_14_dt> GetAll_Hsb14_ByIdRef(int IdRef);

        bool SaveDetail(List<HSB_14_dt> listAdd, IEnumerable<int> listId);

        bool DeleteAll(int idRef);
    }
}
