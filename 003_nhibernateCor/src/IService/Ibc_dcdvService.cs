/*
 * Service contract for bc_dcdv, extending IBaseService with an int type argument.
 */
using nhibernateCor.Domain;
using nhibernateDa;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    public interface Ibc_dcdvService : IBaseService<bc_dcdv, int>
    {
        /// <summary>
        /// Get takes idRef as a string, while DeleteIdRef takes an int.
        /// </summary>
        bc_dcdv Get(string idRef);
        void AddOrUpdate(bc_dcdv hs);
        void DeleteIdRef(int idRef);
        /// <summary>
        /// Here thang, nam and idref are all passed as strings.
        /// </summary>
        IList<bc_dcdv> Get_bc_dcdv_SoHSBS(string thang, string nam, string idref);
    }
}
