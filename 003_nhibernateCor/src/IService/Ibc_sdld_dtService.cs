/*
 * Service contract for bc_sdld_dt, extending IBaseService with an int type argument.
 */
using nhibernateCor.Domain;
using nhibernateDa;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    public interface Ibc_sdld_dtService : IBaseService<bc_sdld_dt, int>
    {
        /// <summary>
        /// Filters on two strings, idRef and frmtype.
        /// </summary>
        List<bc_sdld_dt> GetList(string idRef, string frmtype);
        /// <summary>
        /// Returns one bc_sdld_dt, whereas GetList returns many.
        /// </summary>
        bc_sdld_dt Get_bc_sdld_dt_MS(string IDref);
        IList<bc_sdld_dt> Get_bc_sdld_SoHSBS(string thang, string nam, string idref);
        /// <summary>
        /// Add, Update and Delete each work on a whole sequence and report with a bool.
        /// </summary>
        bool Add(IEnumerable<bc_sdld_dt> list);
        bool Update(IEnumerable<bc_sdld_dt> list);
        bool Delete(IEnumerable<int> listId);
        bool DeleteAll(int idRef);        
    }
}
