/*
 * Declares listing by company id, one add-or-update call and deletion by int id, on top of the
 * int-keyed base service.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;

namespace nhibernateCor.IService
{
    // Holiday/leave service interface
    public interface Idanhmuc_ngaynghileService : nhibernateDa.IBaseService<danhmuc_ngaynghile, int>
    {
        List<danhmuc_ngaynghile> GetNNLByCongTyId(string congtyid);
        /// <summary>
        /// One call covers both insert and update and reports only a bool.
        /// </summary>
        bool AddOrUpdateNNL(danhmuc_ngaynghile nnl);
        bool DeleteNNLByID(int id);
    }
}
