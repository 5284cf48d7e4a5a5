/*
 * Service contract for HSB_12_dt. Reads and DeleteAll select by an int reference. SaveDetail takes
 * a List of rows plus a sequence of int ids.
 */
using nhibernateCor.Domain;
using nhibernateDa;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    public interface IHSB_12_dtService : IBaseService<HSB_12_dt, int>
    {
        List<HSB_12_dt> GetAll_Hsb12_ByIdRef(int IdRef);
        bool SaveDetail(List<HSB_12_dt> listAdd, IEnumerable<int> listId);
        bool DeleteAll(int idRef);
    }
}
