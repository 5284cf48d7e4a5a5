/*
 * Service contract for dm_quocgia. Like Idanhmuc_quocgiaService, it has AddQuocGia, Delete over
 * string ids, DeleteAll and SaveOrUpdate.
 */
using nhibernateCor.Domain;
using nhibernateDa;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    public interface Idm_quocgiaService : IBaseService<dm_quocgia, int>
    {
        IList<dm_quocgia> Get_All();
        nhibernateCor.Domain.dm_quocgia AddQuocGia(nhibernateCor.Domain.dm_quocgia add);
        /// <summary>
        /// Returns a list of dm_quocgia, not a string.
        /// </summary>
        IList<nhibernateCor.Domain.dm_quocgia> GetTenTheoMa(string ma);
        bool Delete(IEnumerable<string> listId);
        bool DeleteAll();
        bool SaveOrUpdate(IEnumerable<dm_quocgia> list);
        /// <summary>
        /// Returns strings only.
        /// </summary>
        IList<string> GetListMaQG();
    }
}
