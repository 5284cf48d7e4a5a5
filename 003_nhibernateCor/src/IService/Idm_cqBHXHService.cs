/*
 * Service contract for dm_cqBHXH. Single reads and deletes go through the string ma_co_quan_bhxh.
 */
using nhibernateCor.Domain;
using nhibernateDa;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    public interface Idm_cqBHXHService : IBaseService<dm_cqBHXH, int>
    {
        IList<dm_cqBHXH> Get_All();
        dm_cqBHXH Get_dm_cqBHXH_ID(string ma_co_quan_bhxh);
        /// <summary>
        /// Returns an IList filtered by ma_tinh_tp.
        /// </summary>
        IList<dm_cqBHXH> Get_dm_cqBHXH_ma_tinh_tp(string ma_tinh_tp);
        void Add_dm_cqBHXH(dm_cqBHXH dm_cqBHXH);
        void Update_dm_cqBHXH(dm_cqBHXH dm_cqBHXH);
        void Delete_dm_cqBHXH_ma_co_quan_bhxh(string ma_co_quan_bhxh);
        /// <summary>
        /// Takes a whole List and returns a bool, unlike the void Add_dm_cqBHXH.
        /// </summary>
        bool InsertDB(List<dm_cqBHXH> list);
    }
}
