/*
 * Service contract for bc_gld_dt, with separate bulk Add, Update and Delete calls that each return
 * a bool.
 */
using nhibernateCor.Domain;
using nhibernateDa;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    public interface Ibc_gld_dtService : IBaseService<bc_gld_dt, int>
    {
        /// <summary>
        /// GetList takes idRef as a string, yet DeleteAll takes it as an int.
        /// </summary>
        List<bc_gld_dt> GetList(string idRef);
        bool Add(IEnumerable<bc_gld_dt> list);
        bool Update(IEnumerable<bc_gld_dt> list);
        bool Delete(IEnumerable<int> listId);
        bool DeleteAll(int idRef);       
    }
}
